// The example host, in Unity's place: builds the game's two scenes and plays frames from commands on standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Queues the first scene, then runs one frame so the scene is built and its scripts get Awake,
	/// Start and a first Update; after that each input line is one command until input ends.
	/// </summary>
	static void Main ()
	{
		Scenes ();
		SceneManager.LoadScene ("scene");
		PlayerLoop.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// The builders run inside SceneManager.Load after every object not marked keep is dropped, so
	/// each load makes fresh objects under the names that Find and the tests look up.
	/// </summary>
	public static void Scenes ()
	{
		SceneManager.builders ["scene"] = () => {
			Player player = Make<Player> ("Player", true);
			// Collide needs box.x above zero on both objects, so only the player and the walls,
			// which get boxes here, can touch.
			player.gameObject.box = new Vector3 (.5f, .5f, 0);
			player.pared1 = Wall ("Pared1", 1.233439f, 8);
			player.pared2 = Wall ("Pared2", 4.23f, 13);
			player.pared3 = Wall ("Pared3", 1.233439f, 18);
			Make<Perdiste> ("Perdiste");
			Make<Text> ("Score").gameObject.AddComponent<ScoreManager> ();
			Make<Text> ("HighScore").gameObject.AddComponent<HScript> ();
			Make<bgMusicScript> ("Music", true);
			Make<MusicButtonsc> ("MusicButton");
			Make<btnReset> ("Reset");
			Make<MovDer> ("Right");
			Make<MovIzq> ("Left");
		};
		SceneManager.builders ["ResetLevel"] = () => {
			Make<ResetGame> ("Play");
			Make<MusicButtonsc> ("MusicButton");
			Make<Text> ("HighScore").gameObject.AddComponent<HScript> ();
		};
	}

	/// <summary>
	/// With audio true the object gets an AudioSource ahead of T, and
	/// GetComponent&lt;AudioSource&gt; then finds it; the new T is returned.
	/// </summary>
	static T Make<T> (string name, bool audio = false) where T : Component, new ()
	{
		GameObject o = new GameObject (name);
		if (audio)
			o.AddComponent<AudioSource> ();
		return o.AddComponent<T> ();
	}

	static Paredes Wall (string name, float x, float y)
	{
		Paredes wall = Make<Paredes> (name, true);
		wall.gameObject.tag = "Pared";
		wall.gameObject.box = new Vector3 (4, .5f, 0);
		wall.transform.position = new Vector3 (x, y, -1);
		wall.distanciaEntreColumnas = new Vector3 (0, 15, 0);
		wall.plop = new AudioClip { name = "plop" };
		return wall;
	}

	public static GameObject Find (string name)
	{
		return GameObject.all.FirstOrDefault (o => o.name == name);
	}

	public static void Command (string line)
	{
		string[] word = line.Split (' ');
		float x = 0;
		int frames = 1;
		GameObject target = null;
		// Each form sets frames and x only when its words parse, and a send keeps the default of
		// one frame.
		bool hold = word.Length == 3 && word [0] == "hold" && float.TryParse (word [1], out x) && int.TryParse (word [2], out frames);
		bool wait = word.Length == 2 && word [0] == "wait" && int.TryParse (word [1], out frames);
		bool send = word.Length == 3 && word [0] == "send" && (target = Find (word [1])) != null;
		if (!hold && !wait && !send) {
			Console.WriteLine ("commands: hold X N | wait N | send OBJECT MESSAGE");
			return;
		}
		// Every command sets the button state, so wait and send release the button and put the
		// mouse x back at 0.
		Input.held = hold;
		Input.mousePosition.x = x;
		if (send)
			target.SendMessage (word [2]);
		for (int i = 0; i < frames; i++)
			PlayerLoop.Frame ();
		// Each ?. turns a lookup that finds nothing into an empty field, as happens with Score in
		// ResetLevel.
		Console.WriteLine ("{0} | score {1} | {2} | x {3:0.00} | sign {4} | music {5} | plays {6}", SceneManager.active, Find ("Score")?.GetComponent<Text> ().text, Find ("HighScore")?.GetComponent<Text> ().text,
			Find ("Player")?.transform.position.x, Find ("Perdiste")?.transform.position, MusicButtonsc.vMusica, Find ("Music")?.GetComponent<AudioSource> ().isPlaying);
	}
}

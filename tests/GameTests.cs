/*
 * Drives the game through Program.Command the way the example host does, reading positions, texts
 * and PlayerPrefs between commands. NewGame puts back the scripts' static fields, the object list
 * and both stored prefs before every test. PlayerPrefs writes its file in the working directory,
 * so a test's stored values persist on disk after it ends.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Program;

// one class, as the scripts keep static state
public class GameTests
{
	/// <summary>
	/// The closing wait 1 runs the frame that builds the scene and gives each script its Awake,
	/// Start and a first Update.
	/// </summary>
	static void NewGame (int highscore = 0)
	{
		PlayerPrefs.SetInt ("Highscore", highscore);
		PlayerPrefs.SetInt ("vMusica", 0);
		GameObject.all.Clear ();
		Paredes.Empezar = Player.moveRight = Player.moveLeft = MusicButtonsc.vMusica = bgMusicScript.isPlaying = false;
		Paredes.velocidad = new Vector3 (0, -5, 0);
		Scenes ();
		SceneManager.LoadScene ("scene");
		Command ("wait 1");
	}

	static Vector3 At (string name)
	{
		return Find (name).transform.position;
	}

	static string TextOf (string name)
	{
		return Find (name).GetComponent<Text> ().text;
	}

	[Fact]
	public void WallsFallAfterThePressAndComeBackHigher ()
	{
		NewGame ();
		Command ("wait 10");
		Assert.Equal (8, At ("Pared1").y);
		Command ("hold 100 30");
		float y = 8;
		// Steps one frame at a time until Pared1 rises or 200 frames pass, keeping its last y
		// before the jump, so the jump checked next must lie within 0.1 below the 15 set as
		// distanciaEntreColumnas.
		for (int i = 0; i < 200 && At ("Pared1").y <= y; i++) {
			y = At ("Pared1").y;
			Command ("wait 1");
		}
		Assert.InRange (At ("Pared1").y - y, 14.9f, 15);
		Assert.InRange (At ("Pared1").x, 1, 3.3f);
		Assert.True (Paredes.velocidad.y < -5);
	}

	[Fact]
	public void HoldingOnAHalfSteersThePlayerThere ()
	{
		NewGame ();
		Command ("hold 700 40");
		float x = At ("Player").x;
		// A mouse x of 700 on the 800 pixel wide screen is in the right half.
		Assert.InRange (x, 2.7f, 2.81f);
		Command ("hold 100 10");
		Assert.Equal (x - 1, At ("Player").x, 4);
	}

	[Fact]
	public void TheRightAndLeftButtonsSteer ()
	{
		NewGame ();
		Command ("send Right OnMouseDown");
		Command ("wait 9");
		Assert.Equal (1, At ("Player").x, 4);
		Command ("send Left OnMouseDown");
		Command ("wait 9");
		Assert.Equal (0, At ("Player").x, 4);
	}

	[Fact]
	public void APassingWallScoresOnce ()
	{
		NewGame ();
		Command ("hold 100 30");
		Command ("wait 100");
		Assert.Equal ("0", TextOf ("Score"));
		Command ("wait 40");
		Assert.Equal ("1", TextOf ("Score"));
	}

	[Theory]
	[InlineData (2, 3)]
	[InlineData (5, 5)]
	public void HittingAWallEndsTheRunAndKeepsTheBestScore (int stored, int kept)
	{
		NewGame (stored);
		// The run crashes with a score of 3, so a stored 2 gives way to 3 while a stored 5 stays.
		Player.score = 3;
		Command ("hold 700 20");
		Command ("wait 150");
		Assert.Equal (new Vector3 (0, 4, 0), At ("Perdiste"));
		Vector3 player = At ("Player"), wall = At ("Pared1");
		// After the loss, holding moves neither the player nor the wall.
		Command ("hold 100 5");
		Assert.Equal (player, At ("Player"));
		Assert.Equal (wall, At ("Pared1"));
		Assert.Equal (kept, PlayerPrefs.GetInt ("Highscore"));
		Assert.Equal ("HighScore: " + kept, TextOf ("HighScore"));
	}

	[Fact]
	public void TheMusicButtonTogglesMusicAndPlops ()
	{
		NewGame ();
		AudioSource music = Find ("Music").GetComponent<AudioSource> ();
		StringWriter output = new StringWriter ();
		// PlayOneShot writes an "OBJECT plays CLIP" line to the console, so capturing the output
		// shows which wall plopped.
		Console.SetOut (output);
		Command ("send MusicButton ChangeC");
		Assert.Equal (1, PlayerPrefs.GetInt ("vMusica"));
		Assert.True (music.isPlaying);
		Command ("hold 100 30");
		Command ("wait 140");
		Assert.Contains ("Pared1 plays plop", output.ToString ());
		Command ("send MusicButton ChangeC");
		Assert.Equal (0, PlayerPrefs.GetInt ("vMusica"));
		Assert.False (music.isPlaying);
		Command ("wait 40");
		Assert.Equal (2, Player.score);
		Assert.DoesNotContain ("Pared2 plays plop", output.ToString ());
		Command ("send MusicButton ChangeC");
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void ResetGoesToTheMenuAndPlayStartsANewGame ()
	{
		NewGame ();
		Command ("hold 700 20");
		Command ("wait 150");
		Player.score = 3;
		Command ("send Reset OnMouseUp");
		Assert.Equal ("ResetLevel", SceneManager.active);
		// Sends the message ResetLevel to the components of the Play object.
		Command ("send Play ResetLevel");
		Assert.Equal ("scene", SceneManager.active);
		Assert.Equal (new Vector3 (0, -5, 0), Paredes.velocidad);
		Assert.Equal ("0", TextOf ("Score"));
	}
}

/*
 * Steers the player left or right from presses on either half of the screen, moving 0.1 units per
 * frame within x of -2.7 to 2.7. The direction is kept in static flags that the on-screen buttons
 * also set. Hitting a wall tagged "Pared" zeroes the shared wall velocity and clears input. It
 * also stores a higher score under "Highscore" and sets Perdiste, which freezes movement.
 */
using System.Net.Configuration;
using UnityEngine;

public class Player : MonoBehaviour
{


	public Paredes pared1;
	public Paredes pared2;
	public Paredes pared3;

	public static bool moveRight;
	public static bool moveLeft;
	public static int score;
	public static int AdCont;
	public int Highscore;

	public AudioClip BackMusic;
	private AudioSource audio;

	public static bool Perdiste;

	private Vector3 position = new Vector3 ();
	private Vector3 velocidad = new Vector3 ();
	private float speed = 0.1f;

	public static Vector3 velAnt;


	// Use this for initialization
	void Start ()
	{
		audio = GetComponent<AudioSource> ();
		Perdiste = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		position.y = 0;



		if (Input.GetMouseButton (0) && Paredes.Empezar) {//derecha



			if (Input.mousePosition.x > Screen.width / 2) {


				if (transform.position.x <= Screen.width) {
					moveRight = true;
					moveLeft = false;
				}
			}
		}





		if (Input.GetMouseButton (0) && Paredes.Empezar) {//izquierda



			if (Input.mousePosition.x < Screen.width / 2) {


				if (transform.position.x >= -Screen.width) {
					moveRight = false;
					moveLeft = true;
				}
			}
		}

		//-------------------------------------------------------------movimiento derecha


		if (moveRight) {
			// The flag stays set after the mouse is released, so the player keeps gliding until it
			// reaches 2.7 or the other side is pressed.
			if (transform.position.x <= 2.7f && Perdiste == false) {

				position = transform.position;
				position.x += 1 * speed;
				transform.position = position;
			}
		}








		//--------------------------------------------movimiento izquierda


		if (moveLeft) {
			if (transform.position.x >= -2.7f && Perdiste == false) {

				position = transform.position;
				position.x -= 1 * speed;
				transform.position = position;
			}
		}


	}


	void OnCollisionEnter2D (Collision2D colision)
	{
		

		if (colision.gameObject.tag == "Pared") {
			// velAnt keeps the speed at the moment of the crash. Zeroing velocidad halts every
			// wall at once because the field is static.
			velAnt = Paredes.velocidad;
			Paredes.velocidad = new Vector3 (0, 0, 0);
			moveLeft = false;
			moveRight = false;
			Paredes.Empezar = false;

			if (score > PlayerPrefs.GetInt ("Highscore")) {

				Highscore = score;
				PlayerPrefs.SetInt ("Highscore", Highscore);


			}

				if (MusicButtonsc.vMusica) {
					bgMusicScript.isPlaying = true;
			}


			Perdiste = true;
		}
	}

	/// <summary>
	/// Puts the three walls back at heights 8, 13 and 18, centres the player and restarts the round
	/// with a score of 0.
	/// </summary>
	void Reset ()
	{        
		pared1.transform.position = new Vector3 (1.233439f, 8f, -1);
		pared2.transform.position = new Vector3 (4.23f, 13f, -1);
		pared3.transform.position = new Vector3 (1.233439f, 18f, -1);
		moveLeft = false;
		moveRight = false;

		transform.position = new Vector3 (0, 0, 0);
		Paredes.Empezar = true;
		score = 0;

	}

}

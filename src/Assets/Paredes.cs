/*
 * Moves a wall down and sends it back above the screen, scoring as it passes the player. The first
 * mouse press sets the shared start flag. From then on each wall instance makes the shared fall
 * velocity 0.0001 faster every frame. Walls stop moving once Player.Perdiste is set.
 */
using System.Net.Configuration;
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class Paredes : MonoBehaviour
{


	public float velaux;
	public static Vector3 velocidad = new Vector3 (0, -5.0f, 0);
	public Vector3 distanciaEntreColumnas = new Vector3 ();
	public static bool Empezar;
	bool aumentarPuntajes;
	public AudioClip plop;
	private AudioSource audio;
	// Use this for initialization
	void Start ()
	{
		audio = GetComponent<AudioSource> ();
		aumentarPuntajes = true;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("vMusica") == 1) {
			MusicButtonsc.vMusica = true;
		}
		if (PlayerPrefs.GetInt ("vMusica") == 0) {
			MusicButtonsc.vMusica = false;
		}
			


		if (Empezar) {
			velaux = velocidad.y;
			velaux = velaux - 0.0001f;
			velocidad.y = velaux;
		}

		if (Input.GetMouseButton (0)) {
			Empezar = true;
		}


		if (Empezar && Player.Perdiste == false) {
			moverPared ();
		}

		// Scoring is latched: aumentarPuntajes is cleared once the wall passes y -3.81 and is set
		// again only when moverPared wraps the wall at -6.
		if (transform.position.y <= -3.81f && aumentarPuntajes == true) {
			Player.score++;

			if (MusicButtonsc.vMusica) {
				audio.PlayOneShot (plop, .5f);
			}
			aumentarPuntajes = false;

		}
		
	}


	void moverPared ()
	{
		transform.position = transform.position + velocidad * Time.deltaTime;

		if (transform.position.y <= -6.0f) {
			Vector3 posic = transform.position + distanciaEntreColumnas;

			posic.x = Random.Range (1f, 3.3f);
			transform.position = posic;
			aumentarPuntajes = true;

		}
	}
}

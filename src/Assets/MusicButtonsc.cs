/*
 * Toggles the shared music flag and saves it as 1 or 0 under "vMusica", which Paredes copies back
 * into the flag each frame.
 */
using System.Net.Configuration;
using UnityEngine;

public class MusicButtonsc:
	MonoBehaviour
{
	public static bool vMusica;
	public static int intMusica;



	void Awake ()
	{ 
		
	}

	public void ChangeC ()
	{
		if (vMusica) {
			vMusica = false;
			intMusica = 0;
			PlayerPrefs.SetInt ("vMusica", intMusica);
		} else {
			vMusica = true;
			intMusica = 1;
			PlayerPrefs.SetInt ("vMusica", intMusica);
		}
	}

}

/*
 * Keeps background music playing across scene loads while the music flag is on, and the static
 * isPlaying flag keeps it from being started again. Turning the flag off stops the audio and
 * clears cont. When the flag comes back on, Update reruns Start, which calls Awake to play again.
 */
using System.Net.Configuration;
using UnityEngine;

public class bgMusicScript:MonoBehaviour
{
	public static bool isPlaying;
	public AudioClip bg;
	private AudioSource audio;
	public bool cont;
	void Awake ()
	{
		if (MusicButtonsc.vMusica) {
			if (!isPlaying) {
				audio=gameObject.GetComponent <AudioSource>();
				audio.Play();
				DontDestroyOnLoad (transform.gameObject);
				isPlaying = true;
			}
		}
		else {
		
			
			}

	}

	void Start(){
	if (!MusicButtonsc.vMusica) {
			audio=gameObject.GetComponent <AudioSource>();
			audio.Stop();
			}else {
		if(!isPlaying){
			Awake();}}
	}

	void Update(){

		if (!MusicButtonsc.vMusica) {

			audio=gameObject.GetComponent <AudioSource>();
			audio.Stop ();
			isPlaying=false;
			cont = false;
		}

		if (MusicButtonsc.vMusica && !cont) {
			Start ();
			cont = true;
		}
			
		}
}

/*
 * Restores the wall fall speed of -5, which a crash zeroes, then reloads the scene "scene".
 */
using System.Net.Configuration;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;



public class ResetGame : MonoBehaviour
{
	public static bool vMusic;


	public void ResetLevel ()
	{
		Paredes.velocidad = new Vector3 (0, -5.0f, 0);

		SceneManager.LoadScene ("scene");
		
	}
}

using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Shows the stored best score, re-read every frame. Reads 0 until a best score has been saved.
/// </summary>
public class HScript : MonoBehaviour
{
	Text HS;
	// Use this for initialization
	void Start ()
	{
		HS = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetInt returns 0 when the key is missing, so a fresh install shows "HighScore: 0".
		HS.text = "HighScore: " + PlayerPrefs.GetInt ("Highscore").ToString ();
	}
}

using System.Net.Configuration;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
	Text text;

	// Use this for initialization
	void Awake ()
	{
		// Statics outlive a scene reload, so the score is cleared here on load.
		text = GetComponent<Text> ();
		Player.score = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		text.text = Player.score.ToString ();
	}
}

using System.Net.Configuration;
using UnityEngine;

/// <summary>
/// Parks this object at pos while lost and at pos2 otherwise, every frame.
/// </summary>
public class Perdiste : MonoBehaviour
{
	Vector3 pos = new Vector3 (0, 4.0f, 0);
	Vector3 pos2 = new Vector3 (90, 90, 90);

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Player.Perdiste)
			transform.position = pos;
		if (!Player.Perdiste)
			transform.position = pos2;
	}
}

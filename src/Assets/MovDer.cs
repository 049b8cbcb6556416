using System.Net.Configuration;
using UnityEngine;

public class MovDer : MonoBehaviour
{
	private float speed = .1f;
	private Vector3 position = new Vector3 ();

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}



	/// <summary>
	/// Needs a collider on this object to fire. Sets the shared static flags so only one direction
	/// is active.
	/// </summary>
	void OnMouseDown ()
	{
		Player.moveRight = true;
		Player.moveLeft = false;
	}


}

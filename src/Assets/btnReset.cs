/*
 * Releasing a click on this object loads the scene named "ResetLevel".
 */
using System.Net.Configuration;
using UnityEngine;

using UnityEngine.SceneManagement;


public class btnReset : MonoBehaviour
{
	
	private void OnMouseUp ()
	{
		
		SceneManager.LoadScene ("ResetLevel");
	}


}

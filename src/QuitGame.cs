/*
 * Closes the running application when its public method is called, for example from a UI button.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour {

	public void QuitTheGame () 
	{
		Application.Quit();
	}
}

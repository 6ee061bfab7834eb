/*
 * Hides its own object on start, and otherwise resets every Game Center achievement on request and
 * logs the outcome.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
 
public class ResetAchievements : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		gameObject.SetActive(false);
	}

	public void ResetAchievements_Now()
	{
		GameCenterPlatform.ResetAllAchievements(OnReset);
	}

	void OnReset(bool b)
	{
		// b reports whether the reset succeeded.
		Debug.Log("Achievements reset"+(b?"true":"false"));
	}
}

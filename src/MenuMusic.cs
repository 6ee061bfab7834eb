/*
 * Plays the menu track at volume 1 on start and stops music whenever LoadingScreen reports a scene
 * change. The handler is removed when this object is disabled.
 */
using UnityEngine;
using WelbeVel;

public class MenuMusic : MonoBehaviour
{
    public AudioClip menuSound;
	void Start ()
    {
        WelbeVel.Singleton<LoadingScreen>.instance.onSceneChanged += onSceneChanged;
        WelbeVel.Singleton<AudioManager>.instance.PlayMusic(menuSound,1f);
    }

    /// <summary>
    /// Unsubscribing drops the loading screen's reference to this handler.
    /// </summary>
    private void OnDisable()
    {
        WelbeVel.Singleton<LoadingScreen>.instance.onSceneChanged -= onSceneChanged;
    }

    void onSceneChanged(string sceneName)
    {
        WelbeVel.Singleton<AudioManager>.instance.StopMusic();
    }
}

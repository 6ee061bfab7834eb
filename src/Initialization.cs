/*
 * Runs the startup screen through a StateMachine built over this component: ShowLogo waits
 * logoTime seconds, LoadScene loads build index 1 in the background, and StartScene lets it
 * activate. The optional slider fills 0 to 0.6 during the logo and 0.6 to 1 while loading.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System.Collections;

public class Initialization : MonoBehaviour
{
    public enum State{ ShowLogo, LoadScene, StartScene }

    public float logoTime;
    public Slider slider;
    private float loadCounter;
    AsyncOperation async;

    private StateMachine<State> state;
    public UnityEvent onAuthenticate;

    void Awake()
    {
        
        state = new StateMachine<State>(this);
    }
    void Update()
    {
        state.Update();
    }

    void Start()
    {
        state.SetState(State.ShowLogo);
        WelbeVel.Singleton<AnalyticsManager>.instance.CreateScreen("Game Started Up");
     
    }
    void Update_ShowLogo()
    {
        loadCounter += Time.deltaTime;

        if (slider != null)
        {
            // Halfway through the logo time the bar reads 0.5 × 0.6 = 0.3.
            slider.value =  loadCounter / logoTime * 0.6f;
        }

        if (loadCounter > logoTime)
        {
            state.SetState(State.LoadScene);
        }
    }

    void Begin_LoadScene()
    {
        async = SceneManager.LoadSceneAsync(1);
        // Holding activation lets the bar finish before the new scene replaces this one.
        async.allowSceneActivation = false;
        StartCoroutine(LoadSceneByIndex());
    }

    IEnumerator LoadSceneByIndex()
    {
      
        // Unity holds progress at 0.9 while activation is blocked, so the loop ends once loading
        // is nearly done. At progress 0.5 the bar shows 0.6 + 0.2 = 0.8.
        while (async.progress<0.85f)
        {
            float progress = 0.6f + async.progress * 0.4f;

            if (slider != null)
            {
                slider.value = progress;
            }
            yield return null;
        }

        state.SetState(State.StartScene);
    }

    void Begin_StartScene()
    {
        if (slider != null)
        {
            slider.value = 1;
        }
        // The loaded scene switches in only now.
        async.allowSceneActivation = true;
    }
}

// Stand-in for the Unity engine's scene, UI, event, analytics and Game Center parts.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static List<AsyncOperation> loads = new();
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation load = new AsyncOperation { scene = new Scene { buildIndex = sceneBuildIndex, name = "Scene" + sceneBuildIndex } };
            loads.Add(load);
            return load;
        }

        internal static void Step()
        {
            foreach (AsyncOperation load in loads.ToArray())
            {
                load.progress = Math.Min(load.progress + 0.3f, 0.9f);
                if (load.progress == 0.9f && load.allowSceneActivation)
                {
                    loads.Remove(load);
                    load.progress = 1;
                    sceneLoaded?.Invoke(load.scene, LoadSceneMode.Single);
                }
            }
        }

        internal static void Clear()
        {
            loads.Clear();
            sceneLoaded = null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        float current;
        public Events.UnityEvent<float> onValueChanged = new();

        public float value
        {
            get => current;
            set
            {
                value = Math.Clamp(value, 0f, 1f);
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent { }

    public class UnityEvent<T0>
    {
        UnityAction<T0> calls;
        public void AddListener(UnityAction<T0> call) => calls += call;
        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData { }
}

// There is no analytics service: events are logged.
namespace UnityEngine.Analytics
{
    public enum Gender { Female }

    public static class Analytics
    {
        public static void SetUserGender(Gender gender) => Debug.Log("Gender: " + gender);
        public static void SetUserBirthYear(int birthYear) => Debug.Log("Birth year: " + birthYear);
        public static void Transaction(string productId, decimal amount, string currency) => Debug.Log($"Transaction: {productId} {amount} {currency}");
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) => Debug.Log(customEventName + ": " + string.Join(", ", eventData));
    }
}

// There is no Game Center: a reset is done at once.
namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        public static void ResetAllAchievements(Action<bool> callback) => callback(true);
    }
}

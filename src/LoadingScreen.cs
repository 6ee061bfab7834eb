using System;
using UnityEngine.SceneManagement;

namespace WelbeVel
{
    public class LoadingScreen : Singleton<LoadingScreen>
    {
        public event Action<string> onSceneChanged;

        protected override void Awake()
        {
            base.Awake();
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            onSceneChanged?.Invoke(scene.name);
        }
    }
}

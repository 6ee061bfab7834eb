using System;
using static System.Console;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WelbeVel;

// The engine's part of one session: builds each scene as it loads, delivers touches and triggers.
public static class Program
{
    // Adds an object as a loaded scene does: its fields are set before Awake.
    public static T Add<T>(Action<T> set = null) where T : Component, new()
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T component = go.AddComponent<T>();
        set?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) PlayerLoop.Frame(0.1f);
    }

    // Scene 0: the managers, then the startup screen.
    public static AudioManager Managers()
    {
        return Add<AudioManager>(a =>
        {
            a.gameObject.AddComponent<AnalyticsManager>();
            a.gameObject.AddComponent<LoadingScreen>();
            a.gameObject.AddComponent<GameData>();
            a.music = a.gameObject.AddComponent<AudioSource>();
            a.fx = a.gameObject.AddComponent<AudioSource>();
        });
    }

    public static Slider Startup()
    {
        Slider bar = Add<Slider>();
        Add<Initialization>(i => { i.logoTime = 1; i.slider = bar; });
        return bar;
    }

    // Scene 1: the menu.
    public static MenuMusic Menu()
    {
        return Add<MenuMusic>(m => m.menuSound = new AudioClip { name = "Menu theme" });
    }

    // Scene 2: the airplane mission, its HUD and a star on the way.
    public static StarPickup Mission()
    {
        Add<Camera>().gameObject.tag = "MainCamera";
        GameObject controls = new GameObject("AirplaneControls");
        controls.SetActive(false);
        controls.AddComponent<Slider>();
        controls.AddComponent<ThrottleSlider>().TutorialArrows = new GameObject("TutorialArrows");
        Add<GameHud>(h => { h.carControlls = new GameObject("CarControls"); h.airplaneControlls = controls; });
        AirPlaneMission mission = Add<GameManager>(g => g.currentMissions = g.gameObject.AddComponent<AirPlaneMission>()).currentMissions as AirPlaneMission;
        mission.Airplane = Add<Airplane>(a =>
        {
            a.speed = 10;
            a.gameObject.tag = "Airplane";
            a.gameObject.AddComponent<Collider>();
            a.gameObject.AddComponent<CameraSettings>().offset = new Vector3(0, 2, -5);
        });
        mission.missionSettings = new List<MissionSettings>();
        for (int i = 1; i <= 3; i++)
        {
            AirplaneCheckpoint checkpoint = Add<AirplaneCheckpoint>(c => c.rotateToPlane = true);
            checkpoint.transform.position = new Vector3(0, 0, 10 * i);
            mission.missionSettings.Add(new MissionSettings { parkspot = checkpoint });
        }
        return Add<StarPickup>(s =>
        {
            s.star = new GameObject("Star");
            s.money = new GameObject("Money");
            s.money.AddComponent<SpriteRenderer>();
            s.moneyToGet = 10;
            s.moveUp = 2;
            s.animMoveTime = 1;
            s.clip = new AudioClip { name = "Star" };
            s.transform.position = new Vector3(0, 0, 35);
        });
    }

    static void Main()
    {
        int loaded = 0;
        StarPickup star = null;
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            loaded = scene.buildIndex;
            WriteLine("Scene " + loaded + " loaded");
            if (loaded == 1) Menu();
            else star = Mission();
        };
        Managers();
        Slider bar = Startup();
        while (loaded < 1)
        {
            Frames(1);
            WriteLine($"Bar: {bar.value:0.00}");
        }
        AudioSource music = AudioManager.instance.music;
        Frames(1);
        WriteLine("Menu music playing: " + music.isPlaying);
        SceneManager.LoadSceneAsync(2);
        while (loaded < 2) Frames(1);
        WriteLine("Menu music playing: " + music.isPlaying);

        Frames(1);
        Airplane plane = GameManager.instance.currentAirplane;
        Collider body = plane.GetComponent<Collider>();
        List<MissionSettings> spots = GameManager.instance.currentMissions.missionSettings;
        Func<string> shown = () => "checkpoint shown: " + (spots.FindIndex(s => s.parkspot.gameObject.activeSelf) + 1);
        WriteLine(shown());
        GameHud.instance.airplaneControlls.GetComponent<Slider>().value = 0.5f;
        WriteLine("Throttle: " + plane._inputThrottle);
        foreach (MissionSettings spot in spots)
        {
            Frames(20);
            spot.parkspot.gameObject.SendMessage("OnTriggerEnter", body);
            WriteLine("Plane at " + plane.transform.position + ", passed, " + shown());
        }
        Frames(10);
        star.gameObject.SendMessage("OnTriggerEnter", body);
        WriteLine("Star taken, money: " + GameData.instance.money);

        Application.quitting += () => WriteLine("The game quit");
        Add<QuitGame>().QuitTheGame();
    }
}

using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WelbeVel;
using WelbeVel.Menus;
using Xunit;
using static GameManager;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and builds it as the example does.
public class GameTests
{
    readonly StringWriter log = new StringWriter();
    string Log => log.ToString();
    static GameManager Game => GameManager.instance;

    public GameTests()
    {
        PlayerLoop.Clear();
        Console.SetOut(log);
    }

    static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    [Fact]
    public void StartupFillsTheBarThenLoadsSceneOne()
    {
        int loaded = 0;
        SceneManager.sceneLoaded += (scene, mode) => loaded = scene.buildIndex;
        Managers();
        Slider bar = Startup();
        Frames(5);
        Assert.Equal(0.3f, bar.value, 0.001f);
        Frames(7);
        Assert.True(loaded == 0 && bar.value < 1);
        Frames(3);
        Assert.True(loaded == 1 && bar.value == 1);
        Assert.Contains("Game Started Up", Log);
    }

    [Fact]
    public void MenuMusicStopsAtTheNextSceneWhileEnabled()
    {
        AudioSource music = Managers().music;
        MenuMusic menu = Menu();
        Frames(1);
        Assert.True(music.isPlaying && music.clip == menu.menuSound);
        SceneManager.LoadSceneAsync(2);
        Frames(3);
        Assert.False(music.isPlaying);
        music.Play();
        menu.gameObject.SetActive(false);
        SceneManager.LoadSceneAsync(2);
        Frames(3);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void TheMissionShowsOneCheckpointAtATime()
    {
        Managers();
        Mission();
        Frames(1);
        var spots = Game.currentMissions.missionSettings.ConvertAll(s => s.parkspot.gameObject);
        Assert.True(spots[0].activeSelf && !spots[1].activeSelf && !spots[2].activeSelf);
        Assert.Equal("(0.00, 2.00, -5.00)", Camera.main.transform.position.ToString());
        Assert.True(Game.currentAirplane && GameHud.instance.airplaneControlls.activeSelf && !GameHud.instance.carControlls.activeSelf);
        spots[0].SendMessage("OnTriggerEnter", Tagged("Airplane"));
        spots[0].SendMessage("OnTriggerEnter", Tagged("Airplane"));
        spots[1].SendMessage("OnTriggerEnter", Tagged("Wall"));
        Assert.True(!spots[0].activeSelf && spots[1].activeSelf);
        Frames(1);
        Assert.Equal("(0.00, -0.08, 1.00)", spots[1].transform.forward.ToString());
    }

    [Fact]
    public void TheThrottleSliderDrivesThePlane()
    {
        Managers();
        Mission();
        Frames(1);
        Airplane plane = Game.currentAirplane;
        ThrottleSlider throttle = GameHud.instance.airplaneControlls.GetComponent<ThrottleSlider>();
        throttle.GetComponent<Slider>().value = 0.5f;
        Assert.True(plane._inputThrottle == 0.5f && !throttle.TutorialArrows.activeSelf);
        plane._inputThrottle = 0;
        throttle.OnEnable();
        Assert.True(throttle.TutorialArrows.activeSelf);
        Game.currentAirplane = null;
        throttle.GetComponent<Slider>().value = 1;
        Assert.Equal(0, plane._inputThrottle);
    }

    [Fact]
    public void TheStarPulsesThenPaysOnceAndTheCoinRises()
    {
        Managers();
        StarPickup star = Mission();
        Frames(11);
        Assert.Equal(1.2f, star.star.transform.localScale.x, 0.01f);
        Frames(10);
        Assert.Equal(1, star.star.transform.localScale.x, 0.01f);
        star.gameObject.SendMessage("OnTriggerEnter", Tagged("Wall"));
        Assert.Equal(0, GameData.instance.money);
        star.gameObject.SendMessage("OnTriggerEnter", Tagged("Car"));
        star.gameObject.SendMessage("OnTriggerEnter", Tagged("Airplane"));
        Assert.Equal(10, GameData.instance.money);
        Assert.Contains("Playing once Star", Log);
        Frames(16);
        Assert.Equal("(0.00, 2.00, 35.00)", star.money.transform.position.ToString());
        Assert.False(star.gameObject.activeSelf);
    }

    [Fact]
    public void TheAdRewindsHealthAndTimerOnceAGameRuns()
    {
        WachtAdRewindButton button = Add<WachtAdRewindButton>();
        button.OnPointerClick(null);
        Assert.Empty(Log);
        Managers();
        Mission();
        Game.rewindTime = 2;
        Add<CarRecorder>();
        TimerUI timer = Add<TimerUI>(t => { t.time = 60; t.gameObject.AddComponent<TimerRecorder>(); });
        GameObject menu = new GameObject("Menu");
        Add<MenuManager>(m => m.menus = new[] { menu });
        Frames(25);
        Game.SetDamage(1, null);
        Frames(5);
        button.OnPointerClick(null);
        Assert.False(menu.activeSelf);
        Frames(3);
        Assert.Equal(GameState.GameRewind, Game.state.currentState);
        Frames(22);
        Assert.Equal(GameState.Game, Game.state.currentState);
        Assert.Equal(1, Chronos.Timekeeper.instance.Clock("Root").localTimeScale);
        Assert.Equal(3, Game.health);
        Assert.InRange(timer.time, 58, 59);
    }

    [Fact]
    public void ATrailerHitTakesOneHealthPerCooldown()
    {
        Managers();
        Mission();
        Animator ramp = Add<Animator>();
        TrailerController trailer = Add<TrailerController>(t => t.ramp = ramp.gameObject);
        Action<string> hit = tag => trailer.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged(tag).gameObject });
        hit("FloorTriger");
        hit("Car");
        hit("Wall");
        Frames(1);
        hit("Wall");
        Assert.Equal(2, Game.health);
        Frames(5);
        hit("Wall");
        Assert.Equal(1, Game.health);
        trailer.ToggleDoor(true);
        Assert.True(ramp.GetBool("Parked"));
    }

    [Fact]
    public void TheTrailerSpawnsHingedToTheTruck()
    {
        GameObject prefab = new GameObject("Trailer");
        prefab.AddComponent<Rigidbody>();
        TrailerSpawner truck = Add<TrailerSpawner>(s =>
        {
            s.spawnPoint = new GameObject("Spawn").transform;
            s.spawnPoint.position = new Vector3(0, 0, -4);
            s.trailer = prefab;
            s.gameObject.AddComponent<HingeJoint>();
            s.gameObject.AddComponent<CarPlayer>();
            s.transform.LookAt(new Vector3(1, 0, 0));
        });
        truck.SpawnTrailer();
        Transform trailer = truck.GetComponent<CarPlayer>().trailer.transform;
        Assert.Equal("(0.00, 0.00, -4.00)", trailer.position.ToString());
        Assert.Equal(truck.transform.rotation, trailer.rotation);
        Assert.Same(trailer.GetComponent<Rigidbody>(), truck.GetComponent<HingeJoint>().connectedBody);
        Assert.Equal(new Vector3(), truck.GetComponent<HingeJoint>().connectedAnchor);
    }

    [Fact]
    public void TrailerBodiesGoUnderPhysics()
    {
        Rigidbody body = Add<Rigidbody>(b => b.isKinematic = true);
        Trailer trailer = Add<Trailer>(t => { t.gameObject.AddComponent<Rigidbody>(); t.multipleRigidBodies.Add(body); });
        body.useGravity = false;
        trailer.EnableConnectedTrailers();
        Assert.True(!body.isKinematic && body.useGravity && trailer.myRigidBody == trailer.GetComponent<Rigidbody>());
    }

    [Fact]
    public void LeaderboardIdsAreLookedUp()
    {
        SocialManager social = Add<SocialManager>(s => s.achievementBoard = s.LeaderBoards = new() { new LeaderBoard { Global_ID = "best", Android_ID = "CgkI" } });
        Assert.Equal("CgkI", social.GetLeaderBoardID("best"));
        Assert.Equal("CgkI", social.GetAchievementID("best"));
        Assert.Equal("best", social.GetAchievementGlobalID("CgkI"));
        Assert.Equal("", social.GetLeaderBoardID("CgkI"));
    }

    [Fact]
    public void WobbleSwingsAroundTheRestPosition()
    {
        WobbleUI wobble = Add<WobbleUI>(w => { w.transform.localPosition = new Vector3(1, 1, 1); w.scale = new Vector3(2, 0, 0); w.speed = MathF.PI; });
        Frames(10);
        Assert.Equal("(-1.00, 1.00, 1.00)", wobble.transform.localPosition.ToString());
        Frames(10);
        Assert.Equal("(3.00, 1.00, 1.00)", wobble.transform.localPosition.ToString());
    }

    [Fact]
    public void AGroupHoldsAndDestroysItsObjects()
    {
        qb_Group group = Add<qb_Group>();
        GameObject member = new GameObject("Member");
        group.AddObject(member);
        Assert.Same(group.transform, member.transform.parent);
        group.CleanUp();
        Assert.False(member || group);
    }

    [Fact]
    public void QuitAsksTheGameToQuit()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Add<QuitGame>().QuitTheGame();
        Assert.True(quit);
    }

    [Fact]
    public void ResetAchievementsHidesItselfAndReports()
    {
        ResetAchievements reset = Add<ResetAchievements>();
        Frames(1);
        Assert.False(reset.gameObject.activeSelf);
        reset.ResetAchievements_Now();
        Assert.Contains("Achievements resettrue", Log);
    }

    [Fact]
    public void TheAnalyticsSampleIsSent()
    {
        Add<Test>();
        Frames(1);
        Assert.Matches("Female(.|\n)*2014(.|\n)*12345abcde 0.99 USD", Log);
    }
}

using UnityEngine;
using Chronos;
using WelbeVel;

public class GameManager : Singleton<GameManager>
{
    public enum GameState { Game, GameRewind }

    public StateMachine<GameState> state;
    public Mission currentMissions;
    public Airplane currentAirplane;
    public float health = 3;
    public float rewindTime;
    private int objective;
    private float rewindCounter;

    protected override void Awake()
    {
        base.Awake();
        state = new StateMachine<GameState>(this);
    }

    void Start()
    {
        currentMissions.SpawnPlayer();
        currentMissions.StartMission();
        state.SetState(GameState.Game);
    }

    void Update()
    {
        state.Update();
    }

    public void NextObjective()
    {
        currentMissions.missionSettings[objective].parkspot.gameObject.SetActive(false);
        if (++objective < currentMissions.missionSettings.Count)
        {
            currentMissions.missionSettings[objective].parkspot.gameObject.SetActive(true);
        }
    }

    public void SetDamage(float damage, CarPlayer truck)
    {
        health -= damage;
    }

    void Begin_GameRewind()
    {
        rewindCounter = 0;
        Timekeeper.instance.Clock("Root").localTimeScale = -1;
    }

    void Update_GameRewind()
    {
        rewindCounter += Time.deltaTime;
        if (rewindCounter >= rewindTime)
        {
            state.SetState(GameState.Game);
        }
    }

    void End_GameRewind()
    {
        Timekeeper.instance.Clock("Root").localTimeScale = 1;
    }
}

using System.Collections.Generic;
using UnityEngine;

public abstract class Mission : MonoBehaviour
{
    public List<MissionSettings> missionSettings;
    public CarPlayer currentTruck;

    public abstract void StartMission();
    public abstract void SpawnPlayer();
}

[System.Serializable]
public class MissionSettings
{
    public ParkSpot parkspot;
}

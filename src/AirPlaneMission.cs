/*
 * Sets up a flying mission: on spawn it shows only the first objective's park spot, switches the
 * camera to the airplane and enables airplane controls.
 */
using UnityEngine;
using DG.Tweening;

public class AirPlaneMission : Mission
{
    public Airplane Airplane;

    public override void StartMission()
    {
    }

    public override void SpawnPlayer()
    {
        foreach (MissionSettings ms in missionSettings)
        {
            ms.parkspot.gameObject.SetActive(false);
        }
        // Every spot is hidden first so only this one stays visible; an empty settings list throws
        // here.
        missionSettings[0].parkspot.gameObject.SetActive(true);


        CameraSettings airPlaneCam = Airplane.GetComponent<CameraSettings>();
        airPlaneCam.SetCamera();

        GameManager.instance.currentAirplane = Airplane;
        GameHud.instance.SwitchControlls(GameHud.ControllsType.AirPlane);
    }
}

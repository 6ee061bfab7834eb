using UnityEngine;
using WelbeVel;

public class GameHud : Singleton<GameHud>
{
    public enum ControllsType { Car, AirPlane }

    public GameObject carControlls;
    public GameObject airplaneControlls;

    public void SwitchControlls(ControllsType type)
    {
        carControlls.SetActive(type == ControllsType.Car);
        airplaneControlls.SetActive(type == ControllsType.AirPlane);
    }
}

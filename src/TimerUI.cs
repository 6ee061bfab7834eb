using System;
using UnityEngine;

public class TimerUI : MonoBehaviour
{
    public float time;

    void Update()
    {
        time = Math.Max(time - Time.deltaTime, 0);
    }
}

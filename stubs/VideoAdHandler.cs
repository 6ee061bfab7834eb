// Stand-in for the video-ad service: there is no ad network, so the ad is logged as watched.
using System;
using UnityEngine;

public class VideoAdHandler
{
    public static VideoAdHandler instance = new VideoAdHandler();

    public void ShowAdvertisement(Action onFinished)
    {
        Debug.Log("Video ad watched to its end");
        onFinished();
    }
}

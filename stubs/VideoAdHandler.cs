// Stand-in for the video-ad service: there is no ad network here, so the ad is logged as watched
// to its end.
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

/*
 * Translates shared keys into platform IDs for leaderboards and achievements, using two inspector
 * lists of LeaderBoard entries. Each lookup takes the first entry that matches and returns an
 * empty string when none does.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using WelbeVel;

public class SocialManager : Singleton<SocialManager>
{
	public List<LeaderBoard> LeaderBoards;
    public List<LeaderBoard> achievementBoard;

    public string GetLeaderBoardID(string id)
    {
        // List.Find returns the first match, so with duplicate Global_IDs the earlier entry wins.
        LeaderBoard lb = LeaderBoards.Find(item => item.Global_ID == id);
        if (lb != null)
        {
            // GetID yields the Android_ID field.
            return lb.GetID();
        }
        return string.Empty;
    }

    public string GetAchievementID(string id)
    {
        LeaderBoard lb = achievementBoard.Find(item => item.Global_ID == id);
        if (lb != null)
        {
            return lb.GetID();
        }
        return string.Empty;
    }

    public string GetAchievementGlobalID(string id)
    {
        // Reverse lookup: matches on Android_ID and returns the shared Global_ID.
        LeaderBoard lb = achievementBoard.Find(item => item.Android_ID == id);
        if (lb != null)
        {
            return lb.GetGlobalID();
        }
        return string.Empty;
    }
}


/// <summary>
/// A shared key plus one ID per platform; Serializable so Unity shows the lists in the inspector.
/// </summary>
[Serializable]
public class LeaderBoard
{
    public string Global_ID;
    public string Android_ID;
    public string iOS_ID;

    public string GetID()
    {
        return Android_ID;
    }
    public string GetGlobalID()
    {
        return Global_ID;
    }
}

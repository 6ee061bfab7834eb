using System.Collections.Generic;
using UnityEngine.Analytics;

public class AnalyticsManager : WelbeVel.Singleton<AnalyticsManager>
{
    public void CreateScreen(string screenName)
    {
        Analytics.CustomEvent("Screen", new Dictionary<string, object> { { "name", screenName } });
    }
}

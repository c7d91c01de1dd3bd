// Stand-in for the Flurry analytics service: events are written to the log, not sent.
using UnityEngine;

public class FlurryAgent
{
    public static FlurryAgent Instance { get; } = new FlurryAgent();

    public void logEvent(string eventName) => Debug.Log("analytics: " + eventName);
}

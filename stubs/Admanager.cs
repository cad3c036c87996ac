// Stand-in for the ad service, which is not rebuilt: no ad is shown; each request is reported on the
// console and kept, so that a test can see which ads were asked for.
using System.Collections.Generic;
using UnityEngine;

public class Admanager
{
    public static readonly Admanager Instance = new Admanager();
    public readonly List<string> requests = new List<string>();

    public void ShowBanner() => Ask("banner");
    public void ShowVideo() => Ask("video");

    void Ask(string ad)
    {
        requests.Add(ad);
        Debug.Log("Ad: " + ad + " asked for");
    }
}

// Shared by the ad network stand-ins below (no network is reached): a request, fetch, cache or load
// makes an ad ready; a show of a ready ad logs one line and uses it up.
using System.Collections.Generic;
using UnityEngine;

class AdSlots
{
    readonly string network;
    readonly HashSet<string> ready = new HashSet<string>();

    public AdSlots(string network)
    {
        this.network = network;
        Engine.resetting += ready.Clear;
    }

    public void Load(string ad)
    {
        ready.Add(ad);
    }

    public bool IsReady(string ad)
    {
        return ready.Contains(ad);
    }

    public bool Show(string ad)
    {
        if (!ready.Remove(ad))
        {
            return false;
        }
        Debug.Log("[" + network + "] " + ad + " shown");
        return true;
    }
}

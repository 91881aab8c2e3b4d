// Stand-in for the ad service: the mobile ads plug-in's script that the scenes put beside the
// game-over and reward panels, and its namespace GoogleMobileAds.Api. No ad network is reached
// here: each request is logged, and ShowInterstitial logs one show for each interstitial requested.
using UnityEngine;

namespace GoogleMobileAds.Api
{
}

public class GoogleMobileAdsDemoScript1 : MonoBehaviour
{
    private int interstitialsRequested;

    public void RequestBanner()
    {
        Debug.Log("Ads stand-in: banner requested");
    }

    public void RequestInterstitial()
    {
        interstitialsRequested++;
        Debug.Log("Ads stand-in: interstitial requested");
    }

    public void ShowInterstitial()
    {
        if (interstitialsRequested > 0)
        {
            interstitialsRequested--;
            Debug.Log("Ads stand-in: interstitial shown");
        }
    }
}

// Stand-in for the ad service (not rebuilt: no ad network, nothing is drawn). It keeps what it was
// asked, for the example to print.
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public bool bannerShown;
    public bool interstitialLoaded;
    public int interstitialsShown;

    public void RequestBanner()
    {
        bannerShown = true;
    }

    public void DestroyBanner()
    {
        bannerShown = false;
    }

    public void RequestInterstitial()
    {
        interstitialLoaded = true;
    }

    // Shows the loaded interstitial, if any; the next one must be requested again.
    public void ShowInterstitial()
    {
        if (interstitialLoaded)
        {
            interstitialsShown++;
            interstitialLoaded = false;
        }
    }
}

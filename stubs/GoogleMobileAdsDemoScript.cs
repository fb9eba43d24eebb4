// Stand-in for the mobile ad service: keeps the banner and interstitial state and logs each call.
// It loads and shows nothing, and uses no network.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public string bannerState = "none", interstitialState = "none";

    public void requestBanner() { Banner("requested"); }
    public void showBanner() { Banner("shown"); }
    public void hideBanner() { Banner("hidden"); }
    public void destroyBanner() { Banner("destroyed"); }

    public void requestInterstitial() { Interstitial("requested"); }
    public void showInterstitial() { Interstitial("shown"); }
    public void destroyInterstitial() { Interstitial("destroyed"); }

    void Banner(string state)
    {
        bannerState = state;
        Debug.Log("Ad: banner " + state);
    }

    void Interstitial(string state)
    {
        interstitialState = state;
        Debug.Log("Ad: interstitial " + state);
    }
}

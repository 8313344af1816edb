/*
 * Wraps the admob plugin singleton in one persistent component. On startup it seeds the ad-related
 * PlayerPrefs defaults, initializes the plugin and loads the next scene. Other code then calls its
 * load and show methods through the static Instance, and the showads flag gates banners and
 * interstitials.
 */
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance { get; set; }
    public string bannerId;
    public string videoId;
    public string rewardedVideoId;

    private void Start()
    {
        // Defaults are written only when a key is missing, so a stored showads of 0 survives
        // restarts.
        if (!PlayerPrefs.HasKey("showads"))
        {
            PlayerPrefs.SetInt("showads", 1);
        }
        if (!PlayerPrefs.HasKey("rofbought"))
        {
            PlayerPrefs.SetInt("rofbought", 0);
        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Instance is set here, and DontDestroyOnLoad keeps this object alive across the scene
        // load at the end of Start.
        Instance = this;
        DontDestroyOnLoad(gameObject);

        Admob.Instance().initAdmob(bannerId, videoId);
        SceneManager.LoadScene("2.Idiomas");
    }

    public void LoadIntersticial()
    {
        // A new interstitial is requested only when none is ready.
        if (!Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().loadInterstitial();
        }
    }

    public void LoadRewardedVideo()
    {
        if (!Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().loadRewardedVideo(rewardedVideoId);
        }
    }

    public void ShowBanner()
    {
        if (PlayerPrefs.GetInt("showads") == 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
    }

    public void ShowIntersticial()
    {
        if (Admob.Instance().isInterstitialReady() && PlayerPrefs.GetInt("showads") == 1)
        {
            Admob.Instance().showInterstitial();
        }
    }

    public void ShowRewardedVideo()
    {
        // Unlike banners and interstitials, this does not check showads.
        if (Admob.Instance().isRewardedVideoReady())
        {
            Admob.Instance().showRewardedVideo();
        }
    }

    void AdManager_rewardedVideoEventHandler(string eventName, string message)
    {
    }

    public void KillBanner()
    {
        Admob.Instance().removeAllBanner();
    }
}

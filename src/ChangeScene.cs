/*
 * Public entry points for UI button events: a delayed scene load, thin forwards to the AdManager
 * and IAPDemo singletons, and setters for the language stored in globalModes.idioma.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class changeScene : MonoBehaviour
{
    private string sceneName;
    public void changeSceneByName(string sceneName)
    {
        this.sceneName = sceneName;
        // The name is stored in a field because Invoke passes no arguments; the load runs 0.33
        // seconds later through the method named in the string, which must match waitForXSeconds.
        Invoke("waitForXSeconds", .33f);


    }

    void waitForXSeconds()
    {
        SceneManager.LoadScene(sceneName);
    }
    public void ShowBanner()
    {
        AdManager.Instance.ShowBanner();
    }
    public void LoadIntersticial()
    {
        AdManager.Instance.LoadIntersticial();
    }
    public void ShowIntersticial()
    {
        AdManager.Instance.ShowIntersticial();
    }
    public void LoadRewardedVideo()
    {
        AdManager.Instance.LoadRewardedVideo();
    }
    public void ShowRewardedVideo()
    {
        AdManager.Instance.ShowRewardedVideo();
    }
    public void KillBanner()
    {
        AdManager.Instance.KillBanner();
    }

    //IDIOMA
    public void Espanol()
    {
        globalModes.idioma = "espanol";
    }
    public void Ingles()
    {
        globalModes.idioma = "ingles";
    }

    //IAP 
    public void BuyNoAds() {
         IAPDemo.Instance.BuyNoAds();
    }


}

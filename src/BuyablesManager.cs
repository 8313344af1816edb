/*
 * On Awake, reads the purchase flags from PlayerPrefs and toggles the store UI. noAds hides once
 * showads is 0, and rofbought picks between buyROF and ROFMode, but ROFMode ends hidden in every
 * case.
 */
using admob;
using UnityEngine;

public class BuyablesManager : MonoBehaviour
{
    public GameObject noAds;
    public GameObject buyROF;
    public GameObject ROFMode;
    public GameObject InstaButton;
    public GameObject StoreButton;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("showads") && PlayerPrefs.GetInt("showads") == 0)
        {
            noAds.SetActive(false);
        }
        // With no rofbought key, neither buyROF nor ROFMode is touched by this branch.
        if (PlayerPrefs.HasKey("rofbought"))
        {
            if (PlayerPrefs.GetInt("rofbought") == 1)
            {
                ROFMode.SetActive(true);
                buyROF.SetActive(false);
            }
            else
            {
                ROFMode.SetActive(false);
                buyROF.SetActive(true);
            }
        }
        ROFMode.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
}

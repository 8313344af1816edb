/*
 * Decides when the main menu shows a rating prompt. Time spent outside the main menu builds up in
 * the shared globalModes.timePlayed. The menu's Start then shows valorarCanvas and disables the
 * listed buttons once enough time has built up and the app is not marked as rated.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class valorarApp : MonoBehaviour
{
    public GameObject valorarCanvas;
    public Button[] buttonsToDeactivate; 

    // Start is called before the first frame update
    void Start()
    {
        if(SceneManager.GetActiveScene().name  == "3.MainMenuScene")
        {
            if (!PlayerPrefs.HasKey("appvalorada"))
            {
                // On the first menu visit this only creates the key, so the prompt cannot appear
                // then.
                PlayerPrefs.SetInt("appvalorada", 0);
            }
            else
            {
                if (globalModes.timePlayed >= 240f && PlayerPrefs.GetInt("appvalorada") == 0)
                {
                    // Setting -660 means another 900 seconds outside the menu are needed before
                    // the 240-second threshold is reached again.
                    globalModes.timePlayed = -660f;
                    valorarCanvas.SetActive(true);

                    foreach (Button buttonToDeactivate in buttonsToDeactivate)
                    {
                        if (buttonToDeactivate != null)
                        {
                            buttonToDeactivate.interactable = false;
                        }
                    }
                }
            }
        }
    }

    private void Update()
    {
        if (SceneManager.GetActiveScene().name != "3.MainMenuScene") globalModes.timePlayed += Time.deltaTime;
    }

    public void appValorada()
    {
        PlayerPrefs.SetInt("appvalorada", 1);
    }
}

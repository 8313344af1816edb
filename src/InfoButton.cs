/*
 * Shows an info image over a screen and locks the screen's controls while it is open;
 * closeButton.hide undoes each step. Start records where the image was placed and moves it 1000
 * units along x, and showInfoImage puts it back and activates it. Each field is optional and is
 * skipped when unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoButton : MonoBehaviour
{
    public Image image;
    public Button nextButton;
    public Button homeButton;
    public Button selectAll;
    public Button addSentence;
    public ButtonNext nextButtonScript;
    private Vector3 initialPos;
    public Button[] infos;
    public Toggle[] toggles;

    void Start()
    {
        if (image != null)
        {
            initialPos = image.transform.position;
            image.transform.position = new Vector3(image.transform.position.x + 1000, image.transform.position.y, image.transform.position.z);
        }
    }

    public void showInfoImage()
    {
        if (image != null)
        {
            image.transform.position = initialPos;
            image.gameObject.SetActive(true);
        }
        if (nextButtonScript != null)
        {
            // The ButtonNext script is disabled first because its Update would otherwise set the
            // next button's interactable state again on the following frame.
            nextButtonScript.enabled = false;
        }
        if (nextButton!= null)
        {
            nextButton.interactable = false;
        }
        if (homeButton != null)
        {
            homeButton.interactable = false;
        }
        if (selectAll != null)
        {
            selectAll.interactable = false;
        }
        if (addSentence != null)
        {
            addSentence.interactable = false;
        }

        if (infos != null)
        {
            foreach (Button button in infos)
            {
                button.interactable = false;
            }
        }
        if (toggles != null)
        {
            foreach (Toggle toggle in toggles)
            {
                toggle.interactable = false;
            }
        }
    }
}

/*
 * Closes the lower card panel and gives back the controls that InfoButton.showInfoImage locked,
 * also letting the swipe object swipe again. cartaInferior is the only field used without a null
 * check; the rest are optional.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class closeButton : MonoBehaviour
{

    public GameObject cartaInferior;
    public Button nextButton;
    public Button homeButton;
    public Button selectAll;
    public Button addSentence;
    public ButtonNext nextButtonScript;
    public swipeYoNunca swipeObject;
    public Button[] infos;
    public Toggle[] toggles;
    public void hide()
    {
        cartaInferior.SetActive(false);
        if (nextButton != null)
        {
            nextButton.interactable = true;
        }
        if (homeButton != null)
        {
            homeButton.interactable = true;
        }
        if (selectAll != null)
        {
            selectAll.interactable = true;
        }
        if (addSentence != null)
        {
            addSentence.interactable = true;
        }
        if (swipeObject != null)
        {
            swipeObject.canSwipe = true;
        }
        if (nextButtonScript != null)
        {
            // Re-enabling ButtonNext lets its Update recompute the next button on the next frame,
            // so on a selection screen its rules override the true set above.
            nextButtonScript.enabled = true;
        }

        if (infos != null)
        {
            foreach (Button button in infos)
            {
                button.interactable = true;
            }
        }
        if (toggles != null)
        {
            foreach (Toggle toggle in toggles)
            {
                toggle.interactable = true;
            }
        }


    }
}

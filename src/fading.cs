/*
 * Plays the fading image's Animator state FadingIn when the scene starts and FadingOut on request;
 * both state names must exist in its controller.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fading : MonoBehaviour
{
    public Image fadingImage;
    private Animator fadingAnimator;

    // Start is called before the first frame update
    void Start()
    {
        fadingAnimator = fadingImage.GetComponent<Animator>();
        fadingAnimator.Play("FadingIn");
    }

    public void fadeOut()
    {
        fadingAnimator.Play("FadingOut");
    }

}

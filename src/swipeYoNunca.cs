/*
 * Turns a left or right swipe into the next sentence. It calls the text importer for the active
 * scene, bumps the random-sentence counter and recentres the text. Up and down swipes are ignored,
 * and nothing happens while canSwipe is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

public class swipeYoNunca : MonoBehaviour
{
    public swipe swipecontrols;
    public textImporterTajaExpres textTE;
    public textImporterYoNunca textYN;
    public yoNuncaRandomSentence randomSentence; 
    public Text yoNuncaText;
    Vector3 initialTextPos;
    public bool canSwipe; 
    // Start is called before the first frame update
    void Start()
    {
        canSwipe = true; 
        initialTextPos = yoNuncaText.transform.position;
        
    }

    // Update is called once per frame
    void Update()
    {
        if(canSwipe)
        {
            // swipe raises these flags for a single frame only, so each swipe advances the text
            // once.
            if(swipecontrols.swipeRight || swipecontrols.swipeLeft )
            {
                Scene actualScene = SceneManager.GetActiveScene();
                if(actualScene.name == "5.YoNuncaJuego")
                {
                    textYN.nextText(); 
                }
                else if(actualScene.name == "12.TajaExpres")
                {
                    textTE.nextText();
                } 

                randomSentence.addCounter(); 

                yoNuncaText.transform.position = initialTextPos; 
            }
        }
        
    }
}

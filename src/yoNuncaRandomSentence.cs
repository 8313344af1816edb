/*
 * Shows a bonus card with a random, never-repeated sentence from a text asset after every 8 to 10
 * calls to addCounter. The sentences are the non-empty lines of txt, and comprobats marks which
 * ones have been shown. When a card appears, the next, home and optional third buttons and swiping
 * are all locked. showCartaInferior later swaps the top card for the bottom one.
 */
using UnityEngine;
using UnityEngine.UI; 

public class yoNuncaRandomSentence : MonoBehaviour
{

        private string[] frases;
        public TextAsset txt;
        public Animator buttonAnimator,cartaAnimator; 

        public Text textRandomSentenceImage;

        public GameObject cartaSuperior;
        public GameObject cartaInferior;

        public Button nextButton;
        public Button homeButton;
        public Button thirdButton;
        public int nextButtonCounter;
        public int numForNextSentence;

        public swipeYoNunca swipeObject;
        private bool[] comprobats;
        private bool quedenFrases;

        void Start()
        {
            quedenFrases = true;
            nextButtonCounter = 0; 
            // Random.Range with ints excludes the upper bound, so the target is 8, 9 or 10.
            numForNextSentence = Random.Range(8,11);
            if (txt)
            {
                frases = txt.text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                comprobats = new bool[frases.Length];
            }

            cartaSuperior.SetActive(false);
            cartaInferior.SetActive(false);
        }

        public void addCounter()
        {
            nextButtonCounter++; 
            // Once every sentence has been used, quedenFrases is false and no further card
            // appears.
            if(nextButtonCounter == numForNextSentence && quedenFrases)
        {
                cartaAnimator.Play("Carta");
                nextText();
                cartaSuperior.SetActive(true);
                nextButtonCounter = 0;
                numForNextSentence = Random.Range(8, 11); 
                // Controls, swipes included, stay locked until closeButton.hide unlocks them.
                nextButton.interactable = false;
                homeButton.interactable = false;
                if (swipeObject != null) swipeObject.canSwipe = false; 
                if(thirdButton != null) thirdButton.interactable = false; 
            }

        }

        public void nextText()
        {
            bool comproba = true; 
            // If every entry is already true, or the list is empty, the method leaves the text
            // unchanged.
            for (int i = 0; i < comprobats.Length; i++)
            {
                if (comprobats[i] == false)
                {
                    comproba = false; 
                }
                    
            }
            if (!comproba)
            {
                int ranValue = Random.Range(0, comprobats.Length);

                // Redraws until it hits an unshown index, which always ends because at least one
                // index is still unshown.
                while (comprobats[ranValue])
                {
                    ranValue = Random.Range(0, comprobats.Length);
                }

                textRandomSentenceImage.text = frases[ranValue];
                comprobats[ranValue] = true;

                bool quedaFrase = false; 
                // After marking, this scan sets quedenFrases false once the last unused sentence
                // has been shown.
                for (int i = 0; i < comprobats.Length && quedaFrase == false; i++)
                {
                    if (comprobats[i] == false)
                    {
                        quedenFrases = true;
                        quedaFrase = true; 
                    }
                }

                if(quedaFrase == false)
                {
                    quedenFrases = false; 
                }
            }
        }

        public void showCartaInferior()
        {
            buttonAnimator.Play("Glow");
            // Invoke finds the method by its name string, so renaming that method breaks the
            // delayed swap.
            Invoke("showCarteInferiorAfterHalfSecond", 0.45f);
          
        }
       
        private void showCarteInferiorAfterHalfSecond()
        {
            cartaSuperior.SetActive(false);
            cartaInferior.SetActive(true);
        }
       
}

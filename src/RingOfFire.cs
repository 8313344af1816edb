/*
 * Draws Ring of Fire cards without repeats from the 52 flags in globalModes.cardsAlreadyTaken,
 * which keep their state across scene loads because they are static. NextCard picks a random
 * untaken index and marks it, and the two listing methods print the indices still free.
 */
using UnityEngine;
using UnityEngine.UI;

public class RingOfFire : MonoBehaviour {
    public Button nextCardButton;

    // Start is called before the first frame update
    void Start() {    
        LoadCards();    
    }

    // Update is called once per frame
    void Update() {
        
    }

    void LoadCards() {
        string cardsString = string.Empty;
        for (int i = 0; i < globalModes.cardsAlreadyTaken.Length; i++)
        {
            if (globalModes.cardsAlreadyTaken[i] == false)
            {
                cardsString = cardsString + i + " ";
            }
        }
        print("Cards Available = " + cardsString);

    }

    void UpdateCards() {
        string cardsString = string.Empty;
        for (int i = 0; i < globalModes.cardsAlreadyTaken.Length; i++)
        {
            if (globalModes.cardsAlreadyTaken[i] == false)
            {
                cardsString = cardsString + i + " ";
            }
        }
        print("Cards Available = " + cardsString);
    }

    public void NextCard() {
        int nextCard = Random.Range(0, globalModes.cardsAlreadyTaken.Length);
        // Redraws while the card is taken, up to 1000 times; with one card left, each draw hits it
        // with chance 1/52, and if all 52 are taken the last draw is marked again.
        for (int i = 0; globalModes.cardsAlreadyTaken[nextCard] == true && i < 1000; nextCard = Random.Range(0, globalModes.cardsAlreadyTaken.Length), i++)
        {
        }
        globalModes.cardsAlreadyTaken[nextCard] = true;

        print("Next Card = " + nextCard);
        UpdateCards();
    }
}

/*
 * Removes the player whose name equals the label text from the shared globalModes.playerList,
 * destroys the entry's image, then logs the remaining list.
 */
using UnityEngine;
using UnityEngine.UI;

public class deletePlayer : MonoBehaviour
{
    public Image imageToDelete;

    public Text text;

    public void deletePlayerFunction()
    {
        // FindIndex returns the first match, so with duplicate names only one entry is removed.
        // With no match it returns -1 and RemoveAt throws.
        globalModes.playerList.RemoveAt(
            globalModes.playerList.FindIndex(delegate (player player) {
                return player.name == text.text; }
            )
            );
        Destroy(imageToDelete.gameObject);
        printList();
    }

    //e, así vemos qué coño está haciendo mal
    public void printList()
    {
        print("size = " + globalModes.playerList.Count);
        foreach (player player in globalModes.playerList)
        {
            print("p.name = " + player.name + ", p.gender = " + player.gender);
        }
    }
}

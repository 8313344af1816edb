using UnityEngine;
using UnityEngine.UI;

public class dueloEtilicoModos : MonoBehaviour
{
    public Dropdown numberPlayers;
    // Start is called before the first frame update
    void Start()
    {
        // Matches dropdown index 0 until choosePlayers runs.
        globalModes.dePlayers = 2;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Dropdown index n selects n + 2 players. Indices above 4 keep the previous count, matching
    /// the 2–6 layouts in dueloEtilicoLayout.
    /// </summary>
    public void choosePlayers()//es per si intentem implementar layouts per a moltes persones
    {
        if(numberPlayers.value == 0)
        {
            globalModes.dePlayers = 2;
        }
        else if (numberPlayers.value == 1)
        {
            globalModes.dePlayers = 3;
        }
        else if (numberPlayers.value == 2)
        {
            globalModes.dePlayers = 4;
        }
        else if (numberPlayers.value == 3)
        {
            globalModes.dePlayers = 5;
        }
        else if (numberPlayers.value == 4)
        {
            globalModes.dePlayers = 6;
        }

    }
}

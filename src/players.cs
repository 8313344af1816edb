/*
 * Keeps the player roster for the scenes "6.VOAModos" and "10.RingOfFireModos". On Start it
 * rebuilds one prefab entry per player already stored in globalModes, and addPlayer appends a new
 * player together with its entry. The scene name picks the list: playerList for the first scene,
 * ROFplayers for the second. In any other scene neither method does anything. Because the lists
 * live on globalModes, the entries reappear each time either scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class players : MonoBehaviour {

    public InputField nameIF;
    public Dropdown gender;
    public GameObject prefab;
    public Image parentImage;
    public Text textWithName;
    // Use this for initialization
    void Start ()
    {
        LoadPlayers();
	}
	
	// Update is called once per frame
	void Update ()
    {

	}

    /// <summary>
    /// Rejects only an exactly empty name or one already in the chosen list. The match is
    /// case-sensitive, so "A" and "a" both get in. A rejected name only prints a message.
    /// </summary>
    public void addPlayer()
    {
        Scene scene = SceneManager.GetActiveScene();
        if(scene.name == "6.VOAModos")
        {
                if (nameIF.text != string.Empty && !globalModes.playerList.Exists(player => player.name == nameIF.text)) //si el textobox del nombre no es vacio y no exsite
                {
                 
                        // The gender code comes from the dropdown's shown caption: "Hombre" stores
                        // "H", and any other caption stores "M".
                        if (gender.captionText.text == "Hombre")
                        {
                            globalModes.playerList.Add(new player() { name = nameIF.text, gender = "H" });
                        }
                        else
                        {
                            globalModes.playerList.Add(new player() { name = nameIF.text, gender = "M" });
                        }

                        GameObject playerObject = Instantiate(prefab);
                        // Setting transform.parent keeps the world scale, so localScale is reset
                        // to one afterwards to keep the entry at prefab size under the parent.
                        playerObject.transform.parent = parentImage.transform;
                        playerObject.transform.localScale = Vector3.one;
                        // Writes the name into the first Text found on the instance or its
                        // children.
                        playerObject.GetComponentInChildren<Text>().text = nameIF.text;

                }
            else
            {
                print("WROOONG");
            }
        }
        else
        {
            if(scene.name == "10.RingOfFireModos")
            {
                if (nameIF.text != string.Empty && !globalModes.ROFplayers.Exists(player => player.name == nameIF.text)) //si el textobox del nombre no es vacio y no exsite
                {

                    if (gender.captionText.text == "Hombre")
                    {
                        globalModes.ROFplayers.Add(new player() { name = nameIF.text, gender = "H" });
                    }
                    else
                    {
                        globalModes.ROFplayers.Add(new player() { name = nameIF.text, gender = "M" });
                    }

                    GameObject playerObject = Instantiate(prefab);
                    playerObject.transform.parent = parentImage.transform;
                    playerObject.transform.localScale = Vector3.one;
                    playerObject.GetComponentInChildren<Text>().text = nameIF.text;

                }
                else
                {
                    print("WROOONG");
                }
            }
        }
    }

    /// <summary>
    /// Adds entries without clearing existing children of parentImage, so it expects the parent to
    /// start empty. Running it a second time would add every player again.
    /// </summary>
    public void LoadPlayers()
    {
        Scene scene = SceneManager.GetActiveScene();
        if(scene.name == "6.VOAModos")
        {
            //for each player in list
            for (int i = 0; i < globalModes.playerList.Count; i++)
            {
                GameObject player = Instantiate(prefab);
                player.transform.parent = parentImage.transform;
                player.transform.localScale = Vector3.one;
                player.GetComponentInChildren<Text>().text = globalModes.playerList[i].name;

            }
        }
        else if(scene.name == "10.RingOfFireModos")
        {
            for (int i = 0; i < globalModes.ROFplayers.Count; i++)
            {
                GameObject player = Instantiate(prefab);
                player.transform.parent = parentImage.transform;
                player.transform.localScale = Vector3.one;
                player.GetComponentInChildren<Text>().text = globalModes.ROFplayers[i].name;

            }
        }
    }

    /// <summary>
    /// Debug output that covers playerList only, not ROFplayers.
    /// </summary>
    public void printList()
    {
        print("size = " + globalModes.playerList.Count);

        foreach (player p in globalModes.playerList)
        {
            print("p.name = " + p.name);
        }
    }
}

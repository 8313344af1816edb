/*
 * Runs a hold-to-count-down drinking duel for two to six players. Start picks the layout and
 * button block for globalModes.dePlayers and gives each player 1000. Update starts the round once
 * every button is held, subtracts a random per-second rate from players still holding, and ends
 * the round when all have released. abajo and arriba are the press and release callbacks that feed
 * this per-player state. showResult ranks the players, showPanoras later shows a drink table sized
 * by the number of ranks, and resetDE re-runs Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class dueloEtilicoLayout : MonoBehaviour
{
    /// <summary>
    /// Index k holds the layout for k + 2 players; Start hides all five and shows just one.
    /// </summary>
    public GameObject[] layouts = new GameObject[5];
    private bool todosApretados = true;
    private bool todosLevantados = true;

    /// <summary>
    /// One flat array is shared by every layout: 2 players use buttons 0-1, 3 use 2-4, 4 use 5-8, 5
    /// use 9-13 and 6 use 14-19, matching the offsets Start stores in i.
    /// </summary>
    public Button[] buttons = new Button[20];
    public Button atras;
    public GameObject panora;

    dePlayer[] players = new dePlayer[0];

    /// <summary>
    /// False before a round and again after it ends; arriba reads it to decide whether a release
    /// locks a player out.
    /// </summary>
    bool juegoEmpezado = false;


    /// <summary>
    /// After showResult this equals the number of distinct final values, which showPanoras uses to
    /// pick its text.
    /// </summary>
    private int pos; //posició
    /// <summary>
    /// Worked example: at 250 per second and 60 fps, each frame adds 250 × 0.0167 ≈ 4.17 to
    /// restoARestar and takes its whole part, so frames take 4 or 5 and a second takes 250.
    /// </summary>
    private int numARestar; //de 100 a 399: el que es resta per segon.
    private float restoARestar; //la fracció que encara no s'ha restat
    void Start()
    {
        // Drawn once per Start, so every player in a round, including a reset round, loses at the
        // same rate.
        numARestar = Random.Range(100, 400);
        // Shifted two screen widths right to hide it; showPanoras moves it back by the same
        // amount.
        if (panora)
            panora.transform.position += new Vector3(2 * Screen.width, 0, 0);

        int i = 0;
        // Hiding every layout first matters on resetDE, where Start runs again with one already
        // active.
        for (int j = 0; j < layouts.Length; j++)
        {
            layouts[j].SetActive(false);
        }

        // A count outside 2 to 6 activates no layout and leaves players as it was.
        if (globalModes.dePlayers == 2)
        {
            layouts[0].SetActive(true);
            players = new dePlayer[globalModes.dePlayers];
            i = 0;
            print("2 jugadors");
        }
        else if (globalModes.dePlayers == 3)
        {
            layouts[1].SetActive(true);
            players = new dePlayer[globalModes.dePlayers];
            i = 2;
            print("3 jugadors");
        }
        else if (globalModes.dePlayers == 4)
        {
            layouts[2].SetActive(true);
            players = new dePlayer[globalModes.dePlayers];
            i = 5;
            print("4 jugadors");
        }
        else if (globalModes.dePlayers == 5)
        {
            layouts[3].SetActive(true);
            players = new dePlayer[globalModes.dePlayers];
            i = 9;
            print("5 jugadors");
        }
        else if (globalModes.dePlayers == 6)
        {
            layouts[4].SetActive(true);
            players = new dePlayer[globalModes.dePlayers];
            i = 14;
            print("6 jugadors");
        }

        // marcador and resultado are found by name among the button's direct children, and
        // resultado stays hidden until showResult.
        for (int j = 0; j < players.Length; j++)
        {
            players[j].initialValue = 1000;
            players[j].actualButton = buttons[j + i];
            foreach (Transform t in players[j].actualButton.transform)
            {
                if (t.name == "marcador")
                {
                    players[j].marcador = t;
                }
                else if (t.name == "resultado")
                {
                    players[j].resultado = t;
                    t.gameObject.SetActive(false);
                }
            }
            players[j].marcador.GetComponent<Text>().text = players[j].initialValue.ToString();

            // Setting canPlay true re-admits players who were locked out in a previous round.
            players[j].buttonPressed = false;
            players[j].canPlay = true;

        }

    }

    // Update is called once per frame

    void Update()
    {


        todosApretados = true;
        todosLevantados = true;
        for (int i = 0; i < players.Length; i++)
        {
            if (!juegoEmpezado)
            {
                if (todosApretados && !players[i].buttonPressed)//si no están todos pulsando, no empezará el juego
                    todosApretados = false;
            }
            else if (juegoEmpezado)
            {
                if (todosLevantados && players[i].buttonPressed)//si hay alguien que no pare de pulsar, no habrá acabado el juego
                    todosLevantados = false;
            }
        }

        if (todosApretados && !juegoEmpezado) //Se empieza el juego
        {
            print("empieza el juego");
            juegoEmpezado = true;
            todosLevantados = false;
        }
        if (todosLevantados && juegoEmpezado) //Se para el juego
        {
            print("fin partida");
            juegoEmpezado = false;
            showResult();
        }

        if (juegoEmpezado)//si ha empezado el juego, empezará a bajar el número de segundos hasta que se acabe
        {
            restoARestar += numARestar * Time.deltaTime;
            int resta = (int)restoARestar;
            restoARestar -= resta;
            // Only players still holding lose points. A released player's value freezes there, and
            // values can fall below zero.
            for (int i = 0; i < players.Length; i++)
            {
                if (players[i].buttonPressed)
                {
                    players[i].initialValue -= resta;
                    players[i].actualButton.GetComponentInChildren<Text>().text = players[i].initialValue.ToString();
                }
            }
        }

    }



    /// <summary>
    /// i indexes players, not buttons. Once arriba has set canPlay false during a round, pressing
    /// again does nothing until Start runs.
    /// </summary>
    public void abajo(int i)
    {//cuando se aprieta el botón
        if (players[i].canPlay)
        {
            print("esta puto clicando " + i);
            players[i].buttonPressed = true;
        }
        else
        {
            print("player " + i + " can't play");
        }
        
    }

    /// <summary>
    /// A release before the round only clears buttonPressed. A release during the round also sets
    /// canPlay false, so each player gets one hold per round.
    /// </summary>
    public void arriba(int i)
    {//cuando se deja de apretar
        print("ya no puto clica " + i);
        players[i].buttonPressed = false;
        if (juegoEmpezado)
        {
            players[i].canPlay = false;
        }
    }

    void showResult()//Cuando se aprietan todos y se acaba el juego
    {
        for (int i = 0; i < players.Length; i++)
        {
            players[i].resultado.gameObject.SetActive(true);
        }

        // Each pass swaps the largest remaining value (held in max) to the end, giving ascending
        // order. For example, 300, -50, 120 becomes -50, 120, 300.
        for (int i = 0; i < players.Length - 1; i++)//ordenamos de menor a mayor valor
        {
            // The search covers only indexes 0 to Length - i - 1, because the tail already holds
            // the largest values.
            int max = players[0].initialValue;
            int maxIndex = 0;
            for (int j = 1; j < players.Length - i; j++)
            {
                if (players[j].initialValue > max)
                {
                    max = players[j].initialValue;
                    maxIndex = j;
                }
            }
            print("i = " + i);
            dePlayer auxiliar = players[players.Length - i - 1];
            players[players.Length - i - 1] = players[maxIndex];
            players[maxIndex] = auxiliar;

        }


        // Traced with -50, 120, 300: this loop skips -50, gives 120 rank 1 and 300 rank 2, and
        // leaves pos at 2, since the last non-negative value does not advance it.
        pos = 1;
        for (int i = 0; i < players.Length; i++)
        {
            if (players[i].initialValue >= 0)
            {
                players[i].resultado.GetComponent<Text>().text = pos.ToString();

                if (i + 1 < players.Length)
                    if (players[i].initialValue == players[i + 1].initialValue)//Si dos jugadores tienen el mismo valor
                    {                                                          //Hay que ponerlos en la misma posición
                        print("jugadors iguals");
                    }
                    else
                    {
                        pos++;
                    }
            }
        }
        // When both signs occur, the step skipped after the last non-negative value is taken here,
        // so in the example pos becomes 3.
        if (players[0].initialValue < 0 && players[players.Length - 1].initialValue >= 0)//si hay algún player
            //que haya llegado a los 1000 en negativo
        {
            pos++;
        }
        // Walking backwards visits negative values from the one nearest zero downward, so -50 gets
        // rank 3 and pos ends at 3. If all values are equal, pos stays 1.
        for (int i = players.Length - 1; i >= 0; i--)
        {
            if (players[i].initialValue < 0)
            {
                players[i].resultado.GetComponent<Text>().text = pos.ToString();

                if (i - 1 >= 0)
                    if (players[i].initialValue == players[i - 1].initialValue)//Si dos jugadores tienen el mismo valor
                    {                                                          //Hay que ponerlos en la misma posición
                        print("jugadors iguals");
                    }
                    else
                    {
                        pos++;
                    }
            }
        }

        // Delays the summary by one second; the string must match the method name exactly.
        Invoke("showPanoras", 1);
    }
    void showPanoras()
    {
        // Back stays disabled while the summary shows, until resetDE re-enables it.
        atras.interactable = false;
        if (globalModes.idioma == "espanol")
        {

            // pos never exceeds the player count, so the six cases cover every outcome, with 1
            // meaning all values tied.
            switch (pos)
            {
                case 1:
                    panora.GetComponentInChildren<Text>().text = "¡EMPATE!    Todos beben";
                    break;
                case 2:
                    panora.GetComponentInChildren<Text>().text = "1: Te salvas\n2: Bebes 2 tragos";
                    break;
                case 3:
                    panora.GetComponentInChildren<Text>().text = "1: Te salvas\n2: Bebes 2 tragos\n3: Bebes 3 tragos";
                    break;
                case 4:
                    panora.GetComponentInChildren<Text>().text = "1: Te salvas\n2: Bebes 2 tragos\n3: Bebes 3 tragos\n4: Bebes 4 tragos";
                    break;
                case 5:
                    panora.GetComponentInChildren<Text>().text = "1: Te salvas\n2: Bebes 2 tragos\n3: Bebes 3 tragos\n4: Bebes 4 tragos\n5: Bebes 5 tragos";
                    break;
                case 6:
                    panora.GetComponentInChildren<Text>().text = "1: Te salvas\n2: Bebes 2 tragos\n3: Bebes 3 tragos\n4: Bebes 4 tragos\n5: Bebes 5 tragos\n6: Bebes 6 tragos";
                    break;
            }
            // Only the two handled idioma values bring panora back on screen; any other value
            // leaves it hidden.
            if (panora)
                panora.transform.position -= new Vector3(2 * Screen.width, 0, 0);
        }
        else if (globalModes.idioma == "ingles")
        {

            switch (pos)
            {
                case 1:
                    panora.GetComponentInChildren<Text>().text = "TIE! Everyone drinks once!";
                    break;
                case 2:
                    panora.GetComponentInChildren<Text>().text = "1: You're saved\n2: Drink twice";
                    break;
                case 3:
                    panora.GetComponentInChildren<Text>().text = "1: You're saved\n2: Drink twice\n3: Drink 3 times";
                    break;
                case 4:
                    panora.GetComponentInChildren<Text>().text = "1: You're saved\n2: Drink twice\n3: Drink 3 times\n4: Drink 4 times";
                    break;
                case 5:
                    panora.GetComponentInChildren<Text>().text = "1: You're saved\n2: Drink twice\n3: Drink 3 times\n4: Drink 4 times\n5: Drink 5 times";
                    break;
                case 6:
                    panora.GetComponentInChildren<Text>().text = "1: You're saved\n2: Drink twice\n3: Drink 3 times\n4: Drink 4 times\n5: Drink 5 times\n6: Drink 6 times";
                    break;
            }
            if (panora)
                panora.transform.position -= new Vector3(2 * Screen.width, 0, 0);

        }
    }
    /// <summary>
    /// Re-running Start rebuilds players, draws a new rate, and hides the layouts and panora again.
    /// </summary>
    public void resetDE()
    {
        atras.interactable = true;
        Start();
    }
}

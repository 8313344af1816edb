/*
 * Runs the Verdad o Atrevimiento game. Start loads the truth and dare files for the levels chosen
 * in globalModes and flattens each kind into one array. nextVerdad and nextAtrevimiento each show
 * a random phrase not yet used in the current cycle of that kind, and each call also advances the
 * turn order, where siguienteJugador picks every player once in random order per round. In phrases
 * starting with '#', treureFraseAmbNom fills the other '#' marks with names other than the current
 * player.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class textImporterVoA : MonoBehaviour
{
    public Text textBox;

    /// <summary>
    /// In both arrays, index 0 holds the suave file and index 1 the picante file.
    /// </summary>
    public TextAsset[] textFileVerdad;
    public TextAsset[] textFileAtrevimiento;
    /// <summary>
    /// One array of lines per loaded level, in suave then picante order.
    /// </summary>
    private string[][] frasesVerdad;
    private string[][] frasesAtrevimiento;
    private string[] frasesFinalVerdad;
    private string[] frasesFinalAtrevimiento;
    private int totalVerdad;
    private int totalAtrevimiento;
    public int cont;

    private bool[] arrayComprobatsVerdad;
    private bool[] arrayComprobatsAtrevimiento;

    public Text textNext;
    public Text textActual;
 
    /// <summary>
    /// Names already placed in the phrase being built; the list is shared across the recursive
    /// calls of treureFraseAmbNom and cleared after each phrase.
    /// </summary>
    private List<string> noms = new List<string>();
    /// <summary>
    /// Names picked as next player in the current round; when it holds as many names as playerList,
    /// the round restarts.
    /// </summary>
    private List<string> nomsJaPassats = new List<string>();

    //actualplayer sempre ja tindra el valor del next player, per aixo començan amb valor "". Es a dirt que ningu fa les frases
    private string jugadorActual = string.Empty;
    private string jugadorSeguent = string.Empty;

    // Start is called before the first frame update
    void Start()
    {
        // Called before any phrase, so jugadorSeguent already holds the first player when the
        // first button press copies it into jugadorActual; textActual stays hidden until then.
        siguienteJugador();

        totalVerdad = 0;
        totalAtrevimiento = 0;
        cont = 0;
        if (textFileVerdad != null && textFileAtrevimiento != null)
        {
            Scene checkScene = SceneManager.GetActiveScene();
            if (checkScene.name == "7.VOAJuego")
            {
                // Sized by voa_total, which checkTogglesVoA sets to the number of levels on, so
                // cont never passes the array length.
                frasesVerdad = new string[globalModes.voa_total][];
                frasesAtrevimiento = new string[globalModes.voa_total][];

                if (globalModes.voa_suave == true)
                {
                    frasesVerdad[cont] = textFileVerdad[0].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    totalVerdad = totalVerdad + frasesVerdad[cont].Length;
                    frasesAtrevimiento[cont] = textFileAtrevimiento[0].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    totalAtrevimiento = totalAtrevimiento + frasesAtrevimiento[cont].Length;

                    cont++;
                }
                if (globalModes.voa_picante == true)
                {
                    frasesVerdad[cont] = textFileVerdad[1].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    totalVerdad = totalVerdad + frasesVerdad[cont].Length;
                    frasesAtrevimiento[cont] = textFileAtrevimiento[1].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    totalAtrevimiento = totalAtrevimiento + frasesAtrevimiento[cont].Length;

                    cont++;
                }
            }

        }
        else
        {
            print("no textFile");
        }

        // Flattening example: suave with 30 truth lines and picante with 20 gives totalVerdad 50,
        // with suave at indices 0 to 29 and picante at 30 to 49.
        frasesFinalVerdad = new string[totalVerdad];
        frasesFinalAtrevimiento = new string[totalAtrevimiento];

        int n = 0;
        for (int i = 0; i < cont; i++)
            for (int j = 0; j < frasesVerdad[i].Length; j++)
            {
                frasesFinalVerdad[n] = frasesVerdad[i][j];
                n++;
            }
        n = 0;
        for (int i = 0; i < cont; i++)
            for (int j = 0; j < frasesAtrevimiento[i].Length; j++)
            {
                frasesFinalAtrevimiento[n] = frasesAtrevimiento[i][j];
                n++;
            }

        arrayComprobatsVerdad = new bool[totalVerdad];
        arrayComprobatsAtrevimiento = new bool[totalAtrevimiento];
    }

    public void nextVerdad()
    {
        AdManager.Instance.LoadIntersticial();
        // The order matters: the current player takes the previous next player before
        // siguienteJugador replaces it, and that call writes the Playing label while
        // jugadorSeguent still holds this player.
        jugadorActual = jugadorSeguent;
        siguienteJugador();



        // When every truth phrase of this cycle has been used, the flags are cleared so all of
        // them can come up again.
        bool allTrue = true;
        for (int i = 0; i < arrayComprobatsVerdad.Length && allTrue != false; i++)
        {
            if (arrayComprobatsVerdad[i] == false)
            {
                allTrue = false;
            }
        }
        if (allTrue == true)
        {
            arrayComprobatsVerdad = new bool[totalVerdad];
        }
        // Random.Range with int bounds excludes totalVerdad, so rng is a valid index; the loop
        // redraws until it finds an unused phrase.
        int rng = UnityEngine.Random.Range(0, totalVerdad);
        while (arrayComprobatsVerdad[rng] == true)
        {
            rng = UnityEngine.Random.Range(0, totalVerdad);
        }
        arrayComprobatsVerdad[rng] = true;

        if (frasesFinalVerdad[rng][0] == '#')
        {
            textBox.text = treureFraseAmbNom(frasesFinalVerdad[rng],noms, jugadorActual);
            // Clearing noms is required, because an empty list is what tells the next top-level
            // call to strip the leading '#'.
            noms.Clear();
            
        }
        else
        {
            textBox.text = frasesFinalVerdad[rng];
        }
    }

    public void nextAtrevimiento()
    {
        AdManager.Instance.LoadIntersticial();
        jugadorActual = jugadorSeguent;
        siguienteJugador();


        bool allTrue = true;
        for (int i = 0; i < arrayComprobatsAtrevimiento.Length && allTrue != false; i++)
        {
            if (arrayComprobatsAtrevimiento[i] == false)
            {
                allTrue = false;
            }
        }
        if (allTrue == true)
        {
            arrayComprobatsAtrevimiento = new bool[totalAtrevimiento];
        }
        int rng = UnityEngine.Random.Range(0, totalAtrevimiento);
        while (arrayComprobatsAtrevimiento[rng] == true)
        {
            rng = UnityEngine.Random.Range(0, totalAtrevimiento);
        }
        arrayComprobatsAtrevimiento[rng] = true;

        if (frasesFinalAtrevimiento[rng][0] == '#')
        {
            textBox.text = treureFraseAmbNom(frasesFinalAtrevimiento[rng],noms, jugadorActual);
            noms.Clear();
        }
        else
        {
            textBox.text = frasesFinalAtrevimiento[rng];
        }
    }

    
    /// <summary>
    /// Replaces each '#' with a random player other than nomActual, and never the same name twice
    /// in one phrase while another player is left; it recurses on the rest after each '#'.
    /// </summary>
    private string treureFraseAmbNom(string frase, List<string> noms, string nomActual)
    {
        print("frase = " + frase);
        string fraseFinal = "sense frase";
        // Only the top-level call has an empty noms, since every recursive call is made after a
        // name is added, so only there is the marker dropped.
        if (noms.Count == 0)
        {
            frase = frase.Substring(1);
        }
        string provisionalPlayer;
        int i;
        for (i = 0; i < frase.Length; i++)
        {
            if (frase[i] == '#')
            {
                if (noms.Count == 0)
                {
                    provisionalPlayer = globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name;
                    // This ends only if some player has a name other than nomActual; the VoA
                    // selection screen enables its next button only with three or more players.
                    while (provisionalPlayer == nomActual)
                    {
                        provisionalPlayer = globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name;
                    }

                }
                else
                {
                    provisionalPlayer = globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name;
                    // A name repeats only once every other player is already in this phrase.
                    bool quedanNoms = globalModes.playerList.Exists(p => p.name != nomActual && !noms.Contains(p.name));
                    while ((quedanNoms && noms.Exists(nom => nom == provisionalPlayer)) || provisionalPlayer == nomActual)
                    {
                        provisionalPlayer = globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name;
                    }

                }
                
                // Example with players A, B and C and current player A: "#Ask # about #" loses the
                // marker, the first '#' becomes B, B joins noms, and the recursive call on " about
                // #" must pick C, giving "Ask B about C".
                fraseFinal = frase.Substring(0, i) + provisionalPlayer;
                // A '#' at the very end needs no recursion, so its name is not added to noms.
                if (i != (frase.Length - 1))
                {
                    noms.Add(provisionalPlayer);
                    fraseFinal = fraseFinal + treureFraseAmbNom(frase.Substring(i + 1, (frase.Length - 1) - i), noms, nomActual);
                }

                return fraseFinal;
            }
        }

        return frase;
    }

    private void siguienteJugador()
    {
        // Before the first turn jugadorSeguent is empty, so the Playing label is hidden.
        if (jugadorSeguent == string.Empty)
        {
            textActual.enabled = false;
        }
        else
        {
            textActual.enabled = true;
        }
        // The label uses jugadorSeguent before it is replaced below, which is the player now on
        // turn; other idioma values leave both labels unchanged.
        if (globalModes.idioma == "ingles")
        {
            textActual.text = "Playing: " + jugadorSeguent;
        }
        else if (globalModes.idioma == "espanol")
        {
            textActual.text = "Jugando: " + jugadorSeguent;
        }

        //si la llista esta plena, vol dir que totes les persones han fet les seves frases i per tant hem de 
        //posar la llista a empty i el nou jugadorSeguent a un random, i afegir-lo a la llista.
        if (nomsJaPassats.Count == globalModes.playerList.Count)
        {
            print("llista plena");
            foreach(string text in nomsJaPassats)
            {
                print("player = " + text);
            }
            nomsJaPassats = new List<string>();

            jugadorSeguent = (globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name);
            nomsJaPassats.Add(jugadorSeguent);

        }
        //si quedan jugadors per fer la seva frase-->
        else if (nomsJaPassats.Count < globalModes.playerList.Count)
        {
            jugadorSeguent = (globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name);

            // While the list is shorter than playerList, a name not in it exists as long as player
            // names are distinct, so the redraw ends.
            while (nomsJaPassats.Exists(nom => nom == jugadorSeguent))
            {
                jugadorSeguent = (globalModes.playerList[UnityEngine.Random.Range(0, globalModes.playerList.Count)].name);
            }

            nomsJaPassats.Add(jugadorSeguent);
        }
        if (globalModes.idioma == "ingles")
        {
            textNext.text = "Next player: " + jugadorSeguent;
        }
        else if (globalModes.idioma == "espanol")
        {
            print("jugadorSeguent = " + jugadorSeguent);
            textNext.text = "Siguiente jugador: " + jugadorSeguent;
        }
       
    }
}

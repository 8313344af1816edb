/*
 * Shows random phrases from one text file without repeating any until all have been shown, then
 * starts a new cycle. Start splits the file and shows the first phrase; nextText is called again
 * for each new one.
 */
using UnityEngine;
using UnityEngine.UI;

public class textImporterTajaExpres : MonoBehaviour
{
    public Text textBox;
    public TextAsset textFile;
    private string[] frasesFinal;
    public Text textFromUser;
    private bool[] arrayComprobats;

    // Start is called before the first frame update
    void Start()
    {
        if (textFile != null)
        {
            // One phrase per line; blank lines and a trailing newline are skipped.
            frasesFinal = textFile.text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            arrayComprobats = new bool[frasesFinal.Length];
            nextText();

        }
        else
        {
            print("no textfile");
        }
    }

    public void nextText() {
        
        // The scan stops at the first unshown phrase; only when none is left are the flags
        // replaced with a fresh all-false array.
        bool allTrue = true;
        for (int i = 0; i < arrayComprobats.Length && allTrue != false; i++)
        {
            if (arrayComprobats[i] == false)
            {
                allTrue = false;
            }
        }
        if (allTrue == true)
        {
            arrayComprobats = new bool[frasesFinal.Length];
        }
        // Redraws until it lands on an unshown index, which exists after the reset above whenever
        // the file has a line.
        int rng = Random.Range(0, frasesFinal.Length);
        while (arrayComprobats[rng] == true)
        {
            rng = Random.Range(0, frasesFinal.Length);
        }
        arrayComprobats[rng] = true;

        // A leading '%' marks a phrase that shows the user text box.
        if (frasesFinal[rng][0] == '%')
        {
            textBox.text = comprobarFraseDeUsuari(frasesFinal[rng]);
        }
        else
        {
            textBox.text = frasesFinal[rng];
            textFromUser.enabled = false;
        }



    }

    /// <summary>
    /// Turns on the user text and drops the one-character marker.
    /// </summary>
    string comprobarFraseDeUsuari(string frase) {

        textFromUser.enabled = true;

        return frase.Substring(1);
    }

    
}

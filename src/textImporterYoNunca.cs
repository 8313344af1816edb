/*
 * Runs the Yo Nunca game. Start loads the phrase files of every category flagged in globalModes,
 * joins them into one array and shows a first phrase. nextText shows a random phrase not used in
 * the current cycle, and when all have been used the cycle restarts. A phrase starting with '%'
 * also turns on the user text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class textImporterYoNunca : MonoBehaviour
{
    public Text textBox;

    /// <summary>
    /// Seven files, indexed in the same order as the category checks in Start: adolescentes, sexo,
    /// verguenza, instituto, alcoholdrogas, trabajo, asqueroso.
    /// </summary>
    public TextAsset[] textFile;
    private string[][] frases;
    private string[] frasesFinal;
    private int total;
    public int cont;

    public Text textFromUser;

    private bool[] arrayComprobats;
    // Start is called before the first frame update
    void Start()
    {
        total = 0;
        cont = 0;
        if (textFile != null)
        {
            Scene checkScene = SceneManager.GetActiveScene();
            if (checkScene.name == "5.YoNuncaJuego")
            {
                // Sized by yn_total, which checkTogglesYN sets to the number of categories on, so
                // cont ends equal to it.
                frases = new string[globalModes.yn_total][];

                if (globalModes.yn_adolescentes == true)
                {
                    frases[cont] = textFile[0].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_sexo == true)
                {
                    frases[cont] = textFile[1].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_verguenza == true)
                {
                    frases[cont] = textFile[2].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_instituto == true)
                {
                    frases[cont] = textFile[3].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_alcoholdrogas == true)
                {
                    frases[cont] = textFile[4].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_trabajo == true)
                {
                    frases[cont] = textFile[5].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
                if (globalModes.yn_asqueroso == true)
                {
                    frases[cont] = textFile[6].text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    total = total + frases[cont].Length;
                    cont++;
                }
            }

        }
        else
        {
            print("no textFile");
        }

        // Example: adolescentes with 40 lines and trabajo with 25 give cont 2 and total 65, with
        // indices 0 to 39 and 40 to 64 in frasesFinal.
        frasesFinal = new string[total];

        int n = 0;
        for (int i = 0; i < cont; i++)
            for (int j = 0; j < frases[i].Length; j++)
            {
                frasesFinal[n] = frases[i][j];
                n++;
            }
        arrayComprobats = new bool[total];
        nextText();
    }

    public void nextText()
    {
        //crida per cridar intersticial
        AdManager.Instance.LoadIntersticial();

        // The flags reset to all false only after every phrase of the cycle has been shown.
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
            arrayComprobats = new bool[total];
        }
        // The upper bound is exclusive, so rng stays below total; redraws continue until an unused
        // index comes up.
        int rng = UnityEngine.Random.Range(0, total);
        while (arrayComprobats[rng] == true)
        {
            rng = UnityEngine.Random.Range(0, total);
        }
        arrayComprobats[rng] = true;

        // Lines are never empty after the split in Start, so the first character can always be
        // read.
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
    /// Strips the '%' and turns on the user text; the else branch above turns it off for plain
    /// phrases.
    /// </summary>
    string comprobarFraseDeUsuari(string frase)
    {

        textFromUser.enabled = true;

        return frase.Substring(1);
    }

}

using System.IO;
using UnityEngine;

public class AddSentences : MonoBehaviour
{

    //Aquí pondremos las frases que tenemos en el momento actual en nuestros txts
    public TextAsset[] frasesPerCarregar;//[0]adolescencia, [1]sexual, [2]verguenza, [3]instituto, [4]alcohol, [5]trabajo, [6]asqueroso.
    public TextAsset[] txtsOriginals;//los txt's que cargaremos en los gameObjects, que probablemente ya lleven frases, si no solo usaremos 1 o 2 de ellas

    private string[] frasesFinals;

    private string[] paths;

    // Start is called before the first frame update
    void Start()
    {
        // Index i here must match index i of frasesPerCarregar and txtsOriginals.
        paths = new string[7];
        paths[0] = "Assets/Resources/TxT's/yn_adolescencia.txt";
        paths[1] = "Assets/Resources/TxT's/yn_sexualidad.txt";
        paths[2] = "Assets/Resources/TxT's/yn_vergüenza.txt";
        paths[3] = "Assets/Resources/TxT's/yn_instituto.txt";
        paths[4] = "Assets/Resources/TxT's/yn_alcohol.txt";
        paths[5] = "Assets/Resources/TxT's/yn_trabajo.txt";
        paths[6] = "Assets/Resources/TxT's/yn_asquerosidad.txt";
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Walks the categories in index order and stops at the first whose source text splits into at
    /// least 10 lines, so only that one category file is appended to per call.
    /// </summary>
    public void Load10Sentences()
    {
        bool done = false;
        for (int i = 0; i < paths.Length && !done; i++) //esto cargará las frases a cada txt posible dentro de nuestro directorio
        {
            print("path = " + paths[i]);
            // Split on '\n' counts a trailing newline as an extra empty entry: 10 lines ending in
            // '\n' give 11 entries.
            if (frasesPerCarregar[i].text.Split('\n').Length >= 10)
            {
                done = true;
                frasesFinals = frasesPerCarregar[i].text.Split('\n');
                loadSentenceToCategory(frasesFinals, ref txtsOriginals[i], paths[i]);
            }
        }
    }

    void loadSentenceToCategory(string[] allFrases, ref TextAsset txtAGrabar, string path)
    {
        // The true argument opens the file for appending, so the sentences already in it are kept.
        StreamWriter loaderFiles = new StreamWriter(path, true);
        // Only the first 10 entries are written. The 10-line check in Load10Sentences guarantees
        // they exist.
        for (int i = 0; i < 10; i++)
        {
            loaderFiles.Write("\n" + allFrases[i]); //saltar de línea
        }
        loaderFiles.Close();
    }

}

/*
 * Localises the current scene once, when the component wakes. It reads the language string in
 * globalModes.idioma and the active scene's name, then swaps sprites, texts and text assets into
 * the UI objects and importer components wired in the inspector. Each scene has its own field
 * group: the objects to change, plus the Spanish and English values to put into them. Only the
 * group matching the scene name is touched, so fields for other scenes may stay unassigned. A
 * language other than the two recognised strings, or an unlisted scene, leaves the scene as
 * authored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Keeps no runtime state beyond inspector references. All of its behaviour is the single pass in
/// Awake, so nothing is reapplied if globalModes.idioma changes while the scene stays loaded.
/// </summary>
public class LanguageManager : MonoBehaviour
{

    /// <summary>
    /// Main menu objects whose sprites and texts are overwritten. The Image arrays pair by index
    /// with the sprite arrays below, and originalesInfos needs at least four entries.
    /// </summary>
    [Header("Main Menu Originales")]
    public Image[] originalesImagesPanel;
    public Image[] originalesImagesSuperiores;
    public Text[] originalesInfos;
    public Image[] originalesButtonPlay;
    public Text originalDisfrutando, originalValorar;
    [Header("Main Menu Idiomas")]
    public Sprite[] imagesEspanolPanel;
    public Sprite[] imagesInglesPanel;
    public Sprite[] imagesEspanolSuperiores;
    public Sprite[] imagesInglesSuperiores;
    public Sprite imageEspanolPlay, imageInglesPlay;


    [Header("Yo Nunca Modos Originales")]
    public Image temasImageOriginal;
    public Image nextImageOriginal;
    public Text[] temasOriginal;
    [Header("Yo Nunca Modos idiomas")]
    public Sprite temasImageEspanol;
    public Sprite temasImageIngles;
    public Sprite nextImageEspanol;
    public Sprite nextImageIngles;


    [Header("Yo Nunca Juego Originales")]
    public Image yoNuncaTituloOriginal;
    public Text añadidadPorUsuarioOriginal;
    public textImporterYoNunca textAssetYoNunca;
    public yoNuncaRandomSentence textAssetRandomSentence;
    public Image hechoRandomOriginal;
    [Header("Yo Nunca Juego Idiomas")]
    public Sprite yoNuncaTituloEspanol;
    public Sprite yoNuncaTitutloIngles;
    public TextAsset[] yoNuncaEspanol;
    public TextAsset[] yoNuncaIngles;
    public TextAsset randomSentenceEspanol;
    public TextAsset randomSentenceIngles;
    public Sprite hechoRandomYoNuncaEspanol;
    public Sprite hechoRandomYoNuncaIngles;



    [Header("Verdad o Atrevimiento Modos Originales")]
    public Text infoSuaveOriginal;
    public Text infoPicanteOriginal;
    public Image[] hechoImagesOriginales;
    public Text tituloSuaveOriginal, tituloPicanteOriginal, placeHolderOriginal;
    public Image playVoAOriginal;

    [Header("Verdad o Atrevimiento Modos Idiomas")]

    public Sprite hechoEspanol;
    public Sprite hechoIngles;
    public Sprite playVoAEspanol;
    public Sprite playVoAIngles;

    [Header("Verdad o Atrevimiento Juego Originales")]
    public Image VOriginal;
    public Image AOriginal;
    public textImporterVoA textAssetVoA;
    public yoNuncaRandomSentence textAssetRandomSentenceVoA;
    public Text textoInicialOriginal;
    public Image hechoRandomVoAOriginal;

    [Header("Verdad o Atrevimiento Juego Idiomas")]
    public Sprite VEspanol;
    public Sprite VIngles;
    public Sprite AEspanol;
    public Sprite AIngles;
    public TextAsset[] VerdadEspanol;
    public TextAsset[] VerdadIngles;
    public TextAsset[] AtrevimientoEspanol;
    public TextAsset[] AtrevimientoIngles;
    public TextAsset randomVoAEspanol;
    public TextAsset randomVoAIngles;
    public Sprite hechoRandomVoAEspanol;
    public Sprite hechoRandomVoAIngles;


    [Header("Duelo Etilico Modos Originales")]
    public Image seleccionJugadorOriginal;
    public Image playDEOriginal;
    public Text labelOriginal;
    public Dropdown dropdownOriginal;


    [Header("Duelo Etilico Modos Idiomas")]
    public Sprite seleccionJugadorEspanol;
    public Sprite seleccionJugadorIngles;
    public Sprite playDEEspanol;
    public Sprite playDEIngles;


    [Header("Duelo Etilico Juego Originales")]
     public Image cerrarOriginal;
    [Header("Duelo etilico Juego Idiomas")]
    public Sprite cerrarDEEspanol;
    public Sprite cerrarDEIngles;


    
    [Header("Taja Expres Juego Originales")]
    public Text addedByUserOriginal;
    public yoNuncaRandomSentence textAssetRandomSentenceTEOriginal;
    public textImporterTajaExpres textAssetTajaExpresOriginal;
    public Image hechoRandomTEOriginal;
    [Header("Taja Expres Juego Idiomas")]

    public TextAsset textAssetRandomSentenceTEEspanol;
    public TextAsset textAssetRandomSentenceTEIngles;
    public TextAsset textAssetTajaExpresEspanol;
    public TextAsset textAssetTajaExpresIngles;
    public Sprite hechoRandomTEEspanol;
    public Sprite hechoRandomTEIngles;

	// Use this for initialization
	void Awake () {
		// The comparison is exact and case-sensitive. Only "espanol" or "ingles" trigger
		// localisation, and any other value, null included, falls through both branches without
		// error.
		if (globalModes.idioma == "espanol")
        {
            // The scene name picks the field group. Names must match the scene names character for
            // character, numeric prefix included, or nothing is changed.
            Scene scene = SceneManager.GetActiveScene();
            if (scene.name == "3.MainMenuScene")
            {

                // The loop bound comes from the Image array. A longer sprite array is fine, but a
                // shorter one throws: 4 images and 3 sprites fails at i = 3.
                for (int i = 0; i < originalesImagesPanel.Length; i++)
                {
                    originalesImagesPanel[i].sprite = imagesEspanolPanel[i];
                }

                for (int i = 0; i < originalesImagesSuperiores.Length; i++)
                {
                    originalesImagesSuperiores[i].sprite = imagesEspanolSuperiores[i];
                }

                // The fixed indices 0 to 3 must follow the order in which the info Texts were
                // assigned in the inspector, since each index gets one mode's description.
                originalesInfos[0].text = "Lee las frases empezando por 'Yo Nunca'. Los jugadores que hayan hecho lo que diga la frase beben 1 trago";
                originalesInfos[1].text = "Elige entre responder una pregunta o hacer una acción. Decide bien tu respuesta, no podrás cambiarla";
                originalesInfos[2].text = "Pon el dedo sobre la zona de color y suéltalo antes de que llegue a 0. Cuanto más cerca mejor. Pero no te pases!";
                originalesInfos[3].text = "Empieza la fiesta con preguntas variadas sobre tus amigos. La mejor manera de dar comienzo a una gran noche!";
                for (int i = 0; i < originalesButtonPlay.Length; i++)
                {
                    originalesButtonPlay[i].sprite = imageEspanolPlay;
                }
                originalDisfrutando.text = "¿Te está gustando Drink Extreme?";
                originalValorar.text = "VALORAR";
                
            }
            else
            {
                    // The nested checks act as a chain: the first scene name that matches applies
                    // its group, and the rest are skipped.
                    if (scene.name == "4.YoNuncaModos")
                    {
                        temasImageOriginal.sprite = temasImageEspanol;
                        nextImageOriginal.sprite = nextImageEspanol;
                        temasOriginal[0].text = "ADOLESCENCIA";
                        temasOriginal[1].text = "SEXUALIDAD";
                        temasOriginal[2].text = "VERGÜENZA";
                        temasOriginal[3].text = "INSTITUTO";
                        temasOriginal[4].text = "ALCOHOL";
                        temasOriginal[5].text = "TRABAJO";
                        temasOriginal[6].text = "ASQUEROSIDAD";
                    }
                    else
                    {
                        if (scene.name == "5.YoNuncaJuego")
                        {
                            yoNuncaTituloOriginal.sprite = yoNuncaTituloEspanol;
                            añadidadPorUsuarioOriginal.text = "Añadida por un usuario";
                            // Swaps the array reference itself, not its elements, so the importer
                            // sees the Spanish set with that set's own length.
                            textAssetYoNunca.textFile = yoNuncaEspanol;
                            textAssetRandomSentence.txt = randomSentenceEspanol;
                            hechoRandomOriginal.sprite = hechoRandomYoNuncaEspanol;
                        }
                        else
                        {
                            if (scene.name == "6.VOAModos")
                            {
                                infoSuaveOriginal.text = "Un modo para perder la vergüenza, apto para todo el mundo";
                                infoPicanteOriginal.text = "Un modo para los más salvajes, no apto para tímidos ni parejas celosas";
                                // Both entries use the same sprite, so the two Images show
                                // identical artwork.
                                hechoImagesOriginales[0].sprite = hechoEspanol;
                                hechoImagesOriginales[1].sprite = hechoEspanol;
                                tituloSuaveOriginal.text = "SUAVE";
                                tituloPicanteOriginal.text = "PICANTE";
                                placeHolderOriginal.text = "NOMBRE";
                                playVoAOriginal.sprite = playVoAEspanol;
                            }
                            else
                            {
                                if (scene.name == "7.VOAJuego")
                                {
                                    VOriginal.sprite = VEspanol;
                                    AOriginal.sprite = AEspanol;
                                    textAssetVoA.textFileVerdad = VerdadEspanol;
                                    textAssetVoA.textFileAtrevimiento = AtrevimientoEspanol;
                                    textAssetRandomSentenceVoA.txt = randomVoAEspanol;
                                    textoInicialOriginal.text = "Que empiece el juego!";
                                    hechoRandomVoAOriginal.sprite = hechoRandomVoAEspanol;
                                }
                                else
                                {
                                    if(scene.name == "8.DueloEtilicoModos")
                                    {
                                        seleccionJugadorOriginal.sprite = seleccionJugadorEspanol;
                                        playDEOriginal.sprite = playDEEspanol;
                                        // The caption label is set together with the options, so
                                        // the shown text matches option 0 in this language.
                                        labelOriginal.text = "2 Jugadores";
                                        dropdownOriginal.options[0].text = "2 Jugadores";
                                        dropdownOriginal.options[1].text = "3 Jugadores";
                                        dropdownOriginal.options[2].text = "4 Jugadores";
                                        dropdownOriginal.options[3].text = "5 Jugadores";
                                    }
                                    else
                                    {
                                        if(scene.name == "9.DueloEtilicoJuego")
                                        {
                                            // Only this one sprite changes in this scene.
                                            cerrarOriginal.sprite = cerrarDEEspanol;
                                        }
                                        else
                                        {
                                            // The last branch of the chain. A scene matching none
                                            // of the names falls through with no change.
                                            if (scene.name == "12.TajaExpres")
                                            {
                                                addedByUserOriginal.text = "Añadida por un usuario";
                                                textAssetRandomSentenceTEOriginal.txt = textAssetRandomSentenceTEEspanol;
                                                textAssetTajaExpresOriginal.textFile = textAssetTajaExpresEspanol;
                                                hechoRandomTEOriginal.sprite = hechoRandomTEEspanol;
                                                
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                
            }
        }
        else if (globalModes.idioma == "ingles")
        {
            // Same scene dispatch as the Spanish branch, with English values. The two branches
            // have to be edited together when a scene or field is added.
            Scene scene = SceneManager.GetActiveScene();
            if (scene.name == "3.MainMenuScene")
            {

                // Same bound rule as the Spanish loop: the English sprite arrays must be at least
                // as long as the Image arrays.
                for (int i = 0; i < originalesImagesPanel.Length; i++)
                {
                    originalesImagesPanel[i].sprite = imagesInglesPanel[i];
                }

                for (int i = 0; i < originalesImagesSuperiores.Length; i++)
                {
                    originalesImagesSuperiores[i].sprite = imagesInglesSuperiores[i];
                }

                originalesInfos[0].text = "Start reading the phrases by saying 'Never have I ever...'. Every player that has done what the phrase says must drink once";
                originalesInfos[1].text = "Choose between answering a question or doing an action. Choose wisely, because you won't be able to change";
                originalesInfos[2].text = "Put your finger on the colored zone and release it before it reaches 0. The closer the better. But don't go over!";
                originalesInfos[3].text = "Start the party with varied questions about your friends. The best way to begin the night!";
                for (int i = 0; i < originalesButtonPlay.Length; i++)
                {
                    originalesButtonPlay[i].sprite = imageInglesPlay;
                }
                originalDisfrutando.text = "Are you enjoying Drink Extreme?";
                originalValorar.text = "RATE NOW";
                
            }
            else
            {
                
                    if (scene.name == "4.YoNuncaModos")
                    {
                        temasImageOriginal.sprite = temasImageIngles;
                        nextImageOriginal.sprite = nextImageIngles;
                        temasOriginal[0].text = "ADOLESCENCE";
                        temasOriginal[1].text = "SEXUALITY";
                        temasOriginal[2].text = "SHAME";
                        temasOriginal[3].text = "HIGH SCHOOL";
                        temasOriginal[4].text = "ALCOHOL";
                        temasOriginal[5].text = "WORK";
                        temasOriginal[6].text = "GROSS";
                    }
                    else
                    {
                        if (scene.name == "5.YoNuncaJuego")
                        {
                            yoNuncaTituloOriginal.sprite = yoNuncaTitutloIngles;
                            // Only the English title is stretched: y is multiplied by 1.5 while x
                            // and z are kept, so (1, 1, 1) becomes (1, 1.5, 1). The factor applies
                            // to the current scale, so it depends on Awake running once per loaded
                            // scene instance.
                            yoNuncaTituloOriginal.transform.localScale = new Vector3(yoNuncaTituloOriginal.transform.localScale.x, yoNuncaTituloOriginal.transform.localScale.y*1.5f, yoNuncaTituloOriginal.transform.localScale.z);
                            añadidadPorUsuarioOriginal.text = "Added by a user";
                            textAssetYoNunca.textFile = yoNuncaIngles;
                            textAssetRandomSentence.txt = randomSentenceIngles;
                            hechoRandomOriginal.sprite = hechoRandomYoNuncaIngles;
                
                        }
                        else
                        {
                            if (scene.name == "6.VOAModos")
                            {
                                infoSuaveOriginal.text = "A mode to get over your shyness, suitable for everyone";
                                infoPicanteOriginal.text = "A mode for the wildest players, not suitable for shy people or jealous couples";
                                hechoImagesOriginales[0].sprite = hechoIngles;
                                hechoImagesOriginales[1].sprite = hechoIngles;
                                tituloSuaveOriginal.text = "SOFT";
                                tituloPicanteOriginal.text = "SPICY";
                                placeHolderOriginal.text = "NAME";
                                playVoAOriginal.sprite = playVoAIngles;
                            }
                            else
                            {
                                if (scene.name == "7.VOAJuego")
                                {
                                    VOriginal.sprite = VIngles;
                                    AOriginal.sprite = AIngles;
                                    textAssetVoA.textFileVerdad = VerdadIngles;
                                    textAssetVoA.textFileAtrevimiento = AtrevimientoIngles;
                                    textAssetRandomSentenceVoA.txt = randomVoAIngles;
                                    textoInicialOriginal.text = "Let's begin!";
                                    hechoRandomVoAOriginal.sprite = hechoRandomVoAIngles;
                                }
                                else
                                {
                                    if (scene.name == "8.DueloEtilicoModos")
                                    {
                                        seleccionJugadorOriginal.sprite = seleccionJugadorIngles;
                                        playDEOriginal.sprite = playDEIngles;
                                        labelOriginal.text = "2 Players";
                                        // Indices 0 to 3 are written in order, matching the four
                                        // player counts; a dropdown with fewer options throws
                                        // here.
                                        dropdownOriginal.options[0].text = "2 Players";
                                        dropdownOriginal.options[1].text = "3 Players";
                                        dropdownOriginal.options[2].text = "4 Players";
                                        dropdownOriginal.options[3].text = "5 Players";
                                    }
                                    else
                                    {
                                        if (scene.name == "9.DueloEtilicoJuego")
                                        {
                                            cerrarOriginal.sprite = cerrarDEIngles;
                                        }
                                        else if (scene.name == "12.TajaExpres")
                                        {
                                            addedByUserOriginal.text = "Added by a user";
                                            textAssetRandomSentenceTEOriginal.txt = textAssetRandomSentenceTEIngles;
                                            textAssetTajaExpresOriginal.textFile = textAssetTajaExpresIngles;
                                            hechoRandomTEOriginal.sprite = hechoRandomTEIngles;
                                        }
                                    }
                                }
                            }
                        }
                    
                }
            }
        }
    }
}

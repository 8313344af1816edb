/*
 * Drives the next button on the mode selection screens and copies the chosen modes into
 * globalModes. Every frame, Update reads the active scene name and sets the attached Button's
 * interactable state from that scene's toggles or player lists; scenes other than the three named
 * ones leave it untouched. checkTogglesYN and checkTogglesVoA write one flag per toggle plus a
 * count of the toggles that are on. The game scenes size their phrase arrays from those counts, so
 * each count has to match its flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonNext : MonoBehaviour
{
    public Toggle adolescentes;
    public Toggle sexo;
    public Toggle verguenza;
    public Toggle instituto;
    public Toggle alcoholdrogas;
    public Toggle trabajo;
    public Toggle asqueroso;

    public Toggle suave;
    public Toggle picante;

    /// <summary>
    /// Taken from the same GameObject in Start, so this component must sit on an object that has a
    /// Button.
    /// </summary>
    private Button nextButton;

    void Start()
    {
        nextButton = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only the toggles used by the active scene's branch are read, so a scene may leave the
        // others unassigned.
        Scene cs = SceneManager.GetActiveScene();

        //YoNunca--> VeriftAlMenysUnSegellat
        if (cs.name == "4.YoNuncaModos")
        {
            if (adolescentes.isOn == false && sexo.isOn == false && verguenza.isOn == false && instituto.isOn == false && alcoholdrogas.isOn == false && trabajo.isOn == false && asqueroso.isOn == false)
            {
                nextButton.interactable = false;
            }
            else
            {
                nextButton.interactable = true;
            }
        }
        else //VoA --> Vertificat que almenys estigui segellat suave o picante i que haguin mes de 1 players.VeriftAlMenysUnSegellat
        {   
            if (cs.name == "6.VOAModos")
            {
                // The button needs suave or picante on and at least three players; with only two
                // players it stays disabled.
                if ((suave.isOn == false && picante.isOn == false) || globalModes.playerList.Count <= 2)
                {

                    nextButton.interactable = false;
                }
                else
                {
                    nextButton.interactable = true;
                }
            }
            else if (cs.name == "10.RingOfFireModos")
            {
                // Ring of Fire only needs at least two players and no mode toggle.
                nextButton.interactable = globalModes.ROFplayers.Count > 1;
            }

        }
    }

    public void checkTogglesYN()
    {
        // The count is reset before counting, so calling this again after changing toggles gives a
        // fresh count instead of adding to the old one; with all seven on it ends at 7.
        globalModes.yn_total = 0;
        if (adolescentes.isOn == true)
        {
            globalModes.yn_adolescentes = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_adolescentes = false;
        }
        if (sexo.isOn == true)
        {
            globalModes.yn_sexo = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_sexo = false;
        }
        if (verguenza.isOn == true)
        {
            globalModes.yn_verguenza = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_verguenza = false;
        }
        if (instituto.isOn == true)
        {
            globalModes.yn_instituto = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_instituto = false;
        }
        if (alcoholdrogas.isOn == true)
        {
            globalModes.yn_alcoholdrogas = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_alcoholdrogas = false;
        }
        if (trabajo.isOn == true)
        {
            globalModes.yn_trabajo = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_trabajo = false;
        }
        if (asqueroso.isOn == true)
        {
            globalModes.yn_asqueroso = true;
            globalModes.yn_total++;
        }
        else
        {
            globalModes.yn_asqueroso = false;
        }
    }

    public void checkTogglesVoA()
    {
        globalModes.voa_total = 0;
        if (suave.isOn == true)
        {
            globalModes.voa_suave = true;
            globalModes.voa_total++;
        }
        else
        {
            globalModes.voa_suave = false;
        }

        if (picante.isOn == true)
        {
            globalModes.voa_picante = true;
            globalModes.voa_total++;
        }
        else
        {
            globalModes.voa_picante = false;
        }
    }
}

/*
 * Switches all seven category toggles of the Yo Nunca selection together: selectAll turns them all
 * off only when every one is already on, and otherwise turns them all on.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSelectAll : MonoBehaviour
{
    public Toggle adolescentes;
    public Toggle sexo;
    public Toggle verguenza;
    public Toggle instituto;
    public Toggle alcoholdrogas;
    public Toggle trabajo;
    public Toggle asqueroso;

    private Button buttonSelectAll;
    // Start is called before the first frame update
    void Start()
    {
        buttonSelectAll = GetComponent<Button>();
    }

    public void selectAll()
    {
        // With six on and one off, the else branch runs and all seven end on; a second click then
        // clears them.
        if (adolescentes.isOn == true && sexo.isOn == true && verguenza.isOn == true && instituto.isOn == true && alcoholdrogas.isOn == true && trabajo.isOn == true && asqueroso.isOn == true)
        {
            adolescentes.isOn = false;
            sexo.isOn = false;
            verguenza.isOn = false;
            instituto.isOn = false;
            alcoholdrogas.isOn = false;
            trabajo.isOn = false;
            asqueroso.isOn = false;
        }
        else
        {
            adolescentes.isOn = true;
            sexo.isOn = true;
            verguenza.isOn = true;
            instituto.isOn = true;
            alcoholdrogas.isOn = true;
            trabajo.isOn = true;
            asqueroso.isOn = true;

        }

    }
}

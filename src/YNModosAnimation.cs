/*
 * Slides seven toggles sideways once startAnimation is called. From then on, every frame, each
 * toggle that is on moves right and each toggle that is off moves left, all at the same speed.
 * Update drives the movement through the startMovement flag, which Start clears so that nothing
 * moves until startAnimation sets it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 
public class YNModosAnimation : MonoBehaviour
{
    public Toggle adolescentes, sexo, verguenza, instituto, alcoholdrogas, trabajo, asqueroso;
    public bool startMovement; 
    // Start is called before the first frame update
    void Start()
    {
        startMovement = false; 
    }

    // Update is called once per frame
    void Update()
    {
        if(startMovement)animation();
    }
    public void startAnimation()
    {
        startMovement = true; 
    }

    public void animation()
    {
        // Speed is 1440 world units per second, scaled by frame time. At 60 fps (deltaTime about
        // 0.0167) each toggle moves about 24 units per frame.
        float move = 720 * Time.deltaTime * 2;
        

        if (adolescentes.isOn) adolescentes.transform.position += new Vector3(move, 0, 0);
        else adolescentes.transform.position += new Vector3(-move, 0, 0);

        if (sexo.isOn) sexo.transform.position += new Vector3(move, 0, 0);
        else sexo.transform.position += new Vector3(-move, 0, 0);

        if (verguenza.isOn) verguenza.transform.position += new Vector3(move, 0, 0);
        else verguenza.transform.position += new Vector3(-move, 0, 0);

        if (instituto.isOn) instituto.transform.position += new Vector3(move, 0, 0);
        else instituto.transform.position += new Vector3(-move, 0, 0);

        if (alcoholdrogas.isOn) alcoholdrogas.transform.position += new Vector3(move, 0, 0);
        else alcoholdrogas.transform.position += new Vector3(-move, 0, 0);

        if (trabajo.isOn) trabajo.transform.position += new Vector3(move, 0, 0);
        else trabajo.transform.position += new Vector3(-move, 0, 0);

        if (asqueroso.isOn) asqueroso.transform.position += new Vector3(move, 0, 0);
        else asqueroso.transform.position += new Vector3(-move, 0, 0);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class SpacingManager : MonoBehaviour
{
    public GridLayoutGroup grid;

    // Start is called before the first frame update
    void Start()
    {
        // Narrower screens (taller aspect) get wider vertical spacing; e.g. a 9:16 screen has
        // aspect 0.5625 and gets 33.
        if (Camera.main.aspect < .6f)
        {
            grid.spacing = new Vector3(0, 33);
        }
        else if (Camera.main.aspect < .7f)
        {
            grid.spacing = new Vector3(0, -9);
        }
        else
        {
            grid.spacing = new Vector3(0, -12);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

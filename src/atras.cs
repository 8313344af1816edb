using UnityEngine;
using UnityEngine.UI;

public class atras : MonoBehaviour
{
    public Button mainMenuButton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true on every frame that Escape is held, so the click can fire several
        // times.
        if (Input.GetKey(KeyCode.Escape))
        {
            mainMenuButton.onClick.Invoke();
        }
    }
}

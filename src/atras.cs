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
        // GetKeyDown is true only on the frame Escape goes down, so holding it clicks once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            mainMenuButton.onClick.Invoke();
        }
    }
}

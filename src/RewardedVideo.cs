using UnityEngine;

public class RewardedVideo : MonoBehaviour
{
    public UnityEngine.UI.Image image;
    private bool showedOnce;
    private Vector3 initialPos;
    // Start is called before the first frame update
    void Start()
    {
        initialPos = image.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowedVideo()
    {
        // Nothing in this class sets showedOnce back to false.
        showedOnce = true;
    }
}

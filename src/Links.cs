/*
 * Public parameterless handlers, usable from UI buttons, that each pass one fixed address to
 * Application.OpenURL. Two of them use app URI schemes instead of web addresses.
 */
using UnityEngine;

public class Links : MonoBehaviour
{
    
    public void openProVersion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.partygamepro");
    }

    public void openNormalVersion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ProductName&hl=es");
    }

    public void openInstagram()
    {
        Application.OpenURL("instagram://user?username=partygamestudio");

    }

    public void openWeb()
    {
        Application.OpenURL("https://partygame.example/");
    }

    public void openTwitter()
    {
        Application.OpenURL("twitter://user?screen_name=partygameapp");
    }

}

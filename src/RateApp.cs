using UnityEngine;
using UnityEngine.SceneManagement;

public class RateApp : MonoBehaviour
{
    //this is the developer's store link, to take the user to more apps by the developer.
    public string storeLinkURL = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    //this is just a debug method that you can call via the Unity inspector to test the functionality for your game.
    public void Rate()
    {
        // Passes true, but GoToMyApp ignores the flag and always opens storeLinkURL.
        GoToMyApp(true);
    }
    //This opens the store link.
    public void GoToMyApp(bool googlePlay)
    {
        // Opens whatever storeLinkURL holds, so set the inspector value per game.
        Application.OpenURL(storeLinkURL);
    }
}

using UnityEngine;

public class XInGameMenuScriot : MonoBehaviour
{
    public void XBackToMainMenu()
    {
        // The scene name must match a scene in the build settings.
        Application.LoadLevel("XMainMenu");
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

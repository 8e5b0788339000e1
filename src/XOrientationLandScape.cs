using UnityEngine;

public class XOrientationLandScape : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Locks this scene to landscape left.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

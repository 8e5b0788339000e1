using UnityEngine;

public class XOrientationAll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Lets the device rotate freely while this scene runs.
        Screen.orientation = ScreenOrientation.AutoRotation;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

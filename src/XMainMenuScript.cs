/*
 * Drives a main menu from the camera's own GameObject. XPlay swaps the main panel for a
 * table-selection panel, narrows the field of view to 40 and aims at the selected table.
 * XNextTable and XPreviousTable switch XSelectedTable between 0 and 1 and re-aim the camera.
 * XStartGame shows the loading panel and loads the scene for that table. XBackToMainPanelButton
 * restores the main panel, a field of view of 64 and the original look target.
 */
using UnityEngine;

public class XMainMenuScript : MonoBehaviour
{
    public GameObject XMainPanel;
    public GameObject XSelectTablePanel;
    public GameObject XLoadingPanel;
    /// <summary>
    /// Only 0 and 1 are handled; any other value leaves the camera unaimed and makes XStartGame
    /// switch panels without loading a scene.
    /// </summary>
    public int XSelectedTable;

    public GameObject XTable1Target, XTable2Target, XCamTargetOri, XCamTargetTableSelctor;

    public void XUpdateTableSelectorPanel()
    {
        if (XSelectedTable == 0)
        {
            XCamTargetTableSelctor = XTable1Target;

            transform.LookAt(XCamTargetTableSelctor.transform);
            Debug.Log("ba ce pula mea");
        }
        if (XSelectedTable == 1)
        {
            XCamTargetTableSelctor = XTable2Target;
            transform.LookAt(XCamTargetTableSelctor.transform);
            Debug.Log("ba ce pula mea 2");
        }

    }
    public void XNextTable()
    {
        
        if (XSelectedTable == 0)
        {
            XSelectedTable = 1;
            XUpdateTableSelectorPanel();
        }

    }
    public void XPreviousTable()
    {
        if (XSelectedTable == 1)
        {
            XSelectedTable = 0;
            XUpdateTableSelectorPanel();

        }

    }
    public void XPlay()
    {
        
        XMainPanel.SetActive(false);
        XSelectTablePanel.SetActive(true);
        
        // This is replaced by XUpdateTableSelectorPanel's choice, and XSelectedTable is not reset,
        // so reopening selection keeps the last table chosen.
        XCamTargetTableSelctor = XTable1Target;
        XUpdateTableSelectorPanel();
        // Needs a Camera on this same GameObject, as does XBackToMainPanelButton.
        GetComponent<Camera>().fieldOfView = 40;
    }
    public void XStartGame()
    {
        XSelectTablePanel.SetActive(false);
        XLoadingPanel.SetActive(true);


    if (XSelectedTable == 0)
        {
            Application.LoadLevel("Xmobile3");
        }
       
        if (XSelectedTable == 1)
        {
            
            Application.LoadLevel("Xmobile5");

        }

    }
    public void XQuit()
    {
        Application.Quit();
    }
    public void XBackToMainPanelButton()
    {
        XMainPanel.SetActive(true);
        XSelectTablePanel.SetActive(false);
        transform.LookAt(XCamTargetOri.transform);
        GetComponent<Camera>().fieldOfView = 64;
    }
    void Start()
    {
        transform.LookAt(XCamTargetOri.transform);
        

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

// Does Unity's part: builds the objects, sends Start, then each button named on the command line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the menu's scene as plain objects and replays messages on it from the console. Scene puts
/// the camera, which holds the menu script, at index 0, where Main and the tests look for it. Main
/// lists each object's components. It then sends Start and each argument to every object in the
/// array, printing the menu's state after each object that handles one.
/// </summary>
public static class Example
{
    // The main menu's camera first, then an object for each other script.
    public static GameObject[] Scene()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        var menu = camera.AddComponent<XMainMenuScript>();
        menu.XMainPanel = new GameObject("XMainPanel");
        menu.XSelectTablePanel = new GameObject("XSelectTablePanel");
        menu.XLoadingPanel = new GameObject("XLoadingPanel");
        menu.XSelectTablePanel.SetActive(false);
        menu.XLoadingPanel.SetActive(false);
        // The panels and targets stay out of the returned array, so no message sent by Main or the
        // tests reaches them.
        menu.XCamTargetOri = new GameObject("XCamTargetOri");
        menu.XTable1Target = new GameObject("XTable1Target");
        menu.XTable2Target = new GameObject("XTable2Target");
        var scripts = new[] { typeof(RateApp), typeof(XInGameMenuScriot), typeof(XOrientationAll), typeof(XOrientationLandScape), typeof(MeshCombiner), typeof(MeshDesktopToMobile) };
        return scripts.Select(script => { var item = new GameObject(script.Name); item.AddComponent(script); return item; }).Prepend(camera).ToArray();
    }

    public static void Main(string[] args)
    {
        var scene = Scene();
        var menu = scene[0].GetComponent<XMainMenuScript>();
        var panels = new[] { menu.XMainPanel, menu.XSelectTablePanel, menu.XLoadingPanel };
        foreach (var item in scene)
        {
            Console.WriteLine(item.name + ": " + string.Join(", ", item.GetComponents<Component>().Select(component => component.GetType().Name)));
        }
        // With the arguments XPlay XNextTable, each object gets Start, then XPlay, then
        // XNextTable.
        foreach (var message in args.Prepend("Start"))
        {
            bool received = false;
            // Where is lazy, so each object gets the message just before its state line prints.
            // Every object still gets the message even when none of them handles it.
            foreach (var item in scene.Where(item => item.SendMessage(message)))
            {
                received = true;
                // facing stays null until a LookAt call, so ?. prints an empty name rather than
                // throwing.
                Console.WriteLine($"{item.name} {message}: table {menu.XSelectedTable}, active {string.Join("+", panels.Where(panel => panel.activeSelf).Select(panel => panel.name))}, fov {menu.GetComponent<Camera>().fieldOfView}, faces {menu.transform.facing?.gameObject.name}, scene {SceneManager.loadedScene}, url {Application.openedURL}, {Screen.orientation}, quit {Application.quitRequested}");
            }
            if (!received)
            {
                Console.WriteLine(message + " has no receiver");
            }
        }
    }
}

/*
 * Calls each script's handlers and checks the engine state they leave behind: panel flags, the
 * camera's facing target and field of view, the loaded scene name, the opened URL, the quit flag
 * and the screen orientation. xUnit builds a new instance for each test, so every test gets a
 * fresh scene that has already received Start. The static engine fields carry over from earlier
 * tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the engine stand-in keeps its state in static fields.
public class ScriptTests
{
    readonly GameObject[] scene = Example.Scene();
    readonly XMainMenuScript menu;

    public ScriptTests()
    {
        foreach (var item in scene)
        {
            item.SendMessage("Start");
        }
        menu = scene[0].GetComponent<XMainMenuScript>();
    }

    GameObject Find(string name) => scene.First(item => item.name == name);
    /// <summary>
    /// Throws while facing is null, that is, before any LookAt call.
    /// </summary>
    GameObject Faced => menu.transform.facing.gameObject;
    float FieldOfView => menu.GetComponent<Camera>().fieldOfView;

    [Fact]
    public void StartTurnsCameraToOrigin() => Assert.Same(menu.XCamTargetOri, Faced);

    [Fact]
    public void PlayShowsTablePanelAndTurnsToSelectedTable()
    {
        menu.XSelectedTable = 1;
        menu.XPlay();
        Assert.False(menu.XMainPanel.activeSelf);
        Assert.True(menu.XSelectTablePanel.activeSelf);
        Assert.Same(menu.XTable2Target, Faced);
        Assert.Equal(40, FieldOfView);
    }

    [Fact]
    public void NextAndPreviousMoveBetweenTablesAndStopAtEnds()
    {
        menu.XNextTable();
        menu.XNextTable();
        // Starting from table 0, the second XNextTable must leave 1 unchanged, and later the
        // second XPreviousTable must leave 0.
        Assert.Equal(1, menu.XSelectedTable);
        Assert.Same(menu.XTable2Target, Faced);
        menu.XPreviousTable();
        menu.XPreviousTable();
        Assert.Equal(0, menu.XSelectedTable);
        Assert.Same(menu.XTable1Target, Faced);
    }

    [Theory]
    [InlineData(0, "Xmobile3")]
    [InlineData(1, "Xmobile5")]
    [InlineData(2, null)]
    public void StartGameShowsLoadingAndLoadsTableScene(int table, string loaded)
    {
        // Clears a value left by other tests, such as XMainMenu from QuitAndBackToMainMenu, so
        // that the null expected for table 2 means no load happened.
        SceneManager.loadedScene = null;
        menu.XSelectedTable = table;
        menu.XStartGame();
        Assert.True(menu.XLoadingPanel.activeSelf);
        Assert.Equal(loaded, SceneManager.loadedScene);
    }

    [Fact]
    public void BackShowsMainPanelAndTurnsToOrigin()
    {
        menu.XPlay();
        menu.XBackToMainPanelButton();
        Assert.True(menu.XMainPanel.activeSelf);
        Assert.False(menu.XSelectTablePanel.activeSelf);
        Assert.Same(menu.XCamTargetOri, Faced);
        // XPlay set the field of view to 40, so the back button must change it again, to 64.
        Assert.Equal(64, FieldOfView);
    }

    [Fact]
    public void QuitAndBackToMainMenu()
    {
        menu.XQuit();
        Assert.True(Application.quitRequested);
        // This goes through SendMessage, which here also reaches non-public methods.
        Find("XInGameMenuScriot").SendMessage("XBackToMainMenu");
        Assert.Equal("XMainMenu", SceneManager.loadedScene);
    }

    [Fact]
    public void RateOpensStoreLink()
    {
        var rate = Find("RateApp").GetComponent<RateApp>();
        rate.storeLinkURL = "https://example.com/apps";
        rate.Rate();
        Assert.Equal("https://example.com/apps", Application.openedURL);
    }

    [Fact]
    public void OrientationScriptsSetOrientationAtStart()
    {
        // The constructor already sent Start in array order, so XOrientationLandScape's setting
        // came last. Resending Start to XOrientationAll first makes both assertions test a change.
        Find("XOrientationAll").SendMessage("Start");
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
        Find("XOrientationLandScape").SendMessage("Start");
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
    }

    [Theory]
    [InlineData("MeshCombiner")]
    [InlineData("MeshDesktopToMobile")]
    public void MeshScriptsBringFilterAndRenderer(string name)
    {
        Assert.NotNull(Find(name).GetComponent<MeshFilter>());
        Assert.NotNull(Find(name).GetComponent<MeshRenderer>());
    }
}

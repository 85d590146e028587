/*
 * Drives ImageSelectController one frame at a time. Each test adds entries to its serialized state
 * list, marks buttons down through Input and sends Update to the selector. It then checks the
 * objects, GlobalWork and the requested scene. The selector sits two levels under Menu, so a test
 * can see whether the whole menu was hidden.
 */
using MyGame;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ImageSelectControllerTests
{
    private readonly GameObject menu = new GameObject("Menu");
    private readonly GameObject selector = new GameObject("ImageSelect");
    private readonly GameObject shown = new GameObject("Shown");
    private readonly GameObject hidden = new GameObject("Hidden");
    private readonly ImageSelectController controller;
    /// <summary>
    /// The engine's component list is never cleared, so every test gets this same GlobalWork, still
    /// holding what earlier tests set.
    /// </summary>
    private readonly GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;

    // Menu > Panel > ImageSelect, as the select screen sits in its menu.
    public ImageSelectControllerTests()
    {
        GameObject panel = new GameObject("Panel");
        panel.transform.parent = menu.transform;
        selector.transform.parent = panel.transform;
        shown.SetActive(false);
        // Reset because GlobalWork is shared. A known starting language lets a test see the change
        // to English.
        gWork.language = DefineEnum.LANGUAGE.JAPANESE;
        controller = selector.AddComponent<ImageSelectController>();
        selector.SendMessage("Start");
    }

    private void AddSceneEntry(string scene)
    {
        SceneLoader.AddEntry(controller, "state", ("map", InputStatus.KeyMap.DECIDE), ("enableObject", shown),
            ("disableObject", hidden), ("language", DefineEnum.LANGUAGE.ENGLISH), ("changeScene", scene));
    }

    private void Frame(params string[] buttonsDown)
    {
        // NextFrame replaces the set, so a button counts as down for this one frame only.
        Input.NextFrame(buttonsDown);
        selector.SendMessage("Update");
    }

    [Fact]
    public void PressOnASceneEntry_SwapsTheObjectsSetsTheLanguageAndLoadsTheScene()
    {
        AddSceneEntry("SceneA");

        Frame("pad0 DECIDE");

        Assert.True(shown.activeSelf);
        Assert.False(hidden.activeSelf);
        Assert.Equal(DefineEnum.LANGUAGE.ENGLISH, gWork.language);
        Assert.Equal("SceneA", SceneManager.requestedScene);
        Assert.True(menu.activeSelf);
    }

    [Fact]
    public void PressOnAMissionEntry_LoadsTheMissionHidesTheMenuAndStartsTheLecture()
    {
        SelectManager selectManager = new GameObject("SelectManager").AddComponent<SelectManager>();
        SceneLoader.AddEntry(controller, "state", ("map", InputStatus.KeyMap.START),
            ("missionNo", DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04), ("language", DefineEnum.LANGUAGE.ENGLISH));

        Frame("pad0 START");

        Assert.Equal(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04, gWork.playMission);
        Assert.Equal(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04, gWork.loadedMission);
        Assert.False(menu.activeSelf);
        Assert.Equal(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04, selectManager.lectureMission);
        Assert.Equal(DefineEnum.LANGUAGE.ENGLISH, gWork.language);
    }

    [Fact]
    public void FrameWithoutTheButtonOnPad0_ChangesNothing()
    {
        AddSceneEntry("SceneUnpressed");

        // Neither name matches pad 0's DECIDE: one is the wrong button on pad 0, the other the
        // right button on pad 1.
        Frame("pad0 CANCEL", "pad1 DECIDE");

        Assert.False(shown.activeSelf);
        Assert.True(hidden.activeSelf);
        Assert.Equal(DefineEnum.LANGUAGE.JAPANESE, gWork.language);
        // requestedScene is static and keeps an earlier test's scene, so the check is only that
        // this unique name was not asked for.
        Assert.NotEqual("SceneUnpressed", SceneManager.requestedScene);
    }

    [Fact]
    public void TwoEntriesOnOneButton_OnlyTheFirstActs()
    {
        // This entry sets no objects and no language, so shown would be active only if the second
        // entry acted too.
        SceneLoader.AddEntry(controller, "state", ("map", InputStatus.KeyMap.DECIDE), ("changeScene", "SceneFirst"));
        AddSceneEntry("SceneSecond");

        Frame("pad0 DECIDE");

        Assert.Equal("SceneFirst", SceneManager.requestedScene);
        Assert.False(shown.activeSelf);
    }
}

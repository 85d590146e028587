// The engine's part, and no more: builds the scene's objects in code, sets their serialized fields
// as the scene loader would, calls Start and then Update once a frame, marks pad buttons down, and
// prints what each script did. The stats calls are the ones the rest of the game makes.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using MyGame;

// Stats table, kept in il-stats.txt in the working folder.
ILStatsManager stats = SingletonMonoBehaviour<ILStatsManager>.Instance;
PrintStatsFile("At start");
stats.RecordEarlyExit(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01);
PrintStatsFile("After an early exit on stage 1");
stats.RecordCompletedAttempt(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01, 1234);
PrintStatsFile("After clearing stage 1 in 1234 frames");
stats.RecordCompletedAttempt(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_02, 1800);
PrintStatsFile("After clearing stage 2 in 1800 frames");
Console.WriteLine("Stage 1 detail:\n{0}", stats.EarthDetailString(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01));
Console.WriteLine("Stage 3 detail:\n{0}", stats.EarthDetailString(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_03));
PrintSums();
foreach (DefineEnum.GAMEINFO_MIS id in ILStatsManager.rtaLevels)
{
    stats.RecordCompletedAttempt(id, 1900 + 37 * (int)id);
}
PrintStatsFile("After clearing every stage");
PrintSums();

// Image select screen: Menu > Panel > ImageSelect, with the select scene's manager outside the menu.
GameObject menu = new GameObject("Menu");
GameObject panel = new GameObject("Panel");
panel.transform.parent = menu.transform;
GameObject selector = new GameObject("ImageSelect");
selector.transform.parent = panel.transform;
GameObject englishImage = new GameObject("EnglishImage");
englishImage.SetActive(false);
GameObject japaneseImage = new GameObject("JapaneseImage");
SelectManager selectManager = new GameObject("SelectManager").AddComponent<SelectManager>();
ImageSelectController controller = selector.AddComponent<ImageSelectController>();
SceneLoader.AddEntry(controller, "state", ("map", InputStatus.KeyMap.DECIDE), ("enableObject", englishImage),
    ("disableObject", japaneseImage), ("language", DefineEnum.LANGUAGE.ENGLISH), ("changeScene", "StageSelect"));
SceneLoader.AddEntry(controller, "state", ("map", InputStatus.KeyMap.START),
    ("missionNo", DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_03), ("language", DefineEnum.LANGUAGE.ENGLISH));
GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
selector.SendMessage("Start");
foreach (string[] pressed in new[] { new string[0], new[] { "pad0 DECIDE" }, new[] { "pad0 START" } })
{
    Input.NextFrame(pressed);
    selector.SendMessage("Update");
    Console.WriteLine("Frame pressing [{0}]: language {1}, scene asked for {2}, mission {3} (data loaded {4}, lecture {5})",
        string.Join(", ", pressed), gWork.language, SceneManager.requestedScene ?? "none", gWork.playMission,
        gWork.loadedMission, selectManager.lectureMission);
    Console.WriteLine("  active: Menu {0}, EnglishImage {1}, JapaneseImage {2}",
        menu.activeSelf, englishImage.activeSelf, japaneseImage.activeSelf);
}
stats.RecordEarlyExit(DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_03);
PrintStatsFile("After an early exit on stage 3, in the language now set");

// Inverted mask.
InvertedMaskImage mask = new GameObject("Mask").AddComponent<InvertedMaskImage>();
Console.WriteLine("Inverted mask _StencilComp: {0} (its own material: {1})",
    mask.materialForRendering.GetInt("_StencilComp"), mask.material.GetInt("_StencilComp"));

// Navigation links, set as the scene loader would.
ISelectable left = new GameObject("LeftButton").AddComponent<ISelectable>();
ISelectable right = new GameObject("RightButton").AddComponent<ISelectable>();
SceneLoader.Set(left, "_right", right);
SceneLoader.Set(right, "_left", left);
Console.WriteLine("LeftButton: right is {0}, whose left is {1}; up is {2}", left.getRight().gameObject.name,
    left.getRight().getLeft().gameObject.name, left.getUp() == null ? "unset" : left.getUp().gameObject.name);

static void PrintStatsFile(string when)
{
    Console.WriteLine("{0}, {1}:\n{2}\n", when, Path.GetFullPath("il-stats.txt"), File.ReadAllText("il-stats.txt"));
}

void PrintSums()
{
    Console.WriteLine("{0}\n{1} (truncated)\n", stats.SumOfILsString(false), stats.SumOfILsString(true));
}

/*
 * Pairs each mission with its stage-name text id, and converts frame counts to and from m:ss.hh
 * text at 30 frames a second. Minutes are never folded into hours.
 */
using System.Collections.Generic;

public static class StringHelper
{
    public const int FRAMES_PER_SECOND = 30;

    public static Dictionary<DefineEnum.GAMEINFO_MIS, string> levelNameStringIDs = new Dictionary<DefineEnum.GAMEINFO_MIS, string>
    {
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_01, "STAGE_NAME_01" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_02, "STAGE_NAME_02" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_03, "STAGE_NAME_03" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_04, "STAGE_NAME_04" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_05, "STAGE_NAME_05" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_06, "STAGE_NAME_06" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_07, "STAGE_NAME_07" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_08, "STAGE_NAME_08" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_09, "STAGE_NAME_09" },
        { DefineEnum.GAMEINFO_MIS.GAMEINFO_MIS_10, "STAGE_NAME_10" }
    };

    /// <summary>
    /// Writes m:ss.hh; 1234 frames is "0:41.13".
    /// </summary>
    public static string ConvertFramesToString(int frames)
    {
        int seconds = frames / FRAMES_PER_SECOND;
        // The frames left over after whole seconds become hundredths, rounded down: 4 frames is 4
        // * 100 / 30 = 13.
        int hundredths = frames % FRAMES_PER_SECOND * 100 / FRAMES_PER_SECOND;
        return string.Format("{0}:{1:00}.{2:00}", seconds / 60, seconds % 60, hundredths);
    }

    /// <summary>
    /// The inverse of ConvertFramesToString: hundredths round up to the frame that shows them, so
    /// every frame count comes back unchanged.
    /// </summary>
    public static int ConvertStringToFrames(string time)
    {
        // Expects three numeric parts. With fewer parts the index throws, and non-digits throw in
        // int.Parse.
        string[] parts = time.Split(':', '.');
        int seconds = int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
        int hundredths = int.Parse(parts[2]);
        // Hundredths go back to frames rounded up: "0:41.13" is 41 seconds, or 1230 frames, plus
        // (13 * 30 + 99) / 100 = 4, so 1234.
        return seconds * FRAMES_PER_SECOND + (hundredths * FRAMES_PER_SECOND + 99) / 100;
    }
}

using System.Collections.Generic;

/// <summary>
/// The game's text table: each text id holds one text per DefineEnum.LANGUAGE, in that order. The
/// stage names are placeholders.
/// </summary>
public class KingText
{
    private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>
    {
        { "STAGE_NAME_01", new[] { "ステージ1", "Stage 1" } },
        { "STAGE_NAME_02", new[] { "ステージ2", "Stage 2" } },
        { "STAGE_NAME_03", new[] { "ステージ3", "Stage 3" } },
        { "STAGE_NAME_04", new[] { "ステージ4", "Stage 4" } },
        { "STAGE_NAME_05", new[] { "ステージ5", "Stage 5" } },
        { "STAGE_NAME_06", new[] { "ステージ6", "Stage 6" } },
        { "STAGE_NAME_07", new[] { "ステージ7", "Stage 7" } },
        { "STAGE_NAME_08", new[] { "ステージ8", "Stage 8" } },
        { "STAGE_NAME_09", new[] { "ステージ9", "Stage 9" } },
        { "STAGE_NAME_10", new[] { "ステージ10", "Stage 10" } }
    };

    public string GetLocaliseText(string textId, int language)
    {
        return texts[textId][language];
    }
}

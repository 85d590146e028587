public class DefineEnum
{
    // 0 is left for "no mission".
    public enum GAMEINFO_MIS
    {
        GAMEINFO_MIS_01 = 1,
        GAMEINFO_MIS_02,
        GAMEINFO_MIS_03,
        GAMEINFO_MIS_04,
        GAMEINFO_MIS_05,
        GAMEINFO_MIS_06,
        GAMEINFO_MIS_07,
        GAMEINFO_MIS_08,
        GAMEINFO_MIS_09,
        GAMEINFO_MIS_10
    }

    // Each value is the column of that language in KingText.
    public enum LANGUAGE
    {
        JAPANESE,
        ENGLISH
    }
}

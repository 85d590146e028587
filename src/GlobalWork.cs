using MyGame;

/// <summary>
/// The game's state that lives across scenes.
/// </summary>
public class GlobalWork : SingletonMonoBehaviour<GlobalWork>
{
    public DefineEnum.LANGUAGE language;
    public DefineEnum.GAMEINFO_MIS playMission;
    public KingText localKingText = new KingText();

    // The mission whose data is loaded; the data itself is the game's content, not this project's.
    public DefineEnum.GAMEINFO_MIS loadedMission;

    public void LoadMissionData()
    {
        loadedMission = playMission;
    }
}

using UnityEngine;
using MyGame;

/// <summary>
/// The select scene's manager.
/// </summary>
public class SelectManager : MonoBehaviour
{
    // The mission whose lecture was started; the lecture itself is the game's content, not this
    // project's.
    public DefineEnum.GAMEINFO_MIS lectureMission;

    public void InitLecture()
    {
        lectureMission = SingletonMonoBehaviour<GlobalWork>.Instance.playMission;
    }
}

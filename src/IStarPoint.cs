/*
 * Component carrying a mission number and planet flag, with empty virtual selection and visibility
 * hooks.
 */
using UnityEngine;

public class IStarPoint : MonoBehaviour
{
    public DefineEnum.GAMEINFO_MIS missionNo;

    public bool isPlanet = false;
    public virtual void Selected()
    {
        
    }

    public virtual void NotSelected()
    {

    }

    public virtual void Hide()
    {

    }

    public virtual void Show()
    {

    }
}

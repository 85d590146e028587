/*
 * Base component whose four empty virtual selection hooks subclasses override as needed.
 */
using UnityEngine;

public class IPoint : MonoBehaviour
{
    public virtual void CanNotSelect()
    {

    }

    public virtual void Select()
    {

    }

    public virtual void Selecting()
    {

    }

    public virtual void NotSelect()
    {
        
    }
}

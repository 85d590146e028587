/*
 * Holds inspector-assigned neighbours in four directions, read through getters so callers can step
 * to an adjacent selectable; an unassigned direction returns null.
 */
using UnityEngine;

public class ISelectable : MonoBehaviour
{
    [SerializeField]
    private ISelectable _up = null;
    [SerializeField]
    private ISelectable _down = null;
    [SerializeField]
    private ISelectable _left = null;
    [SerializeField]
    private ISelectable _right = null;

    public ISelectable getUp()
    {
        return _up;
    }

    public ISelectable getDown()
    {
        return _down;
    }

    public ISelectable getLeft()
    {
        return _left;
    }

    public ISelectable getRight()
    {
        return _right;
    }
}

using UnityEngine;

/// <summary>
/// One pad's buttons, read through the engine's input, where each is named "pad&lt;n&gt; &lt;KeyMap&gt;".
/// </summary>
public class InputStatus
{
    public enum KeyMap
    {
        UP,
        DOWN,
        LEFT,
        RIGHT,
        DECIDE,
        CANCEL,
        START
    }

    private int padNo;

    public InputStatus(int padNo)
    {
        this.padNo = padNo;
    }

    // True only on the frame that the button went down.
    public bool IsDown(KeyMap map)
    {
        return Input.GetButtonDown(string.Format("pad{0} {1}", padNo, map));
    }
}

/*
 * Gives a new InputStatus that reads the given pad's buttons, on every call.
 */
using MyGame;

public class InputController : SingletonMonoBehaviour<InputController>
{
    public InputStatus Pad(int padNo)
    {
        return new InputStatus(padNo);
    }
}

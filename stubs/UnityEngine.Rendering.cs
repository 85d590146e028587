// Stands in for the Unity engine's rendering enums (UnityEngine.Rendering): the one value the game's
// scripts use, with the engine's number.
namespace UnityEngine.Rendering
{
    public enum CompareFunction
    {
        NotEqual = 6
    }
}

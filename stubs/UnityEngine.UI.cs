// Stands in for the Unity engine's UI module (UnityEngine.UI): only what the game's scripts and
// the example call.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Material material = new Material();

        public virtual Material materialForRendering
        {
            get { return material; }
        }
    }
}

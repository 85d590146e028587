using UnityEngine;
using UnityEngine.UI;

// This image inverts the alpha of the mask
public class InvertedMaskImage : Image
{
    public override Material materialForRendering
    {
        get
        {
            // A new Material is built on every read of this property.
            Material material = new Material(base.materialForRendering);
            // NotEqual makes the image draw only where the mask's stencil does not match, the
            // inverse of a normal mask.
            material.SetInt("_StencilComp", (int)UnityEngine.Rendering.CompareFunction.NotEqual);

            return material;
        }
    }
}

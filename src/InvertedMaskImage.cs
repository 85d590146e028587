using UnityEngine;
using UnityEngine.UI;

// This image inverts the alpha of the mask
public class InvertedMaskImage : Image
{
    private Material baseMaterial;
    private Material invertedMaterial;

    public override Material materialForRendering
    {
        get
        {
            // Built again only when the base material changes, so reads do not pile up Materials.
            if (baseMaterial != base.materialForRendering)
            {
                baseMaterial = base.materialForRendering;
                invertedMaterial = new Material(baseMaterial);
                // NotEqual makes the image draw only where the mask's stencil does not match, the
                // inverse of a normal mask.
                invertedMaterial.SetInt("_StencilComp", (int)UnityEngine.Rendering.CompareFunction.NotEqual);
            }

            return invertedMaterial;
        }
    }
}

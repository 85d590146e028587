/*
 * Sets 8 on the image's own material and expects rendering to use NotEqual (6) on a single copy,
 * leaving the 8 untouched.
 */
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class InvertedMaskImageTests
{
    [Fact]
    public void MaterialForRendering_IsOneCopyWithStencilNotEqual()
    {
        InvertedMaskImage image = new GameObject("Mask").AddComponent<InvertedMaskImage>();
        image.material.SetInt("_StencilComp", 8);

        Assert.Equal((int)CompareFunction.NotEqual, image.materialForRendering.GetInt("_StencilComp"));
        Assert.Equal(8, image.material.GetInt("_StencilComp"));
        Assert.Same(image.materialForRendering, image.materialForRendering);
    }
}

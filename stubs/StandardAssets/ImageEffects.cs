// Stand-in for the missing Standard Assets helper of the distortion image effects (Twirl, Vortex).
using UnityEngine;

public static class ImageEffects
{
	/// <summary>Sets the distortion's angle, centre and radius on the material and blits through it.</summary>
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle);
		material.SetVector("_Center", center);
		material.SetVector("_Radius", radius);
		Graphics.Blit(source, destination, material);
	}
}

using UnityEngine;
	 

[AddComponentMenu("Image Effects/Color Adjustments/Sepia Tone")]
[ExecuteInEditMode]
public class SepiaToneEffect : ImageEffectBase
{
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {		
		// No parameters are set here, so the output depends only on the assigned shader.
		Graphics.Blit (source, destination, material);
	}
}

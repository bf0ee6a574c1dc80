// Simple base class for image effects
using UnityEngine;

// Require camera component and keep the base class out of the component menus
[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]

public class ImageEffectBase : MonoBehaviour
{
	// Provide a shader and check that it will run
	public Shader shader;
	
	// Create a private material using the shader
	private Material m_Material;
	
	// Called by Unity when objects become enabled
	protected virtual void Start() 
	{ 
		// Disable the effect if system doesn't support image effects
		if (!SystemInfo.supportsImageEffects)
		{
			// Returning here skips the shader check, because the effect is already off.
			enabled = false;
			return;
		}

		// Disable the effect if the shader can't run
		if (!shader || !shader.isSupported)
		{
			enabled = false;
		}
	}
	
	// Create a material to render with
	protected Material material
	{
		get {

			// Create material if none exists
			if (m_Material == null)
			{
				// The material is built on first access and rebuilt after OnDisable destroys it,
				// so re-enabling the effect gets a fresh one.
				m_Material = new Material(shader);
				// Remove from being shown and saved in level
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;

		}
	}



	// Called when the effect becomes disabled
	protected virtual void OnDisable()
	{
		// Kill the material
		if (m_Material)
		{
			// The material is hidden and never saved with the scene, so this component owns it and
			// must destroy it itself.
			DestroyImmediate(m_Material);
		}
	}

}

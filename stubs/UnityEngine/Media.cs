// Stand-in for the Unity engine: sound, animation and rendering state, kept without any sound or pixels.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	/// <summary>
	/// Keeps its clip, volume and playing state; each clip started is added to Engine.Played. Stop
	/// also cuts its one-shots, so those it started since the last frame are taken off again.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		readonly List<string> oneShots = new List<string>();
		int oneShotsFrame;

		public void Play()
		{
			isPlaying = true;
			Engine.Played.Add(clip?.name);
		}

		public void Stop()
		{
			isPlaying = false;
			if (oneShotsFrame == Engine.frames)
				foreach (string name in oneShots)
				{
					int i = Engine.Played.LastIndexOf(name);
					if (i >= 0) Engine.Played.RemoveAt(i);
				}
			oneShots.Clear();
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShotsFrame != Engine.frames) oneShots.Clear();
			oneShotsFrame = Engine.frames;
			oneShots.Add(oneShot?.name);
			Engine.Played.Add(oneShot?.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>Keeps the parameters set on it.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out var v) ? (float)v : 0f; }
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}
	}

	public class Shader : Object
	{
		public bool isSupported = true;
	}

	public class Texture : Object { }
	public class RenderTexture : Texture { }
	public class Sprite : Object { }

	/// <summary>Keeps the values set on it.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Material(Shader shader) { }

		public void SetFloat(string name, float value) { values[name] = value; }
		public void SetTexture(string name, Texture value) { values[name] = value; }
		public void SetVector(string name, Vector2 value) { values[name] = value; }
		public float GetFloat(string name) { return values.TryGetValue(name, out var v) ? (float)v : 0f; }
		public Texture GetTexture(string name) { return values.TryGetValue(name, out var v) ? (Texture)v : null; }
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects { get { return true; } }
	}

	public static class Graphics
	{
		/// <summary>Renders nothing: there are no pixels here.</summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}
}

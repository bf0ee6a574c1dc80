using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: loads the scene, runs its frames at 60 a second and takes
/// the player's keys, axes and button clicks as commands from standard input, one a line. After
/// each it prints what the player would see.
/// </summary>
public static class Program
{
	public const float Step = 1f / 60f;

	public static void Main()
	{
		Scene.Load();
		Engine.Frame(Step);
		Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + string.Join(" ", words));
			if (Run(words)) Show();
			else Console.Error.WriteLine("not a command: " + line);
		}
	}

	/// <summary>
	/// click NAME (or Type.NAME) then a frame, key K, move H V N, wait S; false when the line is none of them.
	/// </summary>
	public static bool Run(params string[] words)
	{
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
		switch (words[0])
		{
			case "click" when words.Length == 2 && Click(words[1]):
				Frames(1);
				return true;
			case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
				// Held for a frame, released in the next, and one frame more for what the release started.
				Engine.HoldKey(key);
				Engine.Frame(Step);
				Engine.ReleaseKey(key);
				Frames(2);
				return true;
			case "move" when words.Length == 4 && !numbers.Any(float.IsNaN):
				Engine.SetAxis("Horizontal", numbers[0]);
				Engine.SetAxis("Vertical", numbers[1]);
				Frames((int)numbers[2]);
				Engine.SetAxis("Horizontal", 0f);
				Engine.SetAxis("Vertical", 0f);
				return true;
			case "wait" when words.Length == 2 && !float.IsNaN(numbers[0]):
				Frames((int)Math.Round(numbers[0] / Step));
				return true;
		}
		return false;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame(Step);
	}

	/// <summary>Calls the method of whichever scene component has it, as a button or event does.</summary>
	static bool Click(string name)
	{
		string[] parts = name.Split('.');
		foreach (GameObject g in Engine.Objects.ToArray())
			foreach (MonoBehaviour c in g.GetComponents<MonoBehaviour>())
				if ((parts.Length == 1 || c.GetType().Name == parts[0]) && Engine.Send(c, parts[parts.Length - 1])) return true;
		return false;
	}

	static void Show()
	{
		Console.WriteLine("shown: " + string.Join(" | ", Shown(GameObject.Find("Canvas").transform)));
		Jim jim = Jim.Instance;
		Console.WriteLine($"Jim {jim.transform.position} hp {jim.HpCur} {jim.iState}, patience {jim.patienceCur:F1}, pets {jim.petCounter}");
		Console.WriteLine("friends " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<EnemyAI>() != null).Select(g => g.name + " " + g.transform.position)));
		Console.WriteLine("pets " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy && g.name.StartsWith("PetTalk") && !g.name.Contains(' ')).Select(g => g.name + " " + g.transform.position)));
		Creature creature = UnityEngine.Object.FindObjectsOfType<Creature>().FirstOrDefault();
		Console.WriteLine("creature " + (creature ? creature.fsm?.GetStateString() : "gone"));
		Console.WriteLine("sounds " + (AudioListener.volume == 0f ? "(muted) " : "") + string.Join(", ", Engine.Played));
		Engine.Played.Clear();
	}

	static string[] Shown(Transform parent)
	{
		return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).Where(t => t.gameObject.activeSelf)
			.SelectMany(t =>
			{
				Text text = t.GetComponent<Text>();
				string words = text != null && text.text != "" ? t.name + ": " + text.text : t.name;
				return new[] { words }.Concat(Shown(t));
			}).ToArray();
	}
}

using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scene as the player does: its commands, frames, axes and clicks.</summary>
static class Play
{
	/// <summary>Loads the scene as the example does and runs its first frame.</summary>
	public static void Load()
	{
		Scene.Load();
		Engine.Frame(Program.Step);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Assert.True(Program.Run(command.Split(' ')), command);
	}

	public static GameObject Find(string name) { return Engine.Objects.First(g => g.name == name); }
	public static bool Shown(string name) { return Find(name).activeInHierarchy; }
	public static string Words(string name) { return Find(name).GetComponent<Text>().text; }
	public static Vector3 JimAt { get { return Jim.Instance.transform.position; } }

	/// <summary>Loads the scene and plays the title, the prologue and each day's script up to that day's play.</summary>
	public static void StartDay(int day)
	{
		Load();
		Do("click OnBeginGame");
		for (int i = 0; i < 13; i++) Do("click IntermissionNext");
		Do("click OnNewDay");
		for (int i = 0; i < 8; i++) Do("click IntermissionNext");
		Do("click OnDawn", "click OnEnterGameplay");
		for (int d = 1; d < day; d++) NextDay();
	}

	/// <summary>From play through the bedroom and the next day's script into its play.</summary>
	public static void NextDay()
	{
		Do("click OnEnterBedroom", "click OnNewDay");
		while (ProtoGui.Instance.DialogMode) Do("click IntermissionNext");
	}

	/// <summary>Walks Jim along x, then along z, to the point.</summary>
	public static void WalkTo(float x, float z)
	{
		foreach (var (distance, format) in new[] { (x - JimAt.x, "move {0} 0 {1}"), (z - JimAt.z, "move 0 {0} {1}") })
		{
			int frames = (int)Math.Round(Math.Abs(distance) / Jim.Instance.speed);
			if (frames > 0) Do(string.Format(format, Math.Sign(distance), frames));
		}
	}

	/// <summary>Walks to the pet and talks to it with X until it is collected.</summary>
	public static void Collect(string pet)
	{
		GameObject g = Find(pet);
		WalkTo(g.transform.position.x, g.transform.position.z);
		for (int i = 0; i < 4 && g.activeSelf; i++) Do("key X");
		Assert.False(g.activeSelf);
	}

	/// <summary>Holds the axes toward the target each frame until Jim is within reach of it.</summary>
	public static void Chase(GameObject target, float reach, float seconds)
	{
		Until(() =>
		{
			Vector3 gap = target.transform.position - JimAt;
			Engine.SetAxis("Horizontal", Math.Abs(gap.x) > 0.5f ? Math.Sign(gap.x) : 0);
			Engine.SetAxis("Vertical", Math.Abs(gap.z) > 0.5f ? Math.Sign(gap.z) : 0);
			return gap.magnitude < reach;
		}, seconds);
		Engine.SetAxis("Horizontal", 0);
		Engine.SetAxis("Vertical", 0);
	}

	/// <summary>Runs frames until done, for at most that many seconds.</summary>
	public static void Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds / Program.Step && !done(); i++) Engine.Frame(Program.Step);
		Assert.True(done());
	}
}

using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built in code as its inspector would have it. Every object is set up
/// before Engine.Load wakes it; sounds, sprites, textures and shaders are blank placeholders named
/// after their fields, and vfxPickup, vfxBloodSplatter and vfxHit are prefabs carrying DestroyMe.
/// </summary>
public static class Scene
{
	/// <summary>The UI under "Canvas": each entry is an object, then the objects under it.</summary>
	static readonly string[] Ui =
	{
		"TitleScreen", "OptionsMenu", "CreditsScreen", "CreditsScreen2", "How2PlayScreenStart",
		"How2PlayScreenStart2", "How2PlayScreenPause", "How2PlayScreenPause2", "PauseScreen",
		"DayCount imgImageBackground imgDayCountImage imgHomeDialogBox txtDayCountHeader txtDayCountWho txtDayCountBody txtDayCountButton",
		"BedroomScreen imgBedroom txtRoomButton", "AbbeyDialog txtDialogWho txtDialogBody",
		"EndofDayScreen txtEndofDayHeader", "OutofTimeScreen txtOutofTimeHeader", "SummaryScreen txtOverallPets",
		"imgHealthBulb1", "imgHealthBulb2", "imgHealthBulb3", "imgDash", "imgPatience",
		"imgObjectives txtObjective1 txtObjective2 txtObjective3 txtObjective4 txtObjective5",
		"txtCrossout1", "txtCrossout2", "txtCrossout3", "txtCrossout4", "txtCrossout5", "txtPetCount txtPetCountCur",
		"dialogPanel npcImage npcText pcText responseTextA responseTextB responseTextC",
	};

	/// <summary>Registers the scene as level 0 for Application.LoadLevel and loads it.</summary>
	public static void Load()
	{
		Engine.Levels.Clear();
		Engine.Levels.Add(Build);
		Engine.Load(Build);
	}

	public static void Build()
	{
		GameObject gui = Make("GUI", null);
		Add<AudioSource>(gui);
		Add<MusicManager>(gui);
		Add<sfxManager>(gui);
		Add<AudioSource>(Make("GameplayMusic", gui.transform));
		ProtoGui protoGui = Add<ProtoGui>(gui);

		Transform canvas = Make("Canvas", null).transform;
		foreach (string entry in Ui)
		{
			string[] names = entry.Split(' ');
			Transform panel = Widget(names[0], canvas);
			foreach (string name in names.Skip(1)) Widget(name, panel);
		}
		foreach (string hidden in new[] { "How2PlayScreenStart2", "How2PlayScreenPause2", "OutofTimeScreen" })
			canvas.Find(hidden).gameObject.SetActive(false);
		Wire(protoGui, canvas);
		protoGui.DialogTree1 = canvas.Find("dialogPanel").gameObject;

		GameObject jim = Make("Jim", null, 0, -10);
		jim.tag = "Jim";
		Add<Jim>(jim);
		Add<Animator>(jim);
		Add<AudioSource>(jim);
		Body(jim, 1, false);
		Add<HitSparkMaker>(Make("HitSparkMaker", jim.transform)).vfxHit = Prefab("vfxHit");

		GameObject exit = Make("Room Exit", null);
		Body(exit, 3, false);
		Add<RoomTrigger>(exit).vfxVortex = Make("Exit Vortex", exit.transform);
		GameObject abbey = Make("Abbey", null, 0, -30);
		Add<AudioSource>(abbey);
		Add<RoomTriggerSFX>(abbey);
		GameObject day5 = Make("Day5Sound", null, 0, -40);
		Add<AudioSource>(day5);
		Add<Day5Sound>(day5);

		GameObject titleCam = Make("TitleCam", null, 0, -60);
		titleCam.tag = "MainCamera";
		protoGui.TitleCam = Add<Camera>(titleCam);
		GameObject gameCam = Make("GameCam", null, 0, -30);
		gameCam.tag = "MainCamera";
		protoGui.GameCam = Add<Camera>(gameCam);
		MainCamera follow = Add<MainCamera>(gameCam);
		follow.target = jim;
		follow.YOffset = 30f;
		follow.ZOffset = -20f;
		Add<GrayscaleEffect>(gameCam);
		Add<SepiaToneEffect>(gameCam);
		Add<TwirlEffect>(gameCam);
		Add<VortexEffect>(gameCam);

		// Pets: day d, letter i stands at x = 40 (i + 1), z = 40 (d - 1).
		GameObject pickup = Prefab("vfxPickup"), blood = Prefab("vfxBloodSplatter");
		for (int day = 1; day <= 4; day++)
		{
			for (int i = 0; i < 5; i++)
			{
				string name = "PetTalk" + day + "ABCDE"[i];
				GameObject pet = Make(name, null, 40 * (i + 1), 40 * (day - 1));
				Body(pet, 2, false);
				Add<AudioSource>(pet);
				Add(pet, typeof(Jim).Assembly.GetType(name));
				Add(pet, typeof(Jim).Assembly.GetType("Day" + day + "Pet"));
				GameObject label = Make(name + " Label", pet.transform);
				Add<GameName>(label).cameraToLookAt = protoGui.GameCam;
				Add<CameraFacingBillboard>(pet);
				Link(pet, "gameName", label);
				Link(pet, "vfxVortex", Make(name + " Vortex", pet.transform));
				Link(pet, "vfxPickup", pickup);
				Link(pet, "vfxBloodSplatter", blood);
			}
		}

		float[,] corners = { { 250, 250 }, { 350, 250 }, { 350, 350 }, { 250, 350 } };
		GameObject[] waypoints = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			waypoints[i] = Make("Waypoint" + (i + 1), null, corners[i, 0], corners[i, 1]);
			Add<Waypoint>(waypoints[i]);
			Body(waypoints[i], 3, true);
		}
		// Day five's twelve EnemyAI pets patrol the waypoints: the Dog from (300, 300) and eleven
		// friends lined up on z = 250 west of Waypoint1, 32 apart from x = 155, so that the twelve go
		// round about 32 apart, all more than 50 from where days one to four are played.
		for (int i = 0; i < 12; i++)
		{
			GameObject friend = i == 0 ? Make("Dog", null, 300, 300) : Make("Friend" + (i + 1), null, 187 - 32 * i, 250);
			friend.tag = "Enemy";
			Add<NavMeshAgent>(friend);
			Add<Animator>(friend);
			Add<AudioSource>(friend);
			if (i == 0) Add<DogSFX>(friend);
			EnemyAI enemy = Add<EnemyAI>(friend);
			Body(friend, 2, false);
			Body(friend, 15, true);
			enemy.gameName = Make(friend.name + " Label", friend.transform);
			Add<ShortScript>(enemy.gameName);
			enemy.vfxVortex = Make(friend.name + " Vortex", friend.transform);
			enemy.vfxBloodSplatter = blood;
			foreach (GameObject waypoint in waypoints) Link(friend, waypoint.name, waypoint);
		}
		Make("Emerpoint", null, 450, 450);

		// The creature's corner, far from the rest: it sees its prey straight away.
		Add<Creature>(Make("Creature", null, -500, 0));
		for (int i = 0; i < 3; i++) Add<PathNode>(Make("PathNode" + (i + 1), null, -500 + 5 * (i % 2), 6 * i));
		Make("Prey", null, -500, 12).tag = "Player";

		Add<FadeScreen>(Make("Fader", null));
		GameObject dialog = Make("DialogSystem", null);
		Wire(Add<DialogGui>(dialog), canvas);
		Add<DialogTree1>(dialog);
	}

	static GameObject Make(string name, Transform parent, float x = 0, float z = 0)
	{
		var made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.position = (parent == null ? Vector3.zero : parent.position) + new Vector3(x, 0, z);
		return made;
	}

	static T Add<T>(GameObject owner) where T : Component
	{
		return (T)Add(owner, typeof(T));
	}

	/// <summary>Adds the component and gives each empty sound, sprite, texture and shader field a placeholder.</summary>
	static Component Add(GameObject owner, Type type)
	{
		Component added = owner.AddComponent(type);
		foreach (FieldInfo field in type.GetFields())
		{
			Type kind = field.FieldType;
			if (field.GetValue(added) == null && kind.IsSubclassOf(typeof(UnityEngine.Object)) && !kind.IsSubclassOf(typeof(Component)) && kind.GetConstructor(Type.EmptyTypes) != null)
			{
				var placeholder = (UnityEngine.Object)Activator.CreateInstance(kind);
				placeholder.name = field.Name;
				field.SetValue(added, placeholder);
			}
		}
		return added;
	}

	static Transform Widget(string name, Transform parent)
	{
		GameObject widget = Make(name, parent);
		if (name.StartsWith("img") || name.EndsWith("Image")) widget.AddComponent<Image>();
		else if (name.StartsWith("txt") || name.Contains("Text")) widget.AddComponent<Text>();
		return widget.transform;
	}

	static void Body(GameObject owner, float radius, bool trigger)
	{
		Collider body = owner.AddComponent<Collider>();
		body.radius = radius;
		body.isTrigger = trigger;
	}

	static GameObject Prefab(string name)
	{
		GameObject prefab = Make(name, null);
		prefab.AddComponent<DestroyMe>();
		Engine.MakePrefab(prefab);
		return prefab;
	}

	/// <summary>Sets the public field of that name on each of the object's components that has one.</summary>
	static void Link(GameObject owner, string field, object value)
	{
		foreach (Component c in owner.GetComponents<Component>())
			c.GetType().GetField(field)?.SetValue(c, value);
	}

	/// <summary>Points each empty object, text and image field at the object of the same name under root.</summary>
	static void Wire(Component c, Transform root)
	{
		foreach (FieldInfo field in c.GetType().GetFields())
		{
			Transform found = Seek(root, field.Name);
			if (found == null || field.GetValue(c) != null) continue;
			field.SetValue(c, field.FieldType == typeof(GameObject) ? (object)found.gameObject : found.GetComponent(field.FieldType));
		}
	}

	static Transform Seek(Transform root, string name)
	{
		for (int i = 0; i < root.childCount; i++)
		{
			Transform hit = root.GetChild(i).name == name ? root.GetChild(i) : Seek(root.GetChild(i), name);
			if (hit != null) return hit;
		}
		return null;
	}
}

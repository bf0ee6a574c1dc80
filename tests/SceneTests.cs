/*
 * Checks the path grid, the creature's hunt, the game camera and labels, the camera's image
 * effects, the fader, the hit spark and the dialog tree, either against the loaded scene or
 * against a small scene built for the test. Walls are non-trigger sphere colliders made by Wall,
 * so Physics.Raycast meets one wherever a segment passes within its radius without starting inside
 * it. Creature tests read the state name from its fsm and use Until to wait for a change.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Jobs 10 to 15 and the path grid: creature, camera, image effects, fader, spawned effects, dialog tree.</summary>
public class SceneTests
{
	[Fact]
	public void PathGoesAroundTheObstacleAndAroundADisabledNode()
	{
		PathNode a = null, b = null, c = null, d = null;
		// Builds a four-node scene with one wall; LinkGrid then links the nodes before any path is
		// asked for.
		Engine.Load(() =>
		{
			PathNode Node(float x, float z)
			{
				var node = new GameObject("Node");
				node.transform.position = new Vector3(x, 0, z);
				return node.AddComponent<PathNode>();
			}
			a = Node(0, 0);
			b = Node(10, 0);
			c = Node(10, 10);
			d = Node(0, 12);
			Wall(5, 5, 2);
		});
		PathNode.LinkGrid();
		// The wall at (5,5), radius 2, lies across the straight a to c line; via b the path is 10
		// + 10 = 20 units and via d it is 12 + about 10.2 = 22.2, so b's route is expected until b
		// is disabled.
		Assert.Equal(new[] { a, b, c }, AStarHelper.Calculate(a, c));
		b.enabled = false;
		Assert.Equal(new[] { a, d, c }, AStarHelper.Calculate(a, c));
	}

	[Fact]
	public void CreatureHuntsItsPreyThenAttacks()
	{
		Load();
		Creature creature = Find("Creature").GetComponent<Creature>();
		// Idle on the first frame, Hunting a tenth of a second later, then Attack_Melee within 10
		// seconds at no more than 2.5 units from the prey.
		Assert.Equal("Idle", creature.fsm.GetStateString());
		Do("wait 0.1");
		Assert.Equal("Hunting", creature.fsm.GetStateString());
		Until(() => creature.fsm.GetStateString() == "Attack_Melee", 10);
		Assert.True(Vector3.Distance(creature.transform.position, Find("Prey").transform.position) <= 2.5f);

		// Prey within the 2 units that the sight ray stops short by.
		Load();
		// Load builds the scene again, so the creature is looked up anew; the prey is then put one
		// unit from it.
		creature = Find("Creature").GetComponent<Creature>();
		Find("Prey").transform.position = creature.transform.position + new Vector3(1, 0, 0);
		Do("wait 0.1");
		Assert.Equal("Attack_Melee", creature.fsm.GetStateString());
	}

	[Fact]
	public void CreatureLosingSightOfItsPreyReplansOrGoesIdle()
	{
		// Hidden behind a wall but seen from the path's last node: the path is planned again to the node nearest the prey.
		Load();
		Creature creature = Find("Creature").GetComponent<Creature>();
		Do("wait 0.1");
		Find("Prey").transform.position = new Vector3(-480, 0, 6);
		Wall(-490, 3, 1);
		Do("wait 3.1");
		Assert.Equal("Hunting", creature.fsm.GetStateString());
		// The hunt state's solvedPath must now end at PathNode2.
		var path = ((StateHunt)creature.fsm.GetCurrentState()).solvedPath;
		Assert.Same(Find("PathNode2").GetComponent<PathNode>(), path[path.Count - 1]);

		// Hidden from the last node as well: idle, and the hunt takes no more steps.
		Load();
		creature = Find("Creature").GetComponent<Creature>();
		Do("wait 0.1");
		Find("Prey").transform.position = new Vector3(-520, 0, 6);
		Wall(-516, 6, 2.5f);
		// before records the creature's position on each check that is not yet Idle, so the final
		// assertion proves that the frame which turned it Idle did not move it.
		Vector3 before = creature.transform.position;
		Until(() =>
		{
			if (creature.fsm.GetStateString() == "Idle") return true;
			before = creature.transform.position;
			return false;
		}, 3.1f);
		Assert.Equal(before, creature.transform.position);

		// Behind walls, still, and seen from the path's last node: one new plan, and the prey is reached.
		Load();
		creature = Find("Creature").GetComponent<Creature>();
		// A separate grid far from the scene: five nodes around the creature, a row of radius-2
		// walls at z 1020 from x 980 to 1007, and a column at x 1006 from z 1024 to 1039.
		creature.transform.position = new Vector3(1000, 0, 1000);
		foreach (var (x, z) in new[] { (0, 0), (14, 20), (14, 46), (0, 46), (-26, 20) })
			new GameObject("Node").AddComponent<PathNode>().transform.position = new Vector3(1000 + x, 0, 1000 + z);
		for (int x = -20; x <= 7; x += 3) Wall(1000 + x, 1020, 2);
		for (int z = 24; z <= 39; z += 3) Wall(1006, 1000 + z, 2);
		Find("Prey").transform.position = new Vector3(1030, 0, 1040);
		Do("wait 0.1");
		Assert.Equal("Hunting", creature.fsm.GetStateString());
		// The prey is moved behind the walls while the creature hunts, and the creature must still
		// reach melee within 60 seconds.
		Find("Prey").transform.position = new Vector3(1000, 0, 1044);
		Until(() => creature.fsm.GetStateString() == "Attack_Melee", 60);
	}

	/// <summary>
	/// Puts a "Wall" object at (x, 0, z) with a collider of that radius, solid because isTrigger
	/// stays false.
	/// </summary>
	static void Wall(float x, float z, float radius)
	{
		var wall = new GameObject("Wall");
		wall.transform.position = new Vector3(x, 0, z);
		wall.AddComponent<Collider>().radius = radius;
	}

	[Fact]
	public void CreatureDiesOnlyBelowZeroHp()
	{
		Load();
		Creature creature = Find("Creature").GetComponent<Creature>();
		// Damage equal to Hp leaves exactly zero, which must not destroy the creature; one more
		// point does, after which the == null check holds.
		creature.TakeDamage(creature.Hp);
		Do("wait 0.1");
		Assert.False(creature == null);
		creature.TakeDamage(1);
		Do("wait 0.1");
		Assert.True(creature == null);
	}

	[Fact]
	public void CameraFollowsJimPetsFaceItAndLabelsTiltOrStayUpright()
	{
		StartDay(1);
		WalkTo(30, 0);
		Assert.True(Shown("PetTalk1A Label"));
		// At (30,0) PetTalk1A faces straight down -z, and its label's forward tilts downward, with
		// y below -0.1.
		Assert.Equal(-1f, (Find("PetTalk1A").transform.rotation * Vector3.forward).z, 3);
		Assert.True((Find("PetTalk1A Label").transform.rotation * Vector3.forward).y < -0.1f);

		Chase(Find("Dog"), 10, 60);
		Do("wait 0.1");
		Vector3 camera = Find("GameCam").transform.position;
		// The camera sits at Jim's position plus (0, 30, -20).
		Assert.Equal(JimAt.x, camera.x, 3);
		Assert.Equal(JimAt.y + 30, camera.y, 3);
		Assert.Equal(JimAt.z - 20, camera.z, 3);
		Assert.True(Shown("Dog Label"));
		// The dog is turned (w is not 1), while its label keeps the identity rotation.
		Assert.NotEqual(1f, Find("Dog").transform.rotation.w, 3);
		Assert.Equal(1f, Find("Dog Label").transform.rotation.w, 4);
	}

	[Fact]
	public void GrayscaleRendersThroughItsMaterialAndAnEffectWithoutShaderTurnsOff()
	{
		Load();
		Do("click OnBeginGame");
		GameObject camera = Find("GameCam");
		GrayscaleEffect gray = camera.GetComponent<GrayscaleEffect>();
		gray.rampOffset = 0.25f;
		Do("wait 0.1");
		// material is a non-public property of ImageEffectBase, read by reflection to check that
		// the ramp texture and offset reached it after one frame.
		var material = (Material)typeof(ImageEffectBase).GetProperty("material", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gray);
		Assert.Same(gray.textureRamp, material.GetTexture("_RampTex"));
		Assert.Equal(0.25f, material.GetFloat("_RampOffset"));

		// A sepia effect added with no shader switches itself off within a tenth of a second.
		SepiaToneEffect bare = camera.AddComponent<SepiaToneEffect>();
		Do("wait 0.1");
		Assert.False(bare.enabled);
	}

	[Fact]
	public void FaderFadesInThenOutAndSwitchesOff()
	{
		Load();
		CanvasGroup group = Find("Fader").GetComponent<CanvasGroup>();
		Do("click FadeIn");
		// Just after FadeIn the alpha is between 0.01 and 0.1 and reaches 1 within a second;
		// FadeOut is partway at 0.3 seconds, and one second later the Fader is inactive with alpha
		// set back to 1.
		Assert.InRange(group.alpha, 0.01f, 0.1f);
		Do("wait 1");
		Assert.True(group.alpha >= 1f);

		Do("click FadeOut", "wait 0.3");
		Assert.InRange(group.alpha, 0.1f, 0.9f);
		Do("wait 1");
		Assert.False(Find("Fader").activeSelf);
		Assert.Equal(1f, group.alpha);
	}

	[Fact]
	public void HitSparkAppearsAtTheMakerAndGoesAfterItsTimer()
	{
		Load();
		HitSparkMaker.Instance.GotHit();
		GameObject spark = Find("vfxHit(Clone)");
		Assert.Equal(Find("HitSparkMaker").transform.position, spark.transform.position);
		// The spark must still exist at 4.4 seconds and be gone by 4.6.
		Do("wait 4.4");
		Assert.False(spark == null);
		Do("wait 0.2");
		Assert.True(spark == null);
	}

	[Fact]
	public void DialogTreeOpensItsPanelAndLatchesTheReply()
	{
		Load();
		Do("click BeginDialog");
		Assert.True(Shown("dialogPanel"));
		Assert.Equal("Hello! It's Jim, right?", Words("npcText"));
		Assert.Equal("Yeah, you're Marhsall, right? The dog?", Words("responseTextA"));
		Assert.Equal("Garrrgh...", Words("responseTextB"));
		Assert.Equal("It is! I am Jim.", Words("responseTextC"));

		// Choosing reply B sets BtnB and leaves BtnA false.
		Do("click OnResponseB");
		Assert.True(DialogGui.Instance.BtnB);
		Assert.False(DialogGui.Instance.BtnA);
	}
}

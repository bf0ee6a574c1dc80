/*
 * Drives the loaded scene through Play's helpers, which hand the program commands such as move,
 * key, wait and click and run frames, then checks Jim, the pets, the dog and the interface. Each
 * test starts with StartDay, so it begins in play on the given day after the title, the prologue
 * and the day scripts. "move sx sz n" holds a direction for n frames, and Until runs frames until
 * its condition holds, failing the test if it does not hold in time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Jobs 3, 4, 7, 8 and 9: walking, pets, damage, the dog and the pet markers.</summary>
public class PlayTests
{
	[Fact]
	public void DiagonalStepIsAsLongAsAStraightOne()
	{
		StartDay(1);
		Vector3 start = JimAt;
		// Thirty frames diagonally must cover the same distance as thirty frames straight, to
		// three decimal places, so diagonal input is not about 1.41 times faster.
		Do("move 1 1 30");
		float diagonal = Vector3.Distance(start, JimAt);
		start = JimAt;
		Do("move 1 0 30");
		Assert.Equal(Vector3.Distance(start, JimAt), diagonal, 3);
		Assert.Equal(0.5f, Jim.Instance.anim.GetFloat("Speed"));
	}

	[Fact]
	public void DashSpeedsJimUpUntilDashTimeAndEscapePauses()
	{
		StartDay(1);
		// Z switches Jim to dashSpeed at once with the dash meter nearly full; 0.3 seconds later
		// he is back at 0.35 a frame and the meter has drained below 0.9.
		Do("key Z");
		Assert.Equal(Jim.Instance.dashSpeed, Jim.Instance.speed);
		Assert.True(ProtoGui.Instance.imgDash.fillAmount > 0.9f);
		Do("wait 0.3");
		Assert.Equal(0.35f, Jim.Instance.speed);
		Assert.True(ProtoGui.Instance.imgDash.fillAmount < 0.9f);

		Do("key Escape");
		Assert.True(Shown("PauseScreen"));
	}

	[Fact]
	public void SpeedyTalksTurnsThePageThenIsCollected()
	{
		StartDay(1);
		WalkTo(80, 0);
		// Three X presses: the first opens Speedy's dialog, the second turns to its next page, and
		// the third closes it and collects PetTalk1B, crossing out the second objective and
		// placing the pickup effect where the pet stood.
		Do("key X");
		Assert.Equal("SPEEDY:", Words("txtDialogWho"));
		Assert.Equal("\"HURRY! MAKE YOUR DAD HAPPY BEFORE HE RUNS OUT OF PATIENCE!\"", Words("txtDialogBody"));
		Do("key X");
		Assert.StartsWith("\"IF THE PURPLE TIMER RUNS OUT", Words("txtDialogBody"));

		Do("key X");
		Assert.False(Shown("AbbeyDialog"));
		Assert.True(Shown("txtCrossout2"));
		Assert.Equal(1, Jim.Instance.petCounter);
		Assert.False(Find("PetTalk1B").activeSelf);
		Assert.Equal(Find("PetTalk1B").transform.position, Find("vfxPickup(Clone)").transform.position);
	}

	[Fact]
	public void DayTwoPetIgnoresJimOnDayOne()
	{
		StartDay(1);
		// PetTalk2A, reached at (40,40), belongs to day two: on day one X opens no dialog and the
		// pet stays.
		WalkTo(40, 40);
		Do("key X");
		Assert.False(Shown("AbbeyDialog"));
		Assert.True(Find("PetTalk2A").activeSelf);
	}

	[Fact]
	public void FirstDayThreePickupSetsFirstKillAndOmgFollowsTwoSecondsLater()
	{
		StartDay(3);
		Collect("PetTalk3A");
		Assert.True(ProtoGui.Instance.firstKill);
		// Played is cleared so only sounds after the pickup count; sfxOMG must be absent at 1.5
		// seconds and present by 2.5, which brackets the two-second delay.
		Engine.Played.Clear();
		Do("wait 1.5");
		Assert.DoesNotContain("sfxOMG", Engine.Played);
		Do("wait 1");
		Assert.Contains("sfxOMG", Engine.Played);
	}

	[Fact]
	public void DogBumpingJimOnDayThreeTakesABulbDashDodgesAndDeathFollows()
	{
		StartDay(3);
		Jim jim = Jim.Instance;
		GameObject dog = Find("Dog");
		// Jim steps onto the Waypoint1-Waypoint2 side as the dog rounds Waypoint1, ahead of the pets behind it.
		WalkTo(300, 200);
		// Waits up to 30 seconds for the dog to come within 5 units of Waypoint1, then walks Jim
		// 143 frames along +z into its path; the hit must follow within 2 seconds.
		Until(() => Vector3.Distance(dog.transform.position, Find("Waypoint1").transform.position) < 5, 30);
		Do("move 0 1 143");
		Until(() => jim.HpCur < 3, 2);
		Assert.Equal(2f, jim.HpCur);
		Assert.True(Shown("imgHealthBulb2"));
		Assert.False(Shown("imgHealthBulb3"));
		Assert.Contains(Engine.Objects, g => g.name == "vfxHit(Clone)");

		// While dashing, a slide check does no harm: HP stays at 2.
		Do("key Z");
		jim.OnSlideCheck();
		Assert.Equal(2f, jim.HpCur);

		Do("wait 0.3");
		// After the 0.3-second dash, two slide checks take the last two bulbs, 2 to 0, and Jim is
		// Dead.
		jim.OnSlideCheck();
		jim.OnSlideCheck();
		Do("wait 0.1");
		Assert.Equal(Jim.PlayStates.Dead, jim.iState);
		// The out-of-time screen is held back at first; within 3 seconds it shows the death header
		// and the dirge plays.
		Assert.False(Shown("OutofTimeScreen"));
		Engine.Played.Clear();
		Do("wait 3");
		Assert.Equal("YOU DIED", Words("txtOutofTimeHeader"));
		Assert.Contains("sfxDeathDirge", Engine.Played);
	}

	[Fact]
	public void DogPatrolsWaypointsThenChasesJimOnDayFour()
	{
		StartDay(1);
		EnemyAI dog = Find("Dog").GetComponent<EnemyAI>();
		// On day one the dog patrols: once patrolCounter is 1, half a second must bring it more
		// than 5 units closer to Waypoint2.
		Until(() => dog.patrolCounter == 1, 10);
		Vector3 next = Find("Waypoint2").transform.position;
		float before = Vector3.Distance(dog.transform.position, next);
		Do("wait 0.5");
		Assert.True(Vector3.Distance(dog.transform.position, next) < before - 5);

		// Three more days make day four, where the dog closes to within 3 units of Jim once he is
		// 5 units inside its SlightRange.
		NextDay();
		NextDay();
		NextDay();
		Chase(dog.gameObject, dog.SlightRange - 5, 60);
		Do("wait 2");
		Assert.True(Vector3.Distance(dog.transform.position, JimAt) < 3);
	}

	[Fact]
	public void InteractingJimCollectsTheDogOnDayFive()
	{
		StartDay(5);
		GameObject dog = Find("Dog");
		// From Emerpoint toward Waypoint3 as the dog rounds Waypoint2, so that it alone runs for Emerpoint.
		WalkTo(450, 450);
		Until(() => Vector3.Distance(dog.transform.position, Find("Waypoint2").transform.position) < 5, 30);
		Do("move -1 -1 270");
		// Within 2.5 units, X collects the dog like a pet: it goes inactive, counts as the first
		// pet and leaves a blood splatter.
		Chase(dog, 2.5f, 60);
		Do("key X");
		Assert.False(dog.activeSelf);
		Assert.Equal(1, Jim.Instance.petCounter);
		Assert.Contains(Engine.Objects, g => g.name == "vfxBloodSplatter(Clone)");
	}

	[Fact]
	public void PetVortexShowsOnItsDayAndDayFiveSoundOnDayFive()
	{
		StartDay(1);
		AudioSource day5 = Find("Day5Sound").GetComponent<AudioSource>();
		Do("wait 0.1");
		// On day one the day-one pet's vortex shows and Day5Sound is silent; on day two that
		// vortex is hidden, and on day five the sound is at full volume.
		Assert.True(Shown("PetTalk1A Vortex"));
		Assert.Equal(0f, day5.volume);

		NextDay();
		Do("wait 0.1");
		Assert.False(Shown("PetTalk1A Vortex"));
		NextDay();
		NextDay();
		NextDay();
		Do("wait 0.1");
		Assert.Equal(1f, day5.volume);

		// OnDeathDirge is called directly, and the dirge must then appear in Played.
		sfxManager.Instance.OnDeathDirge();
		Assert.Contains("sfxDeathDirge", Engine.Played);
	}
}

/*
 * Plays the story around the days: the title and its help pages, the prologue into the bedroom,
 * the day scripts, reloading, ending a day at the exit, the day-five ending with its summary, and
 * running out of patience. Clicks name the interface handlers and each script page takes one
 * IntermissionNext; assertions read which screens are shown, their texts and Jim's counters.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Jobs 1, 2, 5 and 6: the title, the story between days, ending a day and the game, and running out of time.</summary>
public class StoryTests
{
	[Fact]
	public void TitleShowsWithItsMusicThenHelpPagesAndMute()
	{
		Load();
		Assert.True(Shown("TitleScreen"));
		// Before the game begins, the health, patience and objective parts of the interface are
		// hidden and the title music plays.
		Assert.False(Shown("imgHealthBulb1") || Shown("imgPatience") || Shown("imgObjectives"));
		AudioSource music = Find("GUI").GetComponent<AudioSource>();
		Assert.Equal("musTitle", music.clip.name);
		Assert.True(music.isPlaying);

		Do("click OnEnterHow2PlayStart");
		Assert.True(Shown("How2PlayScreenStart"));
		Assert.False(Shown("TitleScreen"));
		Do("click OnEnterHow2PlayStart2");
		Assert.True(Shown("How2PlayScreenStart2"));
		Assert.False(Shown("How2PlayScreenStart"));

		// AudioListener.volume is static, so it is set back to 1 before another test runs.
		Do("click OnMute");
		Assert.Equal(0f, AudioListener.volume);
		AudioListener.volume = 1f;
	}

	[Fact]
	public void PrologueLeadsToTheBedroomAndDayOne()
	{
		Load();
		Do("click OnBeginGame");
		Assert.Equal(Find("Room Exit").transform.position, JimAt);
		Assert.Equal("TALK TO MOM", Words("txtDayCountButton"));

		// Twelve pages reach the last prologue page and the thirteenth shows the bedroom, matching
		// the 13 IntermissionNext clicks in StartDay.
		for (int i = 0; i < 12; i++) Do("click IntermissionNext");
		Assert.StartsWith("\"HIS NAME IS DOCTOR WINSTON", Words("txtDayCountBody"));
		Do("click IntermissionNext");
		Assert.True(Shown("BedroomScreen"));
		Assert.False(Shown("DayCount"));

		// OnNewDay starts day one's script with patience at 200.
		Do("click OnNewDay");
		Assert.False(Shown("BedroomScreen"));
		Assert.Equal("DAY ONE", Words("txtDayCountHeader"));
		Assert.Equal(200f, Jim.Instance.patienceCur);
	}

	[Fact]
	public void DayTwoScriptEndsInPlayOnDayTwoWithItsObjectives()
	{
		StartDay(1);
		NextDay();
		Assert.Equal(2f, ProtoGui.Instance.dayCounter);
		Assert.True(Shown("imgObjectives"));
		Assert.Equal("DR. RUSTY", Words("txtObjective1"));
		Assert.Equal("BARBARA", Words("txtObjective5"));
		// Day two starts with patience between 124.9 and 125.
		Assert.InRange(Jim.Instance.patienceCur, 124.9f, 125f);
	}

	[Fact]
	public void ReloadAppBringsBackTheTitleWithCountersAtZero()
	{
		StartDay(2);
		// ReloadApp returns to the title with HP 3, patience 200, and the day and intermission
		// counters at 0.
		Do("click ReloadApp");
		Assert.True(Shown("TitleScreen"));
		Assert.Equal(3f, Jim.Instance.HpCur);
		Assert.Equal(200f, Jim.Instance.patienceCur);
		Assert.Equal(0f, ProtoGui.Instance.dayCounter);
		Assert.Equal(0f, ProtoGui.Instance.intermissionCounter);
	}

	[Fact]
	public void ExitEndsTheDayAtFivePetsAndNotAtFour()
	{
		StartDay(1);
		foreach (string pet in new[] { "PetTalk1A", "PetTalk1B", "PetTalk1C", "PetTalk1D" }) Collect(pet);
		// With four pets the exit at (0,0) does nothing and its vortex stays hidden; the fifth pet
		// shows the vortex, and reaching the exit ends day one.
		WalkTo(0, 0);
		Assert.False(Shown("Exit Vortex"));
		Assert.False(Shown("EndofDayScreen"));

		Collect("PetTalk1E");
		Assert.True(Shown("Exit Vortex"));
		WalkTo(0, 0);
		Assert.True(Shown("EndofDayScreen"));
		Assert.Equal("END OF DAY ONE", Words("txtEndofDayHeader"));
	}

	[Fact]
	public void DayFiveEndsWithTwelvePetsThenTheEndingLeadsToTheSummary()
	{
		StartDay(5);
		// Near Waypoint3 each pet that rounds it runs for Emerpoint; then Jim follows them there.
		WalkTo(450, 450);
		// The two 303-frame moves go in opposite directions, so with nothing in the way Jim ends
		// where he began.
		Do("move -1 -1 303", "wait 20", "move 1 1 303", "key X");
		Assert.Equal(12, Jim.Instance.petCounter);
		Assert.True(Shown("Exit Vortex"));
		WalkTo(0, 0);
		Assert.Equal("CONGRATULATIONS ON YOUR FRIENDS", Words("txtEndofDayHeader"));

		// From the day-five end, six script pages lead to the summary, which shows the twelve
		// pets.
		Do("click OnEnterBedroom", "click OnNewDay");
		for (int i = 0; i < 6; i++) Do("click IntermissionNext");
		Assert.True(Shown("SummaryScreen"));
		Assert.Equal("12", Words("txtOverallPets"));
	}

	[Fact]
	public void PatienceRunsOutThenTryAgainRestoresTheDay()
	{
		StartDay(1);
		Collect("PetTalk1A");
		// After one pet is collected, waiting up to 210 seconds must bring the out-of-time screen.
		Until(() => Shown("OutofTimeScreen"), 210);
		Assert.Equal("YOU RAN OUT OF TIME", Words("txtOutofTimeHeader"));

		// TryAgain restores the day: the collected pet is back and patience is close to 200 again.
		Do("click TryAgain");
		Assert.False(Shown("OutofTimeScreen"));
		Assert.True(Find("PetTalk1A").activeSelf);
		Assert.InRange(Jim.Instance.patienceCur, 199.9f, 200f);
		// Ten frames at the 0.35 a frame that the dash test expects after a dash give x 3.5, so
		// the retry also puts Jim back at x 0.
		Do("move 1 0 10");
		Assert.Equal(3.5f, JimAt.x, 3);

		// All five pets and the exit still end day one after the retry.
		foreach (string pet in new[] { "PetTalk1A", "PetTalk1B", "PetTalk1C", "PetTalk1D", "PetTalk1E" }) Collect(pet);
		WalkTo(0, 0);
		Assert.Equal("END OF DAY ONE", Words("txtEndofDayHeader"));
	}
}

// The islands' tutorial and the Captain's offer.
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
	/// <summary>
	/// Loads the island and returns its instructionScript.
	/// </summary>
	static instructionScript Tutorial(int level)
	{
		Island(level);
		return Find<instructionScript>();
	}

	[Fact]
	public void FirstIslandHintsFollowThePlayer()
	{
		instructionScript tutorial = Tutorial(1);
		Assert.StartsWith("Press the right and left", tutorial.instructionText.text);
		Key("right");
		Assert.StartsWith("Good job! Now press the \n up key", tutorial.instructionText.text);
		Key("up");
		Assert.StartsWith("Great! Now walk over", tutorial.instructionText.text);
		// Each later hint waits for its own state change: gold, then jumpOnBox, seen, a sword, the
		// test box's health of 0, and finally unequipping.
		GLvars.gold = 10;
		Play();
		Assert.StartsWith("Good job! Now let's jump", tutorial.instructionText.text);
		GLvars.jumpOnBox = true;
		Play();
		Assert.StartsWith("Now keep climbing", tutorial.instructionText.text);
		GLvars.seen = true;
		Play();
		Assert.True(tutorial.davey.renderer.enabled);
		Assert.StartsWith("There's a suspicious", tutorial.instructionText.text);
		GLvars.currWeapon = "sword";
		Play();
		Assert.StartsWith("Now press the space bar", tutorial.instructionText.text);
		testMonsterScript.health = 0;
		Play();
		Assert.StartsWith("You broke the box!", tutorial.instructionText.text);
		GLvars.currWeapon = "unequipped";
		Play();
		Assert.False(tutorial.davey.renderer.enabled);
		Assert.True(tutorial.lancaster.renderer.enabled);
		Assert.StartsWith("Now collect your treasure!", tutorial.instructionText.text);
	}

	[Fact]
	public void RetryOnTheFirstIslandStartsTheHintsAgainOnce()
	{
		instructionScript tutorial = Tutorial(1);
		Key("right");
		Key("up");
		GLvars.jumpOnBox = true;
		// On stage 1, resetIns clears itself and jumpOnBox and restarts the hints, so right again
		// yields the second hint. Because the flag is cleared, this happens once.
		GLvars.resetIns = true;
		Play();
		Assert.False(GLvars.jumpOnBox);
		Assert.False(GLvars.resetIns);
		Key("right");
		Assert.StartsWith("Good job! Now press the \n up key", tutorial.instructionText.text);
	}

	[Theory]
	[InlineData(2, true)]
	[InlineData(3, true)]
	[InlineData(4, false)]
	[InlineData(5, true)]
	[InlineData(6, true)]
	[InlineData(7, true)]
	public void AfterADeathTheRetryTextShows(int level, bool stays)
	{
		instructionScript tutorial = Tutorial(level);
		GLvars.resetIns = true;
		Play();
		Assert.StartsWith("It looks like you were \n bested.", tutorial.instructionText.text);
		Assert.True(tutorial.back.renderer.enabled);
		Assert.True(tutorial.davey.renderer.enabled);
		Assert.Equal(stays, GLvars.resetIns);
	}

	[Theory]
	[InlineData(2, 60, "Arrrgh! My good eye!")]
	[InlineData(3, 50, "Nooooo! I’m wilting!")]
	[InlineData(4, 50, "Well, if I knew you")]
	[InlineData(5, 70, "You’re always welcome")]
	[InlineData(6, 60, "Ah! ….Suddenly")]
	[InlineData(7, 90, "Bested by a mere human!")]
	public void DefeatedMonstersSpeakUntilXClosesThePanel(int level, int gold, string words)
	{
		// Each island starts with its own totalGold and its monster's closing words. x clears the
		// panel, resets monsterDead and sets closed, which keeps the text empty on later frames.
		instructionScript tutorial = Tutorial(level);
		Assert.Equal(gold, GLvars.totalGold);
		GLvars.monsterDead = true;
		Play();
		Assert.True(tutorial.monster.renderer.enabled);
		Assert.StartsWith(words, tutorial.instructionText.text);
		Key("x");
		Assert.False(tutorial.monster.renderer.enabled);
		Assert.False(tutorial.back.renderer.enabled);
		Assert.Equal("", tutorial.instructionText.text);
		Assert.Equal(false, GLvars.monsterDead);
		Assert.True(instructionScript.closed);
		Play();
		Assert.Equal("", tutorial.instructionText.text);
	}

	[Fact]
	public void SecondIslandTeachesTheGun()
	{
		instructionScript tutorial = Tutorial(2);
		Assert.StartsWith("Hey, looks like you've", tutorial.instructionText.text);
		GLvars.currWeapon = "gun";
		Play();
		Assert.StartsWith("Press the space bar to \n shoot.", tutorial.instructionText.text);
		// Firing once moves past the shooting hint.
		Key("space");
		Assert.StartsWith("Great! Now save those", tutorial.instructionText.text);
	}

	[Fact]
	public void ThirdIslandTeachesTheNewSword()
	{
		instructionScript tutorial = Tutorial(3);
		Assert.StartsWith("It looks like you have a \n new sword.", tutorial.instructionText.text);
		Key("i");
		Assert.StartsWith("This sword works just", tutorial.instructionText.text);
	}

	[Fact]
	public void FourthIslandTeachesTheHookUntilItLands()
	{
		instructionScript tutorial = Tutorial(4);
		Assert.StartsWith("You now have a grappling", tutorial.instructionText.text);
		GLvars.gold = 10;
		Play();
		Assert.StartsWith("Press 'i' to open inventory", tutorial.instructionText.text);
		GLvars.currWeapon = "hook";
		Play();
		Assert.StartsWith("Stand below the branch", tutorial.instructionText.text);
		GLvars.hookLanded = true;
		Play();
		// landed stays true after hookLanded drops back, so the closing hint holds.
		GLvars.hookLanded = false;
		Play();
		Assert.True(tutorial.landed);
		Assert.StartsWith("Great job! Keep exploring", tutorial.instructionText.text);
	}

	[Fact]
	public void AcceptingTheCaptainsOfferSendsThePlayerToTheMap()
	{
		instructionScript tutorial = Tutorial(8);
		Assert.StartsWith("Fighting the Captain?", tutorial.instructionText.text);
		GLvars.currWeapon = "sword";
		// ask pauses monsters, stores the current weapon in tutorial.weapon and unequips the
		// player while the offer stands.
		GLvars.ask = true;
		Play();
		Assert.True(GLvars.pauseMon);
		Assert.Equal("sword", tutorial.weapon);
		Assert.Equal("unequipped", GLvars.currWeapon);
		Assert.StartsWith("Your will be stronger", tutorial.instructionText.text);
		// y answers and unpauses; m then goes to the map and clears ask.
		Key("y");
		Assert.True(tutorial.answered);
		Assert.False(GLvars.pauseMon);
		Assert.StartsWith("Press 'm' to go back", tutorial.instructionText.text);
		Key("m");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.False(GLvars.ask);
	}

	[Fact]
	public void RefusingTheOfferFightsTheCaptainAgainWithTheGun()
	{
		instructionScript tutorial = Tutorial(8);
		monsterReal2 captain = Scenes.Add<monsterReal2>("captain", 20);
		// The captain is handed to the tutorial as cap so that its health drives the offer.
		tutorial.cap = captain.gameObject;
		Play();
		// With the captain lowered to 40 health, the offer pauses monsters two frames later. n
		// restores the captain to 100, equips the gun and unpauses.
		captain.health = 40;
		Play(2);
		Assert.True(GLvars.pauseMon);
		Key("n");
		Assert.Equal(100, captain.health);
		Assert.Equal("gun", GLvars.currWeapon);
		Assert.False(GLvars.pauseMon);
		Assert.Equal("Then we will fight.", tutorial.instructionText.text);
	}

	[Fact]
	public void EnterWithTheFleeceHandsItToTheCaptain()
	{
		Tutorial(8);
		// Without the fleece, return keeps stage 8; with fleeceGot, it loads endConvo and sets
		// fleeceGiven.
		Key("return");
		Assert.Equal("level8", Application.loadedLevelName);
		GLvars.fleeceGot = true;
		Key("return");
		Assert.Equal("endConvo", Application.loadedLevelName);
		Assert.Equal(true, GLvars.fleeceGiven);
	}
}

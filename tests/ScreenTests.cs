// The title, story and menu screens.
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void TitleResetsTheRun()
	{
		GLvars.charHealth = 5;
		GLvars.charSpeed = 1;
		GLvars.gold = 40;
		GLvars.currWeapon = "gun";
		GLvars.level3 = true;
		GLvars.level2won = true;
		// The title resets each value dirtied above and sets the music volume to 0.3.
		Load<GLvars>("title");
		Assert.Equal(100, GLvars.charHealth);
		Assert.Equal(100, GLvars.maxCharHealth);
		Assert.Equal(0.05f, GLvars.charSpeed);
		Assert.Equal(8, GLvars.bulletCount);
		Assert.Equal(10, GLvars.swordDamage);
		Assert.Equal("unequipped", GLvars.currWeapon);
		Assert.Equal(0, GLvars.gold);
		Assert.False(GLvars.level3);
		Assert.False(GLvars.level2won);
		Assert.Equal(0.3f, GLvars.musicVol);
	}

	[Fact]
	public void TitlePlayGameLoadsLetter()
	{
		Load<introScript>("title");
		Click("Play Game");
		Assert.Equal("letter", Application.loadedLevelName);
	}

	[Fact]
	public void LetterBoardShipLoadsCharacterSelection()
	{
		Load<letterScript>("letter");
		Click("Board Ship");
		Assert.Equal("charSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("img", "male", "Seamus")]
	[InlineData("img1", "female", "Clarice")]
	public void CharacterChoiceSetsThePlayerAndLoadsLocker(string button, string gender, string name)
	{
		Load<charSelector>("charSelection");
		Click(button);
		Assert.Equal(gender, GLvars.characterGender);
		Assert.Equal(name, GLvars.characterName);
		Assert.Equal("locker", Application.loadedLevelName);
	}

	[Fact]
	public void LockerTurnsPagesSwapsSpeakersAndStartsTheAdventure()
	{
		lockerScript locker = Load<lockerScript>("locker");
		// Lancaster is forced on so the later swap to Davey can be seen.
		locker.lancaster.renderer.enabled = true;
		Key("right");
		Key("left");
		Assert.Equal(1, locker.count);
		// Pages follow count: from 1, right shows the Davey line and left goes back to the first
		// one.
		Key("right");
		Assert.StartsWith("Now, ye go see Davey", locker.words.text);
		Key("left");
		Assert.StartsWith("Arr, but don’t ye worry", locker.words.text);
		Key("right");
		Key("right");
		Assert.False(locker.lancaster.renderer.enabled);
		Assert.True(locker.davey.renderer.enabled);
		// On the third page the speaker has changed and no button shows yet; the fourth page
		// brings the start button.
		Assert.Empty(Host.Buttons);
		Key("right");
		Assert.StartsWith("Being of cabin boy rank", locker.words.text);
		Click("Start Your Adventure");
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, 1, null, "Scout the island")]
	[InlineData(2, 3, "cywords", "Scout the island")]
	[InlineData(3, 3, "lotWords", "Scout the island")]
	[InlineData(4, 2, "cirwords", "Scout the island")]
	[InlineData(5, 3, "calwords", "Scout the island")]
	[InlineData(6, 3, "sirwords", "Scout the island")]
	[InlineData(7, 2, "apwords", "Scout the island")]
	[InlineData(8, 2, "capwords", "Fight the Captain")]
	public void BriefingTurnsItsPagesThenLoadsItsIsland(int island, int pages, string second, string button)
	{
		// Each introLevel script is read by field name, so every one needs words and count. count
		// must be an int for the boxed compare with 1 to hold.
		MonoBehaviour briefing = Load<MonoBehaviour>("introLevel" + island);
		GUIText words = (GUIText)briefing.GetType().GetField("words").GetValue(briefing);
		words.enabled = true;
		// pages - 1 right presses stay within the text pages; the next one reaches the button
		// page. There, islands with a second text hide words and show that text. Island 1 has one
		// page, so no press comes first and no second text is checked.
		for (int page = 1; page < pages; page++)
			Key("right");
		Assert.Empty(Host.Buttons);
		Assert.True(words.enabled);
		Key("right");
		Assert.Equal(new[] { button }, Host.Buttons);
		if (second != null)
		{
			Assert.False(words.enabled);
			Assert.True(((GUIText)briefing.GetType().GetField(second).GetValue(briefing)).enabled);
		}
		// As many left presses as there are pages bring count back to 1.
		for (int page = 0; page < pages; page++)
			Key("left");
		Assert.Equal(1, briefing.GetType().GetField("count").GetValue(briefing));
		for (int page = 1; page < pages; page++)
			Key("right");
		Click(button);
		Assert.Equal("level" + island, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(true, "This…this be the golden fleece")]
	[InlineData(false, "Ow! Ah, ta be honest")]
	public void EndingWordsFollowTheFleece(bool given, string words)
	{
		GLvars.fleeceGiven = given;
		Assert.StartsWith(words, Load<endConvoScript>("endConvo").words.text);
	}

	[Fact]
	public void EndingChangesSpeakersAndSailsToWin()
	{
		endConvoScript ending = Load<endConvoScript>("endConvo");
		ending.words.enabled = true;
		ending.cap.renderer.enabled = true;
		// One right press switches from the captain to Lancaster with calwords.
		Key("right");
		Assert.False(ending.words.enabled);
		Assert.False(ending.cap.renderer.enabled);
		Assert.True(ending.lancaster.renderer.enabled);
		Assert.StartsWith("Ha! Always knew ye", ending.calwords.text);
		Assert.Empty(Host.Buttons);
		Key("left");
		Assert.True(ending.words.enabled && ending.cap.renderer.enabled);
		Assert.False(ending.lancaster.renderer.enabled || ending.calwords.enabled);
		// Two more pages move on to Davey, whose page carries the button.
		Key("right");
		Key("right");
		Assert.False(ending.lancaster.renderer.enabled);
		Assert.True(ending.davey.renderer.enabled);
		Assert.StartsWith("Shiver me timbers", ending.calwords.text);
		Click("Sail the High Seas");
		Assert.Equal("win", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("female", true)]
	[InlineData("male", false)]
	public void WinShowsThePlayerAndLoadsCredits(string gender, bool girl)
	{
		// The gender picks which figure the win screen shows.
		GLvars.characterGender = gender;
		winScript win = Load<winScript>("win");
		Assert.Equal(girl, win.girl.renderer.enabled);
		Assert.Equal(!girl, win.boy.renderer.enabled);
		Click("Credits");
		Assert.Equal("credits", Application.loadedLevelName);
	}

	[Fact]
	public void CreditsReturnHome()
	{
		Load<creditScript>("credits");
		Click("Return Home");
		Assert.Equal("title", Application.loadedLevelName);
	}
}

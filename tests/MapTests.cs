// The island map and its four other forms.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests : GameTest
{
	/// <summary>
	/// The five menu classes, fed to every theory that all forms must pass;
	/// MenusShowTheTextsOfWholeWonTiers leaves out LevelSelector, whose tier texts are the letter
	/// fields checked in LevelSelectorShowsTheLettersOfWholeWonTiers.
	/// </summary>
	public static readonly TheoryData<Type> Menus = new TheoryData<Type>
		{ typeof(map), typeof(LevelSelect), typeof(LevelSelectWithMarker), typeof(LevelSelectTextOnly), typeof(LevelSelector) };

	/// <summary>
	/// Sets GLvars.level1won to level8won by reflection: true up to won, false after it. For
	/// example, Won(3) marks stages 1–3 won and 4–8 unwon. All eight flags are written on each
	/// call, so 0 clears them all and 8 or more sets them all.
	/// </summary>
	static void Won(int won)
	{
		for (int level = 1; level <= 8; level++)
			typeof(GLvars).GetField("level" + level + "won").SetValue(null, level <= won);
	}

	/// <summary>A new menu of that class, after its Start; a scene load takes the old one away.</summary>
	static MonoBehaviour Menu(Type menu)
	{
		Host.Reset();
		MonoBehaviour script = Add(menu, "map");
		Frames();
		return script;
	}

	/// <summary>
	/// Won runs before Menu so the flags are already set when the new menu's Start runs inside
	/// Frames.
	/// </summary>
	static MonoBehaviour Menu(Type menu, int won)
	{
		Won(won);
		return Menu(menu);
	}

	/// <summary>A new menu given one key; what it loaded.</summary>
	static string Choose(Type menu, string key)
	{
		// A fresh menu per call lets a test try keys one after another on the same won flags,
		// which Menu(Type) leaves alone. If the key loads nothing, loadedLevelName is whatever the
		// last load left.
		Menu(menu);
		Key(key);
		return Application.loadedLevelName;
	}

	/// <summary>
	/// Reads the named public field. A GUIText counts by its own enabled flag; anything else is
	/// cast to GameObject and judged by its renderer, so a field of any other type fails the cast.
	/// </summary>
	static bool Shown(MonoBehaviour menu, string field)
	{
		object thing = menu.GetType().GetField(field).GetValue(menu);
		return thing is GUIText text ? text.enabled : ((GameObject)thing).renderer.enabled;
	}

	[Fact]
	public void MapShowsWonStagesAndChoosesOne()
	{
		GLvars.level1won = true;
		GLvars.level2won = true;
		// Starting the gun at -1 lets the choice of stage 2 be seen raising it to 0.
		charScript.gunIndex = -1;
		map chart = Load<map>("map");
		Assert.True(chart.Level1Marker.renderer.enabled);
		Assert.True(chart.Level2Marker.renderer.enabled);
		Assert.False(chart.Level3Marker.renderer.enabled);
		Assert.True(chart.Level1Text.enabled);
		// Two stages won is past the none-won state that specialTxt marks, but stages 3 and 4 are
		// unwon, so the text for tier 2–4 stays hidden.
		Assert.False(chart.specialTxt.enabled);
		Assert.False(chart.Level2To4Text.enabled);
		Key("b");
		Assert.Equal("introLevel2", Application.loadedLevelName);
		// Choosing a stage sets only its own levelN flag and clears the other seven.
		Assert.Equal(new[] { false, true, false, false, false, false, false, false },
			new[] { GLvars.level1, GLvars.level2, GLvars.level3, GLvars.level4, GLvars.level5, GLvars.level6, GLvars.level7, GLvars.level8 });
		Assert.Equal(0, charScript.gunIndex);
		Assert.Equal(5, GLvars.bulletDamage);
	}

	/// <summary>
	/// Tiers are stage 1, stages 2–4, stages 5–7 and stage 8: one won stage opens 2–4, and seven
	/// open 8. LevelSelector opens 5–7 with four won, while the other forms are checked only at
	/// six. LevelSelectTextOnly opens all eight with none won.
	/// </summary>
	[Theory]
	[InlineData(typeof(map), 0, "a")]
	[InlineData(typeof(map), 1, "abcd")]
	[InlineData(typeof(map), 3, "abcd")]
	[InlineData(typeof(map), 6, "abcdefg")]
	[InlineData(typeof(map), 7, "abcdefgh")]
	[InlineData(typeof(LevelSelect), 0, "a")]
	[InlineData(typeof(LevelSelect), 1, "abcd")]
	[InlineData(typeof(LevelSelect), 3, "abcd")]
	[InlineData(typeof(LevelSelect), 6, "abcdefg")]
	[InlineData(typeof(LevelSelect), 7, "abcdefgh")]
	[InlineData(typeof(LevelSelectWithMarker), 0, "a")]
	[InlineData(typeof(LevelSelectWithMarker), 1, "abcd")]
	[InlineData(typeof(LevelSelectWithMarker), 3, "abcd")]
	[InlineData(typeof(LevelSelectWithMarker), 6, "abcdefg")]
	[InlineData(typeof(LevelSelectWithMarker), 7, "abcdefgh")]
	[InlineData(typeof(LevelSelectTextOnly), 0, "abcdefgh")]
	[InlineData(typeof(LevelSelector), 0, "a")]
	[InlineData(typeof(LevelSelector), 1, "abcd")]
	[InlineData(typeof(LevelSelector), 3, "abcd")]
	[InlineData(typeof(LevelSelector), 4, "abcdefg")]
	[InlineData(typeof(LevelSelector), 7, "abcdefgh")]
	public void EachMenuOpensOnlyItsUnlockedStages(Type menu, int won, string open)
	{
		Won(won);
		// key - 'a' + 1 turns 'c' into 3, so each key must load its own introLevel. A locked key
		// leaves the previous name, such as introLevel1 after 'a', which never matches. The
		// matching keys must spell open exactly, so a stage opened wrongly or left shut fails.
		Assert.Equal(open, string.Concat("abcdefgh".Where(key => Choose(menu, key.ToString()) == "introLevel" + (key - 'a' + 1))));
	}

	[Theory]
	[MemberData(nameof(Menus))]
	public void EachMenuOnlyRaisesTheTiersOfTheWonRun(Type menu)
	{
		// With seven won, each choice may only raise a tier: b gives gun 0 at damage 5, c sword 1
		// at 10, d hook 0, e gun 1 at 10, f sword 2 at 15, g hook 1 at height 4.
		Won(7);
		charScript.gunIndex = -1;
		charScript.hookIndex = -1;
		charScript.swordIndex = 0;
		Choose(menu, "b");
		Assert.Equal((0, 5), (charScript.gunIndex, GLvars.bulletDamage));
		Choose(menu, "c");
		Assert.Equal((1, 10f, 0), (charScript.swordIndex, GLvars.swordDamage, charScript.gunIndex));
		Choose(menu, "d");
		Assert.Equal((0, 1, 0), (charScript.hookIndex, charScript.swordIndex, charScript.gunIndex));
		Choose(menu, "e");
		Assert.Equal((1, 10), (charScript.gunIndex, GLvars.bulletDamage));
		// Going back to stage 2 after stage 5 keeps gun 1 and damage 10.
		Choose(menu, "b");
		Assert.Equal((1, 10), (charScript.gunIndex, GLvars.bulletDamage));
		// Damage is knocked down to 1 so the next step shows f assigning 15 rather than adding to
		// the old value.
		GLvars.swordDamage = 1;
		Choose(menu, "f");
		Assert.Equal((2, 15f), (charScript.swordIndex, GLvars.swordDamage));
		GLvars.swordDamage = 1;
		// f then c: the earlier stage lowers neither sword 2 nor its damage of 15.
		Choose(menu, "f");
		Choose(menu, "c");
		Assert.Equal((2, 15f), (charScript.swordIndex, GLvars.swordDamage));
		Choose(menu, "g");
		Assert.Equal((1, 4f), (charScript.hookIndex, GLvars.hookHeight));
		Choose(menu, "h");
		Assert.Equal((2, 1, 1), (charScript.swordIndex, charScript.gunIndex, charScript.hookIndex));
		// Stage 1 takes every tier back to its start: sword 0, gun -1 and hook -1.
		Choose(menu, "a");
		Assert.Equal((0, -1, -1), (charScript.swordIndex, charScript.gunIndex, charScript.hookIndex));
	}

	[Theory]
	[MemberData(nameof(Menus))]
	public void EachMenuTakesAwayWhatUnwonStagesGave(Type menu)
	{
		// With only stage 1 won, d lowers gun 0 to -1 and sword 1 to 0 but leaves hook 1. After
		// the gun is set back to 0, c takes it to -1 again while giving sword 1.
		Won(1);
		charScript.gunIndex = 0;
		charScript.swordIndex = 1;
		charScript.hookIndex = 1;
		Choose(menu, "d");
		Assert.Equal((-1, 0, 1), (charScript.gunIndex, charScript.swordIndex, charScript.hookIndex));
		charScript.gunIndex = 0;
		Choose(menu, "c");
		Assert.Equal((-1, 1), (charScript.gunIndex, charScript.swordIndex));
	}

	[Theory]
	[InlineData(typeof(map))]
	[InlineData(typeof(LevelSelect))]
	[InlineData(typeof(LevelSelectWithMarker))]
	[InlineData(typeof(LevelSelectTextOnly))]
	public void MenusShowTheTextsOfWholeWonTiers(Type menu)
	{
		// Each Menu call builds a new menu, so the none, some and all checks read three separate
		// instances. With three won, Level1InfoText shows, while Level2To4Text waits for stage 4.
		MonoBehaviour none = Menu(menu, 0);
		Assert.True(Shown(none, "specialTxt"));
		Assert.False(Shown(none, "Level1Text"));
		MonoBehaviour some = Menu(menu, 3);
		Assert.False(Shown(some, "specialTxt"));
		Assert.True(Shown(some, "Level1InfoText"));
		Assert.False(Shown(some, "Level2To4Text"));
		MonoBehaviour all = Menu(menu, 7);
		Assert.True(Shown(all, "Level2To4SubText"));
		Assert.True(Shown(all, "Level5To7Text"));
	}

	[Fact]
	public void LevelSelectorShowsTheLettersOfWholeWonTiers()
	{
		// The letter fields stand for stages: with four won, d and g already show, and h does not
		// show until seven are won.
		MonoBehaviour none = Menu(typeof(LevelSelector), 0);
		Assert.True(Shown(none, "specialTxt"));
		Assert.False(Shown(none, "b"));
		MonoBehaviour some = Menu(typeof(LevelSelector), 4);
		Assert.False(Shown(some, "specialTxt"));
		Assert.True(Shown(some, "d"));
		Assert.True(Shown(some, "g"));
		Assert.False(Shown(some, "h"));
		Assert.True(Shown(Menu(typeof(LevelSelector), 7), "h"));
	}

	[Theory]
	[InlineData(typeof(map), true, true)]
	[InlineData(typeof(LevelSelectWithMarker), true, false)]
	[InlineData(typeof(LevelSelect), false, false)]
	public void MenusShowTheMarkersOfTheirOwn(Type menu, bool first, bool second)
	{
		// With two won, map shows both markers, LevelSelectWithMarker only the first, and
		// LevelSelect neither. Shown reads both fields by name, so each class needs them.
		MonoBehaviour script = Menu(menu, 2);
		Assert.Equal(first, Shown(script, "Level1Marker"));
		Assert.Equal(second, Shown(script, "Level2Marker"));
	}
}

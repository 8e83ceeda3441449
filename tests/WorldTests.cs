// Pickups, ground, walls, water and the islands' exits.
using System;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void PickupsGiveTheirGoodsAndGo()
	{
		GameObject player = Player();
		GLvars.charHealth = 70;
		charScript.bulletCount = 3;
		Touch(Scenes.Add<treasureScript>("coin"), player);
		// The coin alone raises gold from 0 to 10.
		Assert.Equal(10, GLvars.gold);
		Touch(Scenes.Add<treasureChestScript>("chest"), player);
		// The chest adds 30 more, so gold goes from 10 to 40.
		Assert.Equal(40, GLvars.gold);
		// The coin and the chest together are expected to play one treasureSound followed by three
		// goldSound, in that order.
		Assert.Equal(new[] { "treasureSound", "goldSound", "goldSound", "goldSound" }, Host.Played);
		Touch(Scenes.Add<rumScript>("rum"), player);
		// Health starts at 70 here, so the rum adds 20.
		Assert.Equal(90, GLvars.charHealth);
		Touch(Scenes.Add<bulletPickupScript>("bullets"), player);
		// The count starts at 3 here and the pickup leaves it at 1; the next test shows a count of
		// 1 is left alone.
		Assert.Equal(1, charScript.bulletCount);
		Touch(Scenes.Add<fleeceScript>("fleece"), player);
		Assert.True(GLvars.fleeceGot);
		Frames();
		// After one frame every pickup object is gone from the scene.
		Assert.Null(Find<MonoBehaviour>());
	}

	[Fact]
	public void RumWantsHealthUnderAHundredAndBulletsWantTwoFired()
	{
		GameObject player = Player();
		charScript.bulletCount = 1;
		Touch(Scenes.Add<rumScript>("rum"), player);
		Touch(Scenes.Add<bulletPickupScript>("bullets"), player);
		Frames();
		// Health is already at 100, so the rum has no effect and stays in the scene, as do the
		// bullets at a count of 1.
		Assert.Equal(100, GLvars.charHealth);
		Assert.Equal(1, charScript.bulletCount);
		Assert.NotNull(Find<rumScript>());
		Assert.NotNull(Find<bulletPickupScript>());
	}

	[Theory]
	[InlineData(typeof(treasureScript))]
	[InlineData(typeof(treasureChestScript))]
	[InlineData(typeof(rumScript))]
	[InlineData(typeof(fleeceScript))]
	[InlineData(typeof(seaScript))]
	[InlineData(typeof(testColliderScript))]
	public void OnlyThePlayerTakesPickupsAndFeelsTheGround(Type kind)
	{
		// Health is set to 50 so that any damage or healing, from the sea or from rum, would
		// change it and fail the check below.
		GLvars.charHealth = 50;
		GameObject monster = Player();
		monster.tag = "monster";
		Touch(Add(kind, "thing"), monster);
		Frames();
		// Gold, health, fleece and box flags are all unchanged, and the touched object is not
		// removed.
		Assert.Equal((0, 50, false, false), (GLvars.gold, GLvars.charHealth, GLvars.fleeceGot, GLvars.jumpOnBox));
		Assert.NotNull(Find<MonoBehaviour>());
	}

	[Fact]
	public void GroundSetsLandWhileThePlayerTouchesIt()
	{
		solidScript ground = Scenes.Add<solidScript>("ground");
		solidScript next = Scenes.Add<solidScript>("ground", 1);
		GameObject player = Player();
		Touch(ground, player);
		Assert.True(GLvars.land);
		Touch(next, player);
		Touch(ground, player, "OnCollisionExit");
		// Land stays true after leaving the first piece because the player still touches the
		// second piece.
		Assert.True(GLvars.land);
		Touch(next, player, "OnCollisionExit");
		// Land only turns false once the player has left both pieces.
		Assert.False(GLvars.land);
	}

	[Fact]
	public void WallTriggerBlocksTheWayIntoItAndTurnsMonsters()
	{
		GameObject wall = Scenes.Add<solidScript>("wall", 5).gameObject;
		wall.SendMessage("OnTriggerEnter", Player(4).collider);
		// The wall is at x=5, so a player at x=4 keeps left and loses right, which blocks walking
		// into it.
		Assert.Equal((true, false), (charScript.left, charScript.right));
		wall.SendMessage("OnTriggerEnter", Player(6).collider);
		Assert.Equal((false, true), (charScript.left, charScript.right));
		wall.SendMessage("OnTriggerExit", Player(6).collider);
		// Leaving the trigger frees both directions again.
		Assert.Equal((true, true), (charScript.left, charScript.right));
		GameObject monster = Player(6);
		monster.tag = "monster2";
		wall.SendMessage("OnTriggerEnter", monster.collider);
		// A monster2 at x=6 gets the reverse of what a player there gets: it keeps left and loses
		// right.
		Assert.Equal((true, false), (monsterReal.left, monsterReal.right));
		monster.transform.position = new Vector3(4, 0, 0);
		wall.SendMessage("OnTriggerEnter", monster.collider);
		Assert.Equal((false, true), (monsterReal.left, monsterReal.right));
	}

	[Fact]
	public void WaterDrownsAndTheBoxPileCountsAsJumpedOn()
	{
		Touch(Scenes.Add<seaScript>("sea"), Player());
		// Touching the sea drops health to 0.
		Assert.Equal(0, GLvars.charHealth);
		Assert.Contains("waterSound", Host.Played);
		Touch(Scenes.Add<testColliderScript>("boxes"), Player());
		Assert.True(GLvars.jumpOnBox);
	}

	[Fact]
	public void IslandStartBlocksWalkingLeftOfIt()
	{
		isBegin start = Scenes.Add<isBegin>("begin", 2);
		charScript.right = false;
		GLvars.playerX = 2;
		Frames();
		// At x=2 the player is level with the start at x=2, so left is blocked and right is set
		// back to true even though it was false.
		Assert.Equal((false, true), (charScript.left, charScript.right));
		GLvars.playerX = 3;
		Frames();
		// One unit to the right of the start, left is allowed again.
		Assert.True(charScript.left);
		charScript.left = false;
		GLvars.playerX = 1;
		Touch(start, Player(), "OnCollisionExit");
		// Leaving contact with the start frees left even at x=1.
		Assert.True(charScript.left);
	}

	[Fact]
	public void HookCatchesAnObstacleOnlyDuringAnAttack()
	{
		hookScript hook = Scenes.Add<hookScript>("hook");
		GameObject branch = new GameObject("branch");
		branch.tag = "obstacle";
		Touch(hook, branch);
		Assert.False(GLvars.hookLanded);
		charScript.attack = true;
		Touch(hook, Player());
		// During an attack, touching the player does not land the hook; only an obstacle does.
		Assert.False(GLvars.hookLanded);
		Touch(hook, branch);
		Assert.True(GLvars.hookLanded);
		Assert.Equal(new[] { "hookSound" }, Host.Played);
	}

	[Fact]
	public void WalkingAnIslandPastItsCoinsReachesTheEndAndWinsIt()
	{
		Island(1);
		Key("right", 150);
		Assert.Equal("map", Application.loadedLevelName);
		// The island's coins give 20 gold on the walk to its end.
		Assert.Equal(20, GLvars.gold);
		Assert.True(GLvars.level1won);
		Assert.True(GLvars.wonLevel);
	}

	[Fact]
	public void IsEndHoldsThePlayerUntilAllGoldThenMarksTheIslandWon()
	{
		GLvars.level3 = true;
		GLvars.totalGold = 50;
		GLvars.gold = 40;
		GLvars.charHealth = 30;
		GLvars.monsterDead = true;
		Scenes.Add<IsEnd>("end", 5);
		GLvars.playerX = 5;
		Frames();
		// The player is at the end, but 40 of the 50 gold is not enough, so right is blocked and
		// no level loads.
		Assert.False(charScript.right);
		Assert.Null(Application.loadedLevelName);
		GLvars.playerX = 4;
		Frames();
		// Stepping back to x=4 frees right again.
		Assert.True(charScript.right);
		GLvars.gold = 50;
		GLvars.playerX = 5;
		Frames();
		Assert.Equal("map", Application.loadedLevelName);
		Assert.Equal((true, false), (GLvars.level3won, GLvars.level2won));
		// Winning resets health from 30 to 100 and clears monsterDead, and only the level3 win
		// flag is set.
		Assert.Equal(100, GLvars.charHealth);
		Assert.Equal(false, GLvars.monsterDead);
	}

	[Fact]
	public void IsEndFinalLoadsTheEndingWithoutGold()
	{
		GLvars.totalGold = 50;
		Scenes.Add<IsEndFinal>("end", 5);
		GLvars.playerX = 4.9f;
		Frames();
		// At x=4.9, just short of the end at x=5, nothing loads.
		Assert.Null(Application.loadedLevelName);
		GLvars.playerX = 5;
		Frames();
		// At x=5 the ending loads even though gold is 0 of 50.
		Assert.Equal("endConvo", Application.loadedLevelName);
	}
}

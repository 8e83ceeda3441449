// The player: walking and jumping, weapons, health and the HUD, and PlayerController.
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PlayerTests : GameTest
{
	[Fact]
	public void ArrowsWalkThePlayerByCharSpeed()
	{
		charScript player = Island(2);
		float x = X(player);
		Key("right", 10);
		// Ten steps of 0.05 each move 0.5; four steps back leave 0.3.
		Assert.Equal(x + 0.5f, X(player), 3);
		Key("left", 4);
		Assert.Equal(x + 0.3f, X(player), 3);
	}

	/// <summary>
	/// Holding any weapon cuts a step to 0.035. Being slow while seen cuts it to 0.02, with or
	/// without a weapon, and slow alone keeps 0.05. Ten frames move ten steps, so 0.035 gives 0.35.
	/// </summary>
	[Theory]
	[InlineData("sword", false, true, 0.035f)]
	[InlineData("gun", false, true, 0.035f)]
	[InlineData("hook", false, true, 0.035f)]
	[InlineData("unequipped", true, true, 0.02f)]
	[InlineData("sword", true, true, 0.02f)]
	[InlineData("gun", true, true, 0.02f)]
	[InlineData("hook", true, true, 0.02f)]
	[InlineData("unequipped", true, false, 0.05f)]
	public void WeaponsAndSlownessWhileSeenSetTheSpeed(string weapon, bool slow, bool seen, float speed)
	{
		charScript player = Island(2, weapon);
		GLvars.slow = slow;
		GLvars.seen = seen;
		float x = X(player);
		Key("right", 10);
		Assert.Equal(x + 10 * speed, X(player), 3);
	}

	[Fact]
	public void BlockedWaysAndConfusionSteerTheArrows()
	{
		charScript player = Island(2);
		float x = X(player);
		// Clearing charScript.left blocks leftward steps.
		charScript.left = false;
		Key("left", 10);
		Assert.Equal(x, X(player), 3);
		GLvars.seen = true;
		GLvars.confused = true;
		// Confusion turns right into left, which is still blocked, though the player now faces
		// left.
		Key("right", 10);
		Assert.Equal(x, X(player), 3);
		Assert.False(charScript.facingRight);
		charScript.left = true;
		// With left open again, confused right walks 0.5 to the left and confused left walks it
		// back, facing right again.
		Key("right", 10);
		Assert.Equal(x - 0.5f, X(player), 3);
		Key("left", 10);
		Assert.Equal(x, X(player), 3);
		Assert.True(charScript.facingRight);
	}

	[Fact]
	public void UpJumpsToJumpHeightAndFallsBackToLandEachTime()
	{
		charScript player = Island(2);
		Assert.All(TwoJumps(player), rise => Assert.Equal(GLvars.jumpHeight, rise, 2));
		Assert.True(GLvars.land);
		Assert.False(player.jump);
	}

	/// <summary>How high each of two jumps in a row lifts the player; each ends back on the ground.</summary>
	static float[] TwoJumps(Component player)
	{
		float ground = Y(player);
		float[] rises = new float[2];
		for (int jump = 0; jump < 2; jump++)
		{
			Key("up");
			for (int frame = 0; frame < 60; frame++)
			{
				Play();
				rises[jump] = Math.Max(rises[jump], Y(player) - ground);
			}
			Assert.Equal(ground, Y(player), 3);
		}
		return rises;
	}

	[Fact]
	public void WithNoGroundThePlayerFallsAndTheWalkFrameTurnsEveryEightFrames()
	{
		charScript player = Island(2);
		float y = Y(player);
		// The solid is moved 100 units down so nothing stops the fall.
		Find<solidScript>().transform.position = new Vector3(0, -100, 0);
		Host.Press("right");
		Play(16);
		// Sixteen held frames advance the walk frame twice, once per eight frames, while the fall
		// drops jumpSpeed each frame.
		Assert.Equal(2, player.spriteIndex);
		Assert.Equal(y - 16 * GLvars.jumpSpeed, Y(player), 3);
		Host.Release("right");
		Play();
		Assert.Equal(0, player.spriteIndex);
	}

	[Fact]
	public void SpaceWithTheGunFiresABulletToTheSideFaced()
	{
		charScript.gunIndex = 0;
		charScript player = Island(2, "gun");
		Key("space");
		Frames();
		bulletScript shot = Find<bulletScript>();
		Assert.True(shot.realRight);
		Assert.True(X(shot) > X(player));
		Assert.Equal(1, charScript.bulletCount);
		// One shot used leaves the ammo sprite at bulletOp[1].
		Assert.Same(player.bulletOp[1], player.bulletShow.GetComponent<SpriteRenderer>().sprite);
		Key("left");
		Key("space");
		Frames();
		// Two bullets exist now, so all of them are searched for one flying left of the player.
		Assert.Contains(Object.FindObjectsOfType(typeof(bulletScript)), b => !((bulletScript)b).realRight && X((bulletScript)b) < X(player));
	}

	[Fact]
	public void TheGunFiresEightShotsAtMost()
	{
		charScript.gunIndex = 0;
		charScript player = Island(2, "gun");
		// Nine separate presses, each released so the next counts as new. The ninth is refused,
		// and the ammo display hides at eight.
		for (int shot = 0; shot < 9; shot++)
		{
			Host.Press("space");
			Frames();
			Host.Release("space");
		}
		Frames();
		Assert.Equal(8, charScript.bulletCount);
		Assert.Equal(8, Count("bullet(Clone)"));
		Assert.False(player.bulletShow.renderer.enabled);
	}

	[Fact]
	public void SpaceWithTheSwordJabsOutSwordCountFramesAndBack()
	{
		charScript player = Island(2, "sword");
		float rest = X(player.sword.transform);
		Host.Press("space");
		Frames((int)GLvars.swordCount);
		Host.Release("space");
		// Each held frame moves the sword swordSpeed outward, so after swordCount frames it is
		// swordCount * swordSpeed from rest. One frame more than that brings it back and ends the
		// attack.
		Assert.Equal(rest + GLvars.swordCount * GLvars.swordSpeed, X(player.sword.transform), 3);
		Assert.True(charScript.attack);
		Frames((int)GLvars.swordCount + 1);
		Assert.Equal(rest, X(player.sword.transform), 3);
		Assert.False(charScript.attack);
	}

	[Fact]
	public void SpaceWithTheHookRisesToHookHeightAndSnapsBack()
	{
		charScript player = Island(4, "hook");
		float rest = player.hook.transform.localPosition.y, top = rest;
		Key("space");
		for (int frame = 0; frame < 40; frame++)
		{
			top = Math.Max(top, player.hook.transform.localPosition.y);
			Frames();
		}
		// The hook is sampled once per frame, so its recorded top may fall short of hookHeight by
		// up to one hookSpeed step.
		Assert.InRange(top - rest, GLvars.hookHeight - GLvars.hookSpeed, GLvars.hookHeight);
		Assert.Equal(rest, player.hook.transform.localPosition.y, 3);
		Assert.False(charScript.attack);
	}

	[Fact]
	public void TheHookCaughtOnAnObstacleLiftsThePlayerToIt()
	{
		charScript player = Island(4, "hook");
		Key("space");
		Frames(5);
		GameObject branch = new GameObject("branch");
		branch.tag = "obstacle";
		Touch(player.hook.GetComponent<hookScript>(), branch);
		// The hook's height above the player, plus one, becomes jumpHeight, and the lift starts as
		// a jump.
		float reach = Y(player.hook.transform) - Y(player) + 1, y = Y(player);
		Frames();
		Assert.Equal(reach, GLvars.jumpHeight, 3);
		Assert.True(player.jump);
		Assert.False(charScript.attack);
		Frames(3);
		Assert.True(Y(player) > y);
	}

	[Fact]
	public void HealthBarFollowsHealthAndDeathReloadsTheIsland()
	{
		charScript player = Island(3, "sword");
		GLvars.charHealth = 50;
		Frames();
		// At 50 health the bar uses health[9]; at 3 it drops to health[0].
		Assert.Same(player.health[9], player.healthBar.GetComponent<SpriteRenderer>().sprite);
		GLvars.charHealth = 3;
		Frames();
		Assert.Same(player.health[0], player.healthBar.GetComponent<SpriteRenderer>().sprite);
		GLvars.charHealth = 0;
		Frames();
		// Death reloads the same island, sets resetIns for the retry text and unequips the weapon.
		Assert.Equal("level3", Application.loadedLevelName);
		Assert.True(GLvars.resetIns);
		Assert.Equal("unequipped", GLvars.currWeapon);
	}

	[Fact]
	public void DyingOnLevelEightLoadsTheMap()
	{
		Island(8);
		GLvars.charHealth = 0;
		Frames();
		// On stage 8, death goes to the map instead of reloading the island.
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void QGoesBackToTheMap()
	{
		Island(5);
		GLvars.monsterDead = true;
		Key("q");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.Equal(false, GLvars.monsterDead);
	}

	[Fact]
	public void HudShowsTreasureRankAndFleece()
	{
		charScript player = Island(2);
		Assert.Equal("Treasure: 0/60", player.treasure.text);
		Assert.Equal("", player.rank.text);
		// Stage 8 swaps the treasure count for a rank, and the rank text still shows on stage 2
		// afterwards.
		player = Island(8);
		Assert.Equal("Rank: Mutineer", player.rank.text);
		Assert.Equal("", player.treasure.text);
		Assert.False(player.fleeceShow.enabled);
		GLvars.fleeceGot = true;
		Frames();
		Assert.True(player.fleeceShow.enabled);
		Assert.Equal("Rank: Mutineer", Island(2).rank.text);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(2, false)]
	public void WithNoGunTheAmmoDisplayHidesSaveOnTheFirstIsland(int level, bool stays)
	{
		charScript.gunIndex = -1;
		charScript player = Island(level);
		// With no gun, an ammo display forced on is hidden after one frame, except on stage 1.
		player.bulletShow.renderer.enabled = true;
		Frames();
		Assert.Equal(stays, player.bulletShow.renderer.enabled);
	}

	[Fact]
	public void PlayerControllerWalksOnItsOwnStaticsAndDiesLikeThePlayer()
	{
		GLvars.level2 = true;
		PlayerController player = Scenes.Solid<PlayerController>("player", 0, 1, "player");
		Scenes.Solid<solidScript>("ground", 0, 0);
		player.sword.AddComponent<Collider>();
		player.hook.AddComponent<Collider>();
		Frames();
		// charScript.left is cleared, yet PlayerController still walks left, so it does not read
		// that flag.
		charScript.left = false;
		float x = X(player);
		Key("left", 10);
		Assert.Equal(x - 0.5f, X(player), 3);
		Assert.All(TwoJumps(player), rise => Assert.Equal(GLvars.jumpHeight, rise, 2));
		GLvars.charHealth = 3;
		Frames();
		Assert.Same(player.health[0], player.healthBar.GetComponent<SpriteRenderer>().sprite);
		GLvars.charHealth = 0;
		Frames();
		Assert.Equal("level2", Application.loadedLevelName);
	}
}

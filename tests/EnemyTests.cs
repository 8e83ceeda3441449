// The enemies and the training box.
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	static monsterReal2 Patrol(int level)
	{
		// Sets the GLvars flag named "level" plus the number; a number with no such field throws
		// here.
		typeof(GLvars).GetField("level" + level).SetValue(null, true);
		monsterReal2 patrol = Scenes.Add<monsterReal2>("monster2");
		// The barriers sit ten units either side of the spawn at x 0, past every player position
		// used below.
		patrol.barrier.transform.position = new Vector3(-10, 0, 0);
		patrol.barrier2.transform.position = new Vector3(10, 0, 0);
		return patrol;
	}

	[Fact]
	public void MeleeEnemyChasesHurtsAndDropsTreasure()
	{
		GLvars.characterGender = "male";
		GameObject player = Player(3);
		GLvars.playerX = 3;
		monsterReal monster = Scenes.Add<monsterReal>("monster1");
		// Ten frames move it 0.2 toward the player at x 3, so a step is 0.02 per frame.
		Frames(10);
		Assert.True(GLvars.seen);
		Assert.Equal(0.2f, X(monster), 3);
		Touch(monster, player);
		Assert.Equal(90, GLvars.charHealth);
		// The knockback pushes the player away from the monster by GLvars.react.
		Assert.Equal(3 + GLvars.react, player.transform.position.x, 3);
		Assert.Contains("maleOuch", Host.Played);
		monster.health = 10;
		Frames();
		// Health 10 shows the second bar sprite and health 3 the first.
		Assert.Same(monster.healthOp[1], monster.healthBar.GetComponent<SpriteRenderer>().sprite);
		monster.health = 3;
		Frames();
		Assert.Same(monster.healthOp[0], monster.healthBar.GetComponent<SpriteRenderer>().sprite);
		monster.health = 0;
		Frames();
		Assert.Equal(1, Count("treasure(Clone)"));
		Assert.Null(Find<monsterReal>());
	}

	/// <summary>
	/// A player at x -3 is seen and chased for ten steps of -0.02; at x 6 the enemy stays put and
	/// sees nothing.
	/// </summary>
	[Theory]
	[InlineData(-3f, -0.2f, true)]
	[InlineData(6f, 0f, false)]
	public void MeleeEnemyWalksOnlyToAPlayerInSight(float playerX, float walked, bool seen)
	{
		GLvars.playerX = playerX;
		monsterReal monster = Scenes.Add<monsterReal>("monster1");
		Frames(10);
		Assert.Equal(walked, X(monster), 3);
		Assert.Equal(seen, GLvars.seen);
	}

	[Fact]
	public void MeleeEnemyKnocksAPlayerOnItsLeftToTheLeft()
	{
		GLvars.characterGender = "female";
		GameObject player = Player(-1);
		Touch(Scenes.Add<monsterReal>("monster1"), player);
		Assert.Equal(-1 - GLvars.react, player.transform.position.x, 3);
		Assert.Contains("femaleOuch", Host.Played);
	}

	[Fact]
	public void ShootingEnemyFiresEveryFiveSecondsWhileThePlayerIsSeen()
	{
		GLvars.level2 = true;
		GLvars.playerX = -3;
		// All four flags start true so the assert after the shot shows that firing clears every
		// one.
		enemyBulletScript.right = apolloBullet.right = calypsoBullet.right = sirenBullet.right = true;
		monsterReal1 monster = Scenes.Add<monsterReal1>("monster3");
		// 64 frames make one second here, so nothing is fired through frame 320 and the shot comes
		// on frame 321.
		Frames(5 * 64);
		Assert.Equal(20, monster.health);
		Assert.True(GLvars.seen);
		Assert.Equal(0, Count("bullet(Clone)"));
		Frames();
		Assert.Equal(1, Count("bullet(Clone)"));
		Assert.Contains("magicSound", Host.Played);
		Assert.False(enemyBulletScript.right || apolloBullet.right || calypsoBullet.right || sirenBullet.right);
	}

	[Fact]
	public void ShootingEnemyKeepsItsOwnHealthOffTheSecondToFourthIslands()
	{
		GLvars.level5 = true;
		monsterReal1 monster = Scenes.Add<monsterReal1>("monster3");
		// On island five the health set here is kept rather than reset, and its bar shows it.
		monster.health = 3;
		Frames();
		Assert.Equal(3, monster.health);
		Assert.Same(monster.healthOp[0], monster.healthBar.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void ShootingEnemyStandsWithinOneUnitAndHoldsFireOutOfSight()
	{
		GLvars.playerX = 3;
		// Health is set so the enemy is alive for the frames below.
		Scenes.Add<monsterReal1>("monster3").health = 20;
		Frames();
		Assert.True(monsterReal1.right);
		// Half a unit away is within one unit, so it faces neither side.
		GLvars.playerX = 0.5f;
		Frames();
		Assert.False(monsterReal1.right || monsterReal1.left);
		GLvars.playerX = 10;
		Frames(6 * 64);
		Assert.False(GLvars.seen);
		Assert.Equal(0, Count("bullet(Clone)"));
	}

	[Fact]
	public void PatrolEnemyChasesBetweenItsBarriersWalksHomeAndDiesWithTreasure()
	{
		monsterReal2 patrol = Patrol(2);
		GLvars.playerX = 3;
		Frames(10);
		Assert.Equal(50, patrol.health);
		Assert.Equal(0.2f, X(patrol), 3);
		GLvars.playerX = -8;
		// At x -8 the player is out of sight. The enemy walks back from 0.2 to its start in ten
		// steps, and the range allows one step of overshoot.
		Frames(20);
		Assert.InRange(X(patrol), -0.021f, 0.001f);
		GLvars.playerX = 3;
		Frames(10);
		// Past the barrier at x 10 the player counts as unseen, and it walks home the same way.
		GLvars.playerX = 12;
		Frames(20);
		Assert.InRange(X(patrol), -0.021f, 0.001f);
		Assert.False(GLvars.seen);
		patrol.health = 3;
		Frames();
		Assert.Same(patrol.healthOp[0], patrol.healthBar.GetComponent<SpriteRenderer>().sprite);
		patrol.health = 0;
		Frames();
		Assert.Equal(true, GLvars.monsterDead);
		Assert.Equal(1, Count("treasure(Clone)"));
		Assert.Null(Find<monsterReal2>());
	}

	[Theory]
	[InlineData(2, 0f, 5, "cyclopsSound")]
	[InlineData(4, 0f, 5, "magicSound")]
	[InlineData(7, 0f, 5, "arrowSound")]
	[InlineData(8, 0f, 3, "gunSound")]
	[InlineData(2, 1f, 5, null)]
	public void PatrolEnemyFiresOnItsTimerWhenThePlayerIsNotAbove(int level, float playerY, int seconds, string sound)
	{
		Patrol(level);
		GLvars.playerX = 3;
		GLvars.playerY = playerY;
		Frames(seconds * 64);
		Assert.Equal(0, Count("bullet(Clone)"));
		Frames();
		Assert.Equal(sound == null ? 0 : 1, Count("bullet(Clone)"));
		if (sound != null)
			Assert.Equal(new[] { sound }, Host.Played);
	}

	[Fact]
	public void TheCaptainMakesTheOfferOnceAtHalfHealth()
	{
		monsterReal2 captain = Patrol(8);
		Frames();
		Assert.Equal(100, captain.health);
		Assert.False(GLvars.ask);
		captain.health = 50;
		// closed is set so its clearing shows the offer reopened the instruction box.
		instructionScript.closed = true;
		Frames();
		Assert.True(GLvars.ask);
		Assert.False(instructionScript.closed);
		// Once cleared, ask stays false at the same health, so the offer comes only once.
		GLvars.ask = false;
		Frames();
		Assert.False(GLvars.ask);
	}

	[Fact]
	public void TrainingBoxBreaksBelowTenLeavingTreasure()
	{
		// Box health is static and shared by every box. Zero here shows that Start sets it to 50.
		testMonsterScript.health = 0;
		testMonsterScript box = Scenes.Add<testMonsterScript>("box");
		Frames();
		Assert.Equal(50, testMonsterScript.health);
		testMonsterScript.health = 10;
		Frames();
		// Ten still stands with the second sprite; nine breaks it.
		Assert.Same(box.healthOp[1], box.healthBar.GetComponent<SpriteRenderer>().sprite);
		Assert.NotNull(Find<testMonsterScript>());
		testMonsterScript.health = 9;
		Frames();
		Assert.Null(Find<testMonsterScript>());
		Assert.Equal(1, Count("treasure(Clone)"));
		Assert.Contains("crateSound", Host.Played);
	}

	[Theory]
	[InlineData(-6f, false)]
	[InlineData(-4f, true)]
	[InlineData(9f, false)]
	public void TrainingBoxIsSeenUnlessThePlayerIsFarAway(float playerX, bool seen)
	{
		GLvars.playerX = playerX;
		Scenes.Add<testMonsterScript>("box");
		Frames();
		Assert.Equal(seen, GLvars.seen);
	}
}

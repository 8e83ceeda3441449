// The player's bullet, the enemies' shots and the sword.
using System;
using UnityEngine;
using Xunit;

public class ShotTests : GameTest
{
	/// <summary>A monster of the kind its tag names, after its Start.</summary>
	static MonoBehaviour Monster(string tag)
	{
		GLvars.level2 = true;
		// The tag picks the class: monster1 gives monsterReal, monster3 gives monsterReal1,
		// monster2 gives monsterReal2, and any other tag gives testMonsterScript.
		MonoBehaviour monster = tag == "monster1" ? Scenes.Add<monsterReal>(tag, 2, 0, tag)
			: tag == "monster3" ? Scenes.Add<monsterReal1>(tag, 2, 0, tag)
			: tag == "monster2" ? Scenes.Add<monsterReal2>(tag, 2, 0, tag)
			: (MonoBehaviour)Scenes.Add<testMonsterScript>(tag, 2, 0, tag);
		Frames();
		return monster;
	}

	static int Health(MonoBehaviour monster)
	{
		// testMonsterScript keeps health in a static field. The other kinds hold an instance field
		// named health, read by reflection and cast to int.
		return monster is testMonsterScript ? testMonsterScript.health : (int)monster.GetType().GetField("health").GetValue(monster);
	}

	[Fact]
	public void PlayersBulletFliesToItsSideAndIsGoneFiveUnitsOut()
	{
		// The bullet is built with right false, and right is set true after its first frame. It
		// still moves left, so the side is read once at the start.
		bulletScript.right = false;
		bulletScript bullet = Scenes.Add<bulletScript>("bullet");
		Frames();
		bulletScript.right = true;
		Frames(9);
		// Ten frames at 0.05 each give -0.5. At that pace five units take 100 frames, so the
		// bullet remains after 98 frames and is gone by 102.
		Assert.Equal(-0.5f, X(bullet), 3);
		Frames(88);
		Assert.NotNull(Find<bulletScript>());
		Frames(4);
		Assert.Null(Find<bulletScript>());
	}

	[Theory]
	[InlineData("monster1")]
	[InlineData("monster2")]
	[InlineData("monster3")]
	[InlineData("monster")]
	public void BulletHitTakesBulletDamageKnocksBackAndEnds(string tag)
	{
		MonoBehaviour monster = Monster(tag);
		bulletScript bullet = Scenes.Add<bulletScript>("bullet");
		int health = Health(monster);
		float x = X(monster);
		Touch(bullet, monster.gameObject);
		Assert.Equal(health - GLvars.bulletDamage, Health(monster));
		// The bullet pushes the monster by +react.
		Assert.Equal(x + GLvars.react, X(monster), 3);
		Frames();
		Assert.Null(Find<bulletScript>());
	}

	[Fact]
	public void BulletEndsOnAnyContactOrTrigger()
	{
		Touch(Scenes.Add<bulletScript>("bullet"), new GameObject("rock"));
		Frames();
		Assert.Null(Find<bulletScript>());
		// Trigger entry with the player's collider also ends the bullet.
		Scenes.Add<bulletScript>("bullet").gameObject.SendMessage("OnTriggerEnter", Player().collider);
		Frames();
		Assert.Null(Find<bulletScript>());
	}

	[Fact]
	public void EnemyBulletFliesToItsSideAndCostsThePlayerTen()
	{
		GLvars.characterGender = "female";
		enemyBulletScript.right = true;
		enemyBulletScript shot = Scenes.Add<enemyBulletScript>("enemyBullet");
		Frames(10);
		// Ten frames at 0.05 put the shot at 0.5. A hit costs 10 health and plays the ouch clip
		// for the set gender.
		Assert.Equal(0.5f, X(shot), 3);
		Touch(shot, Player());
		Frames();
		Assert.Equal(90, GLvars.charHealth);
		Assert.Equal(new[] { "femaleOuch" }, Host.Played);
		Assert.Null(Find<enemyBulletScript>());
	}

	[Fact]
	public void ApollosShotLeavesABlinderForThreeSeconds()
	{
		apolloBullet shot = Scenes.Add<apolloBullet>("arrow");
		// The added blinder becomes the prefab the shot spawns on a hit.
		shot.blinder = Host.Prefab(Scenes.Add<blinderScript>("blinder").gameObject);
		Frames();
		Touch(shot, Player());
		Frames();
		Assert.Equal(85, GLvars.charHealth);
		Assert.Null(Find<apolloBullet>());
		Assert.Equal(1, Count("blinder(Clone)"));
		// The blinder lasts 3 * 64 frames: it remains one frame short of that count and is gone at
		// it.
		Frames(3 * 64 - 1);
		Assert.Equal(1, Count("blinder(Clone)"));
		Frames();
		Assert.Equal(0, Count("blinder(Clone)"));
	}

	[Fact]
	public void CalypsosShotConfusesAndSirensShotSlows()
	{
		// Each of these shots costs 15, leaving 85 and then 70: the calypso shot confuses, and the
		// siren shot then slows.
		Touch(Scenes.Add<calypsoBullet>("magic"), Player());
		Assert.Equal(85, GLvars.charHealth);
		Assert.True(GLvars.confused);
		Assert.False(GLvars.slow);
		Touch(Scenes.Add<sirenBullet>("song"), Player());
		Assert.Equal(70, GLvars.charHealth);
		Assert.True(GLvars.slow);
		Frames();
		Assert.Null(Find<calypsoBullet>());
		Assert.Null(Find<sirenBullet>());
	}

	[Theory]
	[InlineData(typeof(enemyBulletScript))]
	[InlineData(typeof(apolloBullet))]
	[InlineData(typeof(calypsoBullet))]
	[InlineData(typeof(sirenBullet))]
	public void EnemyShotsEndOnATriggerAndSpareOthers(Type kind)
	{
		MonoBehaviour shot = Add(kind, "shot");
		GameObject monster = Player();
		// Retagged, the player object stands in as a monster: contact spares it and leaves the
		// shot, while trigger entry ends the shot.
		monster.tag = "monster";
		Touch(shot, monster);
		Frames();
		Assert.Equal(100, GLvars.charHealth);
		Assert.NotNull(Find<MonoBehaviour>());
		shot.gameObject.SendMessage("OnTriggerEnter", monster.collider);
		Frames();
		Assert.Null(Find<MonoBehaviour>());
	}

	[Theory]
	[InlineData("monster1")]
	[InlineData("monster2")]
	[InlineData("monster3")]
	[InlineData("monster")]
	public void SwordHitsCountOnlyWhileAttacking(string tag)
	{
		MonoBehaviour monster = Monster(tag);
		swordScript sword = Scenes.Add<swordScript>("sword", 3);
		int health = Health(monster);
		float x = X(monster);
		charScript.attack = false;
		Touch(sword, monster.gameObject);
		Assert.Equal(health, Health(monster));
		charScript.attack = true;
		// Only with attack set does the touch take (int)swordDamage and push the monster by
		// -react, against the bullet's +react.
		Touch(sword, monster.gameObject);
		Assert.Equal(health - (int)GLvars.swordDamage, Health(monster));
		Assert.Equal(x - GLvars.react, X(monster), 3);
	}
}

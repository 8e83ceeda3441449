// The inventory and the stats panel.
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests : GameTest
{
	[Fact]
	public void InventoryEquipsAnOwnedWeaponAndCloses()
	{
		charScript.swordIndex = 0;
		charScript.gunIndex = 0;
		charScript.hookIndex = -1;
		inventoryScript inventory = Scenes.Add<inventoryScript>("inventory");
		Key("i");
		// An unowned hook tier shows as ???, yet clicking it still equips the hook; each choice
		// closes the box.
		Assert.Equal(new[] { "sword0", "gun0", "???", "unequipped", "X" }, Host.Buttons);
		Click("gun0");
		Assert.Equal("gun", GLvars.currWeapon);
		Assert.False(inventory.showBox);
		Key("i");
		Click("???");
		Assert.Equal("hook", GLvars.currWeapon);
		Key("i");
		Click("unequipped");
		Assert.Equal("unequipped", GLvars.currWeapon);
		Key("i");
		Click("X");
		Assert.False(inventory.showBox);
		// Two presses of i open and then close the box, leaving no buttons.
		Key("i");
		Key("i");
		Assert.False(inventory.showBox);
		Assert.Empty(Host.Buttons);
	}

	/// <summary>
	/// Each owned tier draws its kind plus index, and a gun of -1 draws ???. Sword 3, gun 2 and
	/// hook 2 draw no tier button at all.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 1, "sword1 gun1 hook1")]
	[InlineData(2, -1, 0, "sword2 ??? hook0")]
	[InlineData(3, 2, 2, "")]
	public void InventoryDrawsASlotForEachOwnedTier(int sword, int gun, int hook, string slots)
	{
		charScript.swordIndex = sword;
		charScript.gunIndex = gun;
		charScript.hookIndex = hook;
		Scenes.Add<inventoryScript>("inventory");
		Key("i");
		// Trim drops the leading space when no slot is drawn.
		Assert.Equal((slots + " unequipped X").Trim(), string.Join(" ", Host.Buttons));
	}

	[Fact]
	public void StatsPanelOnAnIslandRaisesMaxHealthAndSpeed()
	{
		Island(1);
		charProgression stats = Find<charProgression>();
		Key("c");
		Assert.Contains("Current total gold is: " + GLvars.totalGold, Host.Buttons);
		Click(Host.Buttons.First(b => b.StartsWith("Current max health is: ")));
		// The max-health button raises the cap by one without healing: 101 max, 100 current.
		Assert.Equal(101, GLvars.maxCharHealth);
		Assert.Equal(100, GLvars.charHealth);
		Click(Host.Buttons.First(b => b.StartsWith("Current speed is: ")));
		Assert.Equal(0.1f, GLvars.charSpeed, 3);
		// Neither click loads a scene; the player stays on level1.
		Assert.Equal("level1", Application.loadedLevelName);
		Click("X");
		Assert.False(stats.showBox);
		Key("c");
		Key("c");
		Assert.False(stats.showBox);
	}
}

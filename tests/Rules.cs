/*
 * Checks numeric game rules: rebirth column costs and caps, sword damage bonuses, bite reduction,
 * shop gold checks, speed bonuses, and when N and the shop are blocked. Each test seeds
 * PlayerPrefs through Begin and reads outcomes from saved prefs, UI text and Play's shortcuts.
 */
using UnityEngine;
using Xunit;

public class Rules : Play
{
    [Fact]
    public void Columns_cost_their_tables_and_stop_at_max() {
        Begin(1, ("rebirthPoints", 200));
        var levels = new[] { ("Gold", 3), ("Attack", 6), ("Defense", 4), ("Speed", 3), ("Sword", 2), ("Armor", 2), ("Hat", 2) };
        foreach (var (column, top) in levels) {
            Go($"touch Player column{column}");
            // Pressing B top + 1 times reaches the column's top level and then tries once more;
            // that last press must spend nothing and leave Max shown.
            for (int i = 0; i <= top; i++) Go("press B");
            Assert.Equal("Max", Text($"Main Camera/buyBoard/buyingBoard/{column}Upgrade/Cost"));
            Assert.Equal(top, PlayerPrefs.GetInt(column.ToLower() + "Level"));
            Go($"part Player column{column}");
        }
        // 200 - 16 - 44 - 30 - 10 - 4 - 8 - 13 = 75, and the points text must show the same value.
        Assert.Equal(200 - 16 - 44 - 30 - 10 - 4 - 8 - 13, PlayerPrefs.GetInt("rebirthPoints"));
        Assert.Equal("75", Text("Main Camera/ui/points"));
        Assert.Equal("Рубиновая", Text("Main Camera/buyBoard/buyingBoard/HatUpgrade/Upgrade"));
    }

    [Fact]
    public void Sword_damage_adds_hat_and_attack_bonuses_and_a_kill_destroys() {
        Begin(2, ("swordLevel", 2), ("hatLevel", 1), ("attackLevel", 2));
        Game.healthStart = 26;
        Summon();
        Hit("metalSword");
        // 9 × (1 + 0.6 + 1.25) = 25.65, truncated to 25, which leaves the wolf at 26 - 25 = 1, so
        // the second hit kills it.
        Assert.Equal(26 - (int)(9 * (1 + 0.6f + 1.25f)), Wolf.health);
        Hit("metalSword");
        Assert.False(Host.Find("werewolf(Clone)"));
        Assert.InRange(Game.gold, 0, 2);
    }

    [Fact]
    public void A_click_in_the_shop_does_not_swing() {
        Begin(2);
        Go("touch Player merchant", "click");
        Assert.False(Get<Animator>("Player/rotate/woodSword").GetBool("Attack"));
        Assert.False(Get<BoxCollider2D>("Player/rotate/woodSword").enabled);
    }

    [Theory]
    [InlineData(1, 0, 18)]
    [InlineData(2, 4, 19)]
    public void A_bite_is_cut_by_armour_and_defence_but_takes_at_least_one(int armor, int defense, int health) {
        Begin(2, ("armorLevel", armor), ("defenseLevel", defense));
        Summon();
        Go("touch Player werewolf(Clone)");
        // From 20 health, the row expecting 18 means a bite of 2, and the row expecting 19 means a
        // bite of 1.
        Assert.Equal(health, Stat.Health);
    }

    [Fact]
    public void Shop_refuses_too_little_gold_and_replaces_the_item_in_hand() {
        Begin(2, ("swordLevel", 1), ("goldLevel", 3));
        Go("touch Player merchant", "button Main Camera/shop/items/stoneSword");
        // noBuy shows for the stone sword already held at swordLevel 1. Buying the ethereal sword
        // leaves gold at 40 and sword level unchanged, while the crystal sword costs 25 (40 to 15)
        // and sets level 3.
        Assert.True(Active("Main Camera/shop/noBuy"));
        Go("button Main Camera/shop/items/etherealSword", "button Main Camera/shop/buy");
        Assert.Equal((1, 40), (Game.sword, Game.gold));
        Assert.True(Active("Main Camera/shop/buy"));
        Go("button Main Camera/shop/items/crystalSword", "button Main Camera/shop/buy");
        Assert.Equal((3, 15), (Game.sword, Game.gold));
        Assert.True(Active("Player/rotate/crystalSword"));
        Assert.False(Active("Player/rotate/stoneSword"));
    }

    [Fact]
    public void Speed_grows_with_speed_level_and_boots() {
        Begin(2, ("speedLevel", 1), ("goldLevel", 2));
        Go("touch Player merchant", "button Main Camera/shop/items/metalBoots", "button Main Camera/shop/buy", "part Player merchant");
        Assert.True(Active("Main Camera/ui/bootsForm/metalBoots"));
        Go("hold D 1");
        // Speed level 1 with metal boots gives 4.3 × 1.2 ≈ 5.16 over the 1 s hold.
        Assert.Equal(4.3f * 1.2f, X, 2);
    }

    [Fact]
    public void N_is_blocked_in_the_shop_in_a_wave_and_at_level_60() {
        Begin(2);
        Go("touch Player merchant", "press N");
        Assert.Equal(0, Game.level);
        // The second N comes 0.1 s into the running wave and must not raise the level past 1.
        Go("part Player merchant", "press N", "wait 0.1", "press N");
        Assert.Equal(1, Game.level);
        Game.level = 60;
        Game.inGame = false;
        Go("press N");
        Assert.Equal(60, Game.level);
    }

    [Fact]
    public void The_shop_stays_shut_during_a_wave() {
        Begin(2);
        Go("press N", "touch Player merchant");
        Assert.False(Active("Main Camera/shop"));
    }
}

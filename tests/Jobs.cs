/*
 * Drives the menu, lobby and arena scenes through scripted input and timed waits, then checks
 * scene objects, UI text, saved PlayerPrefs and component state against expected values. Each test
 * calls Begin with a scene index and any starting prefs, feeds commands through Go, and reads
 * results with the Play helpers Get, Text and Active and the Game, Stat and Wolf shortcuts. Arena
 * tests that need an enemy call Summon first, and wave tests use Until, Clear and Wave to advance
 * simulated time until a condition holds.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class Jobs : Play
{
    [Fact]
    public void Start() {
        Begin(0);
        Go("wait 2.5", "button Main Camera/ui/play");
        Assert.True(Get<AudioSource>("Main Camera/ui/play").isPlaying);
        Assert.True(Get<Animator>("Main Camera").GetBool("fade"));
        Assert.Equal(2, Get<Canvas>("Main Camera/ui").sortingOrder);
        // Measured from the button press, the menu is still loaded after 1.9 s and scene 1 is
        // loaded by 2.0 s, so the switch lands between the two waits.
        Go("wait 1.9");
        Assert.Equal(0, Engine.scene);
        Go("wait 0.1");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void ResetProgress() {
        // Every key in Host.Prefs starts at 3 so the reset has something to clear.
        Begin(0, Host.Prefs.Select(key => (key, 3)).ToArray());
        Go("button Main Camera/ui/reset");
        Assert.All(Host.Prefs, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
    }

    [Fact]
    public void Quit() {
        Begin(0);
        Go("button Main Camera/ui/quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void FadeLayering() {
        Begin(0);
        // With no input, the UI canvas keeps sorting order 2 through 1.96 s and drops to -1 by 2.0
        // s, which brackets the end of the opening fade.
        Go("wait 1.96");
        Assert.Equal(2, Get<Canvas>("Main Camera/ui").sortingOrder);
        Go("wait 0.04");
        Assert.Equal(-1, Get<Canvas>("Main Camera/ui").sortingOrder);
    }

    [Fact]
    public void RebirthPoints() {
        Begin(0, ("rebirthPoints", 7));
        Go("button Main Camera/ui/play", "wait 2");
        Assert.Equal("7", Text("Main Camera/ui/points"));
    }

    [Fact]
    public void Walk() {
        Begin(1);
        // Holding two keys for 1 s moves the player 4.3/√2 ≈ 3.04 on both x and y, so diagonal
        // speed is kept at the single-axis 4.3 per second.
        Go("hold W+D 1");
        var player = Host.Find("Player").transform;
        Assert.Equal(4.3f / MathF.Sqrt(2), player.position.x, 2);
        Assert.Equal(4.3f / MathF.Sqrt(2), player.position.y, 2);
        Assert.True(Get<AudioSource>("Player").isPlaying);
        // From about (3.04, 3.04), S with shift and then A with control, each held 1 s, must leave
        // the player near (1.74, -2.56): 5.6 lower and 1.3 further left.
        Go("hold S+LeftShift 1", "hold A+LeftControl 1");
        Assert.Equal(4.3f / MathF.Sqrt(2) - 1.3f, player.position.x, 2);
        Assert.Equal(4.3f / MathF.Sqrt(2) - 5.6f, player.position.y, 2);
        // One short step after input stops, the footstep audio must be off, and the camera x must
        // track the player's x exactly.
        Go("wait 0.02");
        Assert.False(Get<AudioSource>("Player").isPlaying);
        Assert.Equal(player.position.x, Host.Find("Main Camera").transform.position.x);
    }

    [Fact]
    public void UpgradeColumns() {
        Begin(1, ("rebirthPoints", 3));
        // With 3 points, the first B spends 2 (leaving 1), moves the level text from 0 -> 10 to 10
        // -> 20, and shows a next cost of 4.
        Go("touch Player columnGold");
        Assert.True(Active("Main Camera/buyBoard/buyingBoard/GoldUpgrade"));
        Assert.Equal("0 -> 10", Text("Main Camera/buyBoard/buyingBoard/GoldUpgrade/Upgrade"));
        Go("press B");
        Assert.Equal("1", Text("Main Camera/ui/points"));
        Assert.Equal(1, PlayerPrefs.GetInt("rebirthPoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("goldLevel"));
        Assert.Equal("10 -> 20", Text("Main Camera/buyBoard/buyingBoard/GoldUpgrade/Upgrade"));
        Assert.Equal("4 Очка перерождения", Text("Main Camera/buyBoard/buyingBoard/GoldUpgrade/Cost"));
        // A second B with 1 point against a cost of 4 must change neither the saved points nor
        // goldLevel.
        Go("press B");
        Assert.Equal(1, PlayerPrefs.GetInt("rebirthPoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("goldLevel"));
        Go("part Player columnGold");
        Assert.False(Active("Main Camera/buyBoard"));
    }

    [Fact]
    public void LobbyPause() {
        Begin(1, ("rebirthPoints", 3));
        // Escape pauses and disables Player, so the B pressed while paused must not buy. After
        // back, the same key raises goldLevel to 1, so the board stayed open through the pause.
        Go("touch Player columnGold", "press Escape", "press B");
        Assert.True(Active("Main Camera/pauseMenu"));
        Assert.False(Get<Player>("Player").enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("goldLevel"));
        Go("button Main Camera/pauseMenu/back", "press B");
        Assert.False(Active("Main Camera/pauseMenu"));
        Assert.True(Get<Player>("Player").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("goldLevel"));
    }

    [Fact]
    public void ToTheArena() {
        Begin(1);
        // Touching Darkness starts the same fade timing as the play button, with scene 2 loading
        // between 1.9 s and 2.0 s.
        Go("touch Player Darkness");
        Assert.True(Get<columnStat>("Player").toArena);
        Assert.True(Get<Animator>("Main Camera").GetBool("fade"));
        Go("wait 1.9");
        Assert.Equal(1, Engine.scene);
        Go("wait 0.1");
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void Loadout() {
        // At goldLevel 3 the arena starts with 40 gold, and at speedLevel 3 a 1 s hold of D should
        // end at x ≈ 4.3 × 1.3 ≈ 5.59.
        Begin(2, ("swordLevel", 2), ("hatLevel", 1), ("armorLevel", 2), ("goldLevel", 3), ("speedLevel", 3));
        Go("hold D 1");
        Assert.True(Active("Player/rotate/metalSword"));
        Assert.False(Active("Player/rotate/woodSword"));
        Assert.True(Active("Main Camera/ui/weaponForm/metalSword"));
        Assert.True(Active("Main Camera/ui/hatForm/sapphireHat"));
        Assert.True(Active("Main Camera/ui/chestForm/metalChest"));
        Assert.Equal("40", Text("Main Camera/ui/moneyValue"));
        Assert.Equal(4.3f * 1.3f, X, 2);
    }

    [Fact]
    public void Waves() {
        Begin(2);
        Go("press N");
        Assert.Equal("Волна 1 началась", Text("Main Camera/ui/waveCount"));
        Assert.False(Active("Main Camera/ui/newWave"));
        Go("wait 4");
        Assert.Equal("", Text("Main Camera/ui/waveCount"));
        var spawner = Get<summonEnemy>("spawner");
        // Once spawner.count reaches 0 the spawner is done, and this first wave holds three
        // werewolves at 20 health and agent speed 3.5.
        Until(() => spawner.count == 0);
        var wolves = Engine.Roots.Where(g => g.name == "werewolf(Clone)").ToList();
        Assert.Equal(3, wolves.Count);
        Assert.All(wolves, w => Assert.Equal((20, 3.5f), (w.GetComponent<enemy>().health, w.GetComponent<NavMeshAgent>().speed)));
        Clear();
        Assert.True(Active("Main Camera/ui/newWave"));
        // Exactly one of the four checked values must have changed after the wave is cleared: a
        // fourth enemy, start health 25, spawner speed above 3.5, or damage 5. Begin's fixed seed
        // keeps which one repeatable.
        int buffs = (spawner.count == 4 ? 1 : 0) + (Game.healthStart == 25 ? 1 : 0)
            + ((float)Private(spawner, "speed") > 3.5f ? 1 : 0) + (Stat.dam == 5 ? 1 : 0);
        Assert.Equal(1, buffs);
    }

    [Fact]
    public void WerewolfChase() {
        Begin(2);
        Summon();
        Go("hold D 0.5", "hold W 0.5");
        var player = Host.Find("Player").transform.position;
        // The agent steers straight at the player's position, and the sprite flips when the player
        // is at or left of the wolf.
        Assert.Equal((player.x, player.y), (Get<NavMeshAgent>("werewolf(Clone)").destination.x, Get<NavMeshAgent>("werewolf(Clone)").destination.y));
        Assert.Equal(player.x <= Host.Find("werewolf(Clone)").transform.position.x, Get<SpriteRenderer>("werewolf(Clone)").flipX);
        Go("press Escape");
        Assert.False(Get<NavMeshAgent>("werewolf(Clone)").enabled);
    }

    [Fact]
    public void Sword() {
        Begin(2);
        Summon();
        // Right after the click the wolf still has 20 health. After 1.02 s the collider is off and
        // health is 16, so the 4 damage lands during the swing.
        Go("touch Player/rotate/woodSword werewolf(Clone)", "click");
        Assert.True(Get<Animator>("Player/rotate/woodSword").GetBool("Attack"));
        Assert.True(Get<BoxCollider2D>("Player/rotate/woodSword").enabled);
        Assert.Equal(20, Wolf.health);
        Go("wait 1.02");
        Assert.False(Get<BoxCollider2D>("Player/rotate/woodSword").enabled);
        Assert.Equal(16, Wolf.health);
    }

    [Fact]
    public void BitesAndHealth() {
        Begin(2);
        Summon();
        // Contact spawns a teeth child, plays the bite sound, stops the agent and takes health
        // from 20 to 16. After another 0.52 s a second bite takes it to 12.
        Go("touch Player werewolf(Clone)");
        Assert.Equal("teeth(Clone)", Host.Find("werewolf(Clone)").transform.GetChild(0).name);
        Assert.True(Get<AudioSource>("werewolf(Clone)").isPlaying);
        Assert.Equal(0, Get<NavMeshAgent>("werewolf(Clone)").speed);
        Assert.Equal(16, Stat.Health);
        Go("wait 0.5");
        Assert.Equal(0, Host.Find("werewolf(Clone)").transform.childCount);
        Go("wait 0.02");
        Assert.Equal(12, Stat.Health);
        Go("part Player werewolf(Clone)");
        Assert.Equal(3.5f, Get<NavMeshAgent>("werewolf(Clone)").speed);
        // A fill of 0.6 equals 12/20.
        Assert.Equal(0.6f, Get<Image>("Main Camera/ui/health/healthBar").fillAmount);
        // Health regains one point in 2.5 s but reads 20 after 30 more seconds, so regeneration
        // stops at 20.
        Go("wait 2.5");
        Assert.Equal(13, Stat.Health);
        Go("wait 30");
        Assert.Equal(20, Stat.Health);
    }

    [Fact]
    public void Death() {
        Begin(2, ("rebirthPoints", 4));
        Summon();
        Go("touch Player werewolf(Clone)");
        Until(() => Stat.Health <= 0);
        Go("wait 0.02");
        Assert.True(Get<Animator>("Player").GetBool("Died"));
        Assert.True(Get<Animator>("Main Camera").GetBool("fade"));
        // 101 steps of 0.02 s give the death fade about 2 s to return to the lobby, where the 4
        // saved points must still show.
        Until(() => Engine.scene == 1, 101);
        Assert.Equal("4", Text("Main Camera/ui/points"));
    }

    [Fact]
    public void Shop() {
        Begin(2, ("goldLevel", 2));
        Go("touch Player merchant", "button Main Camera/shop/items/metalSword");
        Assert.True(Get<openShop>("merchant").inShop);
        Assert.Equal(("Металлический меч", "9 Урон", "12 Золота"), (Text("Main Camera/shop/name"), Text("Main Camera/shop/upgrade"), Text("Main Camera/shop/cost")));
        Go("button Main Camera/shop/buy");
        // At goldLevel 2 the purchase of the metal sword leaves 8 gold, so the player started with
        // 8 + 12 = 20.
        Assert.Equal((2, 8, "8"), (Game.sword, Game.gold, Text("Main Camera/ui/moneyValue")));
        Assert.True(Active("Player/rotate/metalSword") && Active("Main Camera/ui/weaponForm/metalSword"));
        Assert.False(Active("Player/rotate/woodSword") || Active("Main Camera/ui/weaponForm/woodSword"));
        Assert.True(Active("Main Camera/shop/noBuy"));
        Assert.False(Active("Main Camera/shop/buy"));
        Go("part Player merchant");
        Assert.False(Active("Main Camera/shop"));
    }

    [Fact]
    public void ArenaPause() {
        Begin(2);
        // N pressed while paused must not start a wave, so level stays 0 until back is pressed.
        Go("press Escape", "press N");
        Assert.True(Active("Main Camera/pauseMenu"));
        Assert.False(Get<PlayerArena>("Player").enabled);
        Assert.False(Active("Player/rotate/woodSword"));
        Assert.Equal(0, Game.level);
        Go("button Main Camera/pauseMenu/back", "press N");
        Assert.False(Active("Main Camera/pauseMenu"));
        Assert.True(Get<PlayerArena>("Player").enabled);
        Assert.True(Active("Player/rotate/woodSword"));
        Assert.Equal(1, Game.level);
        Go("press Escape", "button Main Camera/pauseMenu/menu");
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void RebirthReward() {
        Begin(2, ("rebirthPoints", 1));
        // From level 9 the next wave is the tenth and adds one rebirth point; the eleventh adds
        // none.
        Game.level = 9;
        Wave();
        Assert.Equal(2, PlayerPrefs.GetInt("rebirthPoints"));
        Wave();
        Assert.Equal(2, PlayerPrefs.GetInt("rebirthPoints"));
    }

    [Fact]
    public void Win() {
        Begin(2);
        Game.level = 59;
        Wave();
        Assert.True(Active("Main Camera/ui/win"));
        Assert.True(Get<Animator>("Main Camera").GetBool("fade"));
        Until(() => Engine.scene == 0, 101);
    }

    [Fact]
    public void OutOfBounds() {
        Begin(2);
        Go("hold D 1", "touch Player bounds");
        // After a 1 s walk right, touching bounds returns the player to x 0.
        Assert.Equal(0, X);
    }

    [Fact]
    public void Aim() {
        Begin(2);
        Go("mouse 460 360");
        // Aim sets the rotate pivot's z angle, 45° and then 180°, and only the second, leftward
        // aim flips the sprite.
        Assert.Equal(45, Host.Find("Player/rotate").transform.rotation.eulerAngles.z, 3);
        Assert.False(Get<SpriteRenderer>("Player").flipX);
        Go("mouse 340 300");
        Assert.Equal(180, Host.Find("Player/rotate").transform.rotation.eulerAngles.z, 3);
        Assert.True(Get<SpriteRenderer>("Player").flipX);
    }
}

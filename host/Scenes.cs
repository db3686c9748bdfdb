/*
 * Builds the menu, lobby and arena scenes in code. Register puts one builder per index into
 * Engine.scenes, and each builder creates the objects, components and links for that scene. Make
 * creates and parents objects, Set writes fields by name through reflection, including non-public
 * ones, and Button attaches a script plus a Button whose click calls a named method of that
 * script. All three scenes start from Ui, which gives a camera with a canvas child named ui.
 * Objects made inactive here are neither woken nor updated by the engine until they or their
 * ancestors turn active.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Entry i labels builder i and engine scene i; it is used only in the load message.
    /// </summary>
    public static readonly string[] Names = { "menu", "lobby", "arena" };
    private static readonly Action[] builders = { Menu, Lobby, Arena };

    public static void Register() {
        for (int index = 0; index < builders.Length; index++) {
            // Each closure needs its own copy of the index. The loop variable is shared by all
            // closures and ends at 3, which would make every scene index past the arrays.
            int loaded = index;
            Engine.scenes[index] = () => {
                builders[loaded]();
                Console.WriteLine($"scene {loaded} ({Names[loaded]}) loaded");
            };
        }
    }

    private static GameObject Make(string name, GameObject parent = null, bool active = true) {
        var made = new GameObject(name);
        // Without a parent, the object stays a scene root.
        if (parent) made.transform.SetParent(parent.transform);
        made.SetActive(active);
        return made;
    }

    private static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
        Make(name, parent, active).AddComponent<T>();

    private static BoxCollider2D Collider(GameObject owner, bool trigger) {
        var collider = owner.AddComponent<BoxCollider2D>();
        collider.isTrigger = trigger;
        return collider;
    }

    private static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    private static MonoBehaviour Button(string name, GameObject parent, Type script, string method, bool sound = true) {
        var made = Make(name, parent);
        var behaviour = (MonoBehaviour)made.AddComponent(script);
        // Binds the named method as a parameterless action. A missing method, or one with another
        // signature, makes CreateDelegate throw while the scene is built.
        made.AddComponent<Button>().onClick.AddListener((Action)Delegate.CreateDelegate(typeof(Action), behaviour, method));
        // The script's audioSource field is set through Set, so any script built with sound on
        // must declare that field.
        if (sound) Set(behaviour, "audioSource", made.AddComponent<AudioSource>());
        return behaviour;
    }

    private static GameObject Ui() {
        var camera = Make<Camera>("Main Camera").gameObject;
        camera.AddComponent<Animator>();
        var ui = Make<Canvas>("ui", camera);
        ui.sortingOrder = 2;
        ui.gameObject.AddComponent<changeLayer>();
        return ui.gameObject;
    }

    private static void Menu() {
        var ui = Ui();
        // The play button's script gets sceneNum 1, the lobby's index in Names.
        Set(Button("play", ui, typeof(changeScene), "change"), "sceneNum", 1);
        Button("reset", ui, typeof(resetGame), "reset");
        Button("quit", ui, typeof(QuitGame), "quit", false);
    }

    private static void Lobby() {
        var ui = Ui();
        var camera = ui.transform.parent.gameObject;
        camera.AddComponent<CameraFollow>();
        camera.AddComponent<pointsAndExit>().points = Make<TextMeshProUGUI>("points", ui);
        // buyBoard starts inactive, which hides the active buyingBoard inside it along with its
        // upgrade rows.
        var board = Make("buyingBoard", Make("buyBoard", camera, false));
        string[] columns = { "Gold", "Attack", "Defense", "Speed", "Sword", "Armor", "Hat" };
        foreach (var column in columns) {
            // One row per column, such as "GoldUpgrade", each with "Upgrade" and "Cost" text
            // children.
            var upgrade = Make(column + "Upgrade", board, false);
            Make<TextMeshProUGUI>("Upgrade", upgrade);
            Make<TextMeshProUGUI>("Cost", upgrade);
        }
        var pause = Make("pauseMenu", camera, false);
        Button("back", pause, typeof(backToGameLobby), "toGame", false);
        Button("menu", pause, typeof(toMenu), "toMen", false);

        var player = Make<Rigidbody2D>("Player").gameObject;
        Collider(player, false);
        // Set is used rather than a direct assignment so that moveSpeed may be non-public.
        Set(player.AddComponent<Player>(), "moveSpeed", 4.3f);
        player.AddComponent<columnStat>();
        player.AddComponent<walkingSound>().audioSource = player.AddComponent<AudioSource>();
        // Roots such as "columnGold" carry solid colliders, while Darkness alone carries a trigger
        // collider.
        foreach (var column in columns) Collider(Make("column" + column), false);
        Collider(Make("Darkness"), true);
    }

    private static void Arena() {
        var ui = Ui();
        var camera = ui.transform.parent.gameObject;
        camera.AddComponent<game>().audioSource = camera.AddComponent<AudioSource>();
        camera.AddComponent<CameraFollow>();
        string[] swords = { "woodSword", "stoneSword", "metalSword", "crystalSword", "etherealSword" };
        string[] hats = { "sapphireHat", "rubyHat", "emeraldHat", "amethystHat" };
        string[] chests = { "chainChest", "metalChest", "crystalChest", "etherealChest" };
        string[] boots = { "metalBoots", "crystalBoots" };
        // Each pair gives an icon holder under ui and its hidden children, one per item name.
        foreach (var (form, icons) in new[] { ("weaponForm", swords), ("hatForm", hats), ("chestForm", chests), ("bootsForm", boots) }) {
            var icon = Make(form, ui);
            foreach (var name in icons) Make(name, icon, false);
        }
        Make<TextMeshProUGUI>("moneyValue", ui);
        Make("newWave", ui);
        Make<TextMeshProUGUI>("waveCount", ui);
        Make("win", ui, false);
        Make<Image>("healthBar", Make("health", ui));

        var shop = Make("shop", camera, false);
        foreach (var text in new[] { "name", "upgrade", "cost" }) Make<TextMeshProUGUI>(text, shop);
        Button("buy", shop, typeof(buyItem), "buy");
        Make("noBuy", shop);
        var items = Make("items", shop);
        // swords[1..] skips woodSword, so the shop has 4 + 4 + 4 + 2 = 14 item buttons. Each
        // button's script type is found by the item's own name in the assembly of game, and a name
        // with no such type makes the build fail.
        foreach (var item in new[] { swords[1..], hats, chests, boots })
            foreach (var name in item) Button(name, items, typeof(game).Assembly.GetType(name), "show");
        var pause = Make("pauseMenu", camera, false);
        Button("back", pause, typeof(backToGame), "toGame");
        Button("menu", pause, typeof(toMenu), "toMen", false);

        var player = Make<Rigidbody2D>("Player").gameObject;
        Collider(player, false);
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        Set(player.AddComponent<PlayerArena>(), "moveSpeed", 4.3f);
        player.AddComponent<playerStat>();
        player.AddComponent<PlayerVisual>();
        player.AddComponent<walkingSound>().audioSource = player.AddComponent<AudioSource>();
        var rotate = Make<rotateWeapon>("rotate", player).gameObject;
        foreach (var name in swords) {
            var sword = Make(name, rotate, false);
            // Sword colliders are triggers that start disabled. The engine sends contact messages
            // only while both colliders are enabled.
            Collider(sword, true).enabled = false;
            sword.AddComponent<Animator>();
            sword.AddComponent<SwordHit>().audioSource = sword.AddComponent<AudioSource>();
        }

        Collider(Make<openShop>("merchant").gameObject, true);
        // The inactive prefabs root keeps the werewolf template and its teeth asleep and out of
        // Update. Instantiate copies the template's own active flag but not its parent, so copies
        // run.
        var prefabs = Make("prefabs", null, false);
        var werewolf = Make<Rigidbody2D>("werewolf", prefabs).gameObject;
        Collider(werewolf, false);
        werewolf.AddComponent<SpriteRenderer>();
        werewolf.AddComponent<NavMeshAgent>();
        var bite = werewolf.AddComponent<AudioSource>();
        var wolf = werewolf.AddComponent<enemy>();
        wolf.audioSource = bite;
        wolf.teeth = Make<SpriteRenderer>("teeth", prefabs).gameObject;
        // The spawner holds the template object itself.
        Make<summonEnemy>("spawner").enemy = werewolf;
        Collider(Make<outOfBounds>("bounds").gameObject, true);
    }
}

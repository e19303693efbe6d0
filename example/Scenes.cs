// The host's part of the engine: builds the game's three scenes in code, with the names, tags and
// inspector links that the scripts read, as the engine would load them from scene files.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Register only stores the builders. A scene's objects are created each time it is loaded, so
    /// reloading a scene builds fresh objects.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Scene01", Scene01);
        Engine.Register("Scene02", Scene02);
        Engine.Register("Scene03", Scene03);
    }

    /// <summary>The menu.</summary>
    public static void Scene01()
    {
        // The about page is a separate root object, linked to the menu script through ABOUT_PAGE.
        Make("menu").AddComponent<Scene_change>().ABOUT_PAGE = Make("about_page");
    }

    /// <summary>The game: the store page, the player, the zombies' spawners and the HUD.</summary>
    public static void Scene02()
    {
        // Button, storescript and Product_Script share this one object. The other scripts reach
        // them through the fields set below.
        GameObject manager = Make("script_manager");
        Button button = manager.AddComponent<Button>();
        storescript store = manager.AddComponent<storescript>();
        Product_Script shop = manager.AddComponent<Product_Script>();
        manager.AddComponent<AudioSource>();

        // The player starts at x -9, midway between the spawners at x -16 and x -2, which puts 7
        // units on each side.
        GameObject player = Make("player", null, -9, -0.25f);
        player.tag = "player";
        // The same Animator instance sits on the player and in Movement's anim field.
        player.AddComponent<Movement>().anim = player.AddComponent<Animator>();
        player_animation_script animation = player.AddComponent<player_animation_script>();
        // player_animation_script and PlayerScript hold the same Button, whose RIGHT_BTN and
        // LEFT_BTN flags PlayerScript reads while walking.
        animation._button = button;
        PlayerScript walker = player.AddComponent<PlayerScript>();
        walker.speed = 5;
        walker._button = button;
        player.AddComponent<AudioSource>();
        player.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
        // Five root Image objects, h1 to h5.
        for (int i = 1; i <= 5; i++) Add<Image>("h" + i);

        button.player_script = walker;
        button._Store_Script = store;
        button._product_script = shop;
        button._Player1_Fight = animation;
        button.zombie_counter_text = Add<Text>("kill_counter_text");
        button.text1 = Add<Text>("fight_text");
        button.Heart = Make("bonus_heart");

        GameObject page = Make("Store_page");
        store.storepage = page;
        store.store_main1 = Make("store_main1", page);
        store.store_main2 = Make("store_main2", page);
        // store_main2 starts inactive, so at first only store_main1 of the two pages is active.
        store.store_main2.SetActive(false);
        store.AvailableBalace_txt = Add<Text>("balance_text", page);
        store.Available_Zombies_killed_txt = Add<Text>("kills_text", page);
        store.GAMEBALANCE_text = Add<Text>("round_coins_text");
        store.countdown321 = Add<Text>("countdown");
        store.countdown321Object = store.countdown321.gameObject;
        // The countdown text exists from the start but stays inactive.
        store.countdown321Object.SetActive(false);
        foreach (string backdrop in new[] { "bg1", "bg2", "bg3", "bg4", "bg1_bottom", "bg2_bottom", "bg3_bottom", "bg4_bottom" })
            Link(store, backdrop, Add<SpriteRenderer>(backdrop).gameObject);
        // These are Sprites, not GameObjects, so they never appear in Engine.Objects or in show.
        for (int i = 1; i <= 4; i++) Link(store, "bg_img" + i, Art("bg_img" + i));

        GameObject swordImage = Make("sword_img");
        swordImage.AddComponent<Image>();
        Sord_selector_btn picker = swordImage.AddComponent<Sord_selector_btn>();
        picker.Sword_List = Make("sword_list");
        picker.sword = Art("sword");
        shop.Available_Balance = store;
        shop.Not_Enough_Coins_Dialog = Make("dialog", page);
        shop.no_swords_available_text = Make("no_swords_text", page);
        // For i from 2 to 16, which is 15 each, there is a picker sprite w, a sold marker under
        // the store page, and an item a under sword_list.
        for (int i = 2; i <= 16; i++)
        {
            Link(picker, "w" + i, Art("w" + i));
            Link(shop, "sold" + i, Make("sold" + i, page));
            Link(shop, "a" + i, Make("a" + i, picker.Sword_List));
        }
        // Sword 1 is kept apart from the numbered set. It is a root object with sword power 2.
        Add<player1_sowrds_Manager>("sword1").sword_power = 2;

        GameObject blast = Make("ExPLOSION_Button_BLG");
        blast.AddComponent<AudioSource>();
        explosion_btn charge = blast.AddComponent<explosion_btn>();
        // These fields hold the Transforms of the child objects, not their Image or Text
        // components.
        charge.LoadingBar = Add<Image>("blast_bar", blast).transform;
        charge.TextIndicator = Add<Text>("blast_percent", blast).transform;
        charge.TextLoading = Add<Text>("blast_loading", blast).transform;
        charge._myButton = Make("blast_button", blast);
        charge.Boom_img = Make("boom_img", blast);
        // Speed is set by name with a float value.
        Link(charge, "Speed", 10f);

        GameObject clock = Make("Timer_Script");
        timer time = clock.AddComponent<timer>();
        time.TimerTEXT = Add<Text>("clock_text", clock);
        time.spawncountertext = Add<Text>("spawn_text", clock);
        button._pausegame = time;

        // The spawners stand at x -16 and x -2, on either side of the player.
        enemyspawnleft left = Make("EnrmyspawnL", null, -16, -0.25f).AddComponent<enemyspawnleft>();
        enemyspawnright right = Make("EnrmyspawnR", null, -2, -0.25f).AddComponent<enemyspawnright>();
        // Each of the eight zombie prefabs goes to both spawners, in the fields zombie0 to
        // zombie7.
        for (int i = 0; i <= 7; i++)
        {
            GameObject zombie = Zombie(i);
            Link(left, "zombie" + i, zombie);
            Link(right, "zombie" + i, zombie);
        }
        Make("gameover");

        GameObject view = Make("camera");
        view.tag = "MainCamera";
        // At z -10 the camera sits in front of the z 0 plane that every object made by Make lies
        // on.
        view.transform.position = new Vector3(0, 0, -10);
        view.AddComponent<Camera>();
        view.AddComponent<Camera_Follow>().playerTank = player.transform;
        view.AddComponent<screenajustment>();
        view.AddComponent<_Camera_portiat>();
    }

    /// <summary>A zombie prefab: health, coin rate, its own animator, body, box, blood, explosion and health bar.</summary>
    static GameObject Zombie(int kind)
    {
        GameObject zombie = Make("zombie" + kind);
        zombie.tag = "zombie";
        Zombies script = zombie.AddComponent<Zombies>();
        // For example, kind 0 gets health 10 and a coin rate of 100, and kind 7 gets health 24 and
        // a coin rate of 800.
        script.Zombiehealth = 10 + 2 * kind;
        script.Zombie_Coin_Rate = 100 * (kind + 1);
        script.m_Animator = zombie.AddComponent<Animator>();
        script.rigi = zombie.AddComponent<Rigidbody2D>();
        script.rigi.mass = 10;
        zombie.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
        script.system = zombie.AddComponent<ParticleSystem>();
        script.ExpAnimator = Make("explosion", zombie);
        // The explosion is a child of the zombie and starts inactive.
        script.ExpAnimator.SetActive(false);
        script.FILL = Add<Image>("health_bar", zombie);
        // Prefab takes the zombie and its children out of Engine.Objects. They then get no
        // messages and are not listed by show, remaining only as a template held in the spawners'
        // fields.
        Engine.Prefab(zombie);
        return zombie;
    }

    /// <summary>The first commit's loose scripts, each on its own object with what it needs.</summary>
    public static void Scene03()
    {
        GameObject view = Make("camera");
        view.tag = "MainCamera";
        view.AddComponent<Camera>();

        Demo demo = Add<Demo>("demo");
        demo.Pb = Add<ProgressBar>("bar");
        // The ProgressBar setter writes bar.fillAmount, so bar must be set before BarValue is
        // first assigned.
        demo.Pb.bar = demo.Pb.gameObject.AddComponent<Image>();
        demo.PbC = Add<ProgressBarCircle>("bar_circle");
        demo.PbC.bar = demo.PbC.gameObject.AddComponent<Image>();

        test5000 health = Add<test5000>("hp");
        health.a = 100;
        health.FILL = health.gameObject.AddComponent<Image>();

        ExplosionControl control = Add<ExplosionControl>("explosion_control");
        control.explosion1 = Make("explosion1");
        control.explosion2 = Make("explosion2");
        control.wall1 = Make("wall1");
        control.wall2 = Make("wall2");
        control.explosion1.SetActive(false);
        control.explosion2.SetActive(false);
        // Both explosions and wall2 start inactive, leaving wall1 as the only active one of the
        // four.
        control.wall2.SetActive(false);

        PhysicalExplosion explosion = Add<PhysicalExplosion>("physical_explosion");
        explosion.Radius = 5;
        explosion.Force = 10;
        // With the explosion at the origin and Radius 5, crate (x 2), barrel (y 3) and post (x -2)
        // lie within range, while rock (x 8) lies outside. post has no CanDestroy tag.
        Add<Rigidbody>("crate", null, 2).gameObject.AddComponent<Collider>().tag = "CanDestroy";
        Add<Collider>("barrel", null, 0, 3).tag = "CanDestroy";
        Add<Collider>("rock", null, 8).tag = "CanDestroy";
        Add<Collider>("post", null, -2);

        Add<light_control>("light").Light = Add<Light>("lamp");

        Throw thrower = Add<Throw>("thrower");
        thrower.shuriken = Add<Rigidbody2D>("shuriken").gameObject;
        // The shuriken is taken out of the scene and kept only as a template for the thrower.
        Engine.Prefab(thrower.shuriken);

        GameObject zombie = Add<SpriteRenderer>("zombie").gameObject;
        Engine.Prefab(zombie);
        // churiken and the spawner share this one zombie prefab. churiken's object is a child of
        // spawn_area.
        Add<churiken>("churiken", Make("spawn_area"), 4).zombie0 = zombie;

        EnemySpawner spawner = Add<EnemySpawner>("enemy_spawner", null, 6);
        spawner.Spawn_LEFT_OBJ = Make("spawn_left");
        spawner.Spawn_Right_OBJ = Make("spawn_right");
        spawner.zombie0 = zombie;
        spawner.zombie1 = Add<SpriteRenderer>("zombie1").gameObject;
        Engine.Prefab(spawner.zombie1);

        Add<EnemyControl>("enemy");

        GameObject player = Make("player");
        player.AddComponent<Animator>();
        player.AddComponent<player_animation_script>();
        Add<TEST>("test_zombie", null, 0, -0.25f);

        Add<Zombie_Animation_Script>("zombie_animation").gameObject.AddComponent<Animator>();
        Add<rotationtest>("rotation").Z1 = Make("z1");
        Add<Zombie_movment>("zombie_movment");
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        // Every object is placed on the z 0 plane. A null parent leaves it at the root.
        go.transform.position = new Vector3(x, y, 0);
        go.transform.parent = parent?.transform;
        return go;
    }

    /// <summary>
    /// Makes a new object for each component, so every component added this way has its own
    /// GameObject.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component, new() =>
        Make(name, parent, x, y).AddComponent<T>();

    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>Sets an inspector field by name, the way a scene file does, private ones included.</summary>
    static void Link(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
}

// The three scenes as their scene files would hold them: each object, its components and inspector
// values. Art is named blank placeholders.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Builders for the scenes the start can load, one static method per scene name. Each one makes
/// every object, adds its components and fills the fields the scripts read. Buttons that a host
/// line can press are put in clicks.
/// </summary>
public static class Scenes
{
    /// <summary>Each script-locked button's OnClick, as the scene file lists it: the host line a tap sends.</summary>
    public static readonly Dictionary<string, Button> clicks = new Dictionary<string, Button>();

    /// <summary>
    /// Must run before anything looks a scene up. Main checks its argument against Engine.scenes
    /// and lists these keys in its usage line, so a scene left out here cannot be started.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Game"] = Game;
        Engine.scenes["Z_Earn_Ball"] = Z_Earn_Ball;
    }

    /// <summary>
    /// Every object in the scenes goes through here. The tag defaults to Untagged, and z is always
    /// 0.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// Makes a new object for each call, named by name, so each UI element is its own object, and
    /// Engine.Find can reach it by that name.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() { return Make(name).AddComponent<T>(); }

    static Text Text(string name) { return Add<Text>(name); }

    /// <summary>
    /// Only the UI canvases are built enabled. The pause, game-over and win canvases start hidden.
    /// </summary>
    static Canvas Canvas(string name, bool on)
    {
        Canvas c = Add<Canvas>(name);
        c.enabled = on;
        return c;
    }

    static Sprite[] Sprites(string name, int count)
    {
        // Names run from 1, not 0. For example, Sprites("Boss", 24) gives Boss_1 to Boss_24, and
        // the tests expect Boss_1 on the portrait for levels outside 1 to 40.
        return Enumerable.Range(1, count).Select(i => new Sprite { name = name + "_" + i }).ToArray();
    }

    static AudioClip[] Clips(string name, int count)
    {
        return Enumerable.Range(1, count).Select(i => new AudioClip { name = name + "_" + i }).ToArray();
    }

    /// <summary>An object whose contact the scripts tell apart by its tag, named as its tag.</summary>
    static GameObject Contact(string tag, bool active = true)
    {
        // The name and the tag are the same, so a contact can be found by its tag's name.
        GameObject go = Make(tag, tag);
        go.AddComponent<BoxCollider2D>();
        // An inactive contact is not woken when the scene loads, and Engine.All skips it.
        go.activeSelf = active;
        return go;
    }

    /// <summary>
    /// The main menu: music toggle, ball count, upgrade shop, save button and loading screen.
    /// </summary>
    static void Menu()
    {
        Make("First_Log_Game").AddComponent<First_Log_Game>();

        GameObject camera = Make("Camera_Music", "MainCamera");
        camera.AddComponent<Camera>();
        Camera_Music music = camera.AddComponent<Camera_Music>();
        music.nomar = new AudioMixerSnapshot { name = "Normal" };
        music.Mute = new AudioMixerSnapshot { name = "Mute" };
        music.spriteNomar = new Sprite { name = "Music_On" };
        music.spriteMute = new Sprite { name = "Music_Off" };
        music.musicImage = Add<Image>("Music_Button");

        Add<Buy_Ball_Text>("Buy_Ball_Text").total_Ball_Text = Text("Total_Gold");

        GameObject shopObject = Make("Upgrades_Shop");
        shopObject.AddComponent<AudioSource>();
        Upgrades_Shop shop = shopObject.AddComponent<Upgrades_Shop>();
        shop.lockSprite = new Sprite { name = "Locked" };
        shop.unLockSprite = new Sprite { name = "Unlocked" };
        // Slot order is shared by the buttons, their images and the price texts, so index i means
        // the same upgrade in each array.
        string[] slots = { "Health", "Mana", "Ball", "BigBoom", "Kame", "Saiyan" };
        GameObject[] buttons = slots.Select(s => Make(s + "_Button")).ToArray();
        shop.increase_Skill_Image = buttons.Select(b => b.AddComponent<Image>()).ToArray();
        foreach (Image image in shop.increase_Skill_Image)
            image.sprite = shop.lockSprite;
        shop.increase_Skill_Button = buttons.Select(b => b.AddComponent<Button>()).ToArray();
        // Buttons start disabled and their images start on the lock sprite.
        foreach (Button button in shop.increase_Skill_Button)
            button.enabled = false;
        // The purchase names differ from the slot names, but they line up by index. For example,
        // "Upgrades_Shop Sayia_Skill" maps to Saiyan_Button at index 5.
        string[] purchases = { "Health", "Mana", "Ball_Skill", "BigBoom_Skill", "Kame_Skill", "Sayia_Skill" };
        for (int i = 0; i < purchases.Length; i++)
            clicks["Upgrades_Shop " + purchases[i]] = shop.increase_Skill_Button[i];
        shop.need_Gold_Text = slots.Select(s => Text(s + "_Price")).ToArray();
        shop.increase_Skill_Text = new[] { Text("Health"), Text("Mana"), Text("Saiyan"), Text("Saiyan_Power") };
        shop.current_Level_Text = new[] { Text("Health_Level"), Text("Mana_Level") };
        shop.sprite_Saiyan_Icon = Sprites("Saiyan_Icon", 12);
        shop.up_Saiyan_Image = Add<Image>("Saiyan_Icon");
        // Three rows of six images for the ball, big-boom and kame levels. All of them start
        // hidden.
        shop.ball = Enumerable.Range(1, 6).Select(i => Add<Image>("Ball_" + i)).ToArray();
        shop.big_Boom = Enumerable.Range(1, 6).Select(i => Add<Image>("BigBoom_" + i)).ToArray();
        shop.kame = Enumerable.Range(1, 6).Select(i => Add<Image>("Kame_" + i)).ToArray();
        foreach (Image image in shop.ball.Concat(shop.big_Boom).Concat(shop.kame))
            image.enabled = false;
        shop.totalGold = Text("Shop_Gold");
        shop.lockSave = new Sprite { name = "Save_Locked" };
        shop.unLockSave = new Sprite { name = "Save_Unlocked" };
        // A single object carries both the save button and its image. It starts disabled and shows
        // the locked sprite.
        GameObject save = Make("Save_Button");
        shop.saveGameButton = save.AddComponent<Button>();
        shop.saveGameButton.enabled = false;
        clicks["Upgrades_Shop SaveGame"] = shop.saveGameButton;
        shop.saveGameImage = save.AddComponent<Image>();
        shop.saveGameImage.sprite = shop.lockSave;
        // The save prompt starts inactive, so it is not woken at load.
        shop.save_Object = Make("Save_Prompt");
        shop.save_Object.AddComponent<Image>();
        shop.save_Object.activeSelf = false;

        // The loading screen starts inactive and is handed to Z_Loadding.
        GameObject loading = Make("Loading");
        loading.AddComponent<Image>();
        loading.activeSelf = false;
        Add<Z_Loadding>("Z_Loadding").levelLoadScene = loading;
    }

    /// <summary>
    /// The boss fight: camera, controller and canvases, then 24 boss prefabs, 11 helper prefabs, a
    /// pool of coins, the hero, the fixed contacts, the shockwave and the double-gold offer.
    /// </summary>
    static void Game()
    {
        Make("Main Camera", "MainCamera").AddComponent<Camera>();

        GameObject gameObject = Make("GameController", "GameController");
        GameController game = gameObject.AddComponent<GameController>();
        gameObject.AddComponent<AudioSource>();
        gameObject.AddComponent<Show_Inter_Ads>().adUnitId = "interstitial";
        game.uiCanvas = Canvas("UI_Canvas", true);
        game.pauseConvas = Canvas("Pause_Canvas", false);
        game.gameoverCanvas = Canvas("GameOver_Canvas", false);
        game.levelCompoleteCanvas = Canvas("Win_Canvas", false);
        game.slider_Boss_Health = Add<Slider>("Boss_Health");
        // Fixed at 200. The tests expect the same 200 for a Boss_Power_2 hit on the hero.
        game.boss_Power3_Dame = 200;
        // Order matters to the scripts: fight gold, then the lost screen, then the win screen. The
        // same holds for the two totals below.
        game.earnGold = new[] { Text("Gold"), Text("Lost_Gold"), Text("Win_Gold") };
        game.totalGoldText = new[] { Text("Lost_Total"), Text("Win_Total") };
        game.bouns_gold_Text = Text("Win_Bonus");
        game.audioClips = Clips("Game_Sound", 2);
        game.thisBackGround = Add<SpriteRenderer>("Background");
        game.backGround = Sprites("Background", 3);
        // The boss spawn point at (6, -2.6). The tests expect the boss to start at x 6.
        game.posSpawnBoss = Make("Boss_Spawn", "Untagged", 6, -2.6f).transform;
        game.saiyan_Boss_Image = Add<Image>("Boss_Portrait");
        game.saiyan_Boss_Sprit = Sprites("Boss", 24);

        // One skill object, one hit effect and one set of five clips, shared by all 24 bosses.
        GameObject skill = Make("Boss_Skill");
        Animator bossHit = Add<Animator>("Boss_Hit_Effect");
        AudioClip[] bossSounds = Clips("Boss_Sound", 5);
        // One boss prefab per level value n, from 1 to 24. All of them are named and tagged Boss.
        // Engine.Asset takes each one out of the scene's object list, so none is found or updated
        // until it is brought in.
        game.bossGameObject = Enumerable.Range(1, 24).Select(n =>
        {
            GameObject go = Make("Boss", "Boss");
            BossController_2 boss = go.AddComponent<BossController_2>();
            go.AddComponent<Animator>();
            go.AddComponent<AudioSource>();
            go.AddComponent<BoxCollider2D>();
            boss.current_Boss_Value = n;
            boss.skill_Pos = skill;
            boss.boss_Hit_Effect_Ani = bossHit;
            boss.audi_Clip = bossSounds;
            boss.distance_Attack = 2.5f;
            boss.value_Resert_Skill = 3;
            boss.pos = new[] { new Vector3(1.5f, 0, 0), new Vector3(3, 0, 0) };
            boss.pos_Boss_Spect_Skill = new[] { new Vector3(7, -2.6f, 0), new Vector3(-7, -2.6f, 0) };
            // How many helper slots each boss has: 15 has 4, 17 has 8, 23 and 24 have 2, and every
            // other boss has 3. The tests check boss 17's eight slots.
            int helpers = n == 15 ? 4 : n == 17 ? 8 : n >= 23 ? 2 : 3;
            boss.bot_Spect_Skill = new GameObject[helpers];
            // Helper spots step left by 2 from x 8 at y -3.1. For example, 3 helpers stand at 8, 6
            // and 4, and 8 helpers stand at 8 down to -6.
            boss.pos_Bot = Enumerable.Range(0, helpers).Select(i => new Vector3(8 - 2 * i, -3.1f, 0)).ToArray();
            return Engine.Asset(go);
        }).ToArray();

        // Helper prefab kinds: 1 waits at its target then explodes, 2 explodes there, 3 walks left.
        int[] kinds = { 1, 2, 3, 3, 2, 3, 3, 2, 2, 1, 3 };
        // Index i gives Helper_(i+1) with kind kinds[i] and target x targets[i]. For example,
        // Helper_2 is kind 2 with target 0, and Helper_5 is kind 2 with target -4.
        float[] targets = { 0, 0, 0, 0, -4, 0, 0, 4, -4, 3, 0 };
        game.bot_Boss_Spawn = Enumerable.Range(0, kinds.Length).Select(i =>
        {
            GameObject go = Make("Helper_" + (i + 1));
            Bot_Boss bot = go.AddComponent<Bot_Boss>();
            go.AddComponent<Animator>();
            go.AddComponent<BoxCollider2D>();
            bot.kind_Of_Bot = kinds[i];
            bot.speed = 4;
            bot.pos_Player = new Vector3(targets[i], -3.1f, 0);
            // Each helper prefab starts inactive.
            go.activeSelf = false;
            return Engine.Asset(go);
        }).ToArray();
        // Five coins stay in the scene as a pool rather than as prefabs. They are inactive and
        // tagged Ball_Coin.
        game.object_Spawn = Enumerable.Range(0, 5).Select(i =>
        {
            GameObject coin = Make("Coin", "Ball_Coin");
            coin.AddComponent<BoxCollider2D>();
            coin.activeSelf = false;
            return coin;
        }).ToArray();

        // The hero starts at (-6, -2.6), tagged Players.
        GameObject hero = Make("Player", "Players", -6, -2.6f);
        PlayerController player = hero.AddComponent<PlayerController>();
        hero.AddComponent<Animator>();
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<AudioSource>();
        hero.AddComponent<BoxCollider2D>();
        // These two contacts are active and are named Big_Boom and Kame, after their tags.
        player.posSkill = new[] { Contact("Big_Boom").transform, Contact("Kame").transform };
        player.damageText = Text("Power");
        player.slider_Player_Health = Add<Slider>("Player_Health");
        player.slider_Player_Mana = Add<Slider>("Player_Mana");
        player.saiyan_Level_Text = Text("SSJ");
        player.saiyan_Player_Image = Add<Image>("Player_Portrait");
        player.saiyan_Player_Sprit = Sprites("Player", 13);
        player.ball_Skill_Image = Add<Image>("Ball_Cooldown");
        player.bigBoom_Skill_Image = Add<Image>("BigBoom_Cooldown");
        player.kame_Skill_Image = Add<Image>("Kame_Cooldown");
        player.dash_Image = Add<Image>("Dash_Cooldown");
        player.audi_Clip = Clips("Player_Sound", 6);
        // Three pooled balls start inactive. Each gets a Rigidbody2D, which the frame moves by its
        // velocity once the ball is active.
        player.ball_Gameobject = Enumerable.Range(0, 3).Select(i => Contact("Ball", false)).ToArray();
        player.ball_Rb = player.ball_Gameobject.Select(b => b.AddComponent<Rigidbody2D>()).ToArray();
        player.hit_effect_Ani = Add<Animator>("Player_Hit_Effect");

        // One active contact for each of these tags, so every tag a hit can carry is present in
        // the scene.
        foreach (string tag in new[] { "Player_Attack", "Boss_Attack", "Boss_Power_1", "Boss_Power_2", "Wall" })
            Contact(tag);

        GameObject shockObject = Make("Shock_Boss", "Untagged", 6, -4.15f);
        shockObject.AddComponent<Animator>();
        shockObject.AddComponent<AudioSource>();
        shockObject.AddComponent<SpriteRenderer>();
        // Seven shockwave spots at x 6, 4, 2, 0, -2, -4 and -6, all at the shock's height of
        // -4.15.
        shockObject.AddComponent<Shock_Boss>().number_Shock_Vector = Enumerable.Range(0, 7).Select(i => new Vector3(6 - 2 * i, -4.15f, 0)).ToArray();

        X_2_Ball x2 = Add<X_2_Ball>("X_2_Ball");
        x2.freeGold_Button = Add<Button>("X2_Button");
        x2.freeGold_Image = Add<Image>("X2_Image");
        x2.x2_Earn_Gold_Text = Text("X2_Gold");
        x2.totalGold_Text = Text("X2_Total");
        // The double-gold offer reads the fight's gold through this GameController.
        x2.gamecon = game;
        clicks["X_2_Ball ShowAd"] = x2.freeGold_Button;
    }

    /// <summary>
    /// The planet run: a following camera, the hero, the planet and its effects, two looping
    /// background tiles and the double-ball offer.
    /// </summary>
    static void Z_Earn_Ball()
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        Z_Camera follow = camera.AddComponent<Z_Camera>();

        // The camera follows this transform, and so do both background tiles.
        GameObject hero = Make("Player", "Players", 0, -0.35f);
        Z_PlayerController player = hero.AddComponent<Z_PlayerController>();
        hero.AddComponent<Animator>();
        hero.AddComponent<AudioSource>();
        follow.player_Trans = hero.transform;
        player.audi_Clip = Clips("Player_Sound", 4);
        player.z_Ball_Text = Text("Balls");
        player.saiyan_Slider = Add<Slider>("Saiyan_Bar");
        player.power_Slider = Add<Slider>("Power_Bar");
        player.ui_Canvas = Canvas("UI_Canvas", true);
        player.pause_Canvas = Canvas("Pause_Canvas", false);
        player.gameOver_Canvas = Canvas("GameOver_Canvas", false);
        player.ball_Earn_Text = Text("Earned_Balls");
        player.ball_X2_Text = Text("X2_Balls");
        player.ball_Total_Text = Text("Total_Balls");
        player.show_Menu_Adss = Add<Show_Menu_Ads>("Show_Menu_Ads");
        player.show_Menu_Adss.adUnitId = "interstitial";

        GameObject planetObject = Make("Planet", "Untagged", 18, -0.35f);
        planetObject.AddComponent<Animator>();
        planetObject.AddComponent<AudioSource>();
        Z_Planets planet = planetObject.AddComponent<Z_Planets>();
        planet.planets_S = planetObject.AddComponent<SpriteRenderer>();
        // The planet is placed at x 18 and has 19 sprites.
        planet.planets_Sprits = Sprites("Planet", 19);
        planet.mirror_Ani = Add<Animator>("Mirror");
        planet.effect = Add<ParticleSystem>("Effect");
        planet.effect_Trans = planet.effect.transform;
        planet.z_Con = player;
        planet.text_Ani = Add<Animator>("Percent");
        // The percent text sits on the same object as its animator.
        planet.phantram_Text = planet.text_Ani.gameObject.AddComponent<Text>();
        planet.pow_Text = Text("Pow");
        // The planet and the player each hold the other, so either one can reach its partner.
        player.planet_Scrips = planet;

        for (int i = 0; i < 2; i++)
        {
            // Two tiles, 27.75 apart, at x 0 and x 27.75.
            Z_Loop_BackGround tile = Make("Background_" + (i + 1), "Untagged", i * 27.75f).AddComponent<Z_Loop_BackGround>();
            tile.player_Object = hero.transform;
            tile.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Background_Tile" };
        }

        Z_X2_Ball x2 = Add<Z_X2_Ball>("Z_X2_Ball");
        x2.freeGold_Button = Add<Button>("X2_Button");
        x2.freeGold_Image = Add<Image>("X2_Image");
        // Reuses the player's X2 and total texts, so the offer and the player write to the same
        // Text objects.
        x2.x2_Earn_Gold_Text = player.ball_X2_Text;
        x2.totalGold_Text = player.ball_Total_Text;
        x2.z_PlayerCon = player;
        clicks["Z_X2_Ball ShowAd"] = x2.freeGold_Button;
    }
}

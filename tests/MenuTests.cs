/*
 * Drives the Menu scene through the shared Scene helpers and checks the results in the save store,
 * the UI and the audio mixer. Each test starts from an empty store via Fresh, sends commands by
 * object and method name, and may reload Menu to prove that values survive a launch. The tests
 * cover first-launch seeding, the music toggle, shop prices and their caps, saving a purchase, and
 * the loading overlay that opens Z_Earn_Ball.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MenuTests
{
    /// <summary>
    /// Compares by sprite name because that name is how the tests tell locked, unlocked and toggled
    /// states apart.
    /// </summary>
    static string Sprite(string name) { return Get<Image>(name).sprite.name; }

    [Fact]
    public void First_launch_seeds_the_store_and_a_later_launch_keeps_it()
    {
        Fresh("Menu");
        // Keys and expected values pair by index, so both arrays must keep the same order and
        // length.
        string[] keys = { "LEVELS", "HEALTH", "MANA", "BALL_SKILL", "BIGBOOM_SKILL", "KAME_SKILL", "SAIYA_LEVEL", "TOTALGOLD", "FIRST_LOG_GAME" };
        int[] seeded = { 1, 0, 0, 1, 1, 1, 1, 50, 1 };
        for (int i = 0; i < keys.Length; i++)
            Assert.Equal(seeded[i], PlayerPrefs.GetInt(keys[i]));
        Assert.Equal("50", Text("Total_Gold"));
        // Writes values that differ from the seeds, so the reload can show that a second launch
        // leaves an existing store alone.
        PlayerPrefs.SetInt("TOTALGOLD", 80);
        PlayerPrefs.SetInt("LEVELS", 5);
        Host.Load("Menu");
        Assert.Equal(80, PlayerPrefs.GetInt("TOTALGOLD"));
        Assert.Equal(5, PlayerPrefs.GetInt("LEVELS"));
        // The stored value is right at once after the reload, but the gold label is only checked
        // after a short wait.
        Host.Wait(0.1f);
        Assert.Equal("80", Text("Total_Gold"));
    }

    [Fact]
    public void Music_toggle_switches_snapshot_and_sprite_and_starts_as_left()
    {
        Fresh("Menu");
        Assert.Equal("Normal", AudioMixerSnapshot.current.name);
        Assert.Equal("Music_On", Sprite("Music_Button"));
        // One toggle switches the snapshot, the sprite and the stored MUTE flag together.
        Send("Camera_Music OnMusic");
        Assert.Equal("Mute", AudioMixerSnapshot.current.name);
        Assert.Equal("Music_Off", Sprite("Music_Button"));
        Assert.Equal(1, PlayerPrefs.GetInt("MUTE"));
        // After the reload the muted state is restored from the store.
        Host.Load("Menu");
        Assert.Equal("Mute", AudioMixerSnapshot.current.name);
        Assert.Equal("Music_Off", Sprite("Music_Button"));
        Send("Camera_Music OnMusic");
        Assert.Equal("Normal", AudioMixerSnapshot.current.name);
        Assert.Equal(0, PlayerPrefs.GetInt("MUTE"));
    }

    [Fact]
    public void Shop_buys_health_locks_what_is_unaffordable_and_saves_on_request()
    {
        Fresh("Menu");
        string[] slots = { "Health", "Mana", "Ball", "BigBoom", "Kame", "Saiyan" };
        // With the seeded 50 gold, only the Health and Mana slots (each priced 50) have enabled
        // buttons, and the three skill slots show only their first pip.
        Assert.Equal(new[] { "1000", "500", "Lvl +0", "Lvl +0", "SSJ1", "360", "50" },
            new[] { Text("Health"), Text("Mana"), Text("Health_Level"), Text("Mana_Level"), Text("Saiyan"), Text("Saiyan_Power"), Text("Shop_Gold") });
        Assert.Equal(new[] { "50", "50", "700", "1000", "1500", "1000" }, System.Array.ConvertAll(slots, s => Text(s + "_Price")));
        Assert.Equal(new[] { true, true, false, false, false, false }, System.Array.ConvertAll(slots, s => Get<Button>(s + "_Button").enabled));
        Assert.True(Get<Image>("Ball_1").enabled && Get<Image>("BigBoom_1").enabled && Get<Image>("Kame_1").enabled);
        Assert.False(Get<Image>("Ball_2").enabled);

        // Buying Health spends all 50 gold, so gold goes from 50 to 0, Health from 1000 to 1100
        // and its price from 50 to 60.
        Send("Upgrades_Shop Health");
        Assert.Equal(new[] { "0", "1100", "Lvl +1", "60" }, new[] { Text("Shop_Gold"), Text("Health"), Text("Health_Level"), Text("Health_Price") });
        // At zero gold every button is disabled, including Mana.
        Assert.All(slots, s => Assert.False(Get<Button>(s + "_Button").enabled));
        Assert.Equal("Locked", Sprite("Mana_Button"));
        Assert.True(Get<Button>("Save_Button").enabled);
        Assert.Equal("Save_Unlocked", Sprite("Save_Button"));
        Assert.True(Engine.Find("Save_Prompt").activeSelf);
        // The purchase stays unsaved until SaveGame runs, even though the save prompt is showing.
        Assert.Equal(0, PlayerPrefs.GetInt("HEALTH"));

        Send("Upgrades_Shop SaveGame");
        Assert.Equal(1, PlayerPrefs.GetInt("HEALTH"));
        Assert.Equal(0, PlayerPrefs.GetInt("TOTALGOLD"));
        Assert.False(Engine.Find("Save_Prompt").activeSelf);
        Host.Load("Menu");
        Assert.Equal(new[] { "1100", "Lvl +1", "0" }, new[] { Text("Health"), Text("Health_Level"), Text("Shop_Gold") });
    }

    [Fact]
    public void Each_purchase_follows_its_price_table_up_to_its_cap()
    {
        Fresh("Menu");
        // The large balance keeps gold from limiting any purchase below, so only each slot's cap
        // stops it.
        PlayerPrefs.SetInt("TOTALGOLD", 99999998);
        Host.Load("Menu");
        Send("Upgrades_Shop Ball_Skill");
        Assert.Equal("1300", Text("Ball_Price"));
        Assert.True(Get<Image>("Ball_2").enabled);
        // Ball is bought 1 + 4 = 5 times, BigBoom and Kame 4 + 1 = 5 times each, which reaches Max
        // for all three and lights pip 6.
        for (int i = 0; i < 4; i++)
            Send("Upgrades_Shop Ball_Skill", "Upgrades_Shop BigBoom_Skill", "Upgrades_Shop Kame_Skill");
        Send("Upgrades_Shop BigBoom_Skill", "Upgrades_Shop Kame_Skill");
        Assert.Equal(new[] { "Max", "Max", "Max" }, new[] { Text("Ball_Price"), Text("BigBoom_Price"), Text("Kame_Price") });
        Assert.True(Get<Image>("Ball_6").enabled && Get<Image>("BigBoom_6").enabled && Get<Image>("Kame_6").enabled);
        Assert.False(Get<Button>("Ball_Button").enabled);
        // Eleven Saiyan purchases reach SSBlue4 with power 6300.
        for (int i = 0; i < 11; i++)
            Send("Upgrades_Shop Sayia_Skill");
        Assert.Equal(new[] { "SSBlue4", "6300", "Max" }, new[] { Text("Saiyan"), Text("Saiyan_Power"), Text("Saiyan_Price") });
        // Two Mana buys take it from 500 to 600 (+50 each) and its price from 50 to 70 (+10 each),
        // and Mana is still not capped.
        Send("Upgrades_Shop Mana", "Upgrades_Shop Mana");
        Assert.Equal(new[] { "600", "Lvl +2", "70" }, new[] { Text("Mana"), Text("Mana_Level"), Text("Mana_Price") });
        Assert.True(Get<Button>("Mana_Button").enabled);
    }

    [Fact]
    public void Shop_unlocks_a_slot_at_exactly_its_price()
    {
        // 699 and 700 sit on either side of Ball's price, so the button must unlock only at an
        // equal balance.
        foreach (int gold in new[] { 699, 700 })
        {
            Fresh("Menu");
            PlayerPrefs.SetInt("TOTALGOLD", gold);
            Host.Load("Menu");
            Assert.Equal(gold == 700, Get<Button>("Ball_Button").enabled);
            Assert.Equal(gold == 700 ? "Unlocked" : "Locked", Sprite("Ball_Button"));
        }
    }

    [Fact]
    public void Loading_shows_the_overlay_then_the_planet_run_answers()
    {
        Fresh("Menu");
        // The overlay appears at once, and the scene change follows after a short wait.
        Send("Z_Loadding OnClickButton");
        Assert.True(Engine.Find("Loading").activeSelf);
        Host.Wait(0.1f);
        Assert.Equal("Z_Earn_Ball", Engine.sceneName);
        Send("Player Begin_Scene");
        Assert.Equal("Run", Get<Animator>("Player").lastTrigger);
    }
}

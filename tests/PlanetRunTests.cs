/*
 * Plays the Z_Earn_Ball planet run frame by frame and checks how the hero, the power meter, the
 * planet and the rewards respond. Arrive brings the hero to the first planet, Strike advances
 * frames until the meter reaches a target and then taps, and Next_Planet sends the explosion
 * events and waits for the run to the next planet. The tests follow the meter's swing and its
 * strike bands, the ball and power rewards, Saiyan levelling, the loss screen with its ads,
 * pausing, and background tiling.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class PlanetRunTests
{
    static Z_PlayerController Hero() { return Get<Z_PlayerController>("Player"); }
    static float Meter() { return Get<Slider>("Power_Bar").value; }
    static float X(string name) { return Engine.Find(name).transform.position.x; }
    static string Trigger(string name) { return Get<Animator>(name).lastTrigger; }

    static void Arrive()
    {
        Fresh("Z_Earn_Ball");
        Send("Player Begin_Scene");
        // One second is long enough for the run to finish: the hero reaches x 14.5 and the attack
        // begins, as the first test shows.
        Host.Wait(1);
    }

    /// <summary>Runs frames until the meter reaches at least `at`, then taps; gives the value struck.</summary>
    static float Strike(float at)
    {
        // The frame limit stops the loop if the meter never reaches the target. The meter can pass
        // the target between frames, which is why the value actually struck is returned.
        for (int frame = 0; frame < 2000 && Meter() < at; frame++)
            Engine.Frame(Host.frame);
        float struck = Meter();
        Send("Player On_Attack_Planets");
        return struck;
    }

    /// <summary>The planet's events after an explosion, the hero's Saiyan event, and the run to the next planet.</summary>
    static void Next_Planet()
    {
        Send("Planet End_Clrack_10", "Planet Exploy_Planets", "Player Saiyan");
        Host.Wait(1.3f);
    }

    [Fact]
    public void Hero_runs_to_the_planet_then_the_meter_swings()
    {
        Fresh("Z_Earn_Ball");
        Send("Player Begin_Scene");
        Host.Wait(0.5f);
        // The hero covers about 7.5 units in the first half second and stops at 14.5. The camera
        // sits 4 units ahead of the hero.
        Assert.Equal(7.5f, X("Player"), 1);
        Host.Wait(0.5f);
        Assert.Equal(14.5f, X("Player"), 3);
        Assert.Equal("BeginAttack", Trigger("Player"));
        Assert.Equal(18.5f, X("Main Camera"), 3);
        float before = Meter();
        Engine.Frame(Host.frame);
        // A rising step adds 0.6 plus one hundredth of the current value, so a value of 50 becomes
        // 51.1.
        Assert.Equal(before + 0.6f + before / 100, Meter(), 3);
    }

    [Fact]
    public void Meter_turns_down_at_100_and_up_at_0()
    {
        Arrive();
        float force = Meter();
        bool rising = true;
        int turns = 0;
        for (int frame = 0; frame < 400; frame++)
        {
            // A falling step subtracts 0.6 plus one eightieth of the value. The expected value is
            // clamped to 0–100, and direction flips once the unclamped value crosses a bound.
            force = rising ? force + 0.6f + force / 100 : force - 0.6f - force / 80;
            Engine.Frame(Host.frame);
            Assert.Equal(System.Math.Clamp(force, 0, 100), Meter(), 2);
            if (rising ? force >= 100 : force <= 0)
            {
                rising = !rising;
                turns++;
            }
        }
        Assert.True(turns >= 2);
    }

    [Fact]
    public void Strike_under_88_cracks_the_planet_by_band_and_ends_the_run()
    {
        foreach (float at in new[] { 0f, 76f })
        {
            Arrive();
            float struck = Strike(at);
            // Any strike below 88 ends the run. A strike at 0 gives crack 1 and one at 76 gives
            // crack 9. The shown percent is the struck value truncated, and the meter stays
            // frozen.
            Assert.Equal(at == 0 ? "Clrack 1" : "Clrack 9", Trigger("Planet"));
            Assert.Equal("Mirror 1", Trigger("Mirror"));
            Assert.True(Hero().is_GameOver);
            Host.Wait(1);
            Assert.Equal((int)struck + "%", Text("Percent"));
            Assert.Equal("0 Pow", Text("Pow"));
            Assert.Equal(struck, Meter());
        }
    }

    [Fact]
    public void Strike_from_88_explodes_the_planet_in_four_tiers()
    {
        // Each tier pairs a strike threshold with a ball count and a Saiyan fill by index. Only a
        // full-power strike (100) plays mirror 3.
        float[] at = { 88, 92, 96, 100 };
        string[] balls = { "2", "3", "4", "6" };
        float[] fill = { 0.3f, 0.4f, 0.6f, 0.8f };
        for (int tier = 0; tier < 4; tier++)
        {
            Arrive();
            Strike(at[tier]);
            Assert.Equal("Clrack 10", Trigger("Planet"));
            Assert.Equal(tier == 3 ? "Mirror 3" : "Mirror 2", Trigger("Mirror"));
            Assert.Equal(balls[tier], Text("Balls"));
            Assert.Equal(fill[tier], Hero().saiyan_pow);
            Assert.Equal(1.0f, Hero().power_Point, 3);
            Assert.False(Hero().is_GameOver);
            // A second tap after the explosion must not pay the balls again.
            Send("Player On_Attack_Planets");
            Assert.Equal(balls[tier], Text("Balls"));
            Host.Wait(1);
            // The shown percent may be one more than the threshold because the meter can overshoot
            // before the tap.
            Assert.InRange(int.Parse(Text("Percent").TrimEnd('%')), (int)at[tier], tier == 3 ? 100 : (int)at[tier] + 1);
        }
    }

    [Fact]
    public void Explosion_moves_the_planet_on_and_the_bar_levels_the_hero_past_its_threshold()
    {
        Arrive();
        Strike(88);
        Send("Planet End_Clrack_10");
        Assert.Equal("Planet_19", Get<SpriteRenderer>("Planet").sprite.name);
        Assert.Equal("Exploy", Trigger("Planet"));
        Assert.True(Get<ParticleSystem>("Effect").isPlaying);
        // The effect plays at x 18, and then the planet moves on 18.5 units to 36.5.
        Assert.Equal(18, X("Effect"), 3);
        Send("Planet Exploy_Planets");
        Assert.Equal(36.5f, X("Planet"), 3);
        Assert.Equal("Saiyan", Trigger("Player"));
        Host.Wait(1);
        // The first 88 strike fills the Saiyan bar to 60 × 0.3 = 18.
        Assert.Equal(60 * 0.3f, Get<Slider>("Saiyan_Bar").value, 2);
        Send("Player Saiyan");
        Assert.Null(Get<Animator>("Player").runtimeAnimatorController);
        Assert.Equal("Run", Trigger("Player"));
        Host.Wait(1.3f);
        Assert.Equal(33, X("Player"), 3);

        Strike(88);
        Send("Planet End_Clrack_10", "Planet Exploy_Planets");
        Host.Wait(5);
        // After the second explosion the bar's maximum rises to 150, and the Saiyan event swaps in
        // a new animator controller.
        Assert.Equal(150, Get<Slider>("Saiyan_Bar").maxValue);
        Send("Player Saiyan");
        Assert.Equal("Z_Ball/Z_SS2/Z_Player_2", Get<Animator>("Player").runtimeAnimatorController.name);
        Host.Wait(1.3f);
        // Each run to the next planet moves the hero 18.5 units, from 14.5 to 33 and then to 51.5.
        Assert.Equal(51.5f, X("Player"), 3);
    }

    [Fact]
    public void Later_planets_pay_more_balls_and_power_grows_in_smaller_steps()
    {
        Arrive();
        var power = new List<float>();
        for (int planet = 0; planet < 5; planet++)
        {
            Strike(88);
            power.Add(Hero().power_Point);
            Next_Planet();
        }
        Assert.Equal("11", Text("Balls"));
        // Five 88 strikes pay 11 balls in all. Power rises by 0.4, 0.4, 0.3 and 0.3.
        Assert.Equal(new[] { 1.0f, 1.4f, 1.8f, 2.1f, 2.4f }, power.ConvertAll(p => (float)System.Math.Round(p, 2)));
    }

    [Fact]
    public void Loss_shows_the_balls_earned_stores_them_and_the_rewarded_ad_pays_them_again()
    {
        Arrive();
        Strike(88);
        Next_Planet();
        Strike(0);
        Send("Planet Lost_Clrack");
        Assert.Equal("Idle", Trigger("Player"));
        Send("Planet Lost_Game");
        Assert.True(Get<Canvas>("GameOver_Canvas").enabled);
        // The 2 earned balls are added to the 50 seeded gold and stored right away, and time is
        // stopped.
        Assert.Equal(new[] { "2", "0", "52" }, new[] { Text("Earned_Balls"), Text("X2_Balls"), Text("Total_Balls") });
        Assert.Equal(52, PlayerPrefs.GetInt("TOTALGOLD"));
        Assert.Equal(0, Time.timeScale);
        Send("Z_X2_Ball ShowAd");
        Assert.False(Get<Button>("X2_Button").enabled);
        Assert.False(Get<Image>("X2_Image").enabled);
        // The rewarded ad pays the earned 2 once more, giving 54, and disables its own button and
        // image.
        Assert.Equal(new[] { "+2", "54" }, new[] { Text("X2_Balls"), Text("Total_Balls") });
        Assert.Equal(54, PlayerPrefs.GetInt("TOTALGOLD"));
    }

    [Fact]
    public void Interstitial_shows_on_about_half_the_losses_and_is_destroyed_only_then()
    {
        int shown = Interstitials_Shown(20, () =>
        {
            Arrive();
            Strike(0);
            Send("Planet Lost_Game", "Player OnDesTroy_Ads");
        }, "Show_Menu_Ads");
        // The range 1 to 19 out of 20 runs allows for chance but fails if interstitials are always
        // or never shown.
        Assert.InRange(shown, 1, 19);
    }

    [Fact]
    public void Pause_freezes_the_run_until_resumed_and_is_ignored_after_game_over()
    {
        Fresh("Z_Earn_Ball");
        Send("Player Begin_Scene", "Player Pause_Game");
        Host.Wait(1);
        Assert.True(Get<Canvas>("Pause_Canvas").enabled);
        Assert.False(Get<Canvas>("UI_Canvas").enabled);
        // Pausing before the run holds the hero at x 0 for a whole second.
        Assert.Equal(0, X("Player"));
        Send("Player Resume_Game");
        Host.Wait(0.5f);
        Assert.Equal(7.5f, X("Player"), 1);
        Host.Wait(0.6f);
        Strike(0);
        // Once the strike at 0 has ended the game, pausing no longer shows the pause canvas.
        Send("Player Pause_Game");
        Assert.False(Get<Canvas>("Pause_Canvas").enabled);
    }

    [Fact]
    public void Background_tile_jumps_on_once_the_hero_is_30_past_it()
    {
        Fresh("Z_Earn_Ball");
        Engine.Find("Player").transform.position = new Vector3(30, -0.35f, 0);
        Engine.Frame(Host.frame);
        // At exactly 30 past the tile nothing moves. At 30.1 the first tile jumps to 55.5, two
        // tile spacings (27.75 each) ahead.
        Assert.Equal(0, X("Background_1"));
        Engine.Find("Player").transform.position = new Vector3(30.1f, -0.35f, 0);
        Engine.Frame(Host.frame);
        Assert.Equal(55.5f, X("Background_1"), 3);
        Assert.Equal(27.75f, X("Background_2"), 3);
        Assert.Equal(34.1f, X("Main Camera"), 3);
    }
}

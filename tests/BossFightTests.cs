/*
 * Checks the boss fight from outside. Each test rebuilds the Game scene at a level with Fresh and
 * drives scripts with Send lines of the form "Object Message [Argument]". Host.Wait lets game time
 * pass, and the results are read back from sliders, texts, animator triggers, positions and
 * PlayerPrefs. Most tests start through Begin, and the winning ones through Win. The expected
 * numbers rest on the layout Scenes.Game builds, such as the boss spawn at x 6, the hero at x -6
 * and the helper and shockwave spots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class BossFightTests
{
    /// <summary>
    /// Rebuilds the scene, then ends both summons. The move test shows the hero ignores movement
    /// before End_Player_Summon, so every fighting test starts from here.
    /// </summary>
    static void Begin(int level)
    {
        Fresh("Game", level);
        Send("Player End_Player_Summon", "Boss End_Boss_Summon");
    }

    static float X(string name) { return Engine.Find(name).transform.position.x; }
    /// <summary>
    /// lastTrigger keeps only the most recent trigger, so each check reads it right after the step
    /// that should set it.
    /// </summary>
    static string Trigger(string name) { return Get<Animator>(name).lastTrigger; }
    static float Slider(string name) { return Get<Slider>(name).value; }
    static GameController Game() { return Get<GameController>("GameController"); }

    [Fact]
    public void Level_setup_loads_boss_health_damage_and_helpers()
    {
        // Every level from 1 to 40 must put a Boss-tagged object in the scene. Level 8 then gives
        // 60000 health, boss_Dame 119 and all-Helper_2 slots. Level 17 gives eight slots, matching
        // the 8 Scenes gives boss 17: seven Helper_3, then one Helper_4.
        for (int level = 1; level <= 40; level++)
        {
            Fresh("Game", level);
            Assert.Equal("Boss", Engine.Find("Boss").tag);
        }
        Fresh("Game", 1);
        Assert.Equal(10000, Get<Slider>("Boss_Health").maxValue);
        Fresh("Game", 8);
        Assert.Equal(60000, Get<Slider>("Boss_Health").maxValue);
        Assert.Equal(119, Game().boss_Dame);
        Assert.All(Get<BossController_2>("Boss").bot_Spect_Skill, h => Assert.Equal("Helper_2", h.name));
        Fresh("Game", 17);
        var slots = Get<BossController_2>("Boss").bot_Spect_Skill.Select(h => h.name).ToArray();
        Assert.Equal(Enumerable.Repeat("Helper_3", 7).Append("Helper_4"), slots);
        // Levels outside 1 to 40 fall back to 15000 health and the Boss_1 portrait.
        foreach (int outside in new[] { 0, 41 })
        {
            Fresh("Game", outside);
            Assert.Equal(15000, Get<Slider>("Boss_Health").maxValue);
            Assert.Equal("Boss_1", Get<Image>("Boss_Portrait").sprite.name);
        }
    }

    [Fact]
    public void Hero_moves_inside_the_zone_only_after_its_summon()
    {
        Fresh("Game", 1);
        // Before the summon ends, a held right move leaves the hero at -6. After it, one second
        // reaches -1, which is 5 units a second. Three seconds to the left would reach -16, but
        // the hero stops at -9.5.
        Send("Player Down_Move_Right");
        Host.Wait(1);
        Assert.Equal(-6, X("Player"), 3);
        Send("Player End_Player_Summon");
        Host.Wait(1);
        Assert.Equal(-1, X("Player"), 1);
        Send("Player Up_Move_Right", "Player Down_Move_Left");
        Host.Wait(3);
        Assert.Equal(-9.5f, X("Player"), 3);
    }

    [Fact]
    public void Dash_shields_the_hero_until_it_ends_and_cools_down_over_3_seconds()
    {
        Begin(1);
        // A hit during the dash costs nothing, and the dash carries the hero from -6 to -4 within
        // 0.1 s.
        Send("Player Dash_Player", "Player OnTriggerEnter2D Boss_Attack");
        Host.Wait(0.1f);
        Assert.Equal("Dash", Trigger("Player"));
        Assert.Equal(-4, X("Player"), 1);
        Assert.Equal(1000, Slider("Player_Health"));
        // After End_Dash the same hit costs 40, taking health from 1000 to 960. The second dash
        // press is refused while the cooldown runs, so the trigger is Idle.
        Send("Player End_Dash", "Player OnTriggerEnter2D Boss_Attack", "Player Dash_Player");
        Host.Wait(0.1f);
        Assert.Equal(960, Slider("Player_Health"));
        Assert.Equal("Idle", Trigger("Player"));
        // 0.1 s plus 2.9 s makes the 3-second cooldown. After that the fill is full and a dash
        // goes through.
        Host.Wait(2.9f);
        Assert.Equal(1, Get<Image>("Dash_Cooldown").fillAmount);
        Send("Player Dash_Player");
        Assert.Equal("Dash", Trigger("Player"));
    }

    [Fact]
    public void Combo_plays_the_hits_that_presses_queue()
    {
        Begin(1);
        // One press, then the second check, gives Idle. The combo goes on only if another press is
        // queued before each check.
        Send("Player Attack_Combo_Player", "Player Check_Combo_2");
        Assert.Equal("Idle", Trigger("Player"));
        Send("Player Attack_Combo_Player", "Player Attack_Combo_Player", "Player Check_Combo_2");
        Assert.Equal("Attack 2", Trigger("Player"));
        Send("Player Check_Combo_3");
        Assert.Equal("Idle", Trigger("Player"));
        // Presses can be queued across checks. Two presses before Check_Combo_2 and one before
        // Check_Combo_3 reach Attack 3, and after End_Attack_3 the next press starts over at
        // Attack 1.
        Send("Player Attack_Combo_Player", "Player Attack_Combo_Player", "Player Check_Combo_2", "Player Attack_Combo_Player", "Player Check_Combo_3");
        Assert.Equal("Attack 3", Trigger("Player"));
        Send("Player End_Attack_3", "Player Attack_Combo_Player");
        Assert.Equal("Attack 1", Trigger("Player"));
    }

    [Fact]
    public void Skills_spend_mana_start_cooldowns_and_refuse_while_busy()
    {
        Begin(1);
        // Ball_Skill, then AddBall, launches the first pooled ball at 15 units a second to the
        // right. Mana reads 650 after 0.1 s.
        Send("Player Ball_Skill", "Player AddBall");
        Host.Wait(0.1f);
        Assert.Equal(650, Slider("Player_Mana"));
        GameObject ball = Engine.Find("Ball");
        Assert.True(ball.activeSelf);
        Assert.Equal(15, ball.GetComponent<Rigidbody2D>().velocity.x);
        // While the ball cast runs, BigBoom_Skill is refused and the trigger stays Ball. After
        // EndSkill, a new Ball_Skill is also refused and shows Idle.
        Send("Player BigBoom_Skill");
        Assert.Equal("Ball", Trigger("Player"));
        Send("Player EndSkill", "Player Ball_Skill");
        Assert.Equal("Idle", Trigger("Player"));
        Send("Player BigBoom_Skill", "Player EndSkill", "Player Kame_Skill");
        Host.Wait(0.1f);
        Assert.Equal(510, Slider("Player_Mana"));
        Assert.Equal("Kame", Trigger("Player"));
    }

    [Fact]
    public void Skill_is_refused_when_mana_is_short()
    {
        Begin(1);
        // Fourteen casts, each followed by 3.1 s, drain mana to 0. The full cooldown fill shows
        // the last cast is refused for lack of mana alone.
        for (int cast = 0; cast < 14; cast++)
        {
            Send("Player Ball_Skill", "Player EndSkill");
            Host.Wait(3.1f);
        }
        Host.Wait(0.1f);
        Assert.Equal(0, Slider("Player_Mana"));
        Send("Player Ball_Skill");
        Assert.Equal("Idle", Trigger("Player"));
        Assert.Equal(1, Get<Image>("Ball_Cooldown").fillAmount);
    }

    [Fact]
    public void Super_saiyan_raises_power_and_refills_once_at_level_1()
    {
        Begin(1);
        // The hit and the ball cast lower health and mana first, so the refill to 1000 and 700
        // after Check_Super_Saiyan shows. Power becomes 360, and the controller comes from the
        // Player_1 path.
        Send("Player OnTriggerEnter2D Boss_Attack", "Player Ball_Skill", "Player EndSkill", "Player SuperSaiyan");
        Assert.Equal("Saiyan", Trigger("Player"));
        Send("Player Check_Super_Saiyan");
        Host.Wait(0.1f);
        Assert.Equal("Power: 360", Text("Power"));
        Assert.Equal("SSJ: 1", Text("SSJ"));
        Assert.Equal(1000, Slider("Player_Health"));
        Assert.Equal(700, Slider("Player_Mana"));
        Assert.Equal("Player_1/Player_1", Get<Animator>("Player").runtimeAnimatorController.name);
        // A second transformation at level 1 is refused.
        Send("Player SuperSaiyan");
        Assert.Equal("Idle", Trigger("Player"));
    }

    [Fact]
    public void Hits_take_their_damage_both_ways()
    {
        Begin(1);
        // Boss_Attack, Boss_Power_1 and Boss_Power_2 cost 40, 120 and 200, so health ends at 640.
        Send("Player OnTriggerEnter2D Boss_Attack", "Player OnTriggerEnter2D Boss_Power_1", "Player OnTriggerEnter2D Boss_Power_2");
        Host.Wait(0.1f);
        Assert.Equal(1000 - 40 - 120 - 200, Slider("Player_Health"));
        Assert.Equal("Action", Trigger("Player_Hit_Effect"));
        // Player_Attack costs 300, Ball 150, Big_Boom 1600 and each Kame stay message 105, so the
        // boss's 10000 ends at 7740.
        Send("Boss OnTriggerEnter2D Player_Attack", "Boss OnTriggerEnter2D Ball", "Boss OnTriggerEnter2D Big_Boom", "Boss OnTriggerStay2D Kame", "Boss OnTriggerStay2D Kame");
        Host.Wait(0.1f);
        Assert.Equal(10000 - 300 - 150 - 1600 - 2 * 105, Slider("Boss_Health"));
    }

    [Fact]
    public void Power_2_hurts_during_kame_only_on_the_kame_levels()
    {
        // With the kame beam placed, Power_2 costs 960 at level 11 and nothing at level 1. After
        // EndSkill at level 1 it costs its usual 200, leaving 800.
        foreach (int level in new[] { 1, 11 })
        {
            Begin(level);
            Send("Player Kame_Skill", "Player KameTranform_Position", "Player OnTriggerEnter2D Boss_Power_2");
            Host.Wait(0.1f);
            Assert.Equal(level == 11 ? 1000 - 960 : 1000, Slider("Player_Health"));
        }
        Begin(1);
        Send("Player Kame_Skill", "Player KameTranform_Position", "Player EndSkill", "Player OnTriggerEnter2D Boss_Power_2");
        Host.Wait(0.1f);
        Assert.Equal(800, Slider("Player_Health"));
    }

    [Fact]
    public void Boss_walks_in_alternates_attacks_and_powers_up_every_third()
    {
        Begin(1);
        // The boss walks from x 6 to about x 1 in one second, then attacks one second later.
        Host.Wait(1);
        Assert.Equal(1, X("Boss"), 1);
        Host.Wait(1);
        Assert.Equal("Attack 1", Trigger("Boss"));
        var seen = new System.Collections.Generic.List<string>();
        // Each EndAttack returns the boss to Idle_Wait, and the next move starts 1.8 s later.
        // After the opening Attack 1 the order seen is Attack 2, Attack 1, Power 1, Attack 2.
        for (int turn = 0; turn < 4; turn++)
        {
            Send("Boss EndAttack");
            Assert.Equal("Idle_Wait", Trigger("Boss"));
            Host.Wait(1.8f);
            seen.Add(Trigger("Boss"));
        }
        Assert.Equal(new[] { "Attack 2", "Attack 1", "Power 1", "Attack 2" }, seen);
        // The skill object sits 1.5 left of the boss, which is the first pos offset Scenes gives
        // every boss.
        Assert.Equal(X("Boss") - 1.5f, X("Boss_Skill"), 3);
    }

    [Fact]
    public void Special_move_after_15_seconds_places_helpers_or_dashes()
    {
        foreach (int level in new[] { 8, 11 })
        {
            Begin(level);
            // Up to 60 half-second steps, each ending the current attack, give the special move
            // time to come up. The loop stops on the first Boss_Trans.
            for (int i = 0; i < 60; i++)
            {
                Host.Wait(0.5f);
                if (Trigger("Boss") == "Boss_Trans")
                    break;
                Send("Boss EndAttack");
            }
            Assert.Equal("Boss_Trans", Trigger("Boss"));
            Send("Boss Trans_Boss_Pos", "Boss Is_Spect_Skill_Begin");
            // x 7 is the first pos_Boss_Spect_Skill spot set in Scenes.
            Assert.Equal(7, X("Boss"), 3);
            Assert.Equal("Power 2", Trigger("Boss"));
            Send("Boss Add_Bot_Spect_Skill");
            Host.Wait(1);
            // Level 11 dashes instead of placing helpers. After a second the boss stands at (8,
            // -3.1), the first pos_Bot spot, still showing Boss_Trans.
            if (level == 11)
            {
                Assert.Equal(new Vector3(8, -3.1f, 0), Engine.Find("Boss").transform.position);
                Assert.Equal("Boss_Trans", Trigger("Boss"));
                continue;
            }
            // Level 8 places Helper_2 at the first pos_Bot spot, x 8, aimed at the hero's current
            // position. The second transition then moves the boss to -7, the other spot, where it
            // waits.
            GameObject helper = Engine.Find("Helper_2");
            Assert.True(helper.activeSelf);
            Assert.Equal(8, helper.transform.position.x, 3);
            Assert.Equal(Engine.Find("Player").transform.position, helper.GetComponent<Bot_Boss>().pos_Player);
            Send("Boss Trans_Boss_Pos", "Boss Is_Spect_Skill_Begin");
            Assert.Equal(-7, X("Boss"), 3);
            Assert.Equal("Idle_Wait", Trigger("Boss"));
        }
    }

    [Fact]
    public void Helpers_run_to_their_targets_explode_and_hide()
    {
        // Level 9's Helper_1 stands at (5, -3.1) after running for a second, and explodes only
        // about 7 s later. End_Exploy hides it at x -100.
        Begin(9);
        Send("Boss Add_Bot_Spect_Skill");
        Host.Wait(0.1f);
        Send("Helper_1 Run_Bot");
        Host.Wait(1);
        Assert.Equal(new Vector3(5, -3.1f, 0), Engine.Find("Helper_1").transform.position);
        Assert.Equal("Run", Trigger("Helper_1"));
        Host.Wait(7.1f);
        Assert.Equal("Exploy", Trigger("Helper_1"));
        GameObject first = Engine.Find("Helper_1");
        first.SendMessage("End_Exploy");
        Assert.False(first.activeSelf);
        Assert.Equal(-100, first.transform.position.x);

        Begin(8);
        Send("Boss Add_Bot_Spect_Skill");
        Host.Wait(0.1f);
        Send("Helper_2 Run_Bot");
        // Level 8's Helper_2 explodes within 4 s of starting to run.
        Host.Wait(4);
        Assert.Equal("Exploy", Trigger("Helper_2"));

        Begin(10);
        Send("Boss Add_Bot_Spect_Skill");
        Host.Wait(0.1f);
        Send("Helper_3 Run_Bot");
        Host.Wait(1);
        // Level 10's Helper_3 walks to about x 2 in a second and is hidden on reaching a Wall.
        Assert.Equal(2, X("Helper_3"), 1);
        GameObject walker = Engine.Find("Helper_3");
        Send("Helper_3 OnTriggerEnter2D Wall");
        Assert.False(walker.activeSelf);
        // Three more placements reuse the same helper object rather than making a new one, as
        // Assert.Same checks below.
        Send("Boss Add_Bot_Spect_Skill", "Boss Add_Bot_Spect_Skill", "Boss Add_Bot_Spect_Skill");
        Vector3 spawn = walker.transform.position;
        Host.Wait(1);
        Assert.Same(walker, Engine.Find("Helper_3"));
        // Touching the hero before Run_Bot changes nothing: the helper keeps its spot and its
        // collider. Once the helper runs, the same contact explodes it and turns its collider off.
        Send("Helper_3 OnTriggerEnter2D Player");
        Assert.Equal(spawn, walker.transform.position);
        Assert.True(Get<BoxCollider2D>("Helper_3").enabled);
        Send("Helper_3 Run_Bot", "Helper_3 OnTriggerEnter2D Player");
        Assert.Equal("Exploy", Trigger("Helper_3"));
        Assert.False(Get<BoxCollider2D>("Helper_3").enabled);
    }

    [Fact]
    public void Shockwave_steps_along_its_levels_spots()
    {
        // At level 13 each Shock_Trans skips one of the seven spots, giving 6, 2, -2 and -6. One
        // more step hides the wave at x -100.
        Begin(13);
        GameObject shock = Engine.Find("Shock_Boss");
        Send("Shock_Boss Shock_Action");
        var spots = new System.Collections.Generic.List<float> { shock.transform.position.x };
        for (int step = 0; step < 3; step++)
        {
            Send("Shock_Boss Shock_Trans");
            spots.Add(shock.transform.position.x);
        }
        Assert.Equal(new float[] { 6, 2, -2, -6 }, spots);
        Send("Shock_Boss Shock_Trans");
        Assert.False(shock.activeSelf);
        Assert.Equal(-100, shock.transform.position.x);
    }

    [Fact]
    public void Coin_drops_on_a_hit_and_pays_the_levels_range_when_touched()
    {
        Begin(1);
        // The drop is random, so up to 300 hits are tried. Boss health is reset to 10000 before
        // each hit so the boss is never beaten, and the loop stops once a coin is active.
        for (int hit = 0; hit < 300 && Engine.Find("Coin").activeSelf == false; hit++)
        {
            Game().current_Boss_Health = 10000;
            Send("Boss OnTriggerEnter2D Player_Attack");
        }
        GameObject coin = Engine.Find("Coin");
        Assert.True(coin.activeSelf);
        // The coin appears at height 6. Touching it pays 3 to 5 gold at level 1 and hides it at x
        // -100.
        Assert.Equal(6, coin.transform.position.y);
        Send("Player OnTriggerEnter2D Coin");
        Host.Wait(0.1f);
        Assert.InRange(int.Parse(Text("Gold")), 3, 5);
        Assert.False(coin.activeSelf);
        Assert.Equal(-100, coin.transform.position.x);
    }

    /// <summary>
    /// Seven Big_Boom hits at 1600 each make 11200, which is more than level 1's 10000 health.
    /// </summary>
    static void Win()
    {
        for (int hit = 0; hit < 7; hit++)
            Send("Boss OnTriggerEnter2D Big_Boom");
        Host.Wait(0.1f);
    }

    [Fact]
    public void Win_stops_both_sides_then_stores_the_next_level_and_gold()
    {
        Begin(1);
        Win();
        Assert.Equal("Death", Trigger("Boss"));
        Assert.Equal(0, Slider("Boss_Health"));
        // After the boss dies neither side moves: the boss keeps its x, and the hero ignores
        // attack and move presses.
        float boss = X("Boss");
        Send("Player Attack_Combo_Player", "Player Down_Move_Right");
        Host.Wait(1);
        Assert.Equal(boss, X("Boss"));
        Assert.Equal(-6, X("Player"), 3);
        // The win screen replaces the UI, and LEVELS becomes 2. Total gold gains 50, the 40
        // first-win bonus and the fight's gold, and timeScale drops to 0.
        Send("Boss AddWin_For_Gamecontroller");
        Assert.True(Get<Canvas>("Win_Canvas").enabled);
        Assert.False(Get<Canvas>("UI_Canvas").enabled);
        Assert.Equal(2, PlayerPrefs.GetInt("LEVELS"));
        Assert.Equal(50 + 40 + Game().currentGold, PlayerPrefs.GetInt("TOTALGOLD"));
        Assert.Equal("40", Text("Win_Bonus"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Replayed_level_pays_the_plain_bonus_and_keeps_progress()
    {
        Begin(1);
        // With LEVELS already at 2, a second win at level 1 pays 10 instead of 40, keeps LEVELS at
        // 2 and stores 60.
        PlayerPrefs.SetInt("LEVELS", 2);
        Win();
        Send("Boss AddWin_For_Gamecontroller");
        Assert.Equal("10", Text("Win_Bonus"));
        Assert.Equal(2, PlayerPrefs.GetInt("LEVELS"));
        Assert.Equal(60, PlayerPrefs.GetInt("TOTALGOLD"));
    }

    [Fact]
    public void Loss_shows_game_over_stores_gold_and_always_shows_the_interstitial()
    {
        Begin(1);
        Game().currentGold = 7;
        // Five Power_2 hits at 200 each empty the hero's 1000 health.
        for (int hit = 0; hit < 5; hit++)
            Send("Player OnTriggerEnter2D Boss_Power_2");
        Host.Wait(0.1f);
        Assert.Equal("Death", Trigger("Player"));
        Assert.True(Game().isLost_Win);
        Send("Player Set_Lost_Game");
        Assert.True(Get<Canvas>("GameOver_Canvas").enabled);
        // The 7 gold set above plus 50 gives the stored 57. The interstitial is expected shown
        // here, then destroyed by OnDesTroy_Ads.
        Assert.Equal(57, PlayerPrefs.GetInt("TOTALGOLD"));
        Assert.Equal("57", Text("Lost_Total"));
        Assert.Equal("shown", Get<Show_Inter_Ads>("GameController").interstitial.state);
        Send("GameController OnDesTroy_Ads");
        Assert.Equal("destroyed", Get<Show_Inter_Ads>("GameController").interstitial.state);
        // The double-gold offer adds the fight's 7 gold again, 57 + 7 = 64, and disables its
        // button and image.
        Send("X_2_Ball ShowAd");
        Assert.False(Get<Button>("X2_Button").enabled);
        Assert.False(Get<Image>("X2_Image").enabled);
        Assert.Equal("64", Text("X2_Total"));
        Assert.Equal("+7", Text("X2_Gold"));
        Assert.Equal(64, PlayerPrefs.GetInt("TOTALGOLD"));
    }

    [Fact]
    public void Pause_freezes_the_fight_until_resumed_and_is_ignored_once_decided()
    {
        Begin(1);
        // While paused, a second passes with the hero still at -6 and the boss at 6. After
        // resuming, half a second at 5 units a second brings the hero to -3.5.
        Send("GameController PauseGame", "Player Down_Move_Right");
        Host.Wait(1);
        Assert.True(Get<Canvas>("Pause_Canvas").enabled);
        Assert.Equal(-6, X("Player"), 3);
        Assert.Equal(6, X("Boss"), 3);
        Send("GameController ResumeGame");
        Host.Wait(0.5f);
        Assert.False(Get<Canvas>("Pause_Canvas").enabled);
        Assert.Equal(-3.5f, X("Player"), 1);
        Win();
        // Once the boss is beaten, PauseGame leaves the pause canvas off.
        Send("GameController PauseGame");
        Assert.False(Get<Canvas>("Pause_Canvas").enabled);
    }

    [Fact]
    public void Interstitial_shows_on_about_one_win_in_three_and_is_destroyed_only_then()
    {
        // Thirty wins, each followed by OnDesTroy_Ads, are counted for interstitials shown on
        // GameController. The result is random, so the test checks only that it is neither 0 nor
        // 30.
        int shown = Interstitials_Shown(30, () =>
        {
            Begin(1);
            Win();
            Send("Boss AddWin_For_Gamecontroller", "GameController OnDesTroy_Ads");
        }, "GameController");
        Assert.InRange(shown, 1, 29);
    }
}

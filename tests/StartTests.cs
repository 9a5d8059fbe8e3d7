/*
 * Checks whole scenes through the host's text command lines. A "show" command prints each object's
 * state as a line, and an unknown object is answered with a message instead of an empty reply.
 */
using Xunit;
using static Scene;

public class StartTests
{
    [Fact]
    public void Each_scene_loads_and_shows_its_screen()
    {
        Fresh("Menu");
        Assert.Contains("Total_Gold: text \"50\"\n", Host.Line("show"));
        Fresh("Z_Earn_Ball");
        Assert.Contains("Power_Bar: slider 0/100\n", Host.Line("show"));
        Fresh("Game");
        Assert.Contains("Boss_Health: slider 15000/15000\n", Host.Line("show"));
    }

    [Fact]
    public void Typed_session_hits_the_boss_and_reports_unknown_objects()
    {
        Fresh("Game", 1);
        // At level 1 the boss has 10000 health instead of the default 15000. One combo hit
        // followed by a trigger from Player_Attack takes 300.
        Send("Player End_Player_Summon", "Boss End_Boss_Summon", "Player Attack_Combo_Player", "Boss OnTriggerEnter2D Player_Attack", "wait 0.1");
        string screen = Host.Line("show");
        Assert.Contains("Boss_Health: slider 9700/10000\n", screen);
        Assert.Contains("Player: animator Attack 1 at (-6, -2.6, 0)\n", screen);
        Assert.Equal("no object Nobody\n", Host.Line("Nobody Attack"));
    }

    [Fact]
    public void Tap_on_a_locked_shop_button_buys_nothing_until_affordable()
    {
        Fresh("Menu");
        Send("Upgrades_Shop Mana");
        // Buying Mana first spends all 50 gold, so the Health tap only reports its disabled button
        // and buys nothing.
        Assert.Equal("Health_Button: button off\n", Host.Line("Upgrades_Shop Health"));
        Send("Upgrades_Shop SaveGame");
        Assert.Equal("0", Text("Shop_Gold"));
        Assert.Equal("Lvl +0", Text("Health_Level"));
        Assert.Equal(0, UnityEngine.PlayerPrefs.GetInt("HEALTH"));
        Assert.Equal(0, UnityEngine.PlayerPrefs.GetInt("TOTALGOLD"));
        // Restoring 50 gold and reloading makes Health affordable again, and the same tap now buys
        // it.
        UnityEngine.PlayerPrefs.SetInt("TOTALGOLD", 50);
        Host.Load("Menu");
        Send("Upgrades_Shop Health");
        Assert.Equal("Lvl +1", Text("Health_Level"));
    }
}

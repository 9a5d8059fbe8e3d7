using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads scenes with play's builders and sends host events as the start does.</summary>
static class Scene
{
    /// <summary>An empty store, then the named scene; the others than Menu come after the Menu's first launch.</summary>
    public static void Fresh(string scene, int level = 0)
    {
        PlayerPrefs.DeleteAll();
        if (scene != "Menu")
            Host.Load("Menu");
        Host.Load(scene, level);
    }

    public static void Send(params string[] lines)
    {
        foreach (string line in lines)
            Assert.Equal("", Host.Line(line));
    }

    public static T Get<T>(string name) where T : class { return Engine.Find(name).GetComponent<T>(); }

    public static string Text(string name) { return Get<Text>(name).text; }

    /// <summary>
    /// Plays a result `runs` times, each ending with the ad clean-up; each interstitial shown must then
    /// be destroyed. Gives how many were shown.
    /// </summary>
    public static int Interstitials_Shown(int runs, System.Action result, string holder)
    {
        int shown = 0;
        for (int run = 0; run < runs; run++)
        {
            result();
            var ad = Get<Show_Inter_Ads>(holder).interstitial;
            if (ad != null)
            {
                Assert.Equal("destroyed", ad.state);
                shown++;
            }
        }
        return shown;
    }
}

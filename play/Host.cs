// The start's part of the engine: loads a scene, runs frames and delivers the host's events
// (taps, animation events, trigger contacts) to the game's objects, and prints the screen.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// A fixed frame of one sixtieth of a second; Wait turns seconds into a count of these frames.
    /// </summary>
    public const float frame = 1 / 60f;

    /// <summary>Builds and wakes the scene; its first frame runs each Start.</summary>
    public static void Load(string scene, int level = 0)
    {
        Scenes.Register();
        // The level and a time scale of 1 are set before the scene is built, so scripts that read
        // this_Level while waking see the new value. Frame scales its step by timeScale, so a
        // scale of 0 left from an earlier scene would stop all movement.
        LevelController.this_Level = level;
        Time.timeScale = 1;
        Engine.Load(scene);
        // This single frame runs Start on the awoken scripts, then one Update and LateUpdate, so
        // Load returns with the scene already started.
        Engine.Frame(frame);
    }

    /// <summary>One host line: `OBJECT METHOD [ARG]`, `wait SECONDS` or `show`; gives what it prints.</summary>
    public static string Line(string line)
    {
        // Runs of spaces are dropped, so a blank line, or a line starting with #, prints nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return "";
        if (words[0] == "wait")
        {
            // The invariant culture makes "0.5" parse the same in any locale; a wait with no
            // number throws, and Program prints that error.
            Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
            return "";
        }
        if (words[0] == "show")
            return Show();
        GameObject target = Engine.Find(words[0]);
        if (target == null)
            return "no object " + words[0] + "\n";
        if (words.Length < 2)
            return "usage: OBJECT METHOD [ARG]\n";
        // A tap on a button that its script has turned off reaches nothing.
        if (Scenes.clicks.TryGetValue(words[0] + " " + words[1], out Button button) && !button.enabled)
            return button.gameObject.name + ": button off\n";
        // The third word becomes the Collider2D of the object with that name when there is one,
        // otherwise the word itself: "Player OnTriggerEnter2D Coin" passes Coin's collider, while
        // "Bar SetLevel 3" passes "3", which Engine.Call converts to the parameter's type.
        object arg = null;
        if (words.Length > 2)
            arg = (object)Engine.Find(words[2])?.GetComponent<Collider2D>() ?? words[2];
        target.SendMessage(words[1], arg);
        return "";
    }

    public static void Wait(float seconds)
    {
        // Rounding the frame count means 0.5 s gives 30 frames, 0.01 s gives 1, and 0.005 s gives
        // 0.
        for (int i = 0; i < Math.Round(seconds / frame); i++)
            Engine.Frame(frame);
    }

    public static string Show()
    {
        var screen = new StringBuilder();
        // Only active objects are listed, in the order they were made; the ToArray snapshot is
        // taken before any component is read.
        foreach (GameObject go in Engine.objects.Where(o => o.activeSelf).ToArray())
        {
            string at = "at " + go.transform.position;
            foreach (Component c in go.Components)
            {
                // The first matching case wins, and each component of an object gets its own line.
                // A Collider2D shows just the position, and only when the object has no Animator,
                // because the animator line already carries it.
                string shown = c switch
                {
                    Text t => "text \"" + t.text + "\"",
                    Slider s => "slider " + s.value + "/" + s.maxValue,
                    Image i => "image fill " + i.fillAmount + (i.sprite != null ? " sprite " + i.sprite.name : "") + (i.enabled ? "" : " off"),
                    Button b => "button " + (b.enabled ? "on" : "off"),
                    Canvas v => "canvas " + (v.enabled ? "on" : "off"),
                    Animator a => "animator " + (a.lastTrigger ?? "-") + " " + at
                        + (a.runtimeAnimatorController != null ? " controller " + a.runtimeAnimatorController.name : ""),
                    Camera => "camera " + at,
                    SpriteRenderer r => "sprite " + (r.sprite != null ? r.sprite.name : "-") + " " + at,
                    Collider2D when go.GetComponent<Animator>() == null => at,
                    Show_Inter_Ads ads => "interstitial " + (ads.interstitial == null ? "none" : ads.interstitial.state),
                    _ => null,
                };
                if (shown != null)
                    screen.Append(go.name).Append(": ").Append(shown).Append('\n');
            }
        }
        // The music line comes after all the objects and names the snapshot that was last moved
        // to.
        if (AudioMixerSnapshot.current != null)
            screen.Append("music: ").Append(AudioMixerSnapshot.current.name).Append('\n');
        return screen.ToString();
    }
}

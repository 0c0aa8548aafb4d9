// The start: a console host doing the engine's part. It loads the splash scene, runs frames and
// hands typed commands to the game's scripts, as the player's buttons and input would.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Runs one command per input line until the input ends or EngineHost.quit is set. The commands
    /// are wait, key, move, slider and show; any other first word names an object, and one of its
    /// scripts' methods is called. key marks the key as released for the next frame only, because
    /// Frame moves the released keys into keysUp and starts a fresh set. A failing command prints
    /// an error line, and the loop goes on to the next one.
    /// </summary>
    public static void Main(string[] args)
    {
        // The level-select screen, which is not in the project, stores the chosen level.
        PlayerPrefs.SetInt("LevelNumber_PPrefs", args.Length > 0 ? int.Parse(args[0]) : 0);
        // The build list is set before the load because EngineHost.Frame builds a pending level by
        // looking up its index in scenes. The stored level later indexes the 15 entries of
        // EnemiesPerStage in Scenes.Gameplay, so only 0 to 14 give a gameplay scene.
        EngineHost.scenes = Scenes.BuildList;
        Application.LoadLevelAsync(0);
        string line;
        while (!EngineHost.quit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so a run of spaces still separates single words and a
            // blank line is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            try
            {
                // Each second becomes 60 frames, rounded: wait 0.5 runs 30 frames and wait 2 runs
                // 120. Each frame advances game time by 1/60 times Time.timeScale, so a paused
                // game's clock stands still.
                if (words[0] == "wait")
                {
                    for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0; i--)
                        EngineHost.Frame(1 / 60f);
                    Console.WriteLine(Status());
                }
                else if (words[0] == "key")
                    EngineHost.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
                else if (words[0] == "move")
                    Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                else if (words[0] == "slider")
                    (Find(words[1]).GetComponent<Slider>() ?? throw new ArgumentException(words[1] + " has no Slider")).value = Number(words[2]);
                else if (words[0] == "show")
                    Console.WriteLine(Show(Find(words[1])));
                else
                    Call(Find(words[0]), words[1], words.Skip(2).ToArray());
            }
            catch (Exception e)
            {
                // A script's own exception comes wrapped by the reflective call.
                Console.WriteLine("error: " + line + ": " + (e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>
    /// Invariant culture, so 0.5 parses the same under every locale.
    /// </summary>
    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        // Objects are searched in creation order, so the first of two equal names wins. Destroyed
        // objects have already left the list.
        return EngineHost.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object named " + name);
    }

    /// <summary>Calls a public method of one of the object's scripts, as a button or event trigger would.</summary>
    static void Call(GameObject target, string method, string[] args)
    {
        // Scripts are tried in the order they were added.
        foreach (MonoBehaviour script in EngineHost.Scripts(target))
        {
            // GetMethods lists only public methods, inherited ones included, and a method must
            // also take exactly as many arguments as the line supplies.
            MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null)
                continue;
            // Each word is converted to its parameter's type, so 3 becomes an int and 0.5 a float.
            // A failed conversion, or the method's own exception, reaches the catch in Main.
            m.Invoke(script, m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
            return;
        }
        throw new ArgumentException(target.name + " has no script with a method " + method + " taking " + args.Length + " arguments");
    }

    /// <summary>One line: where the object stands and faces, its scripts, and its force and texture offset where it has them.</summary>
    static string Show(GameObject o)
    {
        string shown = o.name + " at " + o.transform.position + " forward " + o.transform.forward
            + string.Concat(EngineHost.Scripts(o).Select(s => " | " + s.GetType().Name + (s.enabled ? " on" : " off")));
        Rigidbody body = o.GetComponent<Rigidbody>();
        if (body != null)
            shown += " | force " + body.force;
        Renderer renderer = o.GetComponent<Renderer>();
        if (renderer != null)
            shown += string.Format(CultureInfo.InvariantCulture, " | offset ({0:F2}, {1:F2})", renderer.material.mainTextureOffset.x, renderer.material.mainTextureOffset.y);
        return shown;
    }

    static string Status()
    {
        string status = "build " + Application.loadedLevel + " level " + PlayerPrefs.GetInt("LevelNumber_PPrefs");
        // These values exist only in build 1, the gameplay scene. The ad clients can be cast
        // because AdsManager.Awake creates StandInAdClient objects.
        if (Application.loadedLevel == 1)
        {
            GameManager g = GameManager.ins;
            var banner = (StandInAdClient)AdsManager.Instance.banner;
            // Gives one digit per enemy, enemy 1 first, so 10000000 means only enemy 1 is firing.
            bool[] firing = { GameManager.enemy1firing, GameManager.enemy2firing, GameManager.enemy3firing, GameManager.enemy4firing, GameManager.enemy5firing, GameManager.enemy6firing, GameManager.enemy7firing, GameManager.enemy8firing };
            status += " | enemies left " + g.Total_Enemies_Text_Each_Stage.text
                + " | open:" + (g.levelCompletepanel.activeSelf ? " complete" : "") + (g.levelfailedpanel.activeSelf ? " failed" : "")
                + (g.pausepanel.activeSelf ? " pause" : "") + (g.loadingpanel.activeSelf ? " loading" : "")
                + " | timeScale " + Time.timeScale + " | air " + g.Controll_Active_Air
                + " | health " + HealthSliderPlayer.ins.Player_Health.ToString("0.00", CultureInfo.InvariantCulture)
                + " | firing " + string.Concat(firing.Select(f => f ? '1' : '0'))
                + " | banner " + banner.position + (banner.showing ? " shown" : " hidden")
                + " | interstitials " + ((StandInAdClient)AdsManager.Instance.interstitial).shown;
        }
        return status + " | unlocked " + PlayerPrefs.GetInt("UnLockedLevels") + " | quit " + EngineHost.quit;
    }
}

// Test helpers: tests run one after another, since the engine stand-in and the scripts keep static
// state; each test sets the statics and PlayerPrefs it relies on.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>Empties the engine, the stored keys and the scripts' shared flags.</summary>
    public static void Reset(int language = 0)
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("IdiomaSelect", language);
        AudioListener.volume = 1; AudioListener.pause = false;
        QualitySettings.currentLevel = QualityLevel.Good;
        videoone.ok = false; videotwo.ok = false; SelectIdioma.idiomalisto = false;
        MainMenu2.Scoreboardbool = false; FadeOut.alphaFadeValue = 0;
        Menu_GUIENG.mySpaceSelect = 0; Menu_GUIES.mySpaceSelect = 0;
        Playerscript.Lives = 3; Playerscript.GameOvers = 0; Playerscript.Score = 0;
        Playerscript.activarshoot2 = Playerscript.activarshoot3 = Playerscript.activarshoot4 = false;
        Playerscript.activarshoot5 = Playerscript.activarshoot6 = Playerscript.activarshoot7 = Playerscript.activarshoot8 = false;
        Pulselectro.electrostop = Pulselectro.electrostopTwo = false;
        TerrainMove.nomove3 = true;
        scoreBoard.kills = 0; scoreBoard.titeleaScore = false; Bullet.Sprees = 0;
        MedalManager.OnceSpree = MedalManager.OnceKillingFrenzy = MedalManager.OnceRunningRiot = true;
        MedalManager.OnceRampage = MedalManager.OnceUntouchable = true;
        Random.InitState(1);
    }

    /// <summary>Resets and opens one of the example's levels, in the given language.</summary>
    public static void Open(int level, int language = 0)
    {
        Reset(language);
        Levels.Register();
        Host.Open(level);
    }

    /// <summary>Resets and lays out a scene of the test's own, as level 9.</summary>
    public static void Scene(System.Action build, int language = 0)
    {
        Reset(language);
        Host.Register(9, build);
        Host.Open(9);
    }

    public static string[] Texts() { return Host.Screen.Select(e => e.text).ToArray(); }
    public static bool Shows(string text) { return Texts().Contains(text); }

    public static void Click(string text) { Host.Click(text); Host.Step(); }
    public static void Press(string name) { Host.Press(name); Host.Step(); }
    public static void Seconds(float s) { Host.Frames((int)System.Math.Round(s * 60)); }
}

static class Level
{
    public static GameObject Player { get { return GameObject.Find("Player"); } }
    public static Playerscript Ship { get { return Player.GetComponent<Playerscript>(); } }

    /// <summary>Puts a tagged trigger box where the player is, as a shot or a ship that hits it.</summary>
    public static GameObject Hit(string tag, Vector3? at = null)
    {
        GameObject g = Levels.Make(tag, null, true, at ?? Player.transform.position, new Vector3(0.05f, 0.05f, 0.05f));
        g.tag = tag;
        g.AddComponent<Collider>().isTrigger = true;
        return g;
    }

    public static int Count(string name) { return Host.Objects.Count(g => g.name == name); }

    public static T Private<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(target);
    }
}

/// <summary>Lays scripts of the game into the example's level 4, as the scene would hold them.</summary>
static class Arena
{
    public static void Open()
    {
        Game.Open(4);
        Host.Step();
    }

    /// <summary>An object with a trigger box, a sound source, a renderer and the script, its art and objects filled.</summary>
    public static T Add<T>(Vector3 position, string tag = null, System.Action<T> setup = null) where T : Component
    {
        GameObject g = Levels.Make(typeof(T).Name, null, true, position, new Vector3(0.1f, 0.1f, 0.1f));
        if (tag != null) g.tag = tag;
        g.AddComponent<Collider>().isTrigger = true;
        g.AddComponent<AudioSource>();
        g.AddComponent<Renderer>();
        T script = g.AddComponent<T>();
        if (setup != null) setup(script);
        Levels.Fill(script);
        return script;
    }

    /// <summary>A blank object that shows: it has a renderer.</summary>
    public static GameObject Shown(string name, bool active = false)
    {
        GameObject g = Levels.Make(name, null, active);
        g.AddComponent<Renderer>();
        return g;
    }

    /// <summary>A prefab shot with a rigidbody and a trigger box.</summary>
    public static GameObject Shot(string name)
    {
        GameObject g = Levels.Prefab(name, new Vector3(0.05f, 0.05f, 0.05f));
        g.AddComponent<Rigidbody>();
        g.AddComponent<Collider>().isTrigger = true;
        return g;
    }

    public static GameObject Alfa()
    {
        return Object.Instantiate(GameObject.Find("Terrain").GetComponent<TerrainMove>().Enemy1, new Vector3(0, -1, 5), Quaternion.identity) as GameObject;
    }
}

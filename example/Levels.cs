/*
 * The example's scenes: one builder per level in build order, registered with the stand-in's host.
 * Each lays out the objects that its scripts look up by name or tag and fills the fields they use,
 * as the scene would. Art is a blank placeholder named after its field; an object that only needs
 * to exist is an empty GameObject; prefabs are kept inactive.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
    /// <summary>
    /// The numbers given here are the ones Host.Open and Program's load command take, and they
    /// follow the order of the builders below.
    /// </summary>
    public static void Register()
    {
        Host.Register(0, Intro);
        Host.Register(1, MainMenu);
        Host.Register(2, Story);
        Host.Register(3, NameAndShip);
        Host.Register(4, Level);
        Host.Register(5, FinalScore);
    }

    /// <summary>Level 0: the intro video, then the two flag buttons.</summary>
    static void Intro()
    {
        GameObject video = Make("Video");
        video.AddComponent<Renderer>().material.mainTexture = new MovieTexture("intro", 8f);
        video.AddComponent<videoone>();
        // Fill returns the component it was given, so adding and filling fit in one expression.
        Fill(Make("Idioma").AddComponent<SelectIdioma>());
    }

    /// <summary>Level 1: the main menu and its scoreboard headings.</summary>
    static void MainMenu()
    {
        GameObject menu = Make("Menu");
        // Both menu scripts sit on the one Menu object, and Fill gives each of them its own
        // placeholders.
        Fill(menu.AddComponent<MainMenu2>());
        Fill(menu.AddComponent<UpdateScore3>());
    }

    /// <summary>Level 2: the story video with its voice, then the controls picture.</summary>
    static void Story()
    {
        GameObject video = Make("Video");
        // Because the AudioSource sits on the same object, videotwo's audio property finds this
        // source.
        video.AddComponent<AudioSource>();
        var story = video.AddComponent<videotwo>();
        // Fill only makes Texture2D placeholders, and a MovieTexture is not a Texture2D, so both
        // movies are set by hand. Fill keeps fields that already hold an object, so these two
        // survive it.
        story.Video = new MovieTexture("historia", 20f);
        story.VideoENG = new MovieTexture("story", 20f);
        Fill(story);
        Fill(Make("Teclas").AddComponent<StartTeclas>());
    }

    /// <summary>Level 3: the name field, the ship arrows and the ship on show.</summary>
    static void NameAndShip()
    {
        // This object gets only a name and a tag. Unlike the camera in level 4, it has no Camera
        // component.
        Make("Main Camera").tag = "MainCamera";
        GameObject fade = Make("desOscurecer");
        Fill(fade.AddComponent<FadeOut>());
        GameObject select = Make("SpaceShipSelect");
        select.AddComponent<GUITexture>();
        // Both selector scripts get the same two ship objects.
        GameObject ship0 = Make("SpaceShip0"), ship1 = Make("SpaceShip1");
        var english = select.AddComponent<SpaceShipGuiSelect>();
        english.SpaceShipOBjet0 = ship0;
        english.SpaceShipOBjet1 = ship1;
        Fill(english);
        var spanish = select.AddComponent<SpaceShipGuiSelect2>();
        spanish.SpaceShipOBjet0 = ship0;
        spanish.SpaceShipOBjet1 = ship1;
        // These copy whatever Fill(english) put into SpaceShip0 and SpaceShip1, so both scripts
        // share those values. The copy must follow that Fill: before it, the fields would copy as
        // empty, and Fill(spanish) would then make separate placeholders for any fillable type.
        spanish.SpaceShip0 = english.SpaceShip0;
        spanish.SpaceShip1 = english.SpaceShip1;
        Fill(spanish);
        GameObject menu = Make("Menu");
        var eng = menu.AddComponent<Menu_GUIENG>();
        // Both language menus get the same fade object and the same selector object, so they act
        // on one set of objects.
        eng.desOscurecer = fade;
        eng.GuiObjetSelect = select;
        Fill(eng);
        var es = menu.AddComponent<Menu_GUIES>();
        es.desOscurecer = fade;
        es.GuiObjetSelect = select;
        Fill(es);
    }

    /// <summary>Level 4: the player, the HUD, the scrolling terrain and its enemies.</summary>
    static void Level()
    {
        GameObject general = Make("Generalscripts");
        Fill(general.AddComponent<scoreBoard>());
        general.AddComponent<GameSetup>();
        GameObject center = Make("_Center");
        center.AddComponent<AudioSource>();
        GameObject text = Make("powerupGUIText");
        text.AddComponent<GUIText>();
        // Three active spawn points in a row: x = -0.3 + 0.3i gives -0.3, 0 and 0.3 for i = 0, 1
        // and 2, each at y -1 and z -1.2. Because they are active, all three are returned by
        // FindGameObjectsWithTag("SpawnpointDie").
        for (int i = 0; i < 3; i++) Make("SpawnpointDie", null, true, new Vector3(-0.3f + 0.3f * i, -1f, -1.2f)).tag = "SpawnpointDie";

        GameObject explosion = Prefab("Explosion");
        explosion.AddComponent<TimedObjectDestructor>();
        GameObject projectile = Prefab("Projectile", new Vector3(0.02f, 0.05f, 0.05f));
        var bullet = projectile.AddComponent<Bullet>();
        // The bullet gets a speed of 3 along Vector3.forward, and its collider below is a trigger.
        bullet.ProjectileSpeed = 3f;
        bullet.Direction = Vector3.forward;
        projectile.AddComponent<Collider>().isTrigger = true;

        GameObject alfa = Prefab("AlfaExplorer", new Vector3(0.1f, 0.1f, 0.1f));
        // The prefab is inactive, so FindGameObjectsWithTag("Enemyone") does not return this
        // object itself, because tag lookups return only live objects.
        alfa.tag = "Enemyone";
        var enemy = alfa.AddComponent<Enemyy>();
        // Speed lies between 0.3 and 0.5, and MaxLive is 50.
        enemy.MinSpeed = 0.3f;
        enemy.MaxSpeed = 0.5f;
        enemy.MaxLive = 50;
        enemy.ExplosionPrefab = explosion;
        alfa.AddComponent<Collider>();

        // The Camera component added here is what camera.camera returns further down for
        // TerrainMove's cam1.
        GameObject camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Animation>();
        GameObject terrain = Make("Terrain");
        GameObject fade = Make("desOscurecer");
        Fill(fade.AddComponent<FadeOut>());
        // pause lives on the camera object. Its mi is an inactive PauseMenu object made here, so
        // Fill leaves that field alone.
        var pauseMenu = camera.AddComponent<pause>();
        pauseMenu.mi = Make("PauseMenu", null, false);
        pauseMenu.Terrainn = terrain;
        Fill(pauseMenu);

        GameObject gameOver = Make("_GameOver");
        Fill(gameOver.AddComponent<FadeOutREDsangre>());
        // Pause2 is a child of _GameOver at zero offset. GameOver gets the terrain, fade and
        // camera objects that the other scripts share.
        var over = Make("Pause2", gameOver.transform).AddComponent<GameOver>();
        over.Terrainn = terrain;
        over.desOscurecer = fade;
        over.MainCamera = camera;
        Fill(over);

        // The player stands at (0, -1, 0) with a scale of 0.1 on each axis. Its shield child sits
        // at zero offset with a local scale of 0.3.
        GameObject player = Make("Player", null, true, new Vector3(0f, -1f, 0f), new Vector3(0.1f, 0.1f, 0.1f));
        player.tag = "Player";
        player.AddComponent<AudioSource>();
        player.AddComponent<Collider>().isTrigger = true;
        GameObject fisico = Make("fisico", player.transform);
        fisico.AddComponent<Renderer>();
        GameObject alerta = Make("alerta", player.transform);
        GameObject shield = Make("Escudo", player.transform, true, default(Vector3), new Vector3(0.3f, 0.3f, 0.3f));
        shield.AddComponent<Renderer>();
        shield.AddComponent<Collider>().isTrigger = true;
        Fill(shield.AddComponent<ContactField>());
        var ship = player.AddComponent<Playerscript>();
        ship.fisico = fisico;
        // trials is made as an active child of the player; left to Fill, it would be a parentless,
        // inactive object.
        ship.trials = Make("trials", player.transform);
        ship.alerta = alerta;
        ship.ProjectilePrefab = projectile;
        ship.ExplosionPrefab = explosion;
        Fill(ship);
        // Countbar and Playerscript share the same alerta child.
        var bar = player.AddComponent<Countbar>();
        bar.alerta = alerta;
        Fill(bar);
        Fill(player.AddComponent<MedalManager>());
        var pulse = player.AddComponent<Pulselectro>();
        pulse.Escudo = shield;
        Fill(pulse);

        terrain.AddComponent<Terrain>();
        var move = terrain.AddComponent<TerrainMove>();
        move.naves = true;
        move.ProjectileSpeed = 5f;
        // The two mini-boss cameras are active objects, but their Camera components start
        // disabled.
        move.cam1 = camera.camera;
        move.cam2 = Make("CameraMiniBoss", null, true);
        move.cam2.AddComponent<Camera>().enabled = false;
        move.cam3 = Make("CameraMiniBoss2", null, true);
        move.cam3.AddComponent<Camera>().enabled = false;
        // center.audio finds the AudioSource added to _Center near the top, so that AddComponent
        // has to run before this line.
        move.AudioManager = center.audio;
        move.ContenedorAudio = center;
        move.Enemy1 = alfa;
        Fill(move);
        GameObject credits = Make("Creditos", null, false);
        credits.AddComponent<DesactiveHud>();
        GameObject boss2 = Make("Boss2", null, false), boss3 = Make("Boss3", null, false);
        // The loop variable is typed MonoBehaviour, so the two dialogue scripts' fields are
        // reached by name through Set rather than directly.
        foreach (var talk in new MonoBehaviour[] { terrain.AddComponent<DialogueManager>(), terrain.AddComponent<DialogueManagerENG>() })
        {
            Set(talk, "dialogos", Enumerable.Range(0, 75).Select(i => "Line " + i).ToArray());
            Set(talk, "Audios", Enumerable.Range(0, 62).Select(i => new AudioClip("voice" + i, 2f)).ToArray());
            Set(talk, "ContenedorAudio", center);
            Set(talk, "Boss2", boss2);
            Set(talk, "Boss3", boss3);
            Set(talk, "Creditos", credits);
            // Fill runs after the Set calls, so it only fills what they left empty.
            Fill(talk);
        }
    }

    /// <summary>Level 5: the final score, the high scores and the voice.</summary>
    static void FinalScore()
    {
        GameObject score = Make("Score");
        score.AddComponent<AudioSource>();
        var update = score.AddComponent<UpdateScore>();
        // Requerido is a value field, so the Fill call below would leave it alone either way.
        update.Requerido = 1000;
        Fill(update);
        Fill(score.AddComponent<UpdateScore2>());
    }

    /// <summary>A scene object, active unless said otherwise; a child's position is its offset.</summary>
    public static GameObject Make(string name, Transform parent = null, bool active = true, Vector3 position = default(Vector3), Vector3? scale = null)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent;
        g.transform.localPosition = position;
        if (scale.HasValue) g.transform.localScale = scale.Value;
        // active is set last because its setter, when true, has the host wake the object. By then
        // the name, parent, position and scale are all in place.
        g.active = active;
        return g;
    }

    /// <summary>A prefab: kept inactive, copied by Instantiate.</summary>
    public static GameObject Prefab(string name, Vector3? scale = null)
    {
        // A prefab is a Make call with no parent, zero position and active false.
        return Make(name, null, false, default(Vector3), scale);
    }

    static void Set(object component, string field, object value)
    {
        // GetField(string) finds only public fields. A name with no such field gives null, and
        // SetValue then throws NullReferenceException.
        component.GetType().GetField(field).SetValue(component, value);
    }

    /// <summary>
    /// Gives each public field still empty a blank placeholder named after it: a Texture2D, an
    /// AudioClip of two seconds, a GUISkin, or an inactive empty object for a GameObject or
    /// Transform.
    /// </summary>
    public static T Fill<T>(T component) where T : Component
    {
        // Only public instance fields are looked at; private and static fields are left as they
        // are.
        foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field already holding a UnityEngine.Object is kept, so values set before Fill
            // survive. Fields of value types or strings give null from the as cast, match none of
            // the five types below, and stay unchanged.
            if (f.GetValue(component) as UnityEngine.Object) continue;
            // Types are matched exactly, so a field declared as Texture or MovieTexture gets
            // nothing. Each GameObject or Transform placeholder is a new inactive root object, so
            // Find never returns it.
            if (f.FieldType == typeof(Texture2D)) f.SetValue(component, new Texture2D(f.Name));
            else if (f.FieldType == typeof(AudioClip)) f.SetValue(component, new AudioClip(f.Name, 2f));
            else if (f.FieldType == typeof(GUISkin)) f.SetValue(component, new GUISkin());
            else if (f.FieldType == typeof(GameObject)) f.SetValue(component, Make(f.Name, null, false));
            else if (f.FieldType == typeof(Transform)) f.SetValue(component, Make(f.Name, null, false).transform);
        }
        // Returning the same component lets callers add and fill in one expression.
        return component;
    }
}

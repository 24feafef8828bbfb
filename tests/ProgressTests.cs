/*
 * Tests that open level 4, advance it by frames or seconds, and check the terrain's scroll, its
 * depth-triggered events, the moving and timed props and the dialogue managers. They check
 * positions, flags, audio clips and on-screen texts. The Terrain property and At are shared by the
 * tests: At moves the terrain to a chosen depth and runs one frame, so whatever is keyed to the
 * terrain's z reacts at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level progress and dialogues, in the example's level 4.</summary>
public class ProgressTests
{
    /// <summary>
    /// Looked up on every access, so it always returns the component in the scene that is currently
    /// open.
    /// </summary>
    static TerrainMove Terrain { get { return GameObject.Find("Terrain").GetComponent<TerrainMove>(); } }

    /// <summary>
    /// Setting z and then stepping once makes each check see the frame that first reaches that
    /// depth.
    /// </summary>
    static void At(float z)
    {
        Terrain.transform.position = new Vector3(0, 0, z);
        Host.Step();
    }

    [Fact]
    public void TerrainScrollsAndFiresEachEventOnce()
    {
        Game.Open(4);
        TerrainMove move = Terrain;
        AudioSource music = GameObject.Find("_Center").audio;
        Game.Seconds(1);
        // One second of scrolling puts the terrain at -5, so it starts at about z 0 and moves
        // about 5 units per second toward negative z; precision 1 compares to one decimal place.
        Assert.Equal(-5f, move.transform.position.z, 1);
        Game.Seconds(4.1f);
        Assert.Equal(1, Level.Count("AlfaExplorer(Clone)"));
        Assert.Equal(1, Level.Count("Enemy21(Clone)"));
        // Stepping -66 and then -67 crosses the Enemy22 trigger over two frames; a count of 1
        // shows it spawned only once.
        At(-66);
        At(-67);
        Assert.Equal(1, Level.Count("Enemy22(Clone)"));
        At(-141);
        Assert.True(move.firstPlantas.active);
        // At -228.3 the terrain halts: nomove turns false, the second camera and video come on,
        // and the mini-boss music starts.
        At(-228.3f);
        Assert.False(move.nomove);
        Assert.True(move.cam2.camera.enabled && move.video.active);
        Assert.Equal("SoundMiniBoss", music.clip.name);
        // The halt is checked by taking z, running one more frame and finding z unchanged.
        float stop = move.transform.position.z;
        Host.Step();
        Assert.Equal(stop, move.transform.position.z);
        // Minas spawns seven mines, and continuee sets nomove back to true so scrolling carries
        // the terrain past -228.3.
        move.SendMessage("Minas");
        Assert.Equal(7, Level.Count("EnemyMine(Clone)"));
        move.SendMessage("continuee");
        Host.Step();
        Assert.True(move.nomove);
        Assert.True(move.transform.position.z < -228.3f);
        At(-302.1f);
        Assert.Equal(1000f, move.cam1.farClipPlane);
        Assert.True(move.Terreno2.active);
        At(-453.6f);
        Assert.Equal(2f, move.ProjectileSpeed);
        Assert.False(move.Terrain_script.enabled);
        Assert.Null(GameObject.Find("CosasTerrainOne"));
        // ProjectileSpeed is 2 at -453.6, falls to 0.2 after 2.1 seconds, and rises to 5 once
        // -470.1 is reached and another 2.1 seconds pass.
        Game.Seconds(2.1f);
        Assert.Equal(0.2f, move.ProjectileSpeed);
        At(-470.1f);
        Game.Seconds(2.1f);
        Assert.Equal(5f, move.ProjectileSpeed);
        At(-1362.5f);
        Assert.False(move.nomove2);
        Assert.True(move.cam3.camera.enabled);
        move.SendMessage("continuee");
        At(-2556.1f);
        // nomove3 is static, so it is read through the type rather than the instance.
        Assert.False(TerrainMove.nomove3);
        Assert.True(move.CamaraBoss.active);
        Assert.Equal("plantaEyes", music.clip.name);
        // Eleven seconds after the boss camera comes on, the music moves from plantaEyes to
        // BossSound. The Enemy22 count is still 1 at this point.
        Game.Seconds(11);
        Assert.Equal("BossSound", music.clip.name);
        Assert.Equal(1, Level.Count("Enemy22(Clone)"));
    }

    [Fact]
    public void MoversFollowTheTerrainStops()
    {
        Game.Open(4);
        Host.Step();
        // Every mover is given speed 1 toward +z so the distances below can be read as seconds of
        // travel.
        var follow = Arena.Add<Movement>(Vector3.zero, null, e => { e.Speed = 1; e.Direction = Vector3.forward; });
        var follow2 = Arena.Add<Movement2>(Vector3.zero, null, e => { e.Speed = 1; e.Direction = Vector3.forward; });
        var always = Arena.Add<MovementAlways>(Vector3.zero, null, e => { e.Speed = 1; e.Direction = Vector3.forward; });
        var brief = Arena.Add<MovementTimed>(Vector3.zero, null, e => { e.Speed = 1; e.Direction = Vector3.forward; e.timedesactive = 0.5f; });
        var scroll = Arena.Add<TerrainMove2>(Vector3.zero, null, e => e.ProjectileSpeed = 1);
        Game.Seconds(1);
        // While the terrain scrolls, Movement and Movement2 stay at 0. MovementAlways covers the
        // full 1 unit, MovementTimed stops after its 0.5 s, and TerrainMove2 moves 1 unit toward
        // -z.
        Assert.Equal(0f, follow.transform.position.z);
        Assert.Equal(0f, follow2.transform.position.z);
        Assert.Equal(1f, always.transform.position.z, 1);
        Assert.Equal(0.5f, brief.transform.position.z, 1);
        Assert.Equal(-1f, scroll.transform.position.z, 1);
        // Once nomove is cleared, Movement starts to move, but Movement2 still does not.
        Terrain.nomove = false;
        Game.Seconds(1);
        Assert.Equal(1f, follow.transform.position.z, 1);
        Assert.Equal(0f, follow2.transform.position.z);
    }

    [Fact]
    public void MiniBossCameraDemoEndAndToBeContinued()
    {
        // The second argument is the same one the Spanish-dialogue test passes.
        Game.Open(4, 1);
        Host.Step();
        // The view is made inactive and gets its CameraManager first, so activating it afterwards
        // switches cam1 on. After 3 seconds cam1 is switched off again.
        GameObject shown = Levels.Make("MiniBossView", null, false);
        var cameras = shown.AddComponent<CameraManager>();
        cameras.cam1 = Levels.Make("MiniBossCamera").AddComponent<Camera>();
        cameras.cam1.enabled = false;
        shown.active = true;
        Host.Step();
        Assert.True(cameras.cam1.enabled);
        Game.Seconds(3);
        Assert.False(cameras.cam1.enabled);
        Arena.Add<GuiContinuara>(Vector3.zero);
        var demo = Arena.Add<Demo>(Vector3.zero);
        Host.Step();
        Assert.True(Game.Shows("Continuara..."));
        Assert.False(Game.Shows("Salir"));
        // Moving the demo to z -310 ends it: time stops (timeScale 0), a black texture and a Salir
        // button appear, and clicking the button quits.
        demo.transform.position = new Vector3(0, 0, -310);
        Host.Step();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.Shows("Salir") && Game.Shows("blackTexture"));
        Game.Click("Salir");
        Assert.True(Host.Quitted);
    }

    [Fact]
    public void AnimationEventsSpawnAndTimedObjectsActOnTime()
    {
        Game.Open(4);
        Host.Step();
        var node = Arena.Add<NodoDelta>(Vector3.zero);
        var simple = Arena.Add<NodoDeltasimply>(Vector3.zero);
        var solo = Arena.Add<InstantiateSolo>(Vector3.zero);
        // The animation-event messages are sent directly. They start the camera's temblor clip,
        // spawn Instance twice and spawn Instance1 four times.
        node.SendMessage("AnimationPlayMode");
        simple.SendMessage("instance");
        solo.SendMessage("InstanceObjet");
        Assert.Equal("temblor", GameObject.Find("Main Camera").animation.clip);
        Assert.Equal(2, Level.Count("Instance(Clone)"));
        Assert.Equal(4, Level.Count("Instance1(Clone)"));
        node.SendMessage("Extermination");
        GameObject target = Levels.Make("Objectac", null, false);
        var activate = Arena.Add<TimedObjectActive>(Vector3.zero, null, e => e.Objectac = target);
        var hide = Arena.Add<TimedObjectDesactive>(Vector3.zero);
        var mine = Arena.Add<TimedObjectDestructorMine>(Vector3.zero);
        var spawn = Arena.Add<TimedObjectInstantiate>(Vector3.zero);
        var chaser = Arena.Add<Transformperseguirdor>(Vector3.zero, null, e => e.currentSpeed = 1);
        Game.Seconds(0.5f);
        // Unity's == treats a destroyed object as null, which shows that Extermination removed the
        // node.
        Assert.True(node == null);
        // After 0.5 s the chaser has moved 0.5 units toward -z. By 1.1 s in total every timed
        // object has acted once, and the mine and the chaser are destroyed.
        Assert.Equal(-0.5f, chaser.transform.position.z, 1);
        Game.Seconds(0.6f);
        Assert.True(target.active);
        Assert.False(hide.gameObject.active);
        Assert.True(mine == null && chaser == null);
        Assert.Equal(1, Level.Count("instance(Clone)"));
    }

    static DialogueManagerENG English { get { return GameObject.Find("Terrain").GetComponent<DialogueManagerENG>(); } }

    [Fact]
    public void DialogueStartsAtItsDepthTypesItsLineAndHandsOn()
    {
        Game.Open(4);
        Game.Seconds(0.3f);
        Assert.True(Game.Shows("dialogo1"));
        Assert.Equal("voice0", GameObject.Find("_Center").audio.clip.name);
        Assert.True(Game.Shows("L"));
        Game.Seconds(0.2f);
        Assert.True(Game.Shows("Li"));
        Game.Seconds(1.2f);
        Assert.True(Game.Shows("Line 0"));
        Game.Seconds(1.6f);
        Assert.True(Game.Shows("dialogo2"));
        Assert.False(Game.Shows("dialogo1"));
        // The next line starts again from "L". The "Lives: 3" HUD text also begins with L and is
        // filtered out.
        Assert.Equal("L", Game.Texts().Single(t => t.StartsWith("L") && t != "Lives: 3"));
        Game.Seconds(2);
        Assert.Equal("voice1", GameObject.Find("_Center").audio.clip.name);
        Assert.False(English.Once1);
    }

    [Fact]
    public void ANewerLineCutsTheOlderAndEachTriggerFiresOnce()
    {
        Game.Open(4);
        Game.Seconds(0.3f);
        At(-185);
        Game.Seconds(1.5f);
        Assert.Contains("Line 6", Game.Texts());
        At(-185);
        Game.Seconds(0.5f);
        Assert.Contains("Line 6", Game.Texts());
        Assert.False(English.Once2);
    }

    [Fact]
    public void TheSpanishManagerSpeaksWhenSpanishIsStored()
    {
        Game.Open(4, 1);
        Host.Step();
        Assert.False(English.enabled);
        Assert.True(GameObject.Find("Terrain").GetComponent<DialogueManager>().enabled);
        Game.Seconds(0.3f);
        Assert.True(Game.Shows("dialogo1"));
        // Only the Spanish manager is enabled, so exactly one dialogue window is drawn.
        Assert.Equal(1, Host.Screen.Count(e => e.kind == "Window"));
    }

    [Fact]
    public void Boss3GoneStartsTheLastExchangeWhichEndsInTheCredits()
    {
        Game.Open(4);
        Host.Step();
        English.Once1 = false;
        // Two frames allow Boss3 to be removed and the manager to notice it. Once1 is cleared
        // first, so the final exchange can start.
        Object.Destroy(English.Boss3);
        Host.Frames(2);
        Assert.True(Game.Shows("dialogo4"));
        Assert.Equal("voice54", GameObject.Find("_Center").audio.clip.name);
        // The loop is capped at 7200 frames and ends early as soon as the level changes, which the
        // assertion expects to be level 5.
        for (int i = 0; i < 120 * 60 && Application.loadedLevel == 4; i++) Host.Step();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void TheUnvoicedEnglishManagerAndTheSimplePortrait()
    {
        DialogueManagerENG3 talk = null;
        Dialogue1 portrait = null;
        Game.Scene(() =>
        {
            // The unvoiced manager is placed at z 10 and given 75 lines and inactive bosses.
            // Nothing is shown until it is moved to z 8.
            talk = Levels.Make("Terrain", null, true, new Vector3(0, 0, 10)).AddComponent<DialogueManagerENG3>();
            talk.dialogos = Enumerable.Range(0, 75).Select(i => "Line " + i).ToArray();
            talk.Boss2 = Levels.Make("Boss2", null, false);
            talk.Boss3 = Levels.Make("Boss3", null, false);
            Levels.Fill(talk);
            portrait = Levels.Fill(Levels.Make("Portrait").AddComponent<Dialogue1>());
        });
        Host.Step();
        Assert.False(Game.Shows("dialogo1"));
        talk.transform.position = new Vector3(0, 0, 8);
        Game.Seconds(0.5f);
        Assert.True(Game.Shows("dialogo1") && Game.Shows("Lin"));
        // activeDialogue opens a second dialogo1 window next to the manager's, and Extermination
        // then destroys the portrait.
        portrait.SendMessage("activeDialogue");
        Host.Step();
        Assert.Equal(2, Game.Texts().Count(t => t == "dialogo1"));
        portrait.SendMessage("Extermination");
        Host.Step();
        Assert.True(portrait == null);
    }
}

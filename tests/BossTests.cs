/*
 * Drives the bosses and their helper components through the arena from Arena.Open: components are
 * added with Arena.Add and an initializer, damage arrives as SendMessage("live", amount), and time
 * moves with Host.Step, Host.Frames and Game.Seconds. The waits in a test add up from earlier
 * steps, so each check depends on the total time before it, and reordering them changes which
 * timers have run out. Destroyed objects are checked with == null, which relies on destroyed
 * objects comparing equal to null.
 */
using UnityEngine;
using Xunit;

/// <summary>The bosses, laid into the example's level 4.</summary>
public class BossTests
{
    [Fact]
    public void WingsFallAndTwoBossesLaterTheSecondBossComes()
    {
        Arena.Open();
        // boss2 has to start inactive, because it is checked as inactive after 2.9 seconds and as
        // active only after 3.2.
        GameObject wing1 = Levels.Make("Ala1"), wing2 = Levels.Make("Ala2"), boss2 = Levels.Make("Boss2", null, false);
        var ala1 = Arena.Add<EnemyBossAla>(Vector3.zero, null, e => { e.MyLive = 100; e.BodyComplet = wing1; e.Body = Arena.Shown("Body"); e.cam1 = GameObject.Find("Main Camera"); });
        var ala2 = Arena.Add<EnemyBossAla>(Vector3.zero, null, e => { e.MyLive = 100; e.BodyComplet = wing2; e.Body = Arena.Shown("Body"); e.cam1 = GameObject.Find("Main Camera"); });
        var hand = Arena.Add<EnemyBossMano>(Vector3.zero, null, e => { e.MyLive = 100; e.Body = Arena.Shown("Hand", true); });
        var next = Arena.Add<Continueboss2>(Vector3.zero, null, e => { e.Ala1 = wing1; e.Ala2 = wing2; e.Boss2 = boss2; e.AudioManager = GameObject.Find("_Center").audio; });
        Host.Step();
        ala1.SendMessage("live", 60);
        Assert.Equal(ala1.colorEnd, ala1.Body.renderer.material.color);
        Assert.Equal("sonido", ala1.audio.clip.name);
        // ala1 was given 100 health, so the two hits of 60 add up to 120 and take it past zero;
        // after the first hit alone it has 40 left, and only its colour and sound are checked.
        ala1.SendMessage("live", 60);
        Assert.Equal("temblor", ala1.cam1.animation.clip);
        hand.SendMessage("live", 100);
        Game.Seconds(0.2f);
        // wing1 is ala1's BodyComplet and is expected to be destroyed 0.2 seconds after ala1's
        // fatal hit; the hand, hit for its full 100, is expected gone with its Sparks shown.
        Assert.True(wing1 == null);
        Assert.True(hand.Sparks.active);
        Assert.Null(GameObject.Find("Hand"));
        ala2.SendMessage("live", 100);
        // Counted from the hit on ala2, boss2 appears somewhere between 2.9 and 3.2 seconds, and
        // Continueboss2 is expected to be destroyed after it has fired.
        Game.Seconds(2.9f);
        Assert.False(boss2.active);
        Game.Seconds(0.3f);
        Assert.True(boss2.active);
        Assert.True(next == null);
        Assert.Equal("Sound", GameObject.Find("_Center").audio.clip.name);
        Assert.Equal(1, Level.Count("EfectoCambio(Clone)"));
        // A quaternion and its negation are the same rotation, so the absolute dot product is
        // compared with 1 instead of comparing components.
        Assert.True(System.Math.Abs(Quaternion.Dot(GameObject.Find("EfectoCambio(Clone)").transform.rotation, Quaternion.Euler(90, 270, 0))) > 0.9999f);
    }

    /// <summary>
    /// Starting at 1100, the first hit of 100 leaves exactly 1000. At that point the test expects
    /// one shoal, the removal of firepoints and the animation slowing from speed 1 to 0.5. A second
    /// shoal follows within 1.5 seconds, and the remaining 1000 kills the body, which moves
    /// Boss2All to z 90 at once and destroys it within 3 seconds, when boss3 comes on.
    /// </summary>
    [Fact]
    public void SecondBossSpawnsShoalsFromAThousandAndItsDeathBringsTheThird()
    {
        Arena.Open();
        GameObject all = Levels.Make("Boss2All"), boss3 = Levels.Make("Boss3", null, false);
        var body = Arena.Add<EnemyBoss2Body>(Vector3.zero, null, e => { e.MyLive = 1100; e.Allbody = all; e.ActiveBoss3 = boss3; e.firepoints = Levels.Make("firepoints"); e.Bola = Arena.Shown("Bola"); e.BolaCenter = Arena.Shown("BolaCenter"); e.cam1 = GameObject.Find("Main Camera"); });
        body.gameObject.AddComponent<Animation>();
        var speed = body.gameObject.AddComponent<animationwrapSpeedboss>();
        speed.Scriptboss = body;
        Host.Step();
        Assert.Equal(1f, body.animation["Take 001"].speed);
        body.SendMessage("live", 100);
        Host.Step();
        Assert.Equal(1, Level.Count("cardumen(Clone)"));
        Assert.Null(GameObject.Find("firepoints"));
        Assert.True(body.Particulasparir.active);
        Assert.Equal(0.5f, body.animation["Take 001"].speed);
        Game.Seconds(1.5f);
        Assert.Equal(2, Level.Count("cardumen(Clone)"));
        body.SendMessage("live", 1000);
        Assert.True(body.bossSolo3.active);
        Assert.Equal(90f, all.transform.position.z);
        Game.Seconds(3);
        Assert.True(boss3.active);
        Assert.True(all == null);
    }

    /// <summary>
    /// The boss starts 0.6 to the side of x 0, turned 180 degrees about y so its forward is -z.
    /// There it backs off, and after 5 seconds it runs sideways. Moved to x 0 with both side flags
    /// cleared, it stops backing off and within 0.5 seconds comes nearer than z 0.8 from its start
    /// at 1.
    /// </summary>
    [Fact]
    public void ThirdBossRunsSidewaysAndChargesWhenItsRaySeesThePlayer()
    {
        Arena.Open();
        var boss = Arena.Add<EnemyBoss3>(new Vector3(0.6f, -1, 1), null, e =>
        {
            e.MaxLive = 300; e.Speedretroy = 1; e.Speedlados = 1;
            e.Direction = Vector3.right; e.Direction2 = -Vector3.right;
            e.Body = Arena.Shown("Body"); e.Todos = Levels.Make("Todos");
        });
        boss.transform.rotation = Quaternion.Euler(0, 180, 0);
        GameObject ray = Levels.Make("puntoRay", boss.transform);
        boss.puntoRay = ray;
        Host.Step();
        Assert.True(boss.retrocede);
        Game.Seconds(5);
        Assert.True(boss.irzquierda || boss.irderecha);
        // Any change of x over one step shows that the sideways run moves the boss, whichever way
        // it goes.
        float x = boss.transform.position.x;
        Host.Step();
        Assert.NotEqual(x, boss.transform.position.x);
        boss.irzquierda = boss.irderecha = false;
        boss.transform.position = new Vector3(0, -1, 1);
        Host.Step();
        Assert.False(boss.retrocede);
        Game.Seconds(0.5f);
        Assert.True(boss.transform.position.z < 0.8f);
        boss.SendMessage("live", 300);
        Host.Step();
        Assert.True(boss.Todos == null);
    }

    /// <summary>
    /// The seconds add up from the first step. turbine's light is off at 4.9 and on at 5.1, then
    /// off again at 6.1 with Rayo on. Rayo is off by 11.1 and emission has stopped by 12.1, while
    /// turbine3 shows light and emission from its first frame.
    /// </summary>
    [Fact]
    public void TurbinesCycleTheirRayAndItBurnsWhileTouching()
    {
        Arena.Open();
        var turbine = Arena.Add<TurbinasBoss>(new Vector3(0, 5, 0), null, e => { e.TimeShot = 10; e.particulas = Levels.Make("particulas", null, false); });
        turbine.particulas.AddComponent<ParticleEmitter>();
        var turbine3 = Arena.Add<TurbinasBoss3>(new Vector3(0, 5, 0), null, e => e.particulas = Levels.Make("particulas3", null, false));
        turbine3.particulas.AddComponent<ParticleEmitter>();
        Host.Step();
        Assert.True(turbine3.Luz.active && turbine3.particulas.particleEmitter.emit);
        Game.Seconds(4.9f);
        Assert.False(turbine.Luz.active);
        Game.Seconds(0.2f);
        Assert.True(turbine.Luz.active && turbine.particulas.active);
        Game.Seconds(1);
        Assert.False(turbine.Luz.active);
        Assert.True(turbine.Rayo.active);
        Game.Seconds(5);
        Assert.False(turbine.Rayo.active);
        Game.Seconds(1);
        Assert.False(turbine.particulas.particleEmitter.emit);
        float hp = Level.Ship.hp;
        // Over 11 frames at the player's position the ship is expected to lose between 0.007 and
        // 0.01 hp, which is under a thousandth per frame (0.01 / 11 ≈ 0.0009).
        Arena.Add<TurbinasBossQuita>(Level.Player.transform.position);
        Host.Frames(11);
        Assert.InRange(Level.Ship.hp, hp - 0.01f, hp - 0.007f);
    }

    [Fact]
    public void BossCameraAndTheEndSequence()
    {
        Arena.Open();
        var cam = Arena.Add<CamBoss>(Vector3.zero);
        cam.gameObject.AddComponent<Animation>();
        cam.gameObject.AddComponent<Camera>();
        Host.Step();
        Assert.Equal(1, cam.animation["Cam3Boss"].layer);
        cam.SendMessage("PlayAnimation2");
        Assert.Equal("Cam2Boss", cam.animation.clip);
        Assert.True(cam.naveShina.active);
        // delete turns on BossComplet and turns off the camera, and the CamBoss object itself is
        // expected gone within 1.1 seconds.
        cam.SendMessage("delete");
        Assert.True(cam.BossComplet.active);
        Assert.False(cam.camera.enabled);
        Game.Seconds(1.1f);
        Assert.True(cam == null);

        GameObject boss = Levels.Make("bossCompleto");
        var end = Arena.Add<FinManager>(Vector3.zero, null, e => { e.cam1 = GameObject.Find("Main Camera"); e.bossCompleto = boss; e.Terrain5 = Levels.Make("Terrain5"); });
        Host.Step();
        // The test destroys bossCompleto itself; two frames later FinManager is expected to be
        // looping the temblorfin shake.
        Object.Destroy(boss);
        Host.Frames(2);
        Assert.Equal("temblorfin", end.cam1.animation.clip);
        Assert.Equal(WrapMode.Loop, end.cam1.animation.wrapMode);
        // Times add up from here: Particulastierra by 5 seconds, Particulasblancas by 28, and
        // Videofinal and the removal of Terrain5 by 30.
        Game.Seconds(5);
        Assert.True(end.Particulastierra.active);
        Game.Seconds(23);
        Assert.True(end.Particulasblancas.active);
        Game.Seconds(2);
        Assert.True(end.Videofinal.active);
        Assert.Null(GameObject.Find("Terrain5"));
    }

    /// <summary>
    /// At z 1 the clip is idle and at z 0.5 it is running, so the clip follows the z depth,
    /// switching somewhere in between.
    /// </summary>
    [Fact]
    public void BossAnimationFollowsItsDepth()
    {
        Arena.Open();
        var control = Arena.Add<ControlAnimationBoss>(new Vector3(0, 0, 1));
        control.gameObject.AddComponent<Animation>();
        Host.Step();
        Assert.Equal(WrapMode.PingPong, control.animation["running"].wrapMode);
        Assert.Equal("idle", control.animation.clip);
        control.transform.position = new Vector3(0, 0, 0.5f);
        Host.Step();
        Assert.Equal("running", control.animation.clip);
    }
}

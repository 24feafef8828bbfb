/*
 * Drives the regular enemy kinds, the turrets, the shields and the kamikazes through the arena
 * from Arena.Open, with damage sent as SendMessage("live", amount) and time moved by steps, frames
 * and seconds. The checks read health, positions along z, static flags, shield colours and the
 * number of spawned clones counted by name with Level.Count. The waits within a test add up, so
 * every expected timing is measured from the previous check.
 */
using UnityEngine;
using Xunit;

/// <summary>The enemy kinds, laid into the example's level 4.</summary>
public class EnemyTests
{
    // The kinds that turn themselves about y (quat.y = 180) move forward on a negative speed.
    [Fact]
    public void EnemiesMoveTakeDamageExplodeAndReturnToTheTop()
    {
        Arena.Open();
        var alfa = Arena.Add<Enemyy>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.MaxLive = 100; });
        var striker = Arena.Add<EnemyxStriker>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.MaxLive = 100; });
        var mine = Arena.Add<EnemyMine>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.MaxLive = 100; e.timeOut = 30; });
        var cocuyo = Arena.Add<EnemyCocuyo>(Vector3.zero, "Enemyone", e => e.MinSpeed = e.MaxSpeed = -1);
        Host.Step();
        // All four are added at the origin, but after one step and 0.5 seconds at speed 1 they
        // read 4.5 or 2. So the step has placed alfa at z 5 and the others at 2.5, the same
        // heights they are sent back to when killed.
        Game.Seconds(0.5f);
        Assert.Equal(4.5f, alfa.transform.position.z, 1);
        Assert.Equal(2f, striker.transform.position.z, 1);
        Assert.Equal(2f, mine.transform.position.z, 1);
        Assert.Equal(2f, cocuyo.transform.position.z, 1);
        // 100 less 60 leaves 40; the next 200 exceeds the 100 given to the first three, and four
        // ExplosionPrefab clones follow, one for each. alfa comes back with MyLive restored to its
        // MaxLive of 100.
        alfa.SendMessage("live", 60);
        Assert.Equal(40, alfa.MyLive);
        foreach (Component e in new Component[] { alfa, striker, mine, cocuyo }) e.SendMessage("live", 200);
        Host.Step();
        Assert.Equal(4, Level.Count("ExplosionPrefab(Clone)"));
        Assert.Equal(5f, alfa.transform.position.z, 1);
        Assert.Equal(2.5f, striker.transform.position.z, 1);
        Assert.Equal(2.5f, mine.transform.position.z, 1);
        Assert.Equal(100, alfa.MyLive);
        // Placed at z -0.9 without being killed, alfa is still expected back at z 5 after one
        // step.
        alfa.transform.position = new Vector3(0, -1, -0.9f);
        Host.Step();
        Assert.Equal(5f, alfa.transform.position.z, 1);
        Game.Seconds(1);
        Assert.True(striker.trials.active);
    }

    [Fact]
    public void ElectrostopHoldsEnemiesAndHitsThemOnce()
    {
        Arena.Open();
        var alfa = Arena.Add<Enemyy>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.MaxLive = 500; });
        var mine = Arena.Add<EnemyMine>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.MaxLive = 500; e.timeOut = 30; });
        var ala = Arena.Add<EnemyBossAla>(Vector3.zero, null, e => { e.MyLive = 500; e.Body = Arena.Shown("Body"); });
        Host.Step();
        float z = alfa.transform.position.z;
        // While electrostop is set, 30 frames leave alfa's z unchanged and take exactly 100 from
        // each of the three (500 down to 400), so the hit lands once and not once per frame; once
        // the flag is cleared, alfa moves toward smaller z again.
        Pulselectro.electrostop = true;
        Host.Frames(30);
        Assert.Equal(z, alfa.transform.position.z);
        Assert.Equal(400, alfa.MyLive);
        Assert.Equal(400, mine.MyLive);
        Assert.Equal(400, ala.MyLive);
        Pulselectro.electrostop = false;
        Host.Step();
        Assert.True(alfa.transform.position.z < z);
    }

    [Fact]
    public void KamikazesChargeThePlayerAndBlowUp()
    {
        Arena.Open();
        var kamikaze = Arena.Add<Enemykamikaze>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = -2; e.aceleracion = 1; });
        kamikaze.gameObject.AddComponent<Rigidbody>();
        var boss = Arena.Add<EnemykamikazeBoss>(new Vector3(0.5f, -1, 2), "Enemyone", e => { e.MinSpeed = e.MaxSpeed = 1; e.aceleracion = 1; });
        boss.gameObject.AddComponent<Rigidbody>();
        Host.Step();
        // At speed -2 the kamikaze is at z 2.5 after one step and a second later has a velocity
        // toward negative z; the boss kamikaze, placed at (0.5, -1, 2), is expected to be moving
        // too.
        Assert.Equal(2.5f, kamikaze.transform.position.z, 1);
        Game.Seconds(1);
        Assert.True(kamikaze.rigidbody.velocity.z < 0);
        Assert.True(boss.rigidbody.velocity.magnitude > 0);
        // The first 100 leaves the kamikaze in place and the second destroys it on the next step,
        // giving one newEnemy clone; the boss kamikaze is gone within 9 seconds without any
        // damage, adding a second clone.
        kamikaze.SendMessage("live", 100);
        Assert.True(kamikaze != null);
        kamikaze.SendMessage("live", 100);
        Host.Step();
        Assert.True(kamikaze == null);
        Assert.Equal(1, Level.Count("newEnemy(Clone)"));
        Game.Seconds(9);
        Assert.True(boss == null);
        Assert.Equal(2, Level.Count("newEnemy(Clone)"));
    }

    [Fact]
    public void SaberShieldBlocksDamageAndFlashes()
    {
        Arena.Open();
        var saber = Arena.Add<EnemySaber>(Vector3.zero, "Enemyone", e => { e.MinSpeed = e.MaxSpeed = -3; e.MaxLive = 300; e.timeOut = 30; e.drivespeed = 0.1f; e.Escudo = Arena.Shown("Escudo"); });
        Levels.Make("_PuntoRetorno", null, true, new Vector3(0, -1, 3));
        Host.Step();
        // From MaxLive 300 the first 100 leaves 200. Once Escudo is up, another 100 leaves health
        // at 200 and only flashes: colorStart at once and colorEnd 0.3 seconds later. After 4 more
        // seconds the saber backs off with the shield down.
        saber.SendMessage("live", 100);
        Assert.Equal(200, saber.MyLive);
        Game.Seconds(1);
        Assert.True(saber.Escudo.active);
        saber.SendMessage("live", 100);
        Assert.Equal(200, saber.MyLive);
        Assert.Equal(saber.colorStart, saber.Escudo.renderer.material.color);
        Assert.Equal("sonido", saber.audio.clip.name);
        Game.Seconds(0.3f);
        Assert.Equal(saber.colorEnd, saber.Escudo.renderer.material.color);
        Game.Seconds(4);
        Assert.True(saber.retrocede);
        Assert.False(saber.Escudo.active);
    }

    [Fact]
    public void TurretsDropMinesAtAThousandAndLetTheTerrainGoOn()
    {
        Arena.Open();
        var move = GameObject.Find("Terrain").GetComponent<TerrainMove>();
        move.nomove = false;
        var turret = Arena.Add<Enemyturret>(Vector3.zero, "Enemyone", e => { e.MyLive = 1100; e.Bola = Arena.Shown("Bola"); e.BolaCenter = Arena.Shown("BolaCenter"); });
        var turret2 = Arena.Add<Enemyturret2>(Vector3.zero, "Enemyone", e => { e.MyLive = 1050; e.Bola = Arena.Shown("Bola"); e.BolaCenter = Arena.Shown("BolaCenter"); });
        Host.Step();
        // From 1100 the first 50 leaves 1050 and drops no mines; the second reaches 1000 and drops
        // seven EnemyMine clones.
        turret.SendMessage("live", 50);
        Host.Step();
        Assert.Equal(0, Level.Count("EnemyMine(Clone)"));
        turret.SendMessage("live", 50);
        Host.Step();
        Assert.Equal(7, Level.Count("EnemyMine(Clone)"));
        Assert.Equal(turret.colorEnd, turret.Bola.renderer.material.color);
        // Killing both turrets sets both Playerscript shot flags, lifts turret to y 90 and lets
        // the terrain move until both are destroyed within 3 seconds, when nomove is set again.
        turret.SendMessage("live", 1000);
        turret2.SendMessage("live", 1050);
        Host.Step();
        Assert.True(Playerscript.activarshoot2 && Playerscript.activarshoot3);
        Assert.Equal(90f, turret.transform.position.y);
        Assert.False(move.nomove);
        Game.Seconds(3);
        Assert.True(turret == null && turret2 == null);
        Assert.True(move.nomove);
    }

    [Fact]
    public void MountainsAndNagsSendMedalsToTheAlfaExplorer()
    {
        Arena.Open();
        Arena.Alfa();
        // Both statics are cleared so that the medal check starts from false.
        Enemyy.OneActive = Enemyy.medalOne = false;
        var mountain = Arena.Add<LIVEmontana>(new Vector3(0, 5, 0), null, e => e.MyLive = 100);
        var nag = Arena.Add<TurretNag>(new Vector3(0, 5, 0), null, e => { e.MyLive = 100; e.materialcambia = new Material(); });
        var shoot = Arena.Add<ChangeColorShoot>(new Vector3(0, 5, 0), null, e => { e.MyLive = 100; e.materialcambia = new Material(); });
        Host.Step();
        mountain.SendMessage("live", 100);
        Host.Step();
        Assert.True(mountain == null);
        Assert.True(Enemyy.medalOne);
        // nag dies to its full 100, shows colorStart and is destroyed within 0.3 seconds; shoot
        // takes 50 of its 100 and survives showing colorEnd. By then two objects have died, and
        // two ExplosionPrefab clones are expected.
        nag.SendMessage("live", 100);
        shoot.SendMessage("live", 50);
        Assert.Equal(nag.colorStart, nag.materialcambia.color);
        Game.Seconds(0.3f);
        Assert.True(nag == null);
        Assert.True(shoot != null);
        Assert.Equal(shoot.colorEnd, shoot.materialcambia.color);
        Assert.Equal(2, Level.Count("ExplosionPrefab(Clone)"));
    }

    [Fact]
    public void BossBodyAndToritoShieldsFlashWhenHit()
    {
        Arena.Open();
        var body = Arena.Add<BodyBoss1>(Vector3.zero, null, e => e.Escudo = Levels.Make("Escudo"));
        var torito = Arena.Add<EscudoTorito>(Vector3.zero);
        Host.Step();
        Assert.False(body.Escudo.active);
        // After one hit of 50 each, the body's Escudo comes on, a single choque clone appears and
        // torito shows colorStart; within 0.5 seconds the shield is off again and torito shows
        // colorEnd.
        body.SendMessage("live", 50);
        torito.SendMessage("live", 50);
        Assert.True(body.Escudo.active);
        Assert.Equal(1, Level.Count("choque(Clone)"));
        Assert.Equal(torito.colorStart, torito.renderer.material.color);
        Game.Seconds(0.5f);
        Assert.False(body.Escudo.active);
        Assert.Equal(torito.colorEnd, torito.renderer.material.color);
    }
}

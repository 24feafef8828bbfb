/*
 * Exercises the enemy guns, aimed shots, turrets, homing missiles, ally turrets and slow-motion
 * scripts. Each is laid into level 4 with Arena.Add, time is advanced with Host.Step, Host.Frames
 * or Game.Seconds (which runs round(s × 60) frames), and the named clones each script leaves are
 * counted. Arena.Add runs the test's setup lambda before Levels.Fill, so fields set there are in
 * place when the script is filled. Static flags such as Pulselectro.electrostop and
 * TerrainMove.nomove3 are shared with the scripts, and every test starts with Arena.Open, whose
 * Game.Reset sets them back.
 */
using UnityEngine;
using Xunit;

/// <summary>Enemy fire and its shots; allies, plants and the ice wall, in the example's level 4.</summary>
public class FireTests
{
    [Fact]
    public void GunsFireAtTheirIntervalsAndHoldUnderElectrostop()
    {
        Arena.Open();
        GameObject shot = Arena.Shot("shot");
        // TimeShot = 1 gives the spacing checked below: one shot on the first step, then one more
        // for each 60 frames of Game.Seconds(1).
        var gun = Arena.Add<disparo>(new Vector3(0, 5, 0), null, e => { e.projectile = shot.rigidbody; e.TimeShot = 1; });
        // Assigned after Add returns, so it is set after Levels.Fill and before the first
        // Host.Step.
        gun.bullitPrefab = gun.transform;
        // The aimed shot is later expected to move toward negative z faster than 1.9 units per
        // second, in line with aceleracion = 2.
        var look = Arena.Add<BulletLook>(new Vector3(0, -1, 3), null, e => { e.PrefabDispro = Arena.Shot("aimed"); e._time = 1; e.aceleracion = 2; });
        // One step is enough for both scripts to fire their first shot.
        Host.Step();
        Assert.Equal(1, Level.Count("shot(Clone)"));
        Assert.Equal(1, Level.Count("aimed(Clone)"));
        Game.Seconds(1);
        Assert.Equal(2, Level.Count("shot(Clone)"));
        GameObject aimed = GameObject.Find("aimed(Clone)");
        Assert.True(aimed.rigidbody.velocity.z < -1.9f);
        // While the flag is set, 120 frames pass without a new shot from either script; both
        // counts stay at 2.
        Pulselectro.electrostop = true;
        Game.Seconds(2);
        Assert.Equal(2, Level.Count("shot(Clone)"));
        Assert.Equal(2, Level.Count("aimed(Clone)"));
        // Clearing the flag lets the gun go on, and one more second brings the third shot.
        Pulselectro.electrostop = false;
        Game.Seconds(1);
        Assert.Equal(3, Level.Count("shot(Clone)"));
    }

    [Fact]
    public void DelayedAndAnimatedGunsFireWhenTheirTimeOrEventComes()
    {
        Arena.Open();
        GameObject shot = Arena.Shot("shot");
        // TimeShot = 100 keeps each gun to a single timed shot within this test, so the counts
        // show when the first one comes: the delay gun after 2 s, the timed gun after 3 s.
        var delay = Arena.Add<disparoDelay>(new Vector3(0, 5, 0), null, e => { e.projectile = shot.rigidbody; e.TimeShot = 100; e.timestartshoot = 2; });
        delay.bullitPrefab = delay.transform;
        var timed = Arena.Add<disparoTime>(new Vector3(0, 5, 0), null, e => { e.projectile = shot.rigidbody; e.TimeShot = 100; e.TimeStarShoot = 3; });
        timed.bullitPrefab = timed.transform;
        var alfa2 = Arena.Add<disparoalfa2>(new Vector3(0, 5, 0), null, e => { e.projectile = shot.rigidbody; e.TimeShot = 100; });
        alfa2.bullitPrefab = alfa2.transform;
        var anim = Arena.Add<BulletLookAnimationShoot>(new Vector3(0, 5, 0), null, e => { e.PrefabDispro = Arena.Shot("aimed"); e._time = 100; });
        Host.Step();
        // Nothing from the waiting guns on the first step; only the animated look gun has fired.
        Assert.Equal(0, Level.Count("shot(Clone)"));
        Assert.Equal(1, Level.Count("aimed(Clone)"));
        Game.Seconds(2);
        Assert.Equal(1, Level.Count("shot(Clone)"));
        Game.Seconds(1);
        Assert.Equal(2, Level.Count("shot(Clone)"));
        // SendMessage runs the method at once, so the count rises to 3 with no step in between.
        alfa2.SendMessage("Shoot");
        Assert.Equal(3, Level.Count("shot(Clone)"));
        // Between them, these two messages are expected to leave one Navy and one Instance clone
        // after the next step.
        alfa2.SendMessage("InstantiateSpace");
        anim.SendMessage("InstantiateSpace");
        Host.Step();
        Assert.Equal(1, Level.Count("Navy(Clone)"));
        Assert.Equal(1, Level.Count("Instance(Clone)"));
    }

    [Fact]
    public void TowerTurretFiresOnlyWithinItsRange()
    {
        Arena.Open();
        // Placed at z 10 with nDistMax = 5, the turret stays out of range for the first 2 s and
        // fires nothing.
        var tower = Arena.Add<BulletLookTorreta>(new Vector3(0, -1, 10), null, e => { e.PrefabDispro = Arena.Shot("tower"); e._time = 0.5f; e.nDistMax = 5; e.aceleracion = 1; });
        Game.Seconds(2);
        Assert.Equal(0, Level.Count("tower(Clone)"));
        tower.transform.position = new Vector3(0, -1, 3);
        // Within range, 66 frames at a half-second interval give two shots.
        Game.Seconds(1.1f);
        Assert.Equal(2, Level.Count("tower(Clone)"));
        // Moving back out of range stops the firing, and the count stays at 2.
        tower.transform.position = new Vector3(0, -1, 10);
        Game.Seconds(2);
        Assert.Equal(2, Level.Count("tower(Clone)"));
    }

    [Fact]
    public void EnemyShotsFlyTimeOutAndGoOnThePlayer()
    {
        Arena.Open();
        // All four shots start at z 0 with speed 1. After 30 frames each is expected at z −0.5, to
        // one decimal place, so each flies toward negative z at one unit per second.
        var straight = Arena.Add<BulletEnemy>(new Vector3(0.5f, -1, 0), null, e => e.ProjectileSpeed = 1);
        var forward = Arena.Add<BulletEnemy3>(new Vector3(0.5f, -1, 0), null, e => e.ProjectileSpeed = 1);
        // Turned 180° about y, this shot's forward points along −z, the same way the others fly.
        forward.transform.rotation = Quaternion.Euler(0, 180, 0);
        var self = Arena.Add<BulletEnemySelf>(new Vector3(0.5f, -1, 0), null, e => e.ProjectileSpeed = 1);
        var rayito = Arena.Add<BulletRayito>(new Vector3(0.5f, -1, 0), null, e => e.ProjectileSpeed = 1);
        Game.Seconds(0.5f);
        foreach (Component shot in new Component[] { straight, forward, self, rayito })
            Assert.Equal(-0.5f, shot.transform.position.z, 1);
        Game.Seconds(0.4f);
        // Destroyed components compare equal to null through the engine's overloaded equality. By
        // 0.9 s every one of the four shots is expected gone.
        Assert.True(straight == null && forward == null && self == null && rayito == null);
        // Placed 0.3 units from the player, this shot and the missile laid on the player's
        // position are expected gone within 0.3 s.
        var onPlayer = Arena.Add<BulletEnemy>(new Vector3(0, -1, 0.3f), null, e => e.ProjectileSpeed = 1);
        var basic = Arena.Add<MisilPerseguidorBasic>(new Vector3(0.5f, -1, 2), null, e => { e.drivespeed = 1; e.damping = 2; });
        var tower = Arena.Add<MisilPerseguidorTorreta>(new Vector3(-0.5f, -1, 2), null, e => { e.drivespeed = 1; e.damping = 2; });
        var lookBase = Arena.Add<MisillookBASE>(new Vector3(1, 1, 1));
        var lookEnemies = Arena.Add<MisillookEnemies>(Level.Player.transform.position);
        Game.Seconds(0.3f);
        Assert.True(onPlayer == null && lookEnemies == null);
        Assert.True(basic.transform.position.z < 2);
        // After 2.8 s both homing missiles are gone while MisillookBASE at (1, 1, 1) remains; it
        // goes within a further 1.5 s.
        Game.Seconds(2.5f);
        Assert.True(basic == null && tower == null);
        Assert.True(lookBase != null);
        Game.Seconds(1.5f);
        Assert.True(lookBase == null);
    }

    [Fact]
    public void ADeadTurretsPlantsAreShotFromThePlayer()
    {
        Arena.Open();
        // Plants tagged Plant2 and Plant1 with colliders are the targets the two plant guns aim
        // at.
        GameObject plant2 = Levels.Make("Plant2", null, true, new Vector3(0, -1, 2), new Vector3(0.1f, 0.1f, 0.1f));
        plant2.tag = "Plant2";
        plant2.AddComponent<Collider>();
        GameObject plant1 = Levels.Make("Plant1", null, true, new Vector3(0.5f, -1, 2), new Vector3(0.1f, 0.1f, 0.1f));
        plant1.tag = "Plant1";
        plant1.AddComponent<Collider>();
        GameObject toPlant2 = Arena.Shot("toPlant2");
        Levels.Fill(toPlant2.AddComponent<MisillookPlant2>());
        GameObject toPlant1 = Arena.Shot("toPlant1");
        Levels.Fill(toPlant1.AddComponent<MisillookPlant>());
        // The turret sits at y 90, well away from the plants and the player.
        GameObject turret = Levels.Make("Turret", null, true, new Vector3(0, 90, 0));
        turret.AddComponent<AudioSource>();
        var dead = turret.AddComponent<Enemyturret>();
        // A positive MyLive keeps the turret alive, and the first second is expected to pass with
        // no shot at the plants.
        dead.MyLive = 1;
        dead.Bola = Arena.Shown("Bola");
        dead.BolaCenter = Arena.Shown("BolaCenter");
        var plantas2 = turret.AddComponent<BulletLookPlantas2>();
        plantas2.PrefabDispro = toPlant2;
        plantas2.aceleracion = 3;
        var plantas = turret.AddComponent<BulletLookPlantas>();
        plantas.PrefabDispro = toPlant1;
        plantas.aceleracion = 3;
        Levels.Fill(plantas);
        Levels.Fill(dead);
        Host.Step();
        Host.Step();
        Game.Seconds(1);
        Assert.Equal(0, Level.Count("toPlant2(Clone)"));
        // Once MyLive reaches 0, 96 frames bring one shot at each plant, turn on cam1 and leave
        // one naveDerecha clone.
        dead.MyLive = 0;
        Game.Seconds(1.6f);
        Assert.Equal(1, Level.Count("toPlant2(Clone)"));
        Assert.Equal(1, Level.Count("toPlant1(Clone)"));
        Assert.True(plantas.cam1.active);
        Assert.Equal(1, Level.Count("naveDerecha(Clone)"));
        Game.Seconds(1);
        // A second later both plants are destroyed, one Explocionplanta clone is left for each,
        // and the toPlant2 shot is gone.
        Assert.True(plant2 == null && plant1 == null);
        Assert.Equal(2, Level.Count("Explocionplanta(Clone)"));
        Assert.Equal(0, Level.Count("toPlant2(Clone)"));
    }

    [Fact]
    public void HumanTurretsFireAtEnemiesStopTheTerrainAndBreakTheWall()
    {
        Arena.Open();
        Transform terrain = GameObject.Find("Terrain").transform;
        GameObject enemy = Arena.Alfa();
        // The high MaxLive keeps this enemy alive, so its MyLive can show the hits.
        enemy.GetComponent<Enemyy>().MaxLive = 5000;
        GameObject wall = Levels.Make("Muro", null, true, new Vector3(0, -1, 2), new Vector3(0.3f, 0.3f, 0.3f));
        wall.tag = "metal";
        wall.AddComponent<Collider>();
        GameObject camera = Levels.Make("CameraMuro");
        camera.AddComponent<Camera>().enabled = false;
        camera.AddComponent<Animation>();
        camera.AddComponent<CamaraMuro>();
        GameObject atEnemy = Arena.Shot("atEnemy");
        Levels.Fill(atEnemy.AddComponent<MisillookTorretaHuman>());
        GameObject atWall = Arena.Shot("atWall");
        Levels.Fill(atWall.AddComponent<MisillookTorretaHuman2>());
        // human fires PrefabDispro at enemies and MisilMuro at the metal-tagged wall; both fire at
        // a one-second interval.
        var human = Arena.Add<BulletLookTorretaHuman1>(new Vector3(0, -1, 3), null, e => { e.terrain = terrain; e.PrefabDispro = atEnemy; e.MisilMuro = atWall; e._time = 1; e.aceleracion = 3; e.aceleracion2 = 3; });
        // human2's thresholds are terrain z positions: −1235 lies past distance (−1000) but not
        // past distanceDestroy (−1300), and −1301 passes both.
        var human2 = Arena.Add<BulletLookTorretaHuman2>(new Vector3(0.5f, -1, 3), null, e => { e.terrain = terrain; e.PrefabDispro = atEnemy; e._time = 1; e.distance = -1000; e.distanceDestroy = -1300; e.allobject = Levels.Make("HumanAll"); });
        Host.Step();
        // Moving the terrain to −1235 is expected to clear nomove3, which Game.Reset leaves true,
        // and to add two Enemyinstance clones.
        terrain.position = new Vector3(0, 0, -1235);
        Host.Step();
        Assert.False(TerrainMove.nomove3);
        Assert.Equal(2, Level.Count("Enemyinstance(Clone)"));
        Game.Seconds(0.6f);
        Assert.True(Level.Count("atEnemy(Clone)") >= 2);
        Game.Seconds(0.5f);
        Assert.True(enemy.GetComponent<Enemyy>().MyLive < 5000);
        // New prefabs are swapped in so later shots are counted apart from the earlier ones: after
        // 3 s each turret has fired three.
        human.PrefabDispro = Arena.Shot("fromHuman1");
        human2.PrefabDispro = Arena.Shot("fromHuman2");
        Game.Seconds(3);
        Assert.Equal(3, Level.Count("fromHuman1(Clone)"));
        Assert.Equal(3, Level.Count("fromHuman2(Clone)"));
        // Once every Enemyone-tagged object is destroyed, the sum stays at 6 for a second, so
        // neither turret fires without a target.
        foreach (GameObject one in GameObject.FindGameObjectsWithTag("Enemyone")) Object.Destroy(one);
        Game.Seconds(1);
        Assert.Equal(6, Level.Count("fromHuman1(Clone)") + Level.Count("fromHuman2(Clone)"));
        // With dispara off, the wall is expected to break within 5 s, which turns on the wall
        // camera and its camaraMuro clip.
        human.dispara = human2.dispara = false;
        Game.Seconds(5);
        Assert.True(wall == null);
        Assert.True(camera.camera.enabled);
        Assert.Equal("camaraMuro", camera.animation.clip);
        Game.Seconds(9);
        Assert.True(TerrainMove.nomove3);
        // −1301 is past distanceDestroy, so within two frames the HumanAll group is gone.
        terrain.position = new Vector3(0, 0, -1301);
        Host.Frames(2);
        Assert.Null(GameObject.Find("HumanAll"));
    }

    [Fact]
    public void SlowMotionAndTheArrivals()
    {
        Arena.Open();
        var slow = Arena.Add<CamaraMuro>(Vector3.zero);
        // Each message sets Time.timeScale at once: 0.1, then 0.03, then back to 1.
        slow.SendMessage("StarLowSpeed");
        Assert.Equal(0.1f, Time.timeScale);
        slow.SendMessage("StarLowSpeed2");
        Assert.Equal(0.03f, Time.timeScale);
        slow.SendMessage("EndFastSpeed");
        Assert.Equal(1f, Time.timeScale);
        var arrival = Arena.Add<Llegada>(Vector3.zero);
        var arrival2 = Arena.Add<Llegada2>(Vector3.zero);
        var shaina = Arena.Add<shainaShoot>(Vector3.zero);
        shaina.SendMessage("Shoot");
        Assert.Equal(1, Level.Count("Bala(Clone)"));
        Game.Seconds(2.1f);
        // Within 126 frames all four scripts have destroyed themselves. Their fields stay readable
        // from C#, so NaveVerdad can still be checked afterward.
        Assert.True(slow == null && arrival == null && arrival2 == null && shaina == null);
        Assert.True(arrival.NaveVerdad.active && arrival2.NaveVerdad.active);
    }
}

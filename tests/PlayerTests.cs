/*
 * Plays level 4 with the player ship, feeding it axes, buttons and tagged trigger boxes from
 * Level.Hit. The tests read the ship's fields, the screen texts, and the static flags it shares
 * with Bullet, Pulselectro, Enemyy, scoreBoard and MedalManager. Level.Private reads the ship's
 * non-public state field by reflection. One beam test builds its own scene through Game.Scene, so
 * RayheldActive runs with only the player, the score board and the center object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Flying, shooting, damage and respawn, abilities, score and medals, on the example's level 4.</summary>
public class PlayerTests
{
    [Fact]
    public void ShipMovesTiltsFiresAndShowsItsLives()
    {
        Game.Open(4);
        Host.Step();
        Host.Axis("Horizontal", 1);
        // Six frames carry the ship to x 0.5, about 5 units per second at 60 frames, which matches
        // the speed of 5 checked in the damage test.
        Host.Frames(6);
        Assert.Equal(0.5f, Level.Player.transform.position.x, 2);
        Assert.True(Level.Player.transform.rotation != Quaternion.identity);
        Game.Press("Fire1");
        Assert.Equal(1, Level.Count("Projectile(Clone)"));
        Assert.True(Game.Shows("Lives: 3"));
    }

    [Fact]
    public void ShipWrapsAcrossXHidingItsTrailsAndClampsZ()
    {
        Game.Open(4);
        Host.Step();
        // One frame to the right from 1.19 wraps the ship to −1.2, with its trails hidden for up
        // to half a second.
        Level.Player.transform.position = new Vector3(1.19f, -1, 0);
        Host.Axis("Horizontal", 1);
        Host.Step();
        Host.Axis("Horizontal", 0);
        Assert.Equal(-1.2f, Level.Player.transform.position.x, 3);
        Host.Step();
        Assert.Equal(-1.2f, Level.Player.transform.position.x, 3);
        Assert.False(Level.Ship.trials.active);
        Game.Seconds(0.5f);
        Assert.True(Level.Ship.trials.active);
        // A second of input each way shows z clamped to 1 at the top and −0.54 at the bottom.
        Host.Axis("Vertical", 1);
        Game.Seconds(1);
        Assert.Equal(1f, Level.Player.transform.position.z);
        Host.Axis("Vertical", -1);
        Game.Seconds(1);
        Assert.Equal(-0.54f, Level.Player.transform.position.z);
    }

    [Fact]
    public void SideShotsAndThePowerPatternOfTheHighestFlag()
    {
        Game.Open(4);
        Host.Step();
        // The two side flags turn one press into three projectiles.
        Playerscript.activarshoot2 = Playerscript.activarshoot3 = true;
        Game.Press("Fire1");
        Assert.Equal(3, Level.Count("Projectile(Clone)"));
        Levels.Fill(Level.Ship);
        // With flags 4, 5 and 7 set, the press uses the pattern for the highest of them: five
        // ProjectilePrefab14 shots and none from flag 4.
        Playerscript.activarshoot4 = Playerscript.activarshoot5 = Playerscript.activarshoot7 = true;
        Game.Press("Fire1");
        Assert.Equal(5, Level.Count("ProjectilePrefab14(Clone)"));
        Assert.Equal(0, Level.Count("ProjectilePrefab4(Clone)"));
        // The power flags last between 9.9 and 10.1 s; side flag 2 outlives them.
        Game.Seconds(9.9f);
        Assert.True(Playerscript.activarshoot4);
        Game.Seconds(0.2f);
        Assert.False(Playerscript.activarshoot4 || Playerscript.activarshoot5 || Playerscript.activarshoot7);
        Assert.True(Playerscript.activarshoot2);
    }

    [Fact]
    public void APickupSetsAPowerPatternAndMovesOn()
    {
        Game.Open(4);
        Host.Step();
        GameObject pickup = Levels.Make("Pickup", null, true, new Vector3(0, -1, 3), new Vector3(0.1f, 0.1f, 0.1f));
        pickup.AddComponent<AudioSource>();
        pickup.AddComponent<Collider>().isTrigger = true;
        Levels.Make("part1").AddComponent<Renderer>();
        var random = pickup.AddComponent<RandomBullets>();
        random.part1 = GameObject.Find("part1");
        Levels.Fill(random);
        Host.Step();
        pickup.transform.position = Level.Player.transform.position;
        // SelectBullet is read before contact because the pickup's kind decides which flag
        // follows: 2 adds flag 5, 5 adds flag 8, and flag 4 is set in every case.
        int kind = random.SelectBullet;
        Host.Step();
        Assert.True(Playerscript.activarshoot4);
        Assert.Equal(kind == 2, Playerscript.activarshoot5);
        Assert.Equal(kind == 5, Playerscript.activarshoot8);
        Assert.Equal(9f, pickup.transform.position.z, 1);
    }

    [Fact]
    public void BulletsHitEnemiesCountAKillAndASpreeAndGo()
    {
        // The level is reopened for each bullet kind, so kills, sprees and explosions count from
        // zero each time.
        foreach (var kind in new[] { typeof(Bullet), typeof(Bullet2) })
        {
            Game.Open(4);
            GameObject enemy = Arena.Alfa();
            Host.Step();
            enemy.transform.position = new Vector3(0, -1, 1);
            GameObject shot = Levels.Make("Shot", null, true, new Vector3(0, -1, 0.8f), new Vector3(0.02f, 0.05f, 0.05f));
            shot.AddComponent<Collider>().isTrigger = true;
            var b = shot.AddComponent(kind);
            // Set by reflection because the kind is only known as a Type. At speed 3 the shot
            // covers 0.3 units in 6 frames, enough to reach the enemy 0.2 ahead.
            kind.GetField("ProjectileSpeed").SetValue(b, 3f);
            kind.GetField("Direction").SetValue(b, Vector3.forward);
            Game.Seconds(0.1f);
            Assert.True(shot == null);
            Assert.Equal(1, scoreBoard.kills);
            Assert.Equal(1, Bullet.Sprees);
            Assert.Equal(5f, enemy.transform.position.z, 1);
            Assert.Equal(1, Level.Count("Explosion(Clone)"));
        }
    }

    [Fact]
    public void DamageKindsEachTakeTheirShare()
    {
        Game.Open(4);
        Host.Step();
        Playerscript ship = Level.Ship;
        // A proyectilen hit takes 0.1 of hp and shakes the camera.
        Object.Destroy(Level.Hit("proyectilen"));
        Host.Step();
        Assert.Equal(0.9f, ship.hp, 2);
        Assert.Equal("temblor", ship.cam1.animation.clip);
        Host.Step();
        // Enemytwo takes another 0.1 and slows the ship from 5 to 4.6. A second Enemytwo hit
        // during the slowdown takes no hp, and the speed is back to 5 after 5 s.
        GameObject slow = Level.Hit("Enemytwo");
        Host.Step();
        Assert.Equal(0.8f, ship.hp, 2);
        Assert.Equal(4.6f, ship.speed, 3);
        Object.Destroy(slow);
        Host.Step();
        Object.Destroy(Level.Hit("Enemytwo"));
        Host.Frames(2);
        Assert.Equal(0.8f, ship.hp, 2);
        Game.Seconds(5);
        Assert.Equal(5f, ship.speed, 3);
        // Low hp brings up the alerta object. An Enemyone hit then costs a life even at nearly
        // full hp.
        ship.hp = 0.15f;
        Host.Frames(2);
        Assert.True(GameObject.Find("alerta") != null);
        ship.hp = 0.9999f;
        Host.Frames(2);
        Object.Destroy(Level.Hit("Enemyone"));
        Host.Step();
        Assert.Equal(2, Playerscript.Lives);
    }

    [Fact]
    public void DeathTakesALifeRespawnsAndBlinksInvincible()
    {
        Game.Open(4);
        Host.Step();
        Playerscript ship = Level.Ship;
        Object.Destroy(Level.Hit("Enemyone"));
        Host.Step();
        Assert.Equal(2, Playerscript.Lives);
        // After the hit the ship hides, moves back to z −1.2 and leaves one explosion. It shows
        // again with full hp after 96 frames, then moves forward into range.
        Assert.False(ship.fisico.renderer.enabled);
        Assert.Equal(-1.2f, Level.Player.transform.position.z, 3);
        Assert.Equal(1, Level.Count("Explosion(Clone)"));
        Game.Seconds(1.6f);
        Assert.True(ship.fisico.renderer.enabled);
        Assert.Equal(1f, ship.hp);
        Game.Seconds(0.2f);
        Assert.True(Level.Player.transform.position.z >= -0.54f);
        Assert.Equal(State.Invincible, Level.Private<State>(ship, "state"));
        // While Invincible, a further Enemyone hit costs no life; 20 s later the state is back to
        // Playing.
        Object.Destroy(Level.Hit("Enemyone"));
        Host.Step();
        Assert.Equal(2, Playerscript.Lives);
        Game.Seconds(20);
        Assert.Equal(State.Playing, Level.Private<State>(ship, "state"));
        Assert.False(ship.diePlayer);
    }

    [Fact]
    public void TheLastLifeShowsGameOverAndStopsTheGameTwoSecondsLater()
    {
        Game.Open(4);
        Host.Step();
        Assert.Null(GameObject.Find("_GameOver"));
        Playerscript.Lives = 1;
        Object.Destroy(Level.Hit("Enemyone"));
        Host.Step();
        Assert.Equal(0, Playerscript.Lives);
        // The game-over object appears by 1.6 s. Time keeps running until between 3.5 and 3.7 s,
        // when the game-over count rises and ps is set; the next step stops time.
        Game.Seconds(1.6f);
        Assert.True(GameObject.Find("_GameOver") != null);
        Assert.False(Level.Ship.fisico.renderer.enabled);
        Game.Seconds(1.9f);
        Assert.Equal(1f, Time.timeScale);
        Game.Seconds(0.2f);
        Assert.Equal(1, Playerscript.GameOvers);
        Assert.True(GameObject.Find("Pause2").GetComponent<GameOver>().ps);
        Host.Step();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PulseNeedsFullEnergyStopsEnemiesAndCountsKills()
    {
        Game.Open(4);
        Host.Step();
        // At the starting energy, one press starts the stop, counts ten kills and sprees and
        // drains the energy. Once the stop ends after 3 s, a second press with no energy does
        // nothing.
        Game.Press("Fire2");
        Assert.True(Pulselectro.electrostop);
        Assert.Equal(10, scoreBoard.kills);
        Assert.Equal(10, Bullet.Sprees);
        Assert.Equal(1, Level.Count("PulsoObject(Clone)"));
        Assert.True(Level.Ship.energy < 0.01f);
        Game.Seconds(3);
        Assert.False(Pulselectro.electrostop);
        Game.Press("Fire2");
        Assert.False(Pulselectro.electrostop);
    }

    [Fact]
    public void ShieldNeedsEightTenthsBlinksFromEightSecondsAndEndsAtTen()
    {
        Game.Open(4);
        Host.Step();
        // 0.79 is refused and 0.8 is accepted, so the shield needs at least eight tenths of
        // energy.
        Level.Ship.energy = 0.79f;
        Game.Press("Fire3");
        Assert.False(Pulselectro.electrostopTwo);
        Level.Ship.energy = 0.8f;
        Game.Press("Fire3");
        GameObject shield = Level.Player.GetComponent<Pulselectro>().Escudo;
        Assert.True(shield.active && Pulselectro.electrostopTwo);
        Game.Seconds(7.9f);
        Assert.False(Level.Player.GetComponent<Pulselectro>()._blin);
        Game.Seconds(0.2f);
        Assert.True(Level.Player.GetComponent<Pulselectro>()._blin);
        Game.Seconds(2);
        Assert.False(shield.active || Pulselectro.electrostopTwo);
    }

    [Fact]
    public void ShieldHitsStopAndDamageEnemies()
    {
        Game.Open(4);
        Host.Step();
        Level.Ship.energy = 1f;
        Game.Press("Fire3");
        GameObject enemy = Arena.Alfa();
        var enemyy = enemy.GetComponent<Enemyy>();
        enemyy.MaxLive = 1000;
        Host.Step();
        enemy.transform.position = new Vector3(0.1f, -1, 0);
        Host.Step();
        // Touching the shield stops the enemy and takes 300 of its 1000 life.
        Assert.True(enemyy._nomove);
        Assert.Equal(700, enemyy.MyLive);
    }

    [Fact]
    public void BeamPhasesAndItsShield()
    {
        // Assigned inside the scene builder, which runs during Host.Open, so it is set by the time
        // Game.Scene returns.
        GameObject ship = null;
        Game.Scene(() =>
        {
            Levels.Make("Generalscripts").AddComponent<scoreBoard>();
            Levels.Make("_Center").AddComponent<AudioSource>();
            ship = Levels.Make("Player");
            ship.AddComponent<AudioSource>();
            var p = ship.AddComponent<Playerscript>();
            Levels.Fill(ship.AddComponent<Countbar>());
            var ray = ship.AddComponent<RayheldActive>();
            ray.hitParticles = Levels.Make("Particles").AddComponent<ParticleEmitter>();
            Levels.Fill(ray);
            ray.Escudo.AddComponent<Renderer>();
        });
        var beam = ship.GetComponent<RayheldActive>();
        Host.Step();
        Game.Press("Fire2");
        Assert.True(beam.RayHeld3Object.active && RayheldActive.electrostop);
        // The charge phase emits one particle within 0.2 s. At 1 s the held beam replaces it and
        // one RayHeld1Object clone is left; by 8 s the beam and the stop are over.
        Game.Seconds(0.2f);
        Assert.Equal(1, beam.hitParticles.emitted);
        Game.Seconds(0.8f);
        Assert.True(beam.RayHeld.active);
        Assert.False(beam.RayHeld3Object.active);
        Assert.Equal(1, Level.Count("RayHeld1Object(Clone)"));
        Game.Seconds(7);
        Assert.False(beam.RayHeld.active || RayheldActive.electrostop);
        ship.GetComponent<Playerscript>().energy = 1;
        // This shield starts blinking by 4.1 s and is off by 6.1 s.
        Game.Press("Fire3");
        Assert.True(beam.Escudo.active);
        Game.Seconds(4.1f);
        Assert.True(beam._blin);
        Game.Seconds(2);
        Assert.False(beam.Escudo.active);
    }

    [Fact]
    public void BeamAndHomingMissileHitEnemies()
    {
        Game.Open(4);
        Host.Step();
        GameObject enemy = Arena.Alfa();
        var enemyy = enemy.GetComponent<Enemyy>();
        enemyy.MaxLive = 2000;
        Host.Step();
        GameObject ray = Levels.Make("Ray", null, true, enemy.transform.position, new Vector3(0.1f, 0.1f, 0.1f));
        ray.AddComponent<Collider>().isTrigger = true;
        ray.AddComponent<Rayheld>();
        Host.Step();
        // One step of the beam on the enemy takes 500 of its 2000 life.
        Assert.Equal(1500, enemyy.MyLive);
        Object.Destroy(ray);
        GameObject missile = Levels.Make("Missile", null, true, new Vector3(0, -1, 0), new Vector3(0.05f, 0.05f, 0.05f));
        missile.AddComponent<Collider>().isTrigger = true;
        var homing = missile.AddComponent<MisilPerseguidorEnemies>();
        homing.drivespeed = 2;
        homing.damping = 3;
        // The homing missile reaches the enemy within 3 s and takes 50. The kill count rises for
        // each hit, so the beam and the missile make 2, though the enemy lives.
        Game.Seconds(3);
        Assert.True(missile == null);
        Assert.Equal(1450, enemyy.MyLive);
        Assert.Equal(2, scoreBoard.kills);
    }

    [Fact]
    public void BarIconsAndTheirVoiceFollowTheEnergy()
    {
        Game.Open(4);
        Host.Step();
        Assert.True(Game.Shows("Shield") && Game.Shows("power"));
        // At 0.5 neither icon shows. At 0.85 only the shield shows with the first voice, and at
        // 1.0 the power icon joins with the second voice.
        Level.Ship.energy = 0.5f;
        Host.Step();
        Assert.False(Game.Shows("Shield") || Game.Shows("power"));
        Level.Ship.energy = 0.85f;
        Host.Step();
        Assert.True(Game.Shows("Shield"));
        Assert.False(Game.Shows("power"));
        Assert.Equal("sonidoENG", GameObject.Find("_Center").audio.clip.name);
        Level.Ship.energy = 1f;
        Host.Step();
        Assert.True(Game.Shows("power"));
        Assert.Equal("sonido2ENG", GameObject.Find("_Center").audio.clip.name);
    }

    [Fact]
    public void ScoreBoxSpeaksTheLanguageAndFadesAfterAContinue()
    {
        Game.Open(4, 1);
        scoreBoard.kills = 7;
        Host.Step();
        // In Spanish the box reads the kills under "Puntaje:". After a continue its alpha reaches
        // 0.5 in 60 frames, and the fade ends within 5 s.
        Assert.True(Game.Shows("Puntaje:\n 7\n"));
        scoreBoard.titeleaScore = true;
        Host.Frames(60);
        Assert.Equal(0.5f, GameObject.Find("Generalscripts").GetComponent<scoreBoard>().alphaFadeValue, 2);
        Game.Seconds(5);
        Assert.False(scoreBoard.titeleaScore);
    }

    [Fact]
    public void TheTableKeepsTenSortedSlotsAndPoneScoreFilesTheRun()
    {
        Game.Open(4);
        PlayerPrefs.SetString("playerName", "Ana");
        var board = GameObject.Find("Generalscripts").GetComponent<scoreBoard>();
        board.Awake();
        // Ten scores of 10 to 100 fill the table. Filing 55 gives 100, 90, 80, 70, 60, 55, 50, 40,
        // 30, 20: Ana lands in slot 5, 10 drops off and slot 9 holds 20.
        for (int i = 1; i <= 10; i++) board.AddScore("P" + i, i * 10);
        scoreBoard.kills = 55;
        board.PoneScore();
        Assert.Equal(55, PlayerPrefs.GetInt("ScoreCount"));
        Assert.Equal(100, PlayerPrefs.GetInt("0HScore"));
        Assert.Equal("Ana", PlayerPrefs.GetString("5HScoreName"));
        Assert.Equal(20, PlayerPrefs.GetInt("9HScore"));
    }

    [Fact]
    public void CreditsHideTheHudAndStoreTheScore()
    {
        Game.Open(4);
        Host.Step();
        scoreBoard.kills = 12;
        Playerscript.Lives = 1;
        // Turning the credits on is expected to remove the player and the score object, store 12
        // as the run's score and put the lives back to 3.
        GameObject.Find("Terrain").GetComponent<DialogueManagerENG>().Creditos.SetActiveRecursively(true);
        Host.Frames(2);
        Assert.Null(GameObject.Find("Player"));
        Assert.Null(GameObject.Find("Generalscripts"));
        Assert.Equal(12, PlayerPrefs.GetInt("ScoreCount"));
        Assert.Equal(3, Playerscript.Lives);
    }

    [Fact]
    public void QuickKillsRaiseMultiKillMedals()
    {
        Game.Open(4);
        Host.Step();
        // Game.Reset leaves these Enemyy statics alone, so they are cleared here.
        Enemyy.medalOne = Enemyy.medaltwo = Enemyy.OneActive = Enemyy.DoubleActive = false;
        var enemy = Arena.Alfa().GetComponent<Enemyy>();
        Host.Step();
        // Two hits of 50 in quick succession raise the first medal and then the double-kill
        // picture; both flags are clear again 6 frames later.
        enemy.SendMessage("live", 50);
        Host.Step();
        Assert.True(Enemyy.medalOne);
        enemy.SendMessage("live", 50);
        Host.Step();
        Assert.True(Game.Shows("doublemuerte"));
        Game.Seconds(0.1f);
        Assert.False(Enemyy.medalOne || Enemyy.medaltwo);
    }

    [Fact]
    public void SpreesAnnounceEachTierOnceUntilDamageRearmsThem()
    {
        Game.Open(4);
        Host.Step();
        (int sprees, string picture, string text, string sound)[] tiers =
        {
            (50, "Matanza", "Killing Spree", "KillingSpreeSound"), (200, "imparable", "KillingFrenzy", "KillingFrenzySound"),
            (400, "enlazona", "RunningRiot", "RunningRiotSound"), (800, "alboroto", "Rampage", "RampageSound"),
            (1000, "intocable", "Untouchable", "UntouchableSound"),
        };
        // Each tier is reached by setting the spree count directly. The 126-frame wait lets one
        // announcement finish before the next is set.
        foreach (var tier in tiers)
        {
            Bullet.Sprees = tier.sprees;
            Host.Step();
            Assert.True(Game.Shows(tier.picture) && Game.Shows(tier.text));
            Assert.Equal(tier.sound, Level.Player.audio.clip.name);
            Game.Seconds(2.1f);
        }
        Assert.False(MedalManager.OnceSpree);
        // Damage zeroes the spree count and arms every announcement again.
        Level.Ship.ApplyDamage(0.1f);
        Assert.Equal(0, Bullet.Sprees);
        Assert.True(MedalManager.OnceSpree && MedalManager.OnceUntouchable);
    }
}

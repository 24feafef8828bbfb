/*
 * Puts small effect and control components into scenes built with Game.Scene, advances frames or
 * seconds, then checks transforms, static fields, camera, light, material, audio and animation
 * settings. Game.Scene takes a builder callback, so each component is captured into a local
 * declared outside it and read once the scene is up. Several components keep state in static
 * fields, such as playaernave.uno, playaernave.Lives, the alphaFadeValue fields and
 * Generictransporte.EscudoE, and the tests set these directly before stepping.
 */
using UnityEngine;
using Xunit;

public class EffectsTests
{
    [Fact]
    public void RotatorTurnsByItsSpeedOverTime()
    {
        Rotator rotator = null;
        Game.Scene(() => rotator = Levels.Make("Wheel").AddComponent<Rotator>());
        // Assert.Equal with precision 1 rounds both values to one decimal, so any angle from about
        // 19.95 to 20.05 degrees passes.
        Host.Frames(60);
        Assert.Equal(20f, rotator.transform.rotation.eulerAngles.x, 1);
    }
}

/// <summary>The other ship control, in a scene of its own.</summary>
public class OtherShipTests
{
    /// <summary>
    /// Builds a ship in its own scene with NaveSpeed 2 and NaveSpeedUp 1; the statics set
    /// afterwards are the values the label check reads back as "Lives : 3" and "Escudo Energetico :
    /// 10".
    /// </summary>
    static playaernave Ship(TipodeMove mode)
    {
        playaernave ship = null;
        Game.Scene(() =>
        {
            ship = Levels.Make("Nave").AddComponent<playaernave>();
            ship.Movimiento = mode;
            ship.NaveSpeed = 2;
            ship.NaveSpeedUp = 1;
        });
        playaernave.uno = true;
        playaernave.Lives = 3;
        Generictransporte.EscudoE = 10;
        return ship;
    }

    [Fact]
    public void ShipMovesOnTheAxesAndShowsItsLabels()
    {
        playaernave ship = Ship(TipodeMove.Haciarriva);
        ship.transform.rotation = Quaternion.Euler(30, 0, 0);
        Host.Axis("Horizontal", 1);
        Host.Axis("Vertical", 1);
        // One second on both axes at speeds 2 and 1 moves the ship 2 across and 1 up from the
        // origin, and the 30 degree pitch set before is expected to be cleared to identity.
        Game.Seconds(1);
        Assert.True(ship.transform.rotation == Quaternion.identity);
        Assert.Equal(2f, ship.transform.position.x, 1);
        Assert.Equal(1f, ship.transform.position.y, 1);
        Assert.True(Game.Shows("Lives : 3") && Game.Shows("Escudo Energetico : 10"));
    }

    [Fact]
    public void EachModeTurnsOnItsFirstFrameWrapsXAndClampsY()
    {
        // Each mode gets a fresh ship and must keep the same bounds. Delado turns the ship by
        // Euler(90, 0, 270) and swaps the axes, so Vertical moves it across and Horizontal moves
        // it up.
        foreach (TipodeMove mode in new[] { TipodeMove.Haciarriva, TipodeMove.Delado, TipodeMove.Haciaabajo })
        {
            playaernave ship = Ship(mode);
            Host.Step();
            Quaternion turned = mode == TipodeMove.Haciarriva ? Quaternion.identity
                : mode == TipodeMove.Delado ? Quaternion.Euler(90, 0, 270) : Quaternion.Euler(0, 0, 180);
            Assert.True(System.Math.Abs(Quaternion.Dot(ship.transform.rotation, turned)) > 0.9999f);
            string across = mode == TipodeMove.Delado ? "Vertical" : "Horizontal";
            string up = mode == TipodeMove.Delado ? "Horizontal" : "Vertical";
            // 5.17 and 2.38 sit just inside the bounds, so one frame's push carries x past
            // 5.173882, where it wraps to -5.173882, while y is held at its top of 2.388723; exact
            // equality works because these are the bound values themselves.
            ship.transform.position = new Vector3(5.17f, 2.38f, 0);
            Host.Axis(across, 1);
            Host.Axis(up, 1);
            Host.Step();
            Assert.Equal(-5.173882f, ship.transform.position.x);
            Assert.Equal(2.388723f, ship.transform.position.y);
            // In the mirror case, -5.17 pushed the other way wraps to 5.173882, and y is held at
            // its floor of -0.3418548.
            ship.transform.position = new Vector3(-5.17f, -0.34f, 0);
            Host.Axis(across, -1);
            Host.Axis(up, -1);
            Host.Step();
            Assert.Equal(5.173882f, ship.transform.position.x);
            Assert.Equal(-0.3418548f, ship.transform.position.y);
            // With the across axis back at 0, x must stay exactly on the bound and not wrap again.
            Host.Axis(across, 0);
            Host.Step();
            Assert.Equal(5.173882f, ship.transform.position.x);
        }
    }

    /// <summary>
    /// tilt gains rot at 0.5 a second (0.1 after 0.2 seconds), so it reaches MaxR 0.2 after 0.4
    /// seconds and stays there for the rest of the 1.2 seconds. The held rot appears as degrees
    /// about its direccion, the z axis. Letting go returns rot to 0 and sets playaernave.uno back
    /// to true.
    /// </summary>
    [Fact]
    public void TiltStaysWithinItsBoundsWhileHeldAndResetsWhenLetGo()
    {
        rotaciones tilt = null, pitch = null;
        Game.Scene(() =>
        {
            tilt = Levels.Make("Nave").AddComponent<rotaciones>();
            tilt.direccion = new Vector3(0, 0, 1);
            tilt.MenR = -0.2f;
            tilt.MaxR = 0.2f;
            pitch = Levels.Make("Pitch").AddComponent<rotaciones>();
            pitch.move = "Vertical";
            pitch.MaxR = 0.2f;
        });
        Host.Axis("Horizontal", 1);
        Game.Seconds(0.2f);
        Assert.Equal(0.1f, tilt.rot, 2);
        Game.Seconds(1);
        Assert.Equal(0.2f, tilt.rot);
        Assert.True(tilt.transform.localRotation == Quaternion.Euler(0, 0, 0.2f));
        playaernave.uno = false;
        Host.Axis("Horizontal", 0);
        Host.Step();
        Assert.Equal(0f, tilt.rot);
        Assert.True(playaernave.uno);
        // pitch reads the Vertical axis, named in its move field, and rises at the same 0.5 a
        // second.
        Host.Axis("Vertical", 1);
        Game.Seconds(0.2f);
        Assert.Equal(0.1f, pitch.rot, 2);
    }
}

/// <summary>The scene effects, each in a scene of its own.</summary>
public class SceneEffectTests
{
    /// <summary>
    /// FadeOut falls 0.2 a second and FadeOutRED falls 0.5, as the first second shows. RED reaches
    /// 0 at 2 seconds and by 2.1 is above 0.9 again. FadeOut reaches 0 at 5 seconds and by 6.1 its
    /// object is turned off.
    /// </summary>
    [Fact]
    public void FadesFallAndTurnAtZero()
    {
        FadeOut fade = null;
        Game.Scene(() =>
        {
            fade = Levels.Fill(Levels.Make("Fade").AddComponent<FadeOut>());
            Levels.Fill(Levels.Make("Red").AddComponent<FadeOutRED>());
            Levels.Fill(Levels.Make("Blood").AddComponent<FadeOutREDsangre>());
        });
        FadeOut.alphaFadeValue = 1;
        FadeOutRED.alphaFadeValue = 1;
        FadeOutREDsangre.alphaFadeValue = 1;
        Host.Step();
        // The first step already leaves GameObject.Find unable to find Blood.
        Assert.Null(GameObject.Find("Blood"));
        Game.Seconds(1);
        Assert.InRange(FadeOut.alphaFadeValue, 0.79f, 0.8f);
        Assert.InRange(FadeOutRED.alphaFadeValue, 0.49f, 0.5f);
        Game.Seconds(1.1f);
        Assert.True(FadeOutRED.alphaFadeValue > 0.9f);
        Game.Seconds(4);
        Assert.False(fade.gameObject.active);
        GameObject.Find("Red").GetComponent<FadeOutRED>().enabled = false;
        GameObject blood = Levels.Make("Blood2");
        blood.AddComponent<FadeOutREDsangre>();
        // A FadeOutREDsangre added later turns its own object off within two frames; once the
        // object is turned back on, the value is 0.74 to 0.76 after half a second, which matches a
        // fall of 0.5 a second from 1.
        Host.Frames(2);
        Assert.False(blood.active);
        blood.active = true;
        Game.Seconds(0.5f);
        Assert.InRange(FadeOutREDsangre.alphaFadeValue, 0.74f, 0.76f);
    }

    /// <summary>
    /// Each look component turns toward the difference of the two positions. After 60 frames, Look
    /// faces its target at z -5, which is yaw 180, and Lookmisil faces the object tagged misilcam
    /// at x 5, which is yaw 90. RotateSpace at speed 6 reads 61 degrees.
    /// </summary>
    [Fact]
    public void TurnersSwingersAndLookers()
    {
        RotatorDirection turner = null;
        RotateSpace swing = null;
        Look look = null;
        Lookmisil lookMissile = null;
        Scalador scale = null;
        Game.Scene(() =>
        {
            turner = Levels.Make("Turner").AddComponent<RotatorDirection>();
            turner.Direction = new Vector3(0, 1, 0);
            swing = Levels.Make("Swing").AddComponent<RotateSpace>();
            swing.speed = 6;
            look = Levels.Make("Look").AddComponent<Look>();
            look.target = Levels.Make("Target", null, true, new Vector3(0, 0, -5)).transform;
            lookMissile = Levels.Make("LookMissile").AddComponent<Lookmisil>();
            Levels.Make("Missile", null, true, new Vector3(5, 0, 0)).tag = "misilcam";
            scale = Levels.Make("Grow").AddComponent<Scalador>();
        });
        Host.Frames(60);
        Assert.Equal(20f, turner.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(61f, swing.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(180f, look.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(90f, lookMissile.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(3f, scale.transform.localScale.x, 1);
        Game.Seconds(9);
        // The yaw read after 9 more seconds is taken as the top; 1.1 seconds later it must be
        // lower, and the private rot1 is expected to be false.
        float top = swing.transform.rotation.eulerAngles.y;
        Game.Seconds(1.1f);
        Assert.True(swing.transform.rotation.eulerAngles.y < top);
        Assert.False(Level.Private<bool>(swing, "rot1"));
    }

    [Fact]
    public void CamerasLightsWaterAndAnimations()
    {
        GameObject thing = null;
        AudioSource music = null;
        Game.Scene(() =>
        {
            GameObject wide = Levels.Make("Wide");
            wide.AddComponent<Camera>();
            wide.AddComponent<CameraZoomOut>();
            GameObject narrow = Levels.Make("Narrow");
            narrow.AddComponent<Camera>();
            narrow.AddComponent<CameraZoomIn>();
            GameObject lamp = Levels.Make("Lamp");
            lamp.AddComponent<Light>().intensity = 0.3f;
            lamp.AddComponent<lightIntencity>();
            thing = Levels.Make("Water");
            thing.AddComponent<Renderer>();
            thing.AddComponent<UVScroller_water>();
            thing.AddComponent<WaterShaderHelper>();
            thing.AddComponent<Animation>();
            thing.AddComponent<animationwrapSpeed>();
            GameObject once = Levels.Make("Once");
            once.AddComponent<Animation>();
            once.AddComponent<animationwrap2>();
            GameObject named = Levels.Make("Named");
            named.AddComponent<Animation>();
            named.AddComponent<animationwrapSpeedName>();
            named.AddComponent<animationwrap>();
            music = Levels.Make("Music").AddComponent<AudioSource>();
            var change = Levels.Fill(Levels.Make("Change").AddComponent<ChangeMainSound>());
            change.AudioManager = music;
        });
        // The light rises from its starting 0.3 to 0.4 within 60 frames and still reads 0.4 after
        // 60 more, so it stops at that value; precision 2 and 3 round to two and three decimals.
        Host.Frames(60);
        Assert.Equal(85f, GameObject.Find("Wide").camera.fieldOfView, 1);
        Assert.Equal(58f, GameObject.Find("Narrow").camera.fieldOfView, 1);
        Assert.Equal(0.4f, GameObject.Find("Lamp").light.intensity, 2);
        Host.Frames(60);
        Assert.Equal(0.4f, GameObject.Find("Lamp").light.intensity, 2);
        Material water = thing.renderer.material;
        Assert.Equal(0.1f, water.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(0.2f, water.GetTextureOffset("_FoamTex").y, 3);
        Assert.Equal(300, water.shader.maximumLOD);
        Assert.Equal(0.7f, water.GetVector("_WorldLightDir").x, 3);
        Assert.Equal(WrapMode.Loop, thing.animation.wrapMode);
        Assert.Equal(0.2f, thing.animation["Extractor"].speed);
        Assert.Equal(WrapMode.Once, GameObject.Find("Once").animation.wrapMode);
        Assert.Equal(0.2f, GameObject.Find("Named").animation["Take 001"].speed);
        Assert.Equal("Sound", music.clip.name);
        Assert.True(music.isPlaying);
    }
}

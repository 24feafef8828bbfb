/*
 * Drives the front-end levels 0 to 3 through Game.Open, Game.Click and Game.Press. The tests read
 * what is on screen through Game.Shows and Game.Texts and check PlayerPrefs,
 * Application.loadedLevel and the scripts' static flags. The language comes from the IdiomaSelect
 * key that Game.Reset writes: 0 gives the English texts and 1 the Spanish ones, as the paired
 * tests show.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Intro, language, main menu, story, name and ship, through the example's levels.</summary>
public class MenuTests
{
    [Fact]
    public void IntroEscapeShowsFlagsAndAClickStoresTheLanguage()
    {
        Game.Open(0);
        Host.Step();
        // The flags stay hidden until the intro ends, either on Escape here or when the movie runs
        // out, as the next test shows.
        Assert.False(Game.Shows("banderaEn"));
        Game.Press("Escape");
        Host.Step();
        Assert.True(videoone.ok);
        Assert.Null(GameObject.Find("Video"));
        Assert.True(Game.Shows("banderaEn") && Game.Shows("banderaEs"));
        // Clicking the Spanish flag stores 1 under IdiomaSelect and loads level 1.
        Game.Click("banderaEs");
        Host.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("IdiomaSelect"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void IntroMovieEndingAlsoShowsTheFlags()
    {
        Game.Open(0);
        // 486 frames, long enough for the intro movie to end by itself.
        Game.Seconds(8.1f);
        Assert.True(videoone.ok);
        Assert.True(Game.Shows("banderaEn"));
    }

    [Fact]
    public void MainMenuPlayLoadsTheStory()
    {
        Game.Open(1);
        Host.Step();
        Assert.True(Game.Shows("Main Menu"));
        Game.Click("Play");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuSpeaksTheStoredLanguage()
    {
        Game.Open(1, 1);
        Host.Step();
        Assert.True(Game.Shows("Menú Principal") && Game.Shows("Jugar") && Game.Shows("Salir"));
        Assert.False(Game.Shows("Play"));
        Game.Click("Opciones");
        Host.Step();
        Assert.True(Game.Shows("Media") && Game.Shows("Volumen:"));
    }

    [Fact]
    public void OptionsNameTheQualityAndClampItAndTheSliderSetsTheVolume()
    {
        Game.Open(1);
        Game.Click("Options");
        Host.Step();
        Assert.True(Game.Shows("Medium"));
        // From the Good level that Game.Reset sets, three increases reach Fantastic with one to
        // spare, and seven reductions pass Fastest, so both ends are expected to clamp.
        Game.Click("Increase");
        Game.Click("Increase");
        Game.Click("Increase");
        Host.Step();
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        Assert.True(Game.Shows("High"));
        for (int i = 0; i < 7; i++) Game.Click("Reduce");
        Host.Step();
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.True(Game.Shows("Very low"));
        Host.Slide(0.25f);
        Host.Step();
        Assert.Equal(0.25f, AudioListener.volume);
        Game.Click("Main Menu");
        Host.Step();
        Assert.True(Game.Shows("Options"));
        Game.Click("Exit");
        Assert.True(Host.Quitted);
    }

    [Fact]
    public void ScoreboardListsTheStoredTableInOrderUnderTheHeadings()
    {
        // Only a reset, not Game.Open: the scores go into PlayerPrefs through AddScore before
        // level 1 opens and reads them.
        Game.Reset();
        var board = new GameObject("Generalscripts").AddComponent<scoreBoard>();
        board.AddScore("Ana", 40);
        board.AddScore("Bea", 70);
        board.AddScore("Cai", 40);
        Levels.Register();
        Host.Open(1);
        Game.Click("Scoreboard");
        Host.Step();
        string[] texts = Game.Texts();
        // Bea and Ana come first by score, and Ana stays ahead of Cai on the tie in the order
        // added. Empty slots show as "  |  0", with ten rows in all.
        Assert.Equal(new[] { "Bea  |  70", "Ana  |  40", "Cai  |  40", "  |  0" }, texts.Take(4).ToArray());
        Assert.Equal(10, texts.Count(t => t.Contains("  |  ")));
        Assert.Contains("NAME: | SCORE:", texts);
        Assert.Contains(" 10. ", texts);
        Game.Click("Main Menu");
        Game.Click("Credits");
        Host.Step();
        Assert.False(Game.Shows("Bea  |  70"));
        Assert.True(Game.Shows("blackTexture2") && Game.Shows("Main Menu"));
    }

    [Fact]
    public void StoryEndsOnTheControlsPictureAndAnyKeyGoesOn()
    {
        Game.Open(2);
        Host.Step();
        Assert.True(Game.Shows("story"));
        Assert.Equal("audioENG", GameObject.Find("Video").audio.clip.name);
        // 1206 frames, past the end of the story movie, which leaves the controls picture shown
        // twice.
        Game.Seconds(20.1f);
        Assert.True(videotwo.ok);
        Assert.Equal(2, Game.Texts().Count(t => t == "blackTextureENG"));
        Game.Press("Space");
        Host.Step();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void SpanishStoryPlaysItsOwnMovieAndVoiceAndEscapeEndsIt()
    {
        Game.Open(2, 1);
        Host.Step();
        Assert.True(Game.Shows("historia"));
        Assert.Equal("audioESP", GameObject.Find("Video").audio.clip.name);
        Game.Press("Escape");
        Host.Step();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void NameAndShipSavesTheNameSwitchesTheShipAndPlays()
    {
        Game.Open(3);
        Host.Step();
        Assert.True(Game.Shows("After entering your name you can start playing!"));
        Assert.False(Game.Shows("Play"));
        Host.Type("Ana");
        Host.Step();
        Assert.Equal("Ana", PlayerPrefs.GetString("playerName"));
        Host.Step();
        Assert.True(Game.Shows("Play") && Game.Shows("MarFasten"));
        // Game.Click already steps once, so the selection can be read at once. With two ships, a
        // second "-->" wraps back to 0 and "<--" wraps to 1.
        Game.Click("-->");
        Host.Step();
        Assert.Equal(1, Menu_GUIENG.mySpaceSelect);
        Assert.True(GameObject.Find("SpaceShip1") != null);
        Assert.Null(GameObject.Find("SpaceShip0"));
        Assert.True(Game.Shows("LexHammer") && Game.Shows("ComentarioSantos"));
        Game.Click("-->");
        Assert.Equal(0, Menu_GUIENG.mySpaceSelect);
        Game.Click("<--");
        Assert.Equal(1, Menu_GUIENG.mySpaceSelect);
        Game.Click("Play");
        Host.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("SpaceSelect"));
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void SpanishNameScreenTurnsTheEnglishOneOffAndFades()
    {
        Game.Open(3, 1);
        Host.Step();
        Assert.True(Game.Shows("Primero ingresa tu nombre para poder jugar"));
        Assert.False(Game.Shows("Please enter your name:"));
        // Here "<--" from ship 0 wraps to 1, and the fade object appears. After a second its alpha
        // lies between 0.7 and 1.
        Host.Type("Luz");
        Host.Step();
        Game.Click("<--");
        Assert.Equal(1, Menu_GUIES.mySpaceSelect);
        Assert.True(GameObject.Find("desOscurecer") != null);
        Game.Seconds(1);
        Assert.True(FadeOut.alphaFadeValue < 1 && FadeOut.alphaFadeValue > 0.7f);
        Assert.True(Game.Shows("LexHammer"));
        // An empty name takes the play button away again after two steps.
        Host.Type("");
        Host.Step();
        Host.Step();
        Assert.False(Game.Shows("Jugar"));
    }
}

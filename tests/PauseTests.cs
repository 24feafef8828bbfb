/*
 * Checks the pause menu, the game-over menu and the final score screen. GameOver and FinalScore
 * set up the state those screens read. The menus act on Time.timeScale, AudioListener and the
 * Playerscript and scoreBoard statics, so most asserts read them right after a click.
 */
using UnityEngine;
using Xunit;

/// <summary>Pause, game over and the final score, through the example's levels 4 and 5.</summary>
public class PauseTests
{
    /// <summary>
    /// Leaves one life, lets an Enemyone box at the player take it, and waits 216 frames for the
    /// game-over menu. It expects level 4 to be open and stepped once.
    /// </summary>
    static void GameOver()
    {
        Playerscript.Lives = 1;
        Object.Destroy(Level.Hit("Enemyone"));
        Game.Seconds(3.6f);
    }

    [Fact]
    public void EscapePausesTheGameAndContinueResumes()
    {
        Game.Open(4);
        Host.Step();
        Game.Press("Escape");
        Host.Step();
        // Pausing stops time and mutes the listener. The ship, its bar and medal scripts and the
        // dialogue are disabled, and the terrain does not move over 10 frames.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(GameObject.Find("PauseMenu") != null);
        Assert.False(Level.Ship.enabled || Level.Player.GetComponent<Countbar>().enabled || Level.Player.GetComponent<MedalManager>().enabled);
        Assert.False(GameObject.Find("Terrain").GetComponent<DialogueManagerENG>().enabled);
        Assert.True(Game.Shows("Pause") && Game.Shows("Continue") && Game.Shows("Menu") && Game.Shows("Exit"));
        float z = GameObject.Find("Terrain").transform.position.z;
        Host.Frames(10);
        Assert.Equal(z, GameObject.Find("Terrain").transform.position.z);
        Game.Click("Continue");
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Level.Ship.enabled);
        Assert.Null(GameObject.Find("PauseMenu"));
        // Two presses in a row pause and then resume, so time runs again.
        Game.Press("Escape");
        Game.Press("Escape");
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PauseMenuResetsTheRunAndLoadsTheMainMenuInSpanish()
    {
        Game.Open(4, 1);
        Host.Step();
        Playerscript.Lives = 1;
        Playerscript.activarshoot2 = true;
        Pulselectro.electrostop = true;
        Game.Press("Escape");
        Assert.True(Game.Shows("Pausa") && Game.Shows("Continuar") && Game.Shows("Salir"));
        // The Menu entry is expected to put the run's statics back before loading level 1: three
        // lives, side shot and electrostop off.
        Game.Click("Menu");
        Host.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(3, Playerscript.Lives);
        Assert.False(Playerscript.activarshoot2 || Pulselectro.electrostop);
        Game.Open(4);
        Host.Step();
        Game.Press("Escape");
        Game.Click("Exit");
        Assert.True(Host.Quitted);
    }

    [Fact]
    public void GameOverContinueGivesFourLivesAndResumes()
    {
        Game.Open(4);
        Host.Step();
        // Kills are set first so the continue can be seen to clear them.
        scoreBoard.kills = 9;
        GameOver();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.Shows("Continue in last checkpoint") && Game.Shows("Restart from the beginning"));
        Assert.False(Level.Ship.enabled);
        // Continuing restores three lives, zeroes the kills, starts the score fade and removes the
        // game-over menu. The ship shows again after 96 frames.
        Game.Click("Continue in last checkpoint");
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3, Playerscript.Lives);
        Assert.Equal(0, scoreBoard.kills);
        Assert.True(scoreBoard.titeleaScore);
        Assert.True(Level.Ship.enabled);
        Assert.Null(GameObject.Find("Pause2"));
        Game.Seconds(1.6f);
        Assert.True(Level.Ship.fisico.renderer.enabled);
    }

    [Fact]
    public void GameOverContinueIsOfferedForFiftyGameOversOnly()
    {
        Game.Open(4, 1);
        Host.Step();
        // With 50 game overs already counted, only the restart entry is offered.
        Playerscript.GameOvers = 50;
        GameOver();
        Assert.False(Game.Shows("Continuar en el último punto de control"));
        Assert.True(Game.Shows("Reiniciar desde el comienzo"));
    }

    [Fact]
    public void GameOverRestartMenuAndExit()
    {
        Game.Open(4);
        Host.Step();
        GameOver();
        Game.Click("Restart from the beginning");
        // Restart sets time and audio back before any frame runs; the next step loads level 4 with
        // fresh lives and game-over count.
        Assert.True(Time.timeScale == 1 && !AudioListener.pause);
        Host.Step();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(3, Playerscript.Lives);
        Assert.Equal(0, Playerscript.GameOvers);
        Host.Step();
        Assert.Equal(1f, Time.timeScale);
        GameOver();
        Game.Click("Menu");
        Host.Step();
        Assert.Equal(1, Application.loadedLevel);
        // Leaving for the menu from game over also sets the volume to 0.5.
        Assert.True(Time.timeScale == 1 && AudioListener.volume == 0.5f && !AudioListener.pause);
        Game.Open(4);
        Host.Step();
        GameOver();
        Game.Click("Exit");
        Assert.True(Host.Quitted);
    }

    /// <summary>
    /// Resets, stores the run's score and one table entry (Ana with 80), then opens level 5 and
    /// steps once.
    /// </summary>
    static void FinalScore(int score, int language = 0)
    {
        Game.Reset(language);
        PlayerPrefs.SetInt("ScoreCount", score);
        PlayerPrefs.SetInt("0HScore", 80);
        PlayerPrefs.SetString("0HScoreName", "Ana");
        Levels.Register();
        Host.Open(5);
        Host.Step();
    }

    [Fact]
    public void FinalScoreCountsUpListsTheTableAndPlaysTheVoice()
    {
        FinalScore(1200);
        var score = GameObject.Find("Score").GetComponent<UpdateScore>();
        // The count starts at 5 and rises 5 per frame: 5 + 60 × 5 = 305 after a second. It reaches
        // 1200 within the next 240 frames and stops there.
        Assert.Equal(5, score.ScorePrint);
        Assert.Equal("sonidoENG", score.audio.clip.name);
        Assert.True(Game.Shows("Ana  |  80") && Game.Shows(" Good Score: +1000") && Game.Shows("NAME: | SCORE:"));
        Game.Seconds(1);
        Assert.Equal(305, score.ScorePrint);
        Game.Seconds(4);
        Assert.Equal(1200, score.ScorePrint);
        Host.Step();
        Assert.True(Game.Shows(" My Score: 1200"));
        Game.Click("try again");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void FinalScorePictureFollowsTheRequiredScore()
    {
        FinalScore(1200);
        // At a time scale of 0.1 the same 60 frames add only 30: 5 + 60 × 0.5 = 35.
        Time.timeScale = 0.1f;
        Game.Seconds(1);
        Assert.Equal(35, GameObject.Find("Score").GetComponent<UpdateScore>().ScorePrint);
        // The picture depends on the score: 999 gives blackTexture2, 1000 blackTexture and 5000
        // blackTexture3ENG.
        FinalScore(999, 1);
        Assert.True(Game.Shows("blackTexture2") && Game.Shows(" Mi Puntaje: "));
        Assert.Equal("sonidoESP", GameObject.Find("Score").audio.clip.name);
        FinalScore(1000, 1);
        Assert.True(Game.Shows("blackTexture"));
        FinalScore(5000);
        Assert.True(Game.Shows("blackTexture3ENG"));
        Game.Click("Main Menu");
        Assert.Equal(1, Application.loadedLevel);
        FinalScore(0);
        Game.Click("Exit");
        Assert.True(Host.Quitted);
    }
}

/*
 * Plays the game through Program.Step, one input line per frame, and checks the text each frame
 * returns. xUnit calls the constructor before each test, and it reruns Program.Begin, so every
 * test rebuilds the scenes from the preloader.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
    public GameTests() => Program.Begin();

    /// <summary>
    /// Returns only the last frame's text; with no lines it returns an empty string.
    /// </summary>
    static string Run(params string[] lines) => lines.Aggregate("", (_, line) => Program.Step(line));

    [Fact]
    public void StartUpGoesToTheMenuWithOneManager() {
        Assert.Equal("mainMenu; Manager 0,0; Menu 0,0; Music 0,0; FadeIn 0,0", Run(""));
        // The copy must not be listed after the next frame, so the text still ends with FadeIn.
        Object.Instantiate(Manager_Game.inst.gameObject);
        Assert.EndsWith("FadeIn 0,0", Run(""));
    }

    /// <summary>
    /// Each case runs a blank frame, then Play, then one frame per |-separated part of input, then
    /// the given number of blank frames; for example, ||||Hit gives four blank frames before Hit.
    /// </summary>
    [Theory]
    [InlineData("Escape", 0, "^mainMenu")]
    [InlineData("", 0, "Camera 0.18,0.06")]
    [InlineData("H", 50, "Camera 3,1")]
    [InlineData("Hit", 0, "Manager 0,0; Camera .* Burst 3,1$")]
    [InlineData("Hit", 18, "FadeIn 0,0$")]
    [InlineData("Left", 0, "MoveHint 0,0 a0.9; ShakeHint 0,0 a1;")]
    [InlineData("H", 0, "Camera (?!0.18,0.06).* MoveHint 0,0 a1; ShakeHint 0,0 a0.9")]
    [InlineData("", 28, "MoveHint 0,0 a1; ShakeHint 0,0 a1;")]
    [InlineData("", 44, "Camera 3,1; Spikes")]
    [InlineData("||||Hit", 40, "Camera 0,0")]
    public void PlayThenInputThenWait(string input, int frames, string shown) =>
        Assert.Matches(shown, Run(["", "Play", .. input.Split('|'), .. Enumerable.Repeat("", frames)]));

    [Fact]
    public void SecondCameraAndHarmlessTouchChangeNothing() {
        Run("", "Play");
        Object.Instantiate(Controller_Camera.inst.gameObject);
        // A touch by the heart itself must add nothing, so the pattern ends with the copied camera
        // still at 0,0.
        Program.Heart.SendMessage("OnCollisionEnter2D", new Collision2D(Program.Heart));
        Assert.Matches("Heart 3,1; Camera 0.18.* Camera 0,0$", Run(""));
    }

    [Fact]
    public void QuitClosesTheGame() {
        Run("", "Quit");
        Assert.True(Application.quit);
    }

    [Fact]
    public void NextLevelFadesOut() {
        Run("");
        Manager_Game.inst.LoadNextLevel();
        Assert.EndsWith("FadeOut 0,0", Run(""));
    }

    [Fact]
    public void GameOverReloadsTheLevel() {
        Run("", "Play", "Hit");
        Manager_Game.inst.GameOver();
        Assert.Contains("Heart 3,1", Run(""));
    }

    [Fact]
    public void MusicIsMutedWhileBgmIsOff() {
        Manager_Game.inst.bgmEnabled = false;
        Assert.Contains("Music 0,0 muted", Run("", ""));
    }

    [Fact]
    public void SoundStartsMutedWhenSfxIsOff() {
        Manager_Game.inst.sfxEnabled = false;
        Assert.EndsWith("3,1 muted", Run("", "Play", "Hit"));
    }
}

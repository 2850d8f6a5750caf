/*
 * These tests build the scene with Program.Scene, feed words and second counts through
 * Program.Handle, and compare the end of everything written to standard output. Each test instance
 * redirects Console to its own StringWriter before building the scene, so the writer also catches
 * the lines from the Start that Scene sends. Output builds up across Saw calls in one test.
 */
using System;
using System.IO;
using Xunit;

// One class, as the stand-ins hold static state.
public class Tests
{
    readonly StringWriter output = new StringWriter();
    readonly UnityEngine.MonoBehaviour[] scene;

    public Tests()
    {
        Console.SetOut(output);
        scene = Program.Scene();
    }

    /// <summary>
    /// Splits on single spaces, so each token is handled like one typed line. The assertion checks
    /// only the end of the trimmed output, so expected text may begin mid-line.
    /// </summary>
    void Saw(string lines, string written)
    {
        foreach (var line in lines.Split(' '))
        {
            Program.Handle(scene, line);
        }
        Assert.EndsWith(written, output.ToString().Trim());
    }

    [Fact]
    public void CutsceneRunsOnScaledTime()
    {
        // 28 seconds plays 280 frames of 0.1 s. The leading "Default" is the tail of the
        // Chartboost line written by Start.
        Saw("28", """
            Default
            2.5s sound played
            2.6s exploed[0] shown
            3.4s cam1 hidden
            3.4s cam2 shown
            3.4s firstpanel shown
            3.4s exploed[1] shown
            14.4s firstpanel hidden
            14.4s secondpanel shown
            27.4s secondpanel hidden
            27.4s btn shown
            """);
    }

    [Fact]
    public void OkSkipsToSecondPanelAndOk1ToButton()
    {
        Saw("4 ok", "4.0s firstpanel hidden\n4.0s secondpanel shown");
        Saw("ok1", "4.0s secondpanel hidden\n4.0s btn shown");
    }

    [Fact]
    public void PauseHoldsTheCutsceneUntilResumeOrStart()
    {
        // After Paused, ten seconds of frames write nothing and the time stamps stay at 0.0s.
        Saw("Paused 10", "0.0s pausepanel shown");
        Saw("Resume 3", "0.0s pausepanel hidden\n2.5s sound played\n2.6s exploed[0] shown");
        Saw("Paused Start 1", "3.4s exploed[1] shown");
    }

    /// <summary>
    /// A destroy token hides the Gamemanager field of that name with no frame run, as Handle's
    /// destroy branch does. The trailing 0.1 then plays one frame so Update can react.
    /// </summary>
    [Theory]
    [InlineData("destroy3 destroy2 0.1", "0.0s destroy2 hidden\n0.1s Youwonpanel shown")]
    [InlineData("destroy1 destroy2 0.1", "0.1s loseDilogue shown")]
    [InlineData("destroy3 0.1", "0.1s loseDilogue shown")]
    [InlineData("destroy4 0.1", "0.1s loseDilogue shown")]
    [InlineData("destroy5 0.1", "0.1s loseDilogue shown")]
    [InlineData("RbersOK", "0.0s robersDilogue hidden\n0.0s Youwonpanel shown")]
    [InlineData("destroy1 0.1 Traitorok 0.1", "0.1s loseDilogue hidden\n0.1s youlosepanel shown")]
    [InlineData("BecomeMafiaOK", "0.0s robersDilogue hidden\n0.0s ui shown")]
    [InlineData("MafialeaderOK", "0.0s robersDilogue hidden\n0.0s ui shown")]
    public void FirstMissingTargetOrDialogButtonShowsItsPanel(string lines, string written)
    {
        Saw(lines, written);
    }

    [Fact]
    public void MainMenuLoadsTheSceneWithTheRewardedAdWhenReady()
    {
        Saw("Paused MainMenu", "0.0s scene MainMenu loaded\n0.0s Heyzap HZIncentivizedAd shown");
        Saw("0.1 MainMenu", "HZIncentivizedAd shown\n0.1s scene MainMenu loaded");
    }

    [Fact]
    public void SceneStartShowsTheInterstitialsWhenReady()
    {
        // Scene fetches the Heyzap interstitial and then sends Start, so both ads are written
        // before any test line. The second Start shows only Chartboost because the stub's Show
        // cleared the fetched flag.
        Assert.Equal("0.0s Heyzap HZInterstitialAd shown\n0.0s Chartboost interstitial shown at Default", output.ToString().Trim());
        Saw("Start", "Default\n0.0s Chartboost interstitial shown at Default");
    }
}

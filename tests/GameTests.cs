/*
 * Runs the built game as a separate dotnet process, feeds each test's input lines through standard
 * input and checks the printed lines, one per input line. Since every input line yields one
 * printed line, a test addresses the screen after its n-th input as lines[n]. Level's two lines
 * reach the level, so its own input starts at index 2.
 */
using System.Diagnostics;
using Xunit;

public class GameTests
{
    private const string Level = "Space 2\nButtonPressedPlayGame\n";

    // Starts the game as a user does, types the input and returns the lines it printed.
    private static string[] Play(string input)
    {
        var start = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true };
        using var game = Process.Start(start);
        // Closing standard input ends the game's read loop, so ReadToEnd returns once the game
        // exits.
        game.StandardInput.Write(input);
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void IntroLoadsTheMenuAfterFiveSecondsOrOnEscape()
    {
        // 290 frames of 1/60 s is about 4.83 s, still Intro; 20 more reach about 5.17 s, so the
        // second line shows the menu.
        var waited = Play("290\n20\n");
        Assert.StartsWith("Intro ", waited[0]);
        Assert.StartsWith("Main_Menu ", waited[1]);
        // An empty line still runs one frame, which performs the pending scene load before
        // printing.
        Assert.StartsWith("Main_Menu ", Play("Escape\n\n")[1]);
    }

    [Fact]
    public void MainMenuSwapsPanelsAndExits()
    {
        var lines = Play("Space 2\nButtonPressedInfo\nButtonPressedBack\nButtonPressedExit\nButtonPressedInfo\n");
        Assert.Equal("Main_Menu timeScale 1 cursor True Confined | MainMenu (0.00, 0.00, 0.00) 0 | panelMenu (0.00, 0.00, 0.00) 0", lines[0]);
        Assert.EndsWith("0 | panelInfo (0.00, 0.00, 0.00) 0", lines[1]);
        Assert.Equal(lines[0], lines[2]);
        // Four lines for five inputs means the game stopped reading after the Exit button's line.
        Assert.Equal(4, lines.Length);
    }

    [Fact]
    public void PauseMenuStopsTheGameAndRestartsOrLeaves()
    {
        var lines = Play(Level + "W 30\nEscape\nW 60\nPause\nButtonPressedRestart\nEscape\nButtonPressedBackToMainMenu\n");
        // 30 frames of W put the player at z 3.00; with timeScale 0, deltaTime is 0, so "W 60" on
        // this line moves nothing.
        Assert.Contains("timeScale 0 cursor True Confined | Player (0.00, 0.00, 3.00) 0 |", lines[4]);
        Assert.Contains("| panelGameMenu ", lines[4]);
        Assert.DoesNotContain("panelGameMenu", lines[5]);
        Assert.Contains("timeScale 1 cursor True Confined | Player (0.00, 0.00, 0.00) 0 |", lines[6]);
        Assert.StartsWith("Main_Menu timeScale 1 ", lines[8]);
    }

    [Fact]
    public void PlayerRunsAndTurnsTowardsTheInput()
    {
        var lines = Play(Level + "W 60\nW D 60\n");
        Assert.Contains("| Player (0.00, 0.00, 6.00) 0 |", lines[2]);
        // The second second adds 4.20 on x and z, and yaw ends at 45, the angle of equal x and z.
        Assert.Contains("| Player (4.20, 0.00, 10.20) 45 |", lines[3]);
    }

    [Fact]
    public void CameraFollowsBehindThePlayer()
    {
        Assert.Contains("| Main Camera (0.00, 10.00, -4.65) 0 |", Play(Level + "W 60\n")[2]);
    }

    [Fact]
    public void PlayerActionsPlayTheirAnimationsUnlessPaused()
    {
        var lines = Play(Level + "Fire1\nFire2\nSpace\nEscape\nFire1\n");
        Assert.Contains("| Player (0.00, 0.00, 0.00) 0 Attack |", lines[2]);
        Assert.Contains(" 0 Shoot |", lines[3]);
        Assert.Contains(" 0 Cast |", lines[4]);
        // Fire1 while paused, on the line after Escape, leaves the earlier Cast state.
        Assert.Contains(" 0 Cast |", lines[6]);
    }

    [Fact]
    public void ClosingOptionsKeepsThePauseMenu()
    {
        var lines = Play(Level + "Escape\nButtonPressedOpenOptions\nButtonPressedClosedOptions\nW 60\nButtonPressedContinue\nW 60\n");
        Assert.Contains("| panelOptions ", lines[3]);
        Assert.Contains("timeScale 0 cursor True Confined | Player (0.00, 0.00, 0.00) 0 |", lines[5]);
        Assert.EndsWith("| panelGameMenu (0.00, 0.00, 0.00) 0", lines[5]);
        Assert.DoesNotContain("panelGameMenu", lines[6]);
        Assert.Contains("| Player (0.00, 0.00, 6.00) 0 |", lines[7]);
    }
}

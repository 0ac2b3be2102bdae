/*
 * Runs the example host as a dotnet process in a fresh temporary folder, types lines into it and
 * checks the printed screens and the PlayerPrefs.txt it leaves there. Preferences written by one
 * Play call carry into the next run in the same test, which the checks of coins and sound settings
 * rely on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class ExampleTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder and preferences.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    string PrefsFile => Path.Combine(folder, "PlayerPrefs.txt");
    string Prefs => File.ReadAllText(PrefsFile);

    // Element k holds what line k printed; the screen after line k starts element k + 1.
    string[] Play(string lines)
    {
        // The host writes PlayerPrefs.txt relative to its working directory, so it lands in the
        // folder.
        using var game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(lines);
        // Closing input makes ReadLine return null, ending the host's loop so ReadToEnd can
        // finish.
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd().Split("== ");
    }

    [Fact]
    public void SplashResetsOnceAndTheAdComesFromTheSecondLaunch()
    {
        File.WriteAllText(PrefsFile, "coins=500\n");
        // The async load moves 0.3 per frame, so the fourth empty line's frame loads MainMenu and
        // element 5 starts on the menu.
        var first = Play("\n\n\n\n4\n");
        Assert.Matches("Loadingbarfilling(?s:.*)\"30%\"(?s:.*)\"60%\"(?s:.*)\"90%\"", string.Join("", first[..5]));
        Assert.Matches("^MainMenu\n   SoundManager: AudioSource playing.*\n   SoundBtn: Image \\(sound_off", first[5]);
        Assert.Contains("Event Level1", first[4]);
        Assert.DoesNotContain("Banner", first[5] + first[6]);
        Assert.Contains("coins=0", Prefs);
        // Restoring 500 checks that the second launch leaves the balance alone.
        File.WriteAllText(PrefsFile, Prefs.Replace("coins=0", "coins=500"));
        var second = Play("\n\n\n\n2\n2\n2\n");
        Assert.Contains("coins=500", Prefs);
        Assert.DoesNotContain("Banner", second[5]);
        Assert.Contains("Banner shown\nInterstitial 1", second[6]);
        Assert.Contains("   Loading: ", second[7]);
        Assert.Contains("   Loading (inactive)", second[8]);
    }

    [Fact]
    public void MenuButtonsToggleOpenLinksAndQuit()
    {
        var menu = Play("\n\n\n\nEscape\nEscape\nSound\nMoreFunPressed\nFaceBook\nEscape\nRateUs\nExitYes\nEscape\n");
        Assert.Contains("   ExitDialog: ", menu[6]);
        Assert.Contains("   ExitDialog (inactive)", menu[7]);
        Assert.Matches("SoundManager: AudioSource stopped.*\n   SoundBtn: Image \\(sound_on", menu[8]);
        Assert.Contains("IS_SOUND_EFFECTS_ACTIVE=0", Prefs);
        Assert.Contains("developer?id=Example+Studio\nEvent MoreFunBtnPressed", menu[8]);
        Assert.Contains("examplestudio\nEvent FacebookBtnPressed", menu[9]);
        Assert.Contains("zombie.doctor\nEvent RateUsBtnPressed", menu[11]);
        Assert.Contains("   ExitDialog (inactive)", menu[12]);
        // ExitYes quits in its own pass; that pass still prints a last screen, and the final
        // Escape is never read.
        Assert.Contains("The game quits", menu[^2]);
        var again = Play("\n\n\n\nSound\nSound\n");
        Assert.Matches("SoundManager: AudioSource playing.*\n   SoundBtn: Image \\(sound_off", again[7]);
        Assert.Contains("IS_SOUND_EFFECTS_ACTIVE=1", Prefs);
    }

    [Fact]
    public void PlayLoadsTheRaceWhereTheRoadScrollsAndThePlayerActs()
    {
        var race = Play("\n\n\n\nplayBtnPressed\n0.5\n2\n2\nenableNextCollider\nPlayCompleteSound 1.5\n");
        Assert.StartsWith("MainMenu", race[7]);
        Assert.StartsWith("BikeRace", race[8]);
        Assert.Single(Regex.Matches(race[8], "SoundManager: AudioSource playing"));
        Assert.DoesNotContain("SoundManager: AudioSource stopped", race[8]);
        Assert.Equal(1.05, Offset(race[9]) - Offset(race[8]), 3);
        Assert.Contains("Colliders (inactive)", race[9]);
        Assert.Contains("   Colliders: ", race[10]);
        // 66150 is 1.5 seconds at 44100 samples per second.
        Assert.Contains("Player: AudioSource playing 66150 samples late", race[11]);
    }

    static float Offset(string screen) => float.Parse(Regex.Match(screen, @"Road: Renderer offset \(([\d.]+)").Groups[1].Value);
}

/*
 * Runs the title scene, its route through the loading scene, and the console host. Scene changes
 * are timed, so each step waits with Engine.Wait before reading Engine.Scene, which holds an index
 * and a name. The host test feeds a command script through standard input, invokes the program's
 * entry point and reads the output back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TitleShowsBannerBlinksAndOpensPages()
    {
        Game.Load(0);
        Assert.True(Game.Logged("banner banner_Top"));
        Assert.True(Game.Sprite("close-eye").enabled);
        // The closed eye shows until after 0.5 s, opens by 0.6 s and closes again by 2.6 s.
        Engine.Wait(0.5f);
        Assert.True(Game.Sprite("close-eye").enabled);
        Engine.Wait(0.1f);
        Assert.False(Game.Sprite("close-eye").enabled);
        Engine.Wait(2f);
        Assert.True(Game.Sprite("close-eye").enabled);

        Game.Script<MainScene>().OnClickRateUs();
        Game.Script<MainScene>().OnClickMoreGames();
        Assert.True(Game.Logged("open https://play.google.com/store/apps/details?id=com.sampleworks.tailorboutique"));
        Assert.True(Game.Logged("open https://play.google.com/store/apps/developer?id=SampleWorks"));
    }

    [Fact]
    public void NextButtonGoesThroughLoadingScene()
    {
        Game.Load(0);
        Game.Script<NextSceneScript>().OnClickNextButton(1);
        // The click sound plays at once, but the scene stays MainScene until after 0.9 s, becomes
        // LoadingScene by 1.1 s and reaches levels by 3.2 s.
        Assert.True(Game.Named("click").GetComponent<AudioSource>().isPlaying);
        Engine.Wait(0.9f);
        Assert.Equal("MainScene", Engine.Scene.name);
        Engine.Wait(0.2f);
        Assert.Equal("LoadingScene", Engine.Scene.name);
        Engine.Wait(2.1f);
        Assert.Equal((1, "levels"), Engine.Scene);
    }

    [Fact]
    public void EveryScenePressedIntoFromTheTitleStarts()
    {
        for (int i = 0; i <= 9; i++)
        {
            Game.Load(0);
            Game.Script<NextSceneScript>().OnClickNextButton(i);
            Engine.Wait(3.1f);
            Assert.Equal(i, Engine.Scene.index);
        }
    }

    [Fact]
    public void HostRunsCommandsAndGoesOnAfterErrors()
    {
        var output = new StringWriter();
        // One line per path: a comment, a blank line, an unknown command, a missing method, a
        // missing object, then a real press. The later wait and show commands must still run after
        // the errors.
        Console.SetIn(new StringReader("# a comment\n\nfly\npress levels.Nope\nclick nowhere\n" +
            "press NextSceneScript.OnClickNextButton 1\nwait 4\nshow \"btn (1)\"\nshow \"btn (2)\"\n"));
        Console.SetOut(output);
        Engine.Reset();
        System.Reflection.Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { Array.Empty<string>() });
        // Restores standard output with AutoFlush so later output still appears.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Engine.Echo = false;
        var text = output.ToString();
        Assert.Contains("scene 0 MainScene\n", text);
        Assert.Contains("unknown command: fly\n", text);
        Assert.Contains("no method levels.Nope in scene MainScene\n", text);
        Assert.Contains("error: ArgumentException: no object nowhere\n", text);
        // The press passes through scene 9 before reaching scene 1.
        Assert.Contains("scene 9 LoadingScene\nscene 1 levels\n", text);
        Assert.Matches(@"btn \(1\): active.*\n  Button on, open\n", text);
        Assert.Matches(@"btn \(2\): active.*\n  Button on, locked\n", text);
    }
}

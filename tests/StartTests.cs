/*
 * Two smoke tests over the example's menu: one starts a level through its button, and one checks
 * the runner's answer to an unknown button and to quit, with the console output captured and put
 * back in a finally block.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void MenuStartsLevelAndParkingFromTheExample()
    {
        Game.Open("Menu");
        Assert.Equal("START", Game.Get<UnityEngine.UI.Text>("MainText0").text);
        Game.Do("click MenuManager LevelButtonSTART Level1", "frames 70");
        Assert.Equal("Level1", Engine.LoadedScenes);
        Assert.NotNull(Game.Obj("ZIL131"));
        Assert.NotNull(Game.Obj("MainCameraGame"));
        Assert.NotNull(Game.Obj("RCCCanvasUI"));
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void UnknownMethodIsAPlainErrorAndQuitEnds()
    {
        Game.Open("Menu");
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // An unknown method gives true, so the run goes on, and prints a plain message instead
            // of throwing.
            Assert.True(Play.Run("click MenuManager NO_SUCH_BUTTON"));
            Assert.False(Play.Run("quit"));
        }
        finally { Console.SetOut(console); }
        Assert.Contains("MenuManager has no button method NO_SUCH_BUTTON", output.ToString());
    }
}

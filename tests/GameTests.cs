using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void LoadByIndexLoadsThatScene()
    {
        var script = new GameObject().AddComponent<LoadSceneOnClick>();
        Assert.Equal("SceneManager.LoadScene: loading scene 2" + Environment.NewLine, Output(() => script.LoadByIndex(2)));
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        var script = new GameObject().AddComponent<QuitOnClick>();
        Assert.Equal("Application.Quit: the application quits" + Environment.NewLine, Output(script.Quit));
    }
}

/*
 * Base for every test: console output is captured into a buffer that tests read as the log, and
 * the static engine is reset and the scenes registered before each test, which is why parallel
 * runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine with the example's scenes registered, and reads the log.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter stdout = Console.Out;

    protected GameTest()
    {
        Console.SetOut(log);
        Engine.Reset();
        Scenes.Register();
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
    }

    protected string Log
    {
        get { return log.ToString(); }
    }

    protected int Count(string text)
    {
        // A text found twice splits the log into three pieces, so the count is pieces minus one.
        return Log.Split(text).Length - 1;
    }

    protected static void Load(string scene)
    {
        // The first frame applies the pending scene at its end; the second runs a frame in the new
        // scene.
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
    }

    protected static void Boot(string scene)
    {
        Load("Splash");
        Load(scene);
    }

    protected static GameObject Named(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }
}

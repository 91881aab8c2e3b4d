using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty Level1 scene, time scale 1 and no PlayerPrefs.</summary>
public abstract class SceneTest
{
    protected SceneTest() => UnityHost.Reset("Level1");

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static GameObject Clone(string name) => UnityHost.Objects.Single(o => o.name == name + "(Clone)");

    /// <summary>What the run wrote to the log, where the ad stand-in notes each interstitial shown.</summary>
    protected static string Log(Action run)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { run(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}

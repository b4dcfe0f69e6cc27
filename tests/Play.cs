// Each test plays the game through the start's own scenes and commands, from a fresh engine and
// its own saved-game file, and fails if a script threw on the way.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Host.Reset();
        Store.AppStore.Pay = productId => false;
        PlayerPrefs.FilePath = prefsFile;
        Scenes.Register();
    }

    /// <summary>Runs the start's commands in order and returns the last one's output.</summary>
    protected static string Do(params string[] commands)
    {
        string output = "";
        foreach (string c in commands)
        {
            output = Commands.Execute(c);
            Assert.False(output.StartsWith("error") || output.StartsWith("no ") || output.StartsWith("unknown"), c + " -> " + output);
        }
        return output;
    }

    protected static T Find<T>() where T : Component =>
        Host.Objects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    protected static GameObject Player => GameObject.FindGameObjectWithTag("PlayerR");

    public void Dispose()
    {
        Store.AppStore.Pay = productId => false;
        Assert.Empty(Host.Exceptions);
        File.Delete(prefsFile);
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh player for each test: no objects left from the last one, persistentDataPath in a new folder, and the
/// console (where the game logs) captured.
/// </summary>
public abstract class GameRun : IDisposable
{
    private readonly StringWriter log = new StringWriter();
    private readonly TextWriter logWriter;
    private readonly TextWriter console = Console.Out;
    protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameRun()
    {
        PlayerLoop.Reset();
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
        logWriter = TextWriter.Synchronized(log);
        Console.SetOut(logWriter);
    }

    protected string Log
    {
        get
        {
            // The game's threads (network, bundles) write to the console while the test reads it.
            lock (logWriter) return log.ToString();
        }
    }

    /// <summary>Starts the program as the host does, for the given number of frames.</summary>
    protected void StartProgram(int frames)
    {
        Program.Main(new[] { "--frames", frames.ToString() });
    }

    protected static void Frames(int count, float deltaTime = 1f / 60f)
    {
        for (int i = 0; i < count; i++) PlayerLoop.RunFrame(deltaTime);
    }

    public virtual void Dispose()
    {
        PlayerLoop.Reset();
        Console.SetOut(console);
        if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
    }
}

using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// A fresh player started as the host starts it, pointed at a game server on this machine, with the frames run by the
/// test. Server is the stand-in, where a test starts one.
/// </summary>
public abstract class HostRun : GameRun
{
    protected GameServer Server;

    /// <summary>Starts the program as the host does, pointed at the given port, without running frames.</summary>
    protected static void StartHost(int port)
    {
        Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + port);
        Program.PointAtGameServer();
        Program.RegisterScenes();
        SceneManager.LoadScene(Program.MainScene);
    }

    /// <summary>A port on this machine where nothing listens.</summary>
    protected static int ClosedPort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>The main context's instance of T.</summary>
    protected static T Get<T>()
    {
        return ((MVCSContext)Context.firstContext).injectionBinder.GetInstance<T>();
    }

    /// <summary>The map scene's context's instance of T.</summary>
    protected static T GetMap<T>()
    {
        var bootstrap = GameObject.Find("LevelMapContext").GetComponent<com.elroria.puzzlerone.map.bootstrap.LevelMapContextBootstrap>();
        return ((MVCSContext)bootstrap.context).injectionBinder.GetInstance<T>();
    }

    /// <summary>Runs frames in real time until the log holds the line (from the given position on).</summary>
    protected void RunUntil(string line, int from = 0)
    {
        var clock = Stopwatch.StartNew();
        while (Log.IndexOf(line, from, StringComparison.Ordinal) < 0)
        {
            Assert.True(clock.Elapsed.TotalSeconds < 10, "No log line: " + line);
            Frames(1);
            Thread.Sleep(10);
        }
    }

    /// <summary>Runs the start until the map scene shows the map, the player's floater on it and its bundles loaded.</summary>
    protected void RunUntilMapShown()
    {
        RunUntil("[UI] Floater of the player over level 1");
        Frames(2);
    }

    public override void Dispose()
    {
        Application.Quit();
        Server?.Dispose();
        Environment.SetEnvironmentVariable("GAME_SERVER", null);
        base.Dispose();
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Save folders, the example's scene and a loopback game server for the tests.</summary>
public static class Play
{
    public static string Hero(int id, bool have, int chips, int star = 1)
    {
        // Builds one TowerList_ entry of the save. The star defaults to 1.
        return "{\"templeteID\":" + id + ",\"IsHave_\":" + (have ? "true" : "false") + ",\"ChipNumber_\":" + chips + ",\"TowerStar\":" + star + "}";
    }

    /// <summary>Writes a save folder with the given heroes and starts the game on it.</summary>
    public static string Start(string heroes, int free = 0, bool pack = false, NetworkReachability network = NetworkReachability.ReachableViaLocalAreaNetwork)
    {
        // Scene and CGameData are shared process-wide, so the assembly runs tests one at a time.
        // Each call gets its own folder so saves never carry over between tests.
        string dir = Path.Combine(Path.GetTempPath(), "herotest_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "PlayerData.json"), "{\"AccountId_\":\"tester\",\"FreeDiamond_\":" + free
            + ",\"IsDownLoadTower\":" + (pack ? "true" : "false") + ",\"NewbieGuideProgress_\":{\"IsOverNewbieGuide\":true},\"TowerList_\":[" + heroes + "]}");
        Scene.Start(dir, network);
        return dir;
    }

    public static void Click(params string[] paths)
    {
        // The scene answers "no active object" when a path is missing or inactive. Asserting on
        // that makes a wrong path fail the test instead of clicking nothing.
        foreach (string path in paths) Assert.DoesNotContain("no active object", Scene.Run("click " + path));
    }

    public static GameObject Find(string path) { return Scene.Find(path); }
    public static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }
    public static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }

    public static string[] Cards()
    {
        Transform grid = Find("HeroListGrid").transform;
        // Child order is the order the gallery shows the cards.
        return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).name).ToArray();
    }

    public static string SavedFile(string dir, string file) { return File.ReadAllText(Path.Combine(dir, file)); }

    public static int FreePort()
    {
        // Port 0 lets the system pick an unused port, which is read back and released for the
        // server.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>A game server on loopback that accepts every POST and keeps what it got.</summary>
    public static HttpListener Server(int port, List<KeyValuePair<string, byte[]>> received)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Task.Run(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once the listener is stopped or disposed, and returning ends
                // the loop.
                try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                // The test thread reads the list, so adds are locked on it.
                lock (received) received.Add(new KeyValuePair<string, byte[]>(context.Request.Url.AbsolutePath, body.ToArray()));
                // Closing without a status sends 200 with an empty body, which counts as accepted.
                context.Response.Close();
            }
        });
        return listener;
    }
}

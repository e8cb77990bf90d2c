// Stand-in for the Unity player: boots the game's start component (GameRoot) on a GameObject, as Unity's first scene
// would, runs frames in real time and takes commands from standard input, one a line:
//   show | click PATH | type PATH TEXT | toggle PATH | slide PATH VALUE | wait SECONDS | quit   (the end of the input quits too)
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
    const float FrameTime = 1f / 30f;

    public static void Main()
    {
        var commands = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }
            commands.Add("quit");
        });
        reader.IsBackground = true;
        reader.Start();

        new GameObject("GameRoot").AddComponent<GameRoot>();
        var clock = Stopwatch.StartNew();
        double waitUntil = 0;
        while (true)
        {
            double frameStart = clock.Elapsed.TotalSeconds;
            EngineLoop.RunFrame(FrameTime);
            if (frameStart >= waitUntil && commands.TryTake(out string command))
            {
                string[] parts = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                string verb = parts.Length > 0 ? parts[0] : string.Empty;
                string path = parts.Length > 1 ? parts[1] : string.Empty;
                // the rest of the line: a path may hold spaces ("Image (1)"); a slide's value is its last word
                string rest = command.Trim().Substring(verb.Length).Trim();
                int last = rest.LastIndexOf(' ');
                switch (verb)
                {
                    case "":
                        break;
                    case "quit":
                        return;
                    case "show":
                        Console.Write(EngineLoop.DescribeScreen());
                        break;
                    case "click":
                        Report(EngineLoop.Click(rest), command);
                        break;
                    case "toggle":
                        Report(EngineLoop.Toggle(rest), command);
                        break;
                    case "type":
                        Report(EngineLoop.Type(path, parts.Length > 2 ? parts[2] : string.Empty), command);
                        break;
                    case "slide":
                        Report(last > 0 && float.TryParse(rest.Substring(last + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value)
                            && EngineLoop.Slide(rest.Substring(0, last), value), command);
                        break;
                    case "wait":
                        waitUntil = frameStart + double.Parse(path, CultureInfo.InvariantCulture);
                        break;
                    default:
                        Console.WriteLine("unknown command: " + command);
                        break;
                }
            }
            int sleep = (int)((frameStart + FrameTime - clock.Elapsed.TotalSeconds) * 1000);
            if (sleep > 0)
            {
                Thread.Sleep(sleep);
            }
        }
    }

    static void Report(bool done, string command)
    {
        Console.WriteLine(done ? "> " + command : "> " + command + ": no such object takes it");
    }
}

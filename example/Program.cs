// The start: loads the example level_1 and taps the buttons named on the command line
// (left, right, up, down, pause, play, next, restart, home), with a second of frames after
// each, printing what the level shows; at the end, the saved progress.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Level1.Register();
SceneManager.LoadScene(5);
Engine.Frame(0);
Seconds(1);
Print("start");
foreach (var tap in args)
{
    if (!Level1.buttons.TryGetValue(tap, out var button))
    {
        Console.Error.WriteLine($"unknown tap '{tap}': use left, right, up, down, pause, play, next, restart or home");
        return 2;
    }
    Engine.MouseDown(button);
    Engine.MouseUp(button);
    Seconds(1);
    Print("tap " + tap);
}
Console.WriteLine($"saved: level_1_time={PlayerPrefs.GetInt("level_1_time")} level_2_open=\"{PlayerPrefs.GetString("level_2_open")}\"");
Console.WriteLine($"TotalStats: level_1_time={TotalStats.level_1_time} level_2_open={TotalStats.level_2_open}");
return 0;

static void Seconds(int seconds)
{
    for (int frame = 0; frame < seconds * 60; frame++) Engine.Frame(1f / 60);
}

static void Print(string what)
{
    Console.WriteLine($"{what,-12} target ({MouseHandler.x_move:F2}, {MouseHandler.y_move:F2})  way {PlatformScript.current_platform_way,-11}" +
        $"  clock {(Level1.timer ? Level1.timer.text : "-"),-6} scene {SceneManager.GetActiveScene().name}");
}

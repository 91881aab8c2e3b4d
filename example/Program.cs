// The start: does Unity's part for the Level1 scene and no more. It builds the scene, runs frames,
// drives the buggy into the box and then over the finish line, runs three more seconds of game time
// and prints what the game's scripts made of it.
using System;
using UnityEngine;

UnityHost.Reset("Level1");
var level = new Level1();
UnityHost.Run(1);
UnityHost.Collide(level.Buggy, level.Box.gameObject);
UnityHost.Run(1);
UnityHost.Collide(level.Buggy, level.Finish.gameObject);
UnityHost.Run(3);

Console.WriteLine("--- Level1, three seconds after the finish line ---");
Console.WriteLine(level.Timer.scoreText.text);
Console.WriteLine(level.Timer.RT.text);
Console.WriteLine($"Star1 lit: {level.Menu.Star1.activeSelf}, Star2 lit: {level.Menu.Star2.activeSelf}, Star3 lit: {level.Menu.Star3.activeSelf}");
Console.WriteLine($"Reward panel open: {level.Menu.rewardPanel.activeSelf}");
Console.WriteLine($"Time.timeScale: {Time.timeScale}");

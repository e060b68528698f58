// The start: it does the Unity engine's part. Its scene list builds in code the three scenes of the
// build settings, since no scene files exist, and the player's commands come from standard input.
using System;
using UnityEngine;

public static class Game
{
    // A blank placeholder for the background art.
    static Texture Blank() => new Texture { name = "(blank background)" };

    static void Put<T>(string name, float x, float z) where T : MonoBehaviour, new()
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, 0, z);
        thing.AddComponent<Collider>();
        thing.AddComponent<T>();
        thing.AddComponent<Destroy>();
    }

    // Starts the game: the build settings' scenes, nothing saved, scene 0 shown.
    public static void Begin()
    {
        Engine.scenes = [
            () => new GameObject("Main Menu").AddComponent<MainMenuScript>().texture = Blank(),
            () => {
                new GameObject("GameControl").AddComponent<GameControlScript>().myGUISkin = new GUISkin();
                var son = new GameObject("Son");
                son.AddComponent<Rigidbody>();
                son.AddComponent<Collider>();
                son.AddComponent<touch>();
                // On the runner's line, then off it to the right (-x).
                Put<PowerUpScript>("Yellow trophy", 0, -10);
                Put<RedPower>("Red trophy", 0, -20);
                Put<RockMovement>("Rock", 0, -60);
                Put<PowerUpScript>("Yellow trophy", -2, -30);
                Put<RedPower>("Red trophy", -2, -40);
                Put<RockMovement>("Rock", -2, -100);
            },
            () => {
                new GameObject("Game Over").AddComponent<GameOverScript>().texture = Blank();
                new GameObject("New Game").AddComponent<Newgame>();
            },
        ];
        PlayerPrefs.DeleteAll();
        Engine.Load(0);
        Engine.Step();
    }

    // One command of the player's: "click LABEL" clicks that button in one frame, and one more frame
    // shows what it led to; "left N", "right N" and "wait N" hold left, right or nothing for N frames.
    public static void Play(string command)
    {
        var words = command.Split(' ', 2);
        if (words[0] == "click")
        {
            Engine.click = words[1];
            Engine.Step();
            Engine.click = null;
            Engine.Step();
            return;
        }
        Engine.horizontal = words[0] == "right" ? 1 : words[0] == "left" ? -1 : 0;
        for (int frame = int.Parse(words[1]); frame > 0; frame--) Engine.Step();
        Engine.horizontal = 0;
    }

    static void Show()
    {
        Console.WriteLine($"== scene {Engine.level}");
        Engine.screen.ForEach(Console.WriteLine);
        foreach (var o in Engine.objects)
            Console.WriteLine($"  {o.name} at ({o.transform.position.x:0.00}, {o.transform.position.y:0.00}, {o.transform.position.z:0.00})");
    }

    static void Main()
    {
        Begin();
        Show();
        for (string line; (line = Console.ReadLine()) != null;)
            if (line.Trim() != "")
            {
                Play(line.Trim());
                Show();
            }
    }
}

/*
 * Runs the game through its own start, Game.Begin and Game.Play, and then checks the engine's
 * statics: the loaded level, the objects in the scene, the text lines the last OnGUI drew, and the
 * saved PlayerPrefs. Frame counts in the commands set every expected number, because each frame
 * advances time by 1/60 s.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the start's own scenes with the player's commands. After "click Press to Play"
// the game scene has run one frame, so "wait N" leaves it at frame N + 1.
public class JobTests
{
    /// <summary>
    /// Game.Begin clears PlayerPrefs and reloads scene 0, so each call starts from nothing, even a
    /// second call inside one test.
    /// </summary>
    static void Play(params string[] commands)
    {
        Game.Begin();
        foreach (var command in commands) Game.Play(command);
    }

    /// <summary>
    /// Objects destroyed in a frame are removed at the end of Step, so this count reflects them
    /// only after that frame.
    /// </summary>
    static int Count(string name) => Engine.objects.Count(o => o.name == name);

    [Fact]
    public void MainMenuShowsHowToPlayAndStartsTheGame()
    {
        Game.Begin();
        Assert.Equal(["(blank background)", "Instructions:"], Engine.screen[..2]);
        Assert.StartsWith("Control the player with Left and Right Button.", Engine.screen[2]);
        Assert.Contains("[Press to Play]", Engine.screen);
        Game.Play("click Press to Play");
        Assert.Equal(1, Engine.level);
    }

    [Fact]
    public void RunnerRunsAlongMinusZAndSteersSideways()
    {
        Play("click Press to Play", "wait 59", "right 10");
        var son = GameObject.Find("Son");
        Assert.Equal(RigidbodyConstraints.FreezeRotation, son.GetComponent<Rigidbody>().constraints);
        // Here the scene has run 1 + 59 + 10 = 70 frames; at 4 units a second that gives a z of
        // -70 * 4 / 60.
        Assert.Equal(-70 * 4 / 60f, son.transform.position.z, 3);
        // Ten frames of right at 0.1 a frame give -1, and thirty of left then add 3 to reach 2.
        Assert.Equal(-1, son.transform.position.x, 3);
        Game.Play("left 30");
        Assert.Equal(2, son.transform.position.x, 3);
    }

    [Fact]
    public void CountdownEndsTheRunAndSavesItsResults()
    {
        Play("click Press to Play", "wait 99");
        Assert.Equal(["Time Left: 23", "Distance: 6"], Engine.screen);
        Game.Play("wait 1720");
        Assert.Equal(2, Engine.level);
        Assert.Equal(2, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("lost"));
        Assert.Equal(120, PlayerPrefs.GetFloat("Yol"), 0);
    }

    [Fact]
    public void YellowTrophyGivesTwoSecondsAndDisappears()
    {
        Play("click Press to Play", "wait 139");
        Assert.Contains("Time Left: 24", Engine.screen);
        Assert.Equal(1, Count("Yellow trophy"));
        Play("click Press to Play", "right 20", "wait 119");
        Assert.Contains("Time Left: 22", Engine.screen);
        Assert.Equal(2, Count("Yellow trophy"));
    }

    [Fact]
    public void RedTrophyGivesFiveSecondsAndDisappears()
    {
        Play("click Press to Play", "wait 289");
        Assert.Contains("Time Left: 27", Engine.screen);
        Assert.Equal(1, Count("Red trophy"));
    }

    [Fact]
    public void RockRollsAtTheRunnerAndCostsTwoSeconds()
    {
        Play("click Press to Play", "wait 444");
        Assert.Contains("Time Left: 22", Engine.screen);
        Assert.Equal(1, Count("Rock"));
        // The rock starts at z = -100 and moves toward +z by 4/60 a frame over 1 + 444 frames.
        Assert.Equal(-100 + 445 * 4 / 60f, GameObject.Find("Rock").transform.position.z, 2);
    }

    [Fact]
    public void ObjectsThatTheRunnerPassedAreRemoved()
    {
        Play("click Press to Play", "wait 439");
        Assert.Equal(1, Count("Yellow trophy"));
        Game.Play("wait 20");
        Assert.Equal(0, Count("Yellow trophy"));
    }

    [Fact]
    public void GameOverShowsTheSavedResultsAndPlaysAgain()
    {
        Play("click Press to Play", "wait 1810");
        // The range skips the first drawn line and takes the next four.
        Assert.Equal(["Collected Trophies:", "2", "Distance:", PlayerPrefs.GetFloat("Yol").ToString()], Engine.screen[1..5]);
        Game.Play("click Play Again?");
        Assert.Equal(0, Engine.level);
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
        Engine.Load(2);
        // Load only builds the scene, and the screen is filled only by the OnGUI pass inside Step.
        Engine.Step();
        Assert.Equal(["Collected Trophies:", "0", "Distance:", "0"], Engine.screen[1..5]);
    }

    [Fact]
    public void NewGameLoadsTheGame()
    {
        var output = new StringWriter();
        // MonoBehaviour.print writes to Console, so redirecting it here captures the scripts'
        // messages.
        Console.SetOut(output);
        Play("click Press to Play", "wait 1810", "click NEW GAME");
        Assert.Equal(1, Engine.level);
        Assert.Contains("You clicked the button!", output.ToString());
    }
}

using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the start's own scenes with the player's commands. After "click Press to Play"
// the game scene has run one frame, so "wait N" leaves it at frame N + 1.
public class JobTests
{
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
}

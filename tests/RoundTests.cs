/*
 * Drives the Game scene through the Scenes helpers and checks its static state. Each test loads
 * the scene, usually starts a mode by pressing a button, and then puts eggs straight into
 * EggPos.allActiveEggs with a chute and place. It then advances frames with Until or timed waits
 * and checks Game.score, Game.brokenEgg, Game.RabitState and which sprites are shown. Game and
 * EggPos keep static fields between tests, so each test calls LoadGame and sets any counters it
 * depends on before it asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Scenes
{
    /// <summary>
    /// An egg put on a chute as the hens lay one.
    /// </summary>
    static EggPos Egg(int chute, int place)
    {
        // Adding the object to allActiveEggs lets the game step it like a laid egg. The tests use
        // place 4 as the last place before the egg is caught or breaks.
        GameObject egg = new GameObject("Egg");
        EggPos pos = egg.AddComponent<EggPos>();
        pos.chute = chute;
        pos.place = place;
        EggPos.allActiveEggs.Add(egg);
        return pos;
    }

    [Fact]
    public void EggAtChuteEndIsCaughtUnderCatcherElseBreaks()
    {
        LoadGame();
        Run("press PushButtonGameA");
        // With the catcher where the scene leaves it, chute 2 should be caught and chute 3 should
        // break. A caught egg must also be taken out of the active list.
        EggPos caught = Egg(2, 4);

        Assert.True(Until(() => Game.score == 1));
        Assert.Equal(0, Game.brokenEgg);
        Assert.DoesNotContain(caught.gameObject, EggPos.allActiveEggs);

        Egg(3, 4);
        Assert.True(Until(() => Game.brokenEgg == 1));
        Assert.Equal(1, Game.score);
    }

    [Fact]
    public void RabbitRingsWhileRabitStateAndHidesOtherwise()
    {
        LoadGame();
        // RabitState is set directly instead of through a missed egg. The rabbit is expected to
        // swap hand and bell frames about every half second.
        Game.RabitState = true;
        Run("wait 0.1");
        Assert.True(Shown("RabbitHandUp") && Shown("BellUp"));
        Assert.False(Shown("RabbitHandDown"));
        Run("wait 0.5");
        Assert.True(Shown("RabbitHandDown") && Shown("BellDown"));
        Assert.False(Shown("RabbitHandUp"));
        Run("wait 0.5");
        Assert.True(Shown("RabbitHandUp"));

        // With three broken eggs the rabbit hides even though RabitState is still true.
        Game.brokenEgg = 3;
        Run("wait 0.1");
        Assert.False(Shown("RabbitHandUp") || Shown("BellUp"));
        Game.brokenEgg = 0;
        Game.RabitState = false;
        Run("wait 0.1");
        Assert.False(Shown("RabbitHandUp") || Shown("BellUp"));
    }

    [Theory]
    [InlineData(1, "ChickenRun1L", "ChickenRun4L")]
    [InlineData(4, "ChickenRun1R", "ChickenRun4R")]
    public void MissedEggRunsChickenOnItsSideThenStopsRabbit(int chute, string firstFrame, string lastFrame)
    {
        LoadGame();
        Run("press PushButtonGameA");
        Egg(chute, 4);

        Assert.True(Until(() => Game.brokenEgg == 1));
        Assert.True(Shown(firstFrame) && Shown("RabbitHandUp"));
        Assert.True(Until(() => Shown(lastFrame)));
        Assert.True(Until(() => !Game.RabitState));
        Assert.False(Shown(lastFrame));
    }

    [Fact]
    public void ThirdBrokenEggEndsRoundUntilNextMode()
    {
        LoadGame();
        Run("press PushButtonGameA");
        // Two broken eggs already, so the miss on chute 4 ends the round. The egg waiting at place
        // 1 must then keep its place, and the egg count must not change.
        Game.brokenEgg = 2;
        Egg(4, 4);
        EggPos waiting = Egg(2, 1);

        Assert.True(Until(() => Game.brokenEgg == 3));
        int place = waiting.place;
        int eggs = EggPos.allActiveEggs.Count;
        Run("wait 3");
        Assert.Equal(place, waiting.place);
        Assert.Equal(eggs, EggPos.allActiveEggs.Count);

        // Pressing the mode again clears the broken eggs and every active egg.
        Run("press PushButtonGameA");
        Assert.Equal(0, Game.brokenEgg);
        Assert.Empty(EggPos.allActiveEggs);
    }

    [Fact]
    public void CatchToHundredGivesBrokenEggsBackAndSkipsOneStep()
    {
        GameBoard board = LoadGame();
        Run("press PushButtonGameA");
        // Catching the hundredth egg resets brokenEgg and starts the add-lives animation. The
        // waiting egg reaches place 2 on that step, then holds until the animation ends.
        Game.score = 99;
        Game.brokenEgg = 2;
        Egg(2, 4);
        EggPos waiting = Egg(2, 1);

        Assert.True(Until(() => Game.score == 100));
        Assert.Equal(0, Game.brokenEgg);
        Assert.True(board.AddLivesAnimationActive);
        Assert.True(Until(() => !board.AddLivesAnimationActive));
        Assert.Equal(2, waiting.place);
        Assert.True(Until(() => waiting.place == 3));
    }

    [Theory]
    [InlineData("PushButtonGameA", 2)]
    [InlineData("PushButtonGameB", 1)]
    public void GameALaysEverySecondStepAndGameBEveryStep(string mode, int firstEggPlace)
    {
        LoadGame();
        Run("press " + mode);

        // When the second egg appears, the first egg's place shows how many steps passed: 2 in
        // Game A and 1 in Game B.
        Assert.True(Until(() => EggPos.allActiveEggs.Count == 2));
        Assert.Equal(firstEggPlace, EggPos.allActiveEggs.First().GetComponent<EggPos>().place);
    }

    [Fact]
    public void NoStepWhilePausedOrWhileChickenRuns()
    {
        LoadGame();
        // Escape pauses the game, so the waiting egg stays at place 1.
        Run("press PushButtonGameA", "key Escape");
        EggPos waiting = Egg(2, 1);
        Run("wait 2");
        Assert.Equal(1, waiting.place);

        Run("key Escape");
        int place = waiting.place;
        // After resuming, go is forced to 1 on every frame, which must stop all steps.
        for (int frame = 0; frame < 100; frame++)
        {
            RunChikenLeft.go = 1;
            Player.Frame();
        }
        Assert.Equal(place, waiting.place);
    }
}

/*
 * These tests reuse the JobTests helpers to check the meter's payouts, how shelves and screen
 * edges limit movement, and how a level keeps its best score. Each starts from Play, so its level
 * is unlocked and past the countdown. The collision test disposes its first game before starting
 * another.
 */
using Microsoft.Xna.Framework;
using Xunit;

// The rules the jobs rest on, related cases together.
public class RuleTests
{
    [Fact]
    public void TheMeterPaysTheSweetSpotAMissAndANeedleThatRunsOut()
    {
        using var g = JobTests.Play(1);
        // At SpeedLevel 3 a sweet-spot stop pays 250, where level 1 paid 150.
        g.ForkLift.SpeedLevel = 3;
        JobTests.Carry(g, 1);
        JobTests.StopInTheSweetSpot(g);
        Assert.Equal(250, g.Game.Score);
        g.ForkLift.SpeedLevel = 1;
        JobTests.Carry(g, 2);
        // Pressing straight away pays 30, which takes the score from 250 to 280.
        g.Press("RightShoulder");
        Assert.Equal(280, g.Game.Score);
        JobTests.Carry(g, 3);
        // A needle left to run out pays 50, from 280 to 330. The third crate empties level 1,
        // which moves to GSFinish.
        g.Until(() => !g.Game.ASSMode, 100);
        Assert.Equal(330, g.Game.Score);
        Assert.Equal(0, g.Game.CrateCount);
        Assert.Equal("GSFinish", g.State);
    }

    [Fact]
    public void ShelvesBlockTheForkliftAndTheScreenEdgesHoldIt()
    {
        using var g = JobTests.Play(1);
        var lift = g.ForkLift;
        g.Stick(0, 1, 120);   // shelf 5 stands above the start, its solid part from y 240 to 460
        Assert.InRange(lift.Position.Y, 504, 520);
        g.Stick(1, 0, 120);
        // The screen edges hold the lift at X 1164 on the right and 117 on the left, and at Y 40
        // at the top and 678 at the bottom.
        Assert.Equal(1164, lift.Position.X);
        g.Stick(0, 1, 300);
        Assert.Equal(40, lift.Position.Y);
        g.Stick(0, -1, 300);
        Assert.Equal(678, lift.Position.Y);
        g.Stick(-1, 0, 400);
        Assert.Equal(117, lift.Position.X);

        // In level 12's corner under shelf 7 and left of shelf 8, each holds the forklift on its own axis.
        g.Dispose();   // one game runs at a time
        using var corner = JobTests.Play(12);
        corner.ForkLift.Position = new Vector2(708, 520);
        corner.Stick(1, 1, 60);
        // Over 60 frames of diagonal stick, the lift moves at most 4 pixels right and 2 pixels up.
        Assert.InRange(corner.ForkLift.Position.X, 708, 712);
        Assert.InRange(corner.ForkLift.Position.Y, 518, 520);
    }

    [Fact]
    public void ALevelKeepsItsBestScoreWhenAReplayScoresLess()
    {
        using var g = JobTests.Play(1);
        g.Game.CrateCount = 1;
        JobTests.Carry(g, 1);
        JobTests.StopInTheSweetSpot(g);
        g.Until(() => g.Game.Done, 200);
        int best = g.Game.LevelScores[1];
        g.Press("A");
        g.Press("A");
        g.Until(() => g.State == "GSPlay", 300);
        g.Frames(2);
        g.Game.CrateCount = 1;
        JobTests.Carry(g, 1);
        // Pressing as soon as the meter starts pays less than the sweet spot, so this replay
        // scores below the stored best.
        g.Press("RightShoulder");
        g.Until(() => g.Game.Done, 200);
        Assert.True(g.Game.Score < best);
        Assert.Equal(best, g.Game.LevelScores[1]);
        g.Press("A");
        // TLevelScore shows the kept best score, not the lower replay.
        Assert.Equal(best, g.Game.TLevelScore);
    }
}

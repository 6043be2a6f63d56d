/*
 * Each test builds a GameDriver, which runs Game1 one Update at a time, and moves it with
 * VirtualPad button presses and stick moves. It then reads state through Game1's members and, by
 * reflection through Field, its private fields. Play, Music, Carry and StopInTheSweetSpot are
 * shared with RuleTests. Test parallelization is disabled, and every test disposes its driver
 * through using, so only one game is ever running. Press holds a button for two frames and
 * releases it for two, so each Press spans four Updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Pallet_Loader_Test;
using Xunit;

// One test a job of the game, each through Game1 as Program runs it, driven by the stand-in controller.
public class JobTests
{
    // Opens a level from level select, as far as the end of its countdown.
    internal static GameDriver Play(int level)
    {
        var g = new GameDriver();
        // Writing LockedLevels directly lets any level be played without earning it first.
        g.Game.LockedLevels[level] = false;
        // From the main menu, A opens level select, as the level select test asserts.
        g.Press("A");
        // The level is chosen by setting MenuChoice, not by stepping to it with the pad.
        g.Game.MenuChoice = level;
        g.Press("A");
        g.Until(() => g.State == "GSPlay", 300);
        g.Frames(2);   // A, pressed at level select, counts again once released in play
        return g;
    }

    /// <summary>
    /// This reads the field again on every call, because the tests see its Name change between
    /// TitleTheme and LevelMusic as screens change.
    /// </summary>
    internal static Cue Music(GameDriver g) => g.Field<Cue>("trackCue");

    // Puts the forklift on a crate, picks it up, takes it to its shelf and starts the meter there.
    internal static void Carry(GameDriver g, int crate)
    {
        var c = g.Field<GameObject[]>("Crates")[crate];
        // A crate's AssignedShelf indexes the Shelves array, which gives each crate one target
        // shelf.
        var shelf = g.Field<GameObject[]>("Shelves")[c.AssignedShelf];
        // Placing the lift 20 pixels right of and below the crate's position puts it close enough
        // for A to connect, which the next assert checks.
        g.ForkLift.Position = c.Position + new Vector2(20, 20);
        g.Press("A");
        Assert.True(g.Game.IsConnected);
        g.ForkLift.Position = shelf.Position + new Vector2(shelf.Sprite.Width / 2, shelf.Sprite.Height / 2);
        // RightShoulder at the shelf starts the meter, shown by ASSMode.
        g.Press("RightShoulder");
        Assert.True(g.Game.ASSMode);
    }

    // Stops the needle on the frame after it passes 87, when the award lands at 74.25, inside 30 to 80.
    internal static void StopInTheSweetSpot(GameDriver g)
    {
        g.Until(() => g.Game.ScoreAward < 87, 100);
        g.Press("RightShoulder");
    }

    [Fact]
    public void StartShowsTheIntroFor700FramesThenTheMenuWithTheTitleTheme()
    {
        // The constructor already waits out one Update, so after 1 + 698 Updates the intro still
        // shows, and the 700th Update moves to the menu.
        using var g = new GameDriver(introFrames: 700);
        Assert.Equal(new Point(1280, 720), new Point(g.Game.GraphicsDevice.PresentationParameters.BackBufferWidth, g.Game.GraphicsDevice.PresentationParameters.BackBufferHeight));
        g.Frames(698);
        Assert.Equal("GSIntro", g.State);
        // The VideoPlayer shown reports Playing while its clock runs and, unless looped, the
        // video's duration has not elapsed. Stop resets the clock, so it then reports Stopped.
        Assert.Equal(MediaState.Playing, (MediaState)g.Field<dynamic>("player").State);
        g.Frames(1);
        Assert.Equal("GSMenu", g.State);
        Assert.Equal(MediaState.Stopped, (MediaState)g.Field<dynamic>("player").State);
        Assert.Equal("TitleTheme", Music(g).Name);
        // The cue is named at the switch to the menu, but is asserted as playing only two frames
        // later.
        g.Frames(2);
        Assert.True(Music(g).IsPlaying);
    }

    [Fact]
    public void MainMenuMovesBetweenItsFourChoicesAndRefusesTheLockedShop()
    {
        using var g = new GameDriver();
        // Up leaves the choice at 1, and four downs go 2, 3, 4 and then hold at 4, so the choice
        // stops at both ends.
        g.Press("DPadUp");
        Assert.Equal(1, g.Game.MenuChoice);
        for (int i = 0; i < 4; i++)
            g.Press("DPadDown");
        Assert.Equal(4, g.Game.MenuChoice);
        // Choice 3 is the shop: A on it leaves the menu in place while the shop is locked.
        g.Press("DPadUp");
        g.Press("A");
        Assert.Equal("GSMenu", g.State);
        Assert.True(g.Game.ShopLocked);
        g.Press("DPadUp");
        g.Press("A");
        Assert.Equal("GSHelp", g.State);
    }

    [Fact]
    public void OptionsTurnSoundEffectsAndMusicOffAndOn()
    {
        using var g = new GameDriver();
        g.Press("DPadDown");
        // Choice 2 leads to the help screen, and the second A goes on from there into the options.
        g.Press("A");
        g.Press("A");
        Assert.Equal("GSOptions", g.State);
        // The first option, sound effects, is toggled off, which also sets SoundVol to 0.
        g.Press("A");
        Assert.False(g.Game.SoundOn);
        Assert.Equal(0, g.Game.SoundVol);
        g.Press("DPadDown");
        g.Press("A");
        Assert.False(g.Game.MusicOn);
        Assert.False(Music(g).IsPlaying);
        g.Press("A");
        Assert.True(g.Game.MusicOn);
        Assert.Equal("TitleTheme", Music(g).Name);
        Assert.True(Music(g).IsPlaying);
        // Each B steps back one screen: options to help, then help to the menu.
        g.Press("B");
        Assert.Equal("GSHelp", g.State);
        g.Press("B");
        Assert.Equal("GSMenu", g.State);
    }

    [Fact]
    public void LevelSelectRefusesALockedLevelAndLoadsAnOpenOne()
    {
        using var g = new GameDriver();
        g.Press("A");
        Assert.Equal("GSLevelSelect", g.State);
        g.Press("B");
        Assert.Equal("GSMenu", g.State);
        g.Press("A");
        // In level select, right moves the choice to level 2, which is still locked, so A keeps
        // the game on level select.
        g.Press("DPadRight");
        Assert.Equal(2, g.Game.MenuChoice);
        g.Press("A");
        Assert.Equal("GSLevelSelect", g.State);
        g.Press("DPadLeft");
        g.Press("A");
        Assert.Equal("GSStart", g.State);
        Assert.Equal(1, g.Game.LevelNumber);
        g.Until(() => g.State == "GSPlay", 200);
        Assert.StartsWith("LevelMusic", Music(g).Name);
    }

    [Fact]
    public void PlayDrivesTheForkliftToACrateAndScoresItAtItsShelf()
    {
        using var g = Play(1);
        var lift = g.ForkLift;
        // VirtualPad.Stick on its own stays held across Until, while g.Stick holds for a fixed
        // number of frames and then recentres.
        VirtualPad.Stick(-1, 0);
        g.Until(() => lift.Position.X < 370, 400);
        VirtualPad.Stick(0, 0);
        g.Frames();
        // Driving only sideways leaves Y at the starting 600.
        Assert.Equal(600, lift.Position.Y);
        g.Press("A");
        Assert.Equal(1, g.Game.ConnectedCrate);
        Assert.Equal(new Vector2(192, 245), g.Field<GameObject>("Crosshair").Position);
        VirtualPad.Stick(-1, 0);
        g.Until(() => lift.Position.X < 288, 100);
        // VirtualPad sends -y to SDL's axis, so y = 1 drives up the screen and Position.Y falls.
        VirtualPad.Stick(0, 1);
        g.Until(() => lift.Position.Y < 350, 200);
        VirtualPad.Stick(0, 0);
        g.Press("RightShoulder");
        Assert.True(g.Game.ASSMode);
        StopInTheSweetSpot(g);
        // A sweet-spot stop at SpeedLevel 1 pays 150, and CrateCount counts down the remaining
        // crates, from 3 to 2.
        Assert.Equal(150, g.Game.Score);
        Assert.Equal(2, g.Game.CrateCount);
        Assert.False(g.Game.IsConnected);
        int timer = g.Game.GameTimer;
        g.Until(() => g.Game.GameTimer < timer, 100000);   // a second of real time, however fast the frames
    }

    [Fact]
    public void TheLastCrateEndsTheLevelWithATimeBonusItsBestScoreAndTheNextLevelOpen()
    {
        using var g = Play(1);
        // With one crate left, a single delivery ends the level.
        g.Game.CrateCount = 1;
        Carry(g, 1);
        g.Until(() => g.State == "GSFinish", 100);
        int score = g.Game.Score, seconds = g.Game.GameTimer;
        Assert.False(g.Game.LockedLevels[2]);
        g.Until(() => g.Game.Done, 100);
        // Each remaining second adds 2 points: for example, 150 scored with 60 seconds left gives
        // 150 + 120 = 270.
        Assert.Equal(score + 2 * seconds, g.Game.Score);
        Assert.Equal(g.Game.Score, g.Game.LevelScores[1]);
        g.Press("A");
        Assert.Equal("GSLevelSelect", g.State);
        // Leaving the finish screen puts the level's total in TLevelScore and resets Score to 0.
        Assert.Equal(score + 2 * seconds, g.Game.TLevelScore);
        Assert.Equal(0, g.Game.Score);
    }

    [Fact]
    public void RunningOutOfTimeShowsOutOfTimeAndReturnsToLevelSelect()
    {
        using var g = Play(1);
        // A timer of 1 runs out on its next tick. The 100000-frame bound covers one real second,
        // since the timer follows real time.
        g.Game.GameTimer = 1;
        g.Until(() => g.State == "GSFinish", 100000);
        Assert.True(g.Game.GameOver);
        // Running out of time leaves the next level locked.
        Assert.True(g.Game.LockedLevels[2]);
        g.Press("A");
        Assert.Equal("GSLevelSelect", g.State);
        Assert.Equal("TitleTheme", Music(g).Name);
        Assert.False(g.Game.GameOver);
    }

    [Fact]
    public void StartPausesAndResumesAndBackWhilePausedReturnsToLevelSelect()
    {
        using var g = Play(1);
        g.Press("Start");
        Assert.True(g.Game.GamePaused);
        var at = g.ForkLift.Position;
        g.Stick(-1, 0, 30);
        // While paused, 30 frames of full stick leave the forklift where it was.
        Assert.Equal(at, g.ForkLift.Position);
        g.Press("Start");
        Assert.False(g.Game.GamePaused);
        g.Stick(-1, 0, 30);
        Assert.True(g.ForkLift.Position.X < at.X);
        Carry(g, 1);
        StopInTheSweetSpot(g);
        // Start pauses again, and Back while paused leaves the level.
        g.Press("Start");
        g.Press("Back");
        Assert.Equal("GSLevelSelect", g.State);
        Assert.Equal("TitleTheme", Music(g).Name);
        Assert.Equal(0, g.Game.Score);   // what the left level scored does not carry into the next
    }

    [Fact]
    public void PowerUpsBoostAndShieldTheForkliftAndOilSlidesItOnlyUnshielded()
    {
        using var g = Play(13);
        // In level 13, driving down from the start reaches the shield and driving back up reaches
        // the boost.
        VirtualPad.Stick(0, -1);
        g.Until(() => g.Game.Protected, 100);
        VirtualPad.Stick(0, 1);
        g.Until(() => g.Game.Speedy, 100);
        VirtualPad.Stick(0, 0);
        g.Frames();
        // A boosted forklift has speed 10 on each axis, against 4 once the boost ends, as checked
        // below.
        Assert.Equal(new Vector2(10, 10), g.Field<Vector2>("Speed"));
        var oil = g.Field<GameObject[]>("OilSlicks")[3];
        g.ForkLift.Position = oil.Position + new Vector2(75, 50);
        // While shielded, driving over the oil does not set Slicked.
        g.Stick(1, 0, 5);
        Assert.False(g.Game.Slicked);
        g.Until(() => !g.Game.Speedy, 230);
        Assert.Equal(new Vector2(4, 4), g.Field<Vector2>("Speed"));
        g.Until(() => !g.Game.Protected, 300);
        g.ForkLift.Position = oil.Position + new Vector2(75, 50);
        VirtualPad.Stick(1, 0);
        g.Frames();
        Assert.True(g.Game.Slicked);
        float rotation = g.ForkLift.Rotation, x = g.ForkLift.Position.X;
        g.Frames(4);
        VirtualPad.Stick(0, 0);
        // Each slicked frame adds SlickSpin to the rotation and Resistance to X, so four frames
        // add four of each, compared to 3 decimal places.
        Assert.Equal(rotation + 4 * g.Game.SlickSpin, g.ForkLift.Rotation, 3);
        Assert.Equal(x + 4 * g.Game.Resistance, g.ForkLift.Position.X, 3);
    }

    [Fact]
    public void ShopOpensAfterLevel15AndSellsUpgradesAndResprays()
    {
        using var g = Play(15);
        g.Game.CrateCount = 1;
        Carry(g, 1);
        g.Until(() => g.Game.Done, 200);
        // Finishing level 15 unlocks the shop.
        Assert.False(g.Game.ShopLocked);
        // A goes to level select, B to the menu, and two downs reach choice 3, the shop.
        g.Press("A");
        g.Press("B");
        g.Press("DPadDown");
        g.Press("DPadDown");
        g.Press("A");
        Assert.Equal("GSShop", g.State);
        g.Game.TotalScore = 25000;
        g.Press("A");
        // Two speed upgrades spend exactly 25000 and reach SpeedLevel 3 at speed 8, after which
        // the cost text reads Upgraded Fully.
        g.Press("A");
        Assert.Equal(3, g.ForkLift.SpeedLevel);
        Assert.Equal(new Vector2(8, 8), g.Field<Vector2>("Speed"));
        Assert.Equal(0, g.Game.TotalScore);
        Assert.Equal("Upgraded Fully", g.Game.ShopCostText);
        g.Game.TotalScore = 12000;
        // A fully upgraded speed charges nothing more.
        g.Press("A");
        Assert.Equal(12000, g.Game.TotalScore);
        g.Press("DPadDown");
        g.Press("A");
        Assert.Equal(2, g.ForkLift.AccelLevel);
        // The first acceleration upgrade costs 10000, leaving 2000, which is too little for the
        // next, so a second press changes nothing.
        g.Press("A");
        Assert.Equal(2, g.ForkLift.AccelLevel);
        Assert.Equal(2000, g.Game.TotalScore);
        g.Press("DPadDown");
        g.Press("DPadDown");
        g.Press("DPadRight");
        // Two rights select the red re-spray, which costs 1000.
        g.Press("A");
        Assert.Equal(Color.Red, g.ForkLift.Colour);
        Assert.Equal(1000, g.Game.TotalScore);
        g.Press("DPadRight");
        g.Press("A");   // the last $1,000 pays for the advertised $1,000 re-spray
        Assert.Equal(Color.Cyan, g.ForkLift.Colour);
        Assert.Equal(0, g.Game.TotalScore);
        g.Press("B");
        Assert.Equal("GSMenu", g.State);
    }

    [Fact]
    public void ExitUnloadsTheContentAndEndsTheGame()
    {
        using var g = new GameDriver();
        for (int i = 0; i < 3; i++)
            g.Press("DPadDown");
        // The texture is kept before exiting so that its disposal can be checked after the game
        // has ended.
        var menu = g.Field<Texture2D>("MainMenu4");
        g.Press("A");
        Assert.True(g.Exited);
        // Exited is set once Run returns, and Game.Content.Unload has then disposed the textures
        // it loaded.
        Assert.True(menu.IsDisposed);
    }
}

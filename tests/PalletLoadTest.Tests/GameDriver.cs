using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Pallet_Loader_Test;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs Game1 as Program does (new Game1(), Run()) on a thread of its own, with the stand-in
// controller attached, one frame at a time: every Update ends in a component that waits for the test.
// MonoGame keeps to the first thread that made a graphics device, so every game runs on that one.
sealed class GameDriver : IDisposable
{
    /// <summary>
    /// A background thread, so a game left blocked in an Update cannot keep the test process alive.
    /// </summary>
    static readonly BlockingCollection<Action> gameThread = StartGameThread();
    static bool padAttached;
    static readonly System.Collections.Generic.List<Game1> finished = new System.Collections.Generic.List<Game1>();

    static BlockingCollection<Action> StartGameThread()
    {
        var queue = new BlockingCollection<Action>();
        new Thread(() => { foreach (var run in queue.GetConsumingEnumerable()) run(); }) { IsBackground = true }.Start();
        return queue;
    }

    public Game1 Game { get; private set; }
    public bool Exited { get; private set; }
    readonly SemaphoreSlim frameDone = new SemaphoreSlim(0), next = new SemaphoreSlim(0);
    readonly ManualResetEventSlim ended = new ManualResetEventSlim();
    Exception failure;

    public GameDriver(int introFrames = 1)
    {
        var started = new ManualResetEventSlim();
        gameThread.Add(() =>
        {
            try
            {
                // Not disposed: MonoGame starts SDL, OpenAL and its readers once a process, and a disposed game
                // stops them for good. Its content is unloaded instead, and it is kept from the finalizer,
                // which would destroy its SDL window from another thread.
                Game = new Game1();
                finished.Add(Game);
                Game.IntroCount = introFrames;
                Game.IsFixedTimeStep = false;   // one Update a frame, each after SDL's input pump
                Game.Components.Add(new Lockstep(this, Game));
                // Attached once a process; a failed attempt leaves the flag false, so the next
                // driver tries again.
                if (!padAttached && !(padAttached = VirtualPad.Attach()))
                    throw new InvalidOperationException("SDL's joystick subsystem is not started");
                started.Set();
                Game.Run();
                Game.Content.Unload();
            }
            catch (Exception e) { failure = e; }
            // Set before frameDone is released, so a pending Wait returns and Frames stops;
            // started is set again in case Run was never reached.
            Exited = true;
            started.Set();
            frameDone.Release();
            ended.Set();
        });
        started.Wait();
        // Returns with the game held in its first Update, or throws what failed before it.
        Wait();
    }

    sealed class Lockstep : GameComponent
    {
        readonly GameDriver driver;
        public Lockstep(GameDriver driver, Game game) : base(game) { this.driver = driver; }
        public override void Update(GameTime gameTime)
        {
            driver.frameDone.Release();
            driver.next.Wait();
        }
    }

    void Wait()
    {
        if (!frameDone.Wait(TimeSpan.FromSeconds(30)))
            throw new TimeoutException("the game stopped answering");
        if (failure != null)
            throw new Exception("the game failed", failure);
    }

    public void Frames(int count = 1)
    {
        // Once the game has ended nothing releases frameDone, so another step would wait out the
        // 30 seconds.
        for (int i = 0; i < count && !Exited; i++)
        {
            next.Release();
            Wait();
        }
    }

    // Steps until the condition holds, failing after the given number of frames.
    public void Until(Func<bool> condition, int frames = 600)
    {
        // Checked before each frame, so a condition already true costs no frames.
        for (int i = 0; !condition(); i++)
        {
            if (i == frames || Exited)
                throw new TimeoutException("condition not reached in " + frames + " frames");
            Frames();
        }
    }

    public void Press(string button)
    {
        VirtualPad.Set(button, true);
        // Two frames down and two up, so each press costs four frames.
        Frames(2);
        VirtualPad.Set(button, false);
        Frames(2);
    }

    public void Stick(float x, float y, int frames)
    {
        VirtualPad.Stick(x, y);
        Frames(frames);
        VirtualPad.Stick(0, 0);
        Frames(1);
    }

    public string State => Field<object>("currentGameState").ToString();
    public GameObject ForkLift => Field<GameObject>("ForkLift");
    public T Field<T>(string name) => (T)typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Game);

    public void Dispose()
    {
        if (!Exited)
            Game.Exit();
        // Lockstep holds every Update until the exit takes effect, so frames are released until
        // the game thread ends.
        while (!ended.Wait(20))
            next.Release();
    }
}

/*
 * Runs a forklift delivery game for one gamepad as a state machine. Update switches on
 * currentGameState through the intro video, main menu, help and options, level select, shop,
 * loading, countdown, play and finish, and Draw switches on the same value to render that screen.
 * LoadContent builds every sprite and sound once; LoadLevel later moves the shared crate, shelf
 * and oil slick objects for the chosen level, resets per-attempt state and starts the countdown.
 * During play the left stick steers with an acceleration ramp while CheckCollision tests each axis
 * against the shelves. A picks up and drops crates, and the right shoulder at the assigned shelf
 * starts a timing meter whose result pays out and removes the crate. Earnings go to both Score for
 * the level and TotalScore, which the shop spends, and all menus share MenuChoice and the CanPress
 * latch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Pallet_Loader_Test
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor, where it asks for a 1280x720 back buffer, the same size as
        /// the screen rectangle used for the intro video and the area the forklift is clamped to.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Both Update and Draw switch on this value, so a state change made in Update shows in the
        /// next Draw. Nothing assigns it before the first Update, so the game begins in whichever
        /// GameState member is the enum's default.
        /// </summary>
        GameState currentGameState;
        /// <summary>
        /// XACT music objects. audioEngine.Update runs at the end of every Update, and trackCue
        /// always refers to the most recently started music cue, which menus and play stop or
        /// replace.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Cue trackCue;
        /// <summary>
        /// Intro playback: GSIntro plays video, and while the player is not stopped Draw copies the
        /// current frame into videoTexture, so the last copied frame stays there afterwards.
        /// </summary>
        Video video;
        VideoPlayer player;
        Texture2D videoTexture;
        /// <summary>
        /// ForkLift is the player's vehicle, and its SpeedLevel, AccelLevel, ResistLevel and Colour
        /// fields hold the shop upgrades. SpeedPowerUp is a pickup that starts a boost when
        /// touched.
        /// </summary>
        GameObject ForkLift, SpeedPowerUp;
        /// <summary>
        /// Slot 0 is never created, so every loop over Crates starts at 1. Every level reuses slots
        /// 1 to 5, and MaxCrates is an exclusive bound: MaxCrates 4 means crates 1 to 3.
        /// </summary>
        GameObject[] Crates = new GameObject[6];
        /// <summary>
        /// Slot 0 is never created; slots 1 to 17 exist, and each level uses slots 1 to MaxShelves
        /// - 1. A shelf's ShelfNumber equals its index, and a crate's AssignedShelf refers to that
        /// number.
        /// </summary>
        GameObject[] Shelves = new GameObject[18];
        /// <summary>
        /// Needle is the moving marker on the ASSMode meter. Crosshair is the animated marker over
        /// the carried crate's assigned shelf. Temp is never drawn; CheckCollision uses its
        /// Position as scratch space for the forklift's predicted position.
        /// </summary>
        GameObject Needle, Crosshair, Temp;
        /// <summary>
        /// Slots 1 to 10 exist. MaxOilSlicks is an exclusive bound, so MaxOilSlicks 2 checks and
        /// draws only slick 1, and 0 or 1 means no slicks at all.
        /// </summary>
        GameObject[] OilSlicks = new GameObject[11];
        GameObject Shield;
        /// <summary>
        /// Every one of these effects is played with SoundVol as its volume, so setting SoundVol to
        /// 0 in the options menu silences them all while leaving the music cues alone.
        /// </summary>
        SoundEffect GameOverSound, MenuClickSound, MenuSelectSound, ASSMissSound, LevelCompleteSound, ASSSound, SweetSpot, MenuBack, SpeedBoost, RaceCar, Countdown, GameStart, CrateDropOff, CratePickUp;
        /// <summary>
        /// Thumbnails for levels 1 to 15, shown three at a time on the level select screen around
        /// the highlighted level.
        /// </summary>
        Texture2D LevelScreen1, LevelScreen2, LevelScreen3, LevelScreen4, LevelScreen5, LevelScreen6, LevelScreen7, LevelScreen8, LevelScreen9, LevelScreen10, LevelScreen11, LevelScreen12, LevelScreen13, LevelScreen14, LevelScreen15;
        Texture2D ASSMeter, Speedo;
        /// <summary>
        /// Full-screen menu images in which each variant shows a different highlighted row; Draw
        /// picks MainMenu1 to 4, Options1 to 2 and ShopMenu1 to 4 by MenuChoice.
        /// </summary>
        Texture2D MainMenu1, MainMenu2, MainMenu3, MainMenu4, HelpMenu, LevelSelect, ShopMenu1, ShopMenu2, ShopMenu3, ShopMenu4, Options1, Options2, BGImage, Padlock, PauseScreen, Ready, Three, Two, One, StopWatch, LevelComplete, OutOfTime, Bubble, LightLayer, LargeForkLift, Cross, SpinningCrate;
        SpriteFont Font;
        /// <summary>
        /// Hit boxes built from positions and sprite sizes when needed. SpeedRect and ShieldRect
        /// are rebuilt only while their pickup is alive and otherwise keep their last bounds; the
        /// tests that use them also check Alive.
        /// </summary>
        Rectangle LiftRect, CrateRect, SpeedRect, ShelfRect, OilRect, ShieldRect;
        /// <summary>
        /// Score holds the current level's earnings and TotalScore the cash the shop spends; every
        /// award goes to both. ConnectedCrate is the carried crate's index while IsConnected is
        /// true, CrateCount is the number of crates still to deliver, and TLevelScore is the sum of
        /// LevelScores, refreshed when leaving a completed level.
        /// </summary>
        public int Score, ConnectedCrate, CrateCount, MaxCrates, MaxShelves, TotalScore, timeSinceLastFrame, TLevelScore, timeSinceLastFrame2;
        /// <summary>
        /// StartCount, SpeedCount and ShieldCount count Update calls for the countdown, the speed
        /// boost and the shield; GameTimer counts seconds. LoadLevel resets all four to these same
        /// starting values.
        /// </summary>
        public int StartCount = 150, SpeedCount = 230, ShieldCount = 300, GameTimer = 60;
        /// <summary>
        /// millisecondsPerFrame is the Crosshair animation step in milliseconds. Every level
        /// overwrites MaxOilSlicks.
        /// </summary>
        public int millisecondsPerFrame = 60, MaxOilSlicks = 10;
        /// <summary>
        /// ColourChoice ranges from 1 to 10 in the shop and selects TempColour.
        /// </summary>
        public int ToggleSound = 1, ToggleMusic = 1, ColourChoice = 1;
        public int millisecondsPerFrame2 = 60;
        /// <summary>
        /// Decremented once per Update while in GSIntro. The menu opens on the Update where it
        /// reaches exactly 0, so the intro lasts 700 updates whatever the video's length.
        /// </summary>
        public int IntroCount = 700;
        /// <summary>
        /// IsConnected means a crate is carried. Speedy means a boost is active. ASSMode means the
        /// delivery meter is running, which freezes movement and the clock. GameOver marks a level
        /// lost on time. Done means the finish tally is complete. Slicked means the forklift is on
        /// oil, and Protected means oil has no effect.
        /// </summary>
        public bool IsConnected, Speedy, GamePaused, ASSMode, GameOver, Done, Slicked, Protected;
        /// <summary>
        /// Indexed by level number. Initialize locks slots 2 to 16, and finishing level n clears
        /// slot n + 1; finishing level 15 clears slot 16, which no menu choice reaches.
        /// </summary>
        public bool[] LockedLevels = new bool[17];
        /// <summary>
        /// CanPress is an edge latch shared by every menu and by play. Any accepted press clears
        /// it, and each state sets it again only when all of its watched buttons are up, so a held
        /// button acts once. CanSpeed blocks a second boost pickup while one is running.
        /// </summary>
        public bool CanPress = true, CanSpeed = true;
        /// <summary>
        /// Written by CheckCollision each time it runs: CanMove allows the horizontal step and
        /// CanMove2 the vertical step.
        /// </summary>
        public bool CanMove = true, CanMove2 = true;
        public bool MoveUpDown = true, ShopLocked = true, SoundOn = true, MusicOn = true;
        /// <summary>
        /// ScoreAward starts at 300 and drains during ASSMode by ScoreIncrement, which itself grows
        /// every frame. On oil, SlickSpin is added to the rotation each frame and Resistance sets
        /// the speed. AccelGain is added to Accel each frame while the ramp runs. The shop changes
        /// SlickSpin, Resistance and AccelGain.
        /// </summary>
        public float ScoreAward = 300, ScoreIncrement = 0.5f, SlickSpin = 0.2f, Resistance = 1.25f, AccelGain = 0.04f, SoundVol = 1;
        /// <summary>
        /// The last nonzero stick axes. Oil movement uses them, so the forklift keeps sliding in
        /// the last steered direction after the stick is released.
        /// </summary>
        public float TempX, TempY;
        /// <summary>
        /// Speed is the distance per frame at full stick and top speed. PrevSpeed is the base value
        /// Speed returns to after a boost or oil. Accel is the ramping value used until it reaches
        /// 4. The shop writes Speed and PrevSpeed together, so an upgrade survives those restores.
        /// </summary>
        Vector2 Speed = new Vector2(4, 4), PrevSpeed = new Vector2(4, 4), Accel = Vector2.Zero;
        /// <summary>
        /// Top-left positions of the left, middle and right thumbnails on the level select screen.
        /// </summary>
        Vector2 LeftImage = new Vector2(60, 310);
        Vector2 MiddleImage = new Vector2(480, 310);
        Vector2 RightImage = new Vector2(900, 310);

        /// <summary>
        /// Crosshair sprite sheet: six 60x200 frames in one row, advanced by currentFrame in Update
        /// and cut out in Draw.
        /// </summary>
        Point frameSize = new Point(60, 200);
        Point currentFrame = Point.Zero;
        Point sheetSize = new Point(6, 1);

        /// <summary>
        /// SpinningCrate sheet for the HUD: twenty 64x64 frames in one row.
        /// </summary>
        Point frameSize2 = new Point(64, 64);
        Point currentFrame2 = Point.Zero;
        Point sheetSize2 = new Point(20, 1);

        /// <summary>
        /// Destination for the intro video, covering the whole 1280x720 back buffer.
        /// </summary>
        Rectangle screen = new Rectangle(0, 0, 1280, 720);

        /// <summary>
        /// Used only to pick the level music track when a countdown ends.
        /// </summary>
        Random RandNum = new Random();

        /// <summary>
        /// The two text lines shown under the cash figure in the shop, rebuilt every shop frame
        /// from the highlighted row.
        /// </summary>
        public string ShopLevelText = "", ShopCostText = "";
        /// <summary>
        /// Slot 0 stays null. Slots 1 to 4 hold sound bank cue names, one of which is chosen at
        /// random when play starts.
        /// </summary>
        public string[] PlayGameMusic = new string[5];

        /// <summary>
        /// MenuChoice is the highlighted item in whichever menu is active, so its range depends on
        /// the state: 1 to 4 on the main menu and shop, 1 to 2 in options, 1 to 15 on level select.
        /// Most transitions reset it to 1. LevelNumber selects the LoadLevel case.
        /// </summary>
        public int MenuChoice = 1, LevelNumber = 1;

        /// <summary>
        /// Collects elapsed play time. Each time it passes 1000 it is zeroed and GameTimer drops by
        /// one.
        /// </summary>
        public long milliseconds;

        /// <summary>
        /// Best Score per level, indexed 1 to 15. Slot 0 is never written and stays 0, so summing
        /// the whole array gives the total of the best scores.
        /// </summary>
        public int[] LevelScores = new int[16];


        /// <summary>
        /// Colour previewed on the shop's large forklift. It is set from ColourChoice every shop
        /// frame and copied to ForkLift.Colour only when bought.
        /// </summary>
        Color TempColour = Color.White;

        /// <summary>
        /// Creates the graphics device manager and sets the content root. The preferred 1280x720
        /// size takes effect when the device is created after the constructor returns.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
 	        // Starting at 2 leaves slot 1 unlocked, so only level 1 can be selected at first. The
 	        // menu never reads slot 0.
 	        for (int i = 2; i < LockedLevels.Length; i++)
            {
                LockedLevels[i] = true;
            }

            // base.Initialize calls LoadContent, so everything loaded there exists before the
            // first Update.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // The XACT project, wave bank and sound bank are opened by file path rather than
            // through Content. Music cues are later fetched from the sound bank by name.
            audioEngine = new AudioEngine(@"Content\Audio\Music\GameMusic.xgs");
            waveBank = new WaveBank(audioEngine, @"Content\Audio\Music\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Audio\Music\Sound Bank.xsb");

            // Only the video asset is loaded here. GSIntro starts playback when the player is
            // stopped.
            video = Content.Load<Video>("Video\\Movie");
            player = new VideoPlayer();

            // UnloadContent disposes each of these effects by hand.
            GameOverSound = Content.Load<SoundEffect>("Audio\\GameOver"); 
            ASSMissSound = Content.Load<SoundEffect>("Audio\\ASSMiss");
            MenuClickSound = Content.Load<SoundEffect>("Audio\\MenuClick");
            MenuSelectSound = Content.Load<SoundEffect>("Audio\\MenuSelect");
            LevelCompleteSound = Content.Load<SoundEffect>("Audio\\LevelComplete");
            ASSSound = Content.Load<SoundEffect>("Audio\\ASSSound");
            SweetSpot = Content.Load<SoundEffect>("Audio\\SweetSpot");
            SpeedBoost = Content.Load<SoundEffect>("Audio\\SpeedBoost");
            MenuBack = Content.Load<SoundEffect>("Audio\\MenuBack");
            RaceCar = Content.Load<SoundEffect>("Audio\\RaceCar");
            Countdown = Content.Load<SoundEffect>("Audio\\Countdown");
            GameStart = Content.Load<SoundEffect>("Audio\\GameStart");
            CrateDropOff = Content.Load<SoundEffect>("Audio\\CrateDropOff");
            CratePickUp = Content.Load<SoundEffect>("Audio\\CratePickUp");
           
            // Crate sprites for slots 1 to 5, with slot 0 left null. Levels never change crate
            // textures, only positions, assigned shelves and Alive.
            Crates[1] = new GameObject(Content.Load<Texture2D>("Images\\Crates\\Crate"));
            Crates[2] = new GameObject(Content.Load<Texture2D>("Images\\Crates\\Crate"));
            Crates[3] = new GameObject(Content.Load<Texture2D>("Images\\Crates\\Crate2"));
            Crates[4] = new GameObject(Content.Load<Texture2D>("Images\\Crates\\Crate"));
            Crates[5] = new GameObject(Content.Load<Texture2D>("Images\\Crates\\Crate3"));
            
            // Every level reassigns the sprite of each shelf it uses, so these textures mostly
            // make sure all 17 slots have a sprite. Content.Load returns the same cached texture
            // for the same asset name, so shelves loaded from one name share one texture.
            Shelves[1] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf3"));
            Shelves[2] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf3"));
            Shelves[3] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf3"));
            Shelves[4] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf3"));
            Shelves[5] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf3"));
            Shelves[6] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[7] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[8] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[9] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[10] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[11] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[12] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[13] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[14] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[15] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[16] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));
            Shelves[17] = new GameObject(Content.Load<Texture2D>("Images\\Shelves\\Shelf"));

            // Default slick sprites. Every level that uses a slick assigns its sprite and
            // position.
            OilSlicks[1] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[2] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[3] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[4] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[5] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[6] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[7] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[8] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[9] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            OilSlicks[10] = new GameObject(Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1"));
            
            // Crosshair, ForkLift, Needle, SpeedPowerUp and Shield are single objects reused
            // across levels. Temp borrows the forklift texture but only its Position is ever used.
            Crosshair = new GameObject(Content.Load<Texture2D>("Images\\Target"));
            ForkLift = new GameObject(Content.Load<Texture2D>("Images\\ForkLift"));
            Temp = new GameObject(Content.Load<Texture2D>("Images\\ForkLift"));
            
            Needle = new GameObject(Content.Load<Texture2D>("Images\\Needle"));
            SpeedPowerUp = new GameObject(Content.Load<Texture2D>("Images\\Speedo"));
            Shield = new GameObject(Content.Load<Texture2D>("Images\\Shield"));

            //Shelves
            for (int i = 1; i < Shelves.Length; i++)
            {
                // ShelfNumber mirrors the array index, and the release test in Update compares a
                // crate's AssignedShelf against it.
                Shelves[i].ShelfNumber = i;
            }

            // Cue names in the sound bank. The countdown picks one of slots 1 to 4 at random.
            PlayGameMusic[1] = "LevelMusic1";
            PlayGameMusic[2] = "LevelMusic2";
            PlayGameMusic[3] = "LevelMusic3";
            PlayGameMusic[4] = "LevelMusic4";
            // Rest position of the meter needle, the same point where Draw places the ASSMeter
            // image. Every meter outcome puts the needle back here.
            Needle.Position = new Vector2(600, 650);
            // Hidden until a level that uses the pickup makes it alive.
            SpeedPowerUp.Alive = false;
           
            Font = Content.Load<SpriteFont>("Font\\SpriteFont1");

            Speedo = Content.Load<Texture2D>("Images\\Speedo");
            ASSMeter = Content.Load<Texture2D>("Images\\ASS");
            MainMenu1 = Content.Load<Texture2D>("Images\\GameMenus\\MainMenu1");
            MainMenu2 = Content.Load<Texture2D>("Images\\GameMenus\\MainMenu2");
            MainMenu3 = Content.Load<Texture2D>("Images\\GameMenus\\MainMenu3");
            MainMenu4 = Content.Load<Texture2D>("Images\\GameMenus\\MainMenu4");
            HelpMenu = Content.Load<Texture2D>("Images\\GameMenus\\HelpMenu1");
            LevelSelect = Content.Load<Texture2D>("Images\\GameMenus\\LevelSelect");
            ShopMenu1 = Content.Load<Texture2D>("Images\\GameMenus\\ShopMenu1");
            ShopMenu2 = Content.Load<Texture2D>("Images\\GameMenus\\ShopMenu2");
            ShopMenu3 = Content.Load<Texture2D>("Images\\GameMenus\\ShopMenu3");
            ShopMenu4 = Content.Load<Texture2D>("Images\\GameMenus\\ShopMenu4");
            BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
            Padlock = Content.Load<Texture2D>("Images\\Padlock");
            LevelScreen1 = Content.Load<Texture2D>("Images\\LevelImages\\Level1");
            LevelScreen2 = Content.Load<Texture2D>("Images\\LevelImages\\Level2");
            LevelScreen3 = Content.Load<Texture2D>("Images\\LevelImages\\Level3");
            LevelScreen4 = Content.Load<Texture2D>("Images\\LevelImages\\Level4");
            LevelScreen5 = Content.Load<Texture2D>("Images\\LevelImages\\Level5");
            LevelScreen6 = Content.Load<Texture2D>("Images\\LevelImages\\Level6");
            LevelScreen7 = Content.Load<Texture2D>("Images\\LevelImages\\Level7");
            LevelScreen8 = Content.Load<Texture2D>("Images\\LevelImages\\Level8");
            LevelScreen9 = Content.Load<Texture2D>("Images\\LevelImages\\Level9");
            LevelScreen10 = Content.Load<Texture2D>("Images\\LevelImages\\Level10");
            LevelScreen11 = Content.Load<Texture2D>("Images\\LevelImages\\Level11");
            LevelScreen12 = Content.Load<Texture2D>("Images\\LevelImages\\Level12");
            LevelScreen13 = Content.Load<Texture2D>("Images\\LevelImages\\Level13");
            LevelScreen14 = Content.Load<Texture2D>("Images\\LevelImages\\Level14");
            LevelScreen15 = Content.Load<Texture2D>("Images\\LevelImages\\Level15");
            PauseScreen = Content.Load<Texture2D>("Images\\Paused");
            Ready = Content.Load<Texture2D>("Images\\Ready");
            Three = Content.Load<Texture2D>("Images\\3");
            Two = Content.Load<Texture2D>("Images\\2");
            One = Content.Load<Texture2D>("Images\\1");
            StopWatch = Content.Load<Texture2D>("Images\\StopWatch");
            OutOfTime = Content.Load<Texture2D>("Images\\OutOfTime");
            LevelComplete = Content.Load<Texture2D>("Images\\LevelComplete");
            Bubble = Content.Load<Texture2D>("Images\\Bubble");
            LightLayer = Content.Load<Texture2D>("Images\\LevelBGs\\LightLayer");
            LargeForkLift = Content.Load<Texture2D>("Images\\GameMenus\\ForkLiftLarge");
            Options1 = Content.Load<Texture2D>("Images\\GameMenus\\Options1");
            Options2 = Content.Load<Texture2D>("Images\\GameMenus\\Options2");
            Cross = Content.Load<Texture2D>("Images\\GameMenus\\Cross");
            SpinningCrate = Content.Load<Texture2D>("Images\\SpinningCrate");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            // Disposes every loaded texture and sound by hand. Besides the framework's own call,
            // the main menu's quit item calls it directly just before Exit.
            LevelScreen1.Dispose();
            LevelScreen2.Dispose();
            LevelScreen3.Dispose();
            LevelScreen4.Dispose();
            LevelScreen5.Dispose();
            LevelScreen6.Dispose();
            LevelScreen7.Dispose();
            LevelScreen8.Dispose();
            LevelScreen9.Dispose();
            LevelScreen10.Dispose();
            LevelScreen11.Dispose();
            LevelScreen12.Dispose();
            LevelScreen13.Dispose();
            LevelScreen14.Dispose();
            LevelScreen15.Dispose();
            ASSMeter.Dispose();
            Speedo.Dispose();
            MainMenu1.Dispose();
            MainMenu2.Dispose();
            MainMenu3.Dispose();
            MainMenu4.Dispose();
            HelpMenu.Dispose();
            LevelSelect.Dispose();
            ShopMenu1.Dispose();
            ShopMenu2.Dispose();
            ShopMenu3.Dispose();
            ShopMenu4.Dispose();
            Options1.Dispose();
            Options2.Dispose();
            BGImage.Dispose();
            Padlock.Dispose();
            PauseScreen.Dispose();
            Ready.Dispose();
            Three.Dispose();
            Two.Dispose();
            One.Dispose();
            StopWatch.Dispose();
            LevelComplete.Dispose();
            OutOfTime.Dispose();
            Bubble.Dispose();
            LightLayer.Dispose();
            LargeForkLift.Dispose();
            GameOverSound.Dispose();
            MenuClickSound.Dispose();
            MenuSelectSound.Dispose();
            ASSMissSound.Dispose();
            LevelCompleteSound.Dispose();
            ASSSound.Dispose();
            SweetSpot.Dispose();
            MenuBack.Dispose();
            SpeedBoost.Dispose();

            // These objects' textures are disposed through their Sprite field.
            ForkLift.Sprite.Dispose();
            SpeedPowerUp.Sprite.Dispose();
            Needle.Sprite.Dispose();
            Crosshair.Sprite.Dispose();
            Temp.Sprite.Dispose();
            Shield.Sprite.Dispose();
            Cross.Dispose();

            Countdown.Dispose();
            GameStart.Dispose();

            RaceCar.Dispose();
            CrateDropOff.Dispose();
            CratePickUp.Dispose();
            SpinningCrate.Dispose();
            player.Dispose();
            
            // The loops start at 1 because slot 0 of each array is null.
            for (int i = 1; i < Shelves.Length; i++)
            {
                Shelves[i].Sprite.Dispose();
            }

            for (int i = 1; i < Crates.Length; i++)
            {
                Crates[i].Sprite.Dispose();
            }

            for (int i = 1; i < OilSlicks.Length; i++)
            {
                OilSlicks[i].Sprite.Dispose();
            }
        }

        /// <summary>
        /// Keeps the carried crate and the target marker in step with the forklift. Update calls it
        /// first in every state; it does nothing unless IsConnected.
        /// </summary>
        private void UpdateLiftAndCrate()
        {
            if (IsConnected)
            {
                // The crate copies the forklift's position and rotation. Its drawing origin is the
                // forklift's origin moved 24 left and 10 down, so it turns with the forklift about
                // the same point at a fixed offset.
                Crates[ConnectedCrate].Position.X = ForkLift.Position.X;
                Crates[ConnectedCrate].Position.Y = ForkLift.Position.Y;
                Crates[ConnectedCrate].Rotation = ForkLift.Rotation;

                Crates[ConnectedCrate].Center.X = ForkLift.ForkLiftCenter.X - 24;
                Crates[ConnectedCrate].Center.Y = ForkLift.ForkLiftCenter.Y + 10;

                // The crosshair moves to the assigned shelf's position shifted 8 left and 45 down
                // and takes the shelf's origin. For example, a shelf at (200, 200) puts it at
                // (192, 245).
                Crosshair.Position.X = Shelves[Crates[ConnectedCrate].AssignedShelf].Position.X - 8;
                Crosshair.Position.Y = Shelves[Crates[ConnectedCrate].AssignedShelf].Position.Y + 45;

                Crosshair.Center.X = Shelves[Crates[ConnectedCrate].AssignedShelf].Center.X;
                Crosshair.Center.Y = Shelves[Crates[ConnectedCrate].AssignedShelf].Center.Y;
            }
        }

        /// <summary>
        /// Sets up the shared objects for LevelNumber, resets per-attempt state, then enters
        /// GSStart. Each level follows one pattern: CrateCount is the number of live crates, while
        /// MaxCrates, MaxShelves and MaxOilSlicks are exclusive loop bounds, one above the highest
        /// slot in use. Slots beyond those bounds keep whatever an earlier level gave them, but
        /// play never checks or draws them.
        /// </summary>
        private void LoadLevel()
        {
            switch (LevelNumber)
                {
                // Level 1: crates 1 to 3 (MaxCrates 4) go to shelves 1, 3 and 5 of shelves 1 to 5
                // (MaxShelves 6). No oil and no pickups.
                case 1:
                    // Content.Load returns the cached asset after the first load, so reloading the
                    // same background and shelf textures at every level start reuses the ones
                    // already in memory.
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
                    ForkLift.Position = new Vector2(1000, 600);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 4;
                    MaxShelves = 6;

                    CrateCount = 3;

                    MaxOilSlicks = 0;

                    Crates[1].Position = new Vector2(300, 600);
                    Crates[2].Position = new Vector2(500, 650);
                    Crates[3].Position = new Vector2(200, 100);

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 3;
                    Crates[3].AssignedShelf = 5;

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = false;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");

                    Shelves[1].Position = new Vector2(200, 200);
                    Shelves[2].Position = new Vector2(400, 200);
                    Shelves[3].Position = new Vector2(600, 200);
                    Shelves[4].Position = new Vector2(800, 200);
                    Shelves[5].Position = new Vector2(1000, 200);
                    break;

                // Level 2: three crates stacked at x 300 for shelves 1 to 3 (MaxShelves 4), with
                // the forklift starting in the middle of the screen.
                case 2:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
                    ForkLift.Position = new Vector2(640, 360);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 4;
                    MaxShelves = 4;

                    CrateCount = 3;

                    MaxOilSlicks = 0;

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 2;
                    Crates[3].AssignedShelf = 3;

                    Crates[1].Position = new Vector2(300, 400);
                    Crates[2].Position = new Vector2(300, 450);
                    Crates[3].Position = new Vector2(300, 500);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = false;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");

                    Shelves[1].Position = new Vector2(90, 35);
                    Shelves[2].Position = new Vector2(90, 300);
                    Shelves[3].Position = new Vector2(1000, 200);
                    break;

                // Level 3: crates 1 and 2 both go to shelf 3, so a shelf can take more than one
                // crate. MaxShelves 5 uses shelves 1 to 4.
                case 3:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
                    ForkLift.Position = new Vector2(640, 360);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 4;
                    MaxShelves = 5;

                    CrateCount = 3;

                    MaxOilSlicks = 0;

                    Crates[1].AssignedShelf = 3;
                    Crates[2].AssignedShelf = 3;
                    Crates[3].AssignedShelf = 1;

                    Crates[1].Position = new Vector2(640, 250);
                    Crates[2].Position = new Vector2(640, 630);
                    Crates[3].Position = new Vector2(1000, 500);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = false;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");

                    Shelves[1].Position = new Vector2(200, 35);
                    Shelves[2].Position = new Vector2(350, 370);
                    Shelves[3].Position = new Vector2(800, 370);
                    Shelves[4].Position = new Vector2(1000, 35);
                    break;

                // Level 4 is the first where the speed pickup is alive, at (900, 350). It has six
                // shelves in two rows of three.
                case 4:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
                    ForkLift.Position = new Vector2(450, 500);
                    SpeedPowerUp.Alive = true;
                    SpeedPowerUp.Position = new Vector2(900, 350);
                    Shield.Alive = false;

                   

                    MaxCrates = 4;
                    MaxShelves = 7;

                    CrateCount = 3;

                    MaxOilSlicks = 0;

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 4;
                    Crates[3].AssignedShelf = 3;

                    Crates[1].Position = new Vector2(1100, 300);
                    Crates[2].Position = new Vector2(1070, 350);
                    Crates[3].Position = new Vector2(1120, 350);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = false;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");

                    Shelves[1].Position = new Vector2(160, 35);
                    Shelves[2].Position = new Vector2(640, 35);
                    Shelves[3].Position = new Vector2(1000, 35);
                    Shelves[4].Position = new Vector2(160, 390);
                    Shelves[5].Position = new Vector2(640, 390);
                    Shelves[6].Position = new Vector2(1000, 390);
                    break;

                // Level 5 does not set Alive for crates 4 and 5, so they keep their previous
                // values, but MaxCrates 4 keeps every play loop at crates 1 to 3.
                case 5:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level1");
                    ForkLift.Position = new Vector2(450, 500);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 4;
                    MaxShelves = 4;

                    CrateCount = 3;

                    MaxOilSlicks = 0;

                    Crates[1].AssignedShelf = 3;
                    Crates[2].AssignedShelf = 2;
                    Crates[3].AssignedShelf = 1;

                    Crates[1].Position = new Vector2(100, 650);
                    Crates[2].Position = new Vector2(640, 50);
                    Crates[3].Position = new Vector2(1100, 650);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf3");

                    Shelves[1].Position = new Vector2(200, 250);
                    Shelves[2].Position = new Vector2(640, 250);
                    Shelves[3].Position = new Vector2(1000, 250);
                    break;

                    // Level 6 switches to the second background and adds oil: MaxOilSlicks 2 means
                    // only slick 1 is active. Four crates (MaxCrates 5) go to ten shelves
                    // (MaxShelves 11).
                    case 6:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level2");
                    ForkLift.Position = new Vector2(1100, 400);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    

                    MaxCrates = 5;
                    MaxShelves = 11;

                    CrateCount = 4;

                    MaxOilSlicks = 2;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium1");
                    OilSlicks[1].Position = new Vector2(600, 150);

                    Crates[1].AssignedShelf = 10;
                    Crates[2].AssignedShelf = 4;
                    Crates[3].AssignedShelf = 1;
                    Crates[4].AssignedShelf = 6;

                    Crates[1].Position = new Vector2(120, 280);
                    Crates[2].Position = new Vector2(175, 270);
                    Crates[3].Position = new Vector2(140, 330);
                    Crates[4].Position = new Vector2(170, 390);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[8].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[9].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[10].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(160, 30);
                    Shelves[2].Position = new Vector2(350, 30);
                    Shelves[3].Position = new Vector2(750, 30);
                    Shelves[4].Position = new Vector2(1100, 30);
                    Shelves[5].Position = new Vector2(480, 230);
                    Shelves[6].Position = new Vector2(640, 230);
                    Shelves[7].Position = new Vector2(160, 540);
                    Shelves[8].Position = new Vector2(350, 540);
                    Shelves[9].Position = new Vector2(750, 540);
                    Shelves[10].Position = new Vector2(1100, 540);
                    break;

                    // Level 7: shelves 1 to 7 and slicks 1 and 2, with the forklift starting near
                    // the bottom left.
                    case 7:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level2");
                    ForkLift.Position = new Vector2(120, 600);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 5;
                    MaxShelves = 8;
                    CrateCount = 4;
                    MaxOilSlicks = 3;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium2");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium1");

                    OilSlicks[1].Position = new Vector2(410, 200);
                    OilSlicks[2].Position = new Vector2(650, 300);

                    Crates[1].AssignedShelf = 7;
                    Crates[2].AssignedShelf = 1;
                    Crates[3].AssignedShelf = 5;
                    Crates[4].AssignedShelf = 2;

                    Crates[1].Position = new Vector2(120, 120);
                    Crates[2].Position = new Vector2(700, 115);
                    Crates[3].Position = new Vector2(1120, 120);
                    Crates[4].Position = new Vector2(1120, 640);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");

                    Shelves[1].Position = new Vector2(160, 200);
                    Shelves[2].Position = new Vector2(350, 23);
                    Shelves[3].Position = new Vector2(350, 388);
                    Shelves[4].Position = new Vector2(640, 200);
                    Shelves[5].Position = new Vector2(900, 23);
                    Shelves[6].Position = new Vector2(900, 388);
                    Shelves[7].Position = new Vector2(1150, 200);
                    break;

                    // Level 8: four slicks (MaxOilSlicks 5) between two rows of three shelves.
                    case 8:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level2");
                    ForkLift.Position = new Vector2(640, 350);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 5;
                    MaxShelves = 7;
                    CrateCount = 4;
                    MaxOilSlicks = 5;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickSmall2");
                    OilSlicks[3].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium2");
                    OilSlicks[4].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium1");

                    OilSlicks[1].Position = new Vector2(200, 200);
                    OilSlicks[2].Position = new Vector2(600, 600);
                    OilSlicks[3].Position = new Vector2(800, 500);
                    OilSlicks[4].Position = new Vector2(900, 200);

                    Crates[1].AssignedShelf = 2;
                    Crates[2].AssignedShelf = 1;
                    Crates[3].AssignedShelf = 6;
                    Crates[4].AssignedShelf = 3;

                    Crates[1].Position = new Vector2(300, 120);
                    Crates[2].Position = new Vector2(800, 120);
                    Crates[3].Position = new Vector2(300, 600);
                    Crates[4].Position = new Vector2(800, 600);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(160, 35);
                    Shelves[2].Position = new Vector2(640, 35);
                    Shelves[3].Position = new Vector2(1000, 35);
                    Shelves[4].Position = new Vector2(160, 490);
                    Shelves[5].Position = new Vector2(640, 490);
                    Shelves[6].Position = new Vector2(1000, 490);
                    break;

                    // Level 9: nine shelves and a single large slick, with the forklift starting
                    // bottom right.
                    case 9:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level2");
                    ForkLift.Position = new Vector2(1100, 600);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 5;
                    MaxShelves = 10;
                    CrateCount = 4;
                    MaxOilSlicks = 2;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");

                    OilSlicks[1].Position = new Vector2(700, 150);

                    Crates[1].AssignedShelf = 8;
                    Crates[2].AssignedShelf = 9;
                    Crates[3].AssignedShelf = 1;
                    Crates[4].AssignedShelf = 2;

                    Crates[1].Position = new Vector2(150, 60);
                    Crates[2].Position = new Vector2(500, 60);
                    Crates[3].Position = new Vector2(550, 600);
                    Crates[4].Position = new Vector2(800, 60);

                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = false;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[8].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[9].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(100, 540);
                    Shelves[2].Position = new Vector2(200, 35);
                    Shelves[3].Position = new Vector2(300, 290);
                    Shelves[4].Position = new Vector2(400, 540);
                    Shelves[5].Position = new Vector2(640, 290);
                    Shelves[6].Position = new Vector2(720, 35);
                    Shelves[7].Position = new Vector2(800, 540);
                    Shelves[8].Position = new Vector2(900, 290);
                    Shelves[9].Position = new Vector2(1100, 35);
                    break;

                // Level 10 moves to the third background and is the first to use all five crates
                // (MaxCrates 6, CrateCount 5). Crates 4 and 5 share shelf 4, and seven slicks are
                // active.
                case 10:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(1100, 300);
                    SpeedPowerUp.Alive = false;
                    Shield.Alive = false;

                    MaxCrates = 6;
                    MaxShelves = 5;
                    CrateCount = 5;
                    MaxOilSlicks = 8;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[3].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[4].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");
                    OilSlicks[5].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[6].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");
                    OilSlicks[7].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");

                    OilSlicks[1].Position = new Vector2(230, 50);
                    OilSlicks[2].Position = new Vector2(230, 350);
                    OilSlicks[3].Position = new Vector2(750, 45);
                    OilSlicks[4].Position = new Vector2(750, 360);
                    OilSlicks[5].Position = new Vector2(490, 220);
                    OilSlicks[6].Position = new Vector2(490, 45);
                    OilSlicks[7].Position = new Vector2(510, 400);


                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 3;
                    Crates[3].AssignedShelf = 2;
                    Crates[4].AssignedShelf = 4;
                    Crates[5].AssignedShelf = 4;

                    Crates[1].Position = new Vector2(750, 60);
                    Crates[2].Position = new Vector2(500, 260);
                    Crates[3].Position = new Vector2(550, 600);
                    Crates[4].Position = new Vector2(800, 460);
                    Crates[5].Position = new Vector2(350, 60);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");



                    Shelves[1].Position = new Vector2(100, 30);
                    Shelves[2].Position = new Vector2(100, 400);
                    Shelves[3].Position = new Vector2(1150, 30);
                    Shelves[4].Position = new Vector2(1150, 400);
                    break;

                    // Level 11: speed pickup at (1100, 100), thirteen shelves and two slicks.
                    // Crates 2 and 3 both go to shelf 12.
                    case 11:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(1110, 550);
                    SpeedPowerUp.Alive = true;
                    SpeedPowerUp.Position = new Vector2(1100, 100);
                    Shield.Alive = false;


                    MaxCrates = 6;
                    MaxShelves = 14;
                    CrateCount = 5;
                    MaxOilSlicks = 3;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");

                    OilSlicks[1].Position = new Vector2(760, 300);
                    OilSlicks[2].Position = new Vector2(250, 350);

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 12;
                    Crates[3].AssignedShelf = 12;
                    Crates[4].AssignedShelf = 10;
                    Crates[5].AssignedShelf = 8;

                    Crates[1].Position = new Vector2(900, 50);
                    Crates[2].Position = new Vector2(390, 50);
                    Crates[3].Position = new Vector2(390, 500);
                    Crates[4].Position = new Vector2(190, 50);
                    Crates[5].Position = new Vector2(1100, 300);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[8].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[9].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[10].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[11].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[12].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[13].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf8");


                    Shelves[1].Position = new Vector2(100, 25);
                    Shelves[2].Position = new Vector2(335, 25);
                    Shelves[3].Position = new Vector2(335, 335);
                    Shelves[4].Position = new Vector2(530, 380);
                    Shelves[5].Position = new Vector2(530, 230);
                    Shelves[6].Position = new Vector2(640, 25);
                    Shelves[7].Position = new Vector2(640, 335);
                    Shelves[8].Position = new Vector2(750, 390);
                    Shelves[9].Position = new Vector2(750, 25);
                    Shelves[10].Position = new Vector2(850, 25);
                    Shelves[11].Position = new Vector2(1000, 200);
                    Shelves[12].Position = new Vector2(900, 400);
                    Shelves[13].Position = new Vector2(415, 100);
                    break;

                    // Level 12 turns on both pickups, placed in a column above the forklift's
                    // start at x 200. The crates alternate between shelves 1 and 2.
                    case 12:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(200, 500);
                    SpeedPowerUp.Alive = true;
                    SpeedPowerUp.Position = new Vector2(200, 400);
                    Shield.Alive = true;
                    Shield.Position = new Vector2(200, 300);


                    MaxCrates = 6;
                    MaxShelves = 11;
                    CrateCount = 5;
                    MaxOilSlicks = 3;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");

                    OilSlicks[1].Position = new Vector2(550, 100);
                    OilSlicks[2].Position = new Vector2(900, 300);

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 1;
                    Crates[3].AssignedShelf = 2;
                    Crates[4].AssignedShelf = 1;
                    Crates[5].AssignedShelf = 2;

                    Crates[1].Position = new Vector2(1100, 150);
                    Crates[2].Position = new Vector2(1100, 250);
                    Crates[3].Position = new Vector2(1100, 350);
                    Crates[4].Position = new Vector2(1100, 450);
                    Crates[5].Position = new Vector2(1100, 550);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf8");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[8].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[9].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[10].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(100, 20);
                    Shelves[2].Position = new Vector2(100, 345);
                    Shelves[3].Position = new Vector2(235, 335);
                    Shelves[4].Position = new Vector2(530, 380);
                    Shelves[5].Position = new Vector2(430, 230);
                    Shelves[6].Position = new Vector2(640, 200);
                    Shelves[7].Position = new Vector2(640, 355);
                    Shelves[8].Position = new Vector2(750, 390);
                    Shelves[9].Position = new Vector2(1000, 20);
                    Shelves[10].Position = new Vector2(1000, 400);
                    break;

                // Level 13 has one shelf (MaxShelves 2) on the right for all five crates, which
                // start on the left, with seven slicks between them.
                case 13:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(1100, 300);
                    SpeedPowerUp.Alive = true;
                    SpeedPowerUp.Position = new Vector2(1100, 200);
                    Shield.Alive = true;
                    Shield.Position = new Vector2(1100, 400);


                    MaxCrates = 6;
                    MaxShelves = 2;
                    CrateCount = 5;
                    MaxOilSlicks = 8;
                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");
                    OilSlicks[3].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[4].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge2");
                    OilSlicks[5].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[6].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium2");
                    OilSlicks[7].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium1");

                    OilSlicks[1].Position = new Vector2(200, 50);
                    OilSlicks[2].Position = new Vector2(200, 350);
                    OilSlicks[3].Position = new Vector2(750, 45);
                    OilSlicks[4].Position = new Vector2(750, 360);
                    OilSlicks[5].Position = new Vector2(490, 220);
                    OilSlicks[6].Position = new Vector2(490, 45);
                    OilSlicks[7].Position = new Vector2(490, 480);


                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 1;
                    Crates[3].AssignedShelf = 1;
                    Crates[4].AssignedShelf = 1;
                    Crates[5].AssignedShelf = 1;

                    Crates[1].Position = new Vector2(120, 150);
                    Crates[2].Position = new Vector2(120, 250);
                    Crates[3].Position = new Vector2(120, 350);
                    Crates[4].Position = new Vector2(120, 450);
                    Crates[5].Position = new Vector2(120, 550);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");

                    Shelves[1].Position = new Vector2(1150, 200);
                    break;

                // Level 14 sets MaxOilSlicks 1, so the oil loops run zero times and no slick is
                // active. It has two shelves, and Draw also adds the light layer on levels 14 and
                // 15.
                case 14:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(640, 600);
                    SpeedPowerUp.Alive = true;
                    SpeedPowerUp.Position = new Vector2(640, 300);
                    Shield.Alive = false;


                    MaxCrates = 6;
                    MaxShelves = 3;
                    CrateCount = 5;
                    MaxOilSlicks = 1;

                    Crates[1].AssignedShelf = 1;
                    Crates[2].AssignedShelf = 2;
                    Crates[3].AssignedShelf = 1;
                    Crates[4].AssignedShelf = 2;
                    Crates[5].AssignedShelf = 1;

                    Crates[1].Position = new Vector2(120, 150);
                    Crates[2].Position = new Vector2(120, 600);
                    Crates[3].Position = new Vector2(1100, 150);
                    Crates[4].Position = new Vector2(1100, 600);
                    Crates[5].Position = new Vector2(640, 150);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(450, 300);
                    Shelves[2].Position = new Vector2(1000, 300);
                    break;

                    // Level 15 positions the speed pickup but leaves it dead, and nothing in play
                    // revives a pickup that was never taken, so it does not appear. The shield is
                    // alive. Fourteen shelves and four slicks.
                    case 15:
                    BGImage = Content.Load<Texture2D>("Images\\LevelBGs\\Level3");
                    ForkLift.Position = new Vector2(1110, 610);
                    SpeedPowerUp.Alive = false;
                    SpeedPowerUp.Position = new Vector2(900, 350);
                    Shield.Alive = true;
                    Shield.Position = new Vector2(820, 435);


                    MaxCrates = 6;
                    MaxShelves = 15;
                    CrateCount = 5;
                    MaxOilSlicks = 5;

                    Crates[1].AssignedShelf = 14;
                    Crates[2].AssignedShelf = 14;
                    Crates[3].AssignedShelf = 12;
                    Crates[4].AssignedShelf = 1;
                    Crates[5].AssignedShelf = 4;

                    Crates[1].Position = new Vector2(144, 380);
                    Crates[2].Position = new Vector2(133, 621);
                    Crates[3].Position = new Vector2(251, 75);
                    Crates[4].Position = new Vector2(532, 324);
                    Crates[5].Position = new Vector2(1122, 437);


                    Crates[1].Alive = true;
                    Crates[2].Alive = true;
                    Crates[3].Alive = true;
                    Crates[4].Alive = true;
                    Crates[5].Alive = true;

                    OilSlicks[1].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickLarge1");
                    OilSlicks[2].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium1");
                    OilSlicks[3].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickSmall1");
                    OilSlicks[4].Sprite = Content.Load<Texture2D>("Images\\Oils\\OilSlickMedium2");

                    OilSlicks[1].Position = new Vector2(133, 34);
                    OilSlicks[2].Position = new Vector2(430, 497);
                    OilSlicks[3].Position = new Vector2(502, 294);
                    OilSlicks[4].Position = new Vector2(612, 437);

                    Shelves[1].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[2].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf8");
                    Shelves[3].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf8");
                    Shelves[4].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[5].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[6].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[7].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[8].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[9].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf");
                    Shelves[10].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[11].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf5");
                    Shelves[12].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");
                    Shelves[13].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf8");
                    Shelves[14].Sprite = Content.Load<Texture2D>("Images\\Shelves\\Shelf4");

                    Shelves[1].Position = new Vector2(100, 52);
                    Shelves[2].Position = new Vector2(100, 311);
                    Shelves[3].Position = new Vector2(212, 430);
                    Shelves[4].Position = new Vector2(212, 540);
                    Shelves[5].Position = new Vector2(340, 20);
                    Shelves[6].Position = new Vector2(460, 122);
                    Shelves[7].Position = new Vector2(607, 95);
                    Shelves[8].Position = new Vector2(603, 485);
                    Shelves[9].Position = new Vector2(738, 20);
                    Shelves[10].Position = new Vector2(871, 119);
                    Shelves[11].Position = new Vector2(871, 373);
                    Shelves[12].Position = new Vector2(911, 545);
                    Shelves[13].Position = new Vector2(1029, 497);
                    Shelves[14].Position = new Vector2(1150, 52);
                    break;
                }

            // A crate carried in an earlier attempt keeps the forklift's rotation and a shifted
            // origin from UpdateLiftAndCrate, so every crate is straightened here and given a
            // top-left origin.
            for (int i = 1; i < Crates.Length; i++)
            {
                Crates[i].Rotation = 0;
                Crates[i].Center = Vector2.Zero;
            }

            // Per-attempt reset: no pause, boost, meter, carried crate or oil. The countdown,
            // boost and shield counters and the 60-second clock go back to their starting values.
            GamePaused = false;
            Speedy = false;
            CanSpeed = true;
            SpeedCount = 230;
            ASSMode = false;
            StartCount = 150;
            IsConnected = false;
            Slicked = false;
            ShieldCount = 300;
            ForkLift.Rotation = 0;
            GameTimer = 60;

            // Speed may still hold the boost value 10 or the oil value from the last attempt.
            // Copying PrevSpeed restores the base speed, including any shop upgrade.
            Speed.X = PrevSpeed.X;
            Speed.Y = PrevSpeed.Y;

            // At ResistLevel 3 the shop has made Protected permanent, so only lower levels clear a
            // shield left over from the last attempt. At level 3 the shield pickup is hidden
            // instead.
            if (ForkLift.ResistLevel != 3)
            {
                Protected = false;
            }
            else
            {
                Shield.Alive = false;
            }

            // Leaving GSLoad here is what makes LoadLevel run only once per level start.
            currentGameState = GameState.GSStart;
        }

        /// <summary>
        /// Predicts where the forklift will move this frame and tests that position against every
        /// shelf in use, once for each axis. A shelf therefore blocks only the axis that would
        /// enter it, and the forklift can slide along it. CanMove (horizontal) and CanMove2
        /// (vertical) start true, and any hit clears one of them.
        /// </summary>
        private void CheckCollision()
        {
            GamePadState padState = GamePad.GetState(PlayerIndex.One);
            CanMove = true;
            CanMove2 = true;

            for (int i = 1; i < MaxShelves; i++)
            {
                // The shelf box is smaller than the sprite: moved 5 right and 40 down, 20 narrower
                // and 70 shorter. A 200x150 sprite at (200, 200) gives a 180x80 box starting at
                // (205, 240).
                ShelfRect = new Rectangle((int)Shelves[i].Position.X + 5, (int)Shelves[i].Position.Y + 40, Shelves[i].Sprite.Width - 20, Shelves[i].Sprite.Height - 70);
                // Temp.Position starts from the forklift on each pass and then takes the same step
                // that movement would apply.
                Temp.Position = ForkLift.Position;

                // On oil the step is Resistance times the last stick values. While ramping it is
                // Accel times the stick, and at full speed it is Speed times the stick. Y is
                // subtracted because stick up is positive while screen Y grows downward.
                if (Slicked)
                {
                    Temp.Position.X += Resistance * TempX;
                    Temp.Position.Y -= Resistance * TempY;
                }
                else if (Accel.X < 4 && Accel.Y < 4)
                {
                    Temp.Position.X += (Accel.X * padState.ThumbSticks.Left.X);
                    Temp.Position.Y -= (Accel.Y * padState.ThumbSticks.Left.Y);
                }
                else
                {
                    Temp.Position.X += (Speed.X * padState.ThumbSticks.Left.X);
                    Temp.Position.Y -= (Speed.Y * padState.ThumbSticks.Left.Y);            
                }
                

                // The horizontal probe moves only X and keeps the current Y. As everywhere
                // LiftRect is built, the box sits 44 up and left of Position and matches the
                // forklift sprite's size. This overwrites the shared LiftRect field, so later code
                // in the same Update sees the probe until LiftRect is rebuilt.
                LiftRect = new Rectangle((int)Temp.Position.X - 44, (int)ForkLift.Position.Y - 44, ForkLift.Sprite.Width, ForkLift.Sprite.Height);
                

                if (ShelfRect.Intersects(LiftRect))
                {
                    CanMove = false;
                }

                // The vertical probe moves only Y and keeps the current X. It is the last value
                // CheckCollision leaves in LiftRect.
                LiftRect = new Rectangle((int)ForkLift.Position.X - 44, (int)Temp.Position.Y - 44, ForkLift.Sprite.Width, ForkLift.Sprite.Height);

                if (ShelfRect.Intersects(LiftRect))
                {

                    CanMove2 = false;

                }
            }
        }

        public void SaveGame()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Only player one's gamepad is read, once per Update, and all input below uses this
            // snapshot.
            GamePadState padState = GamePad.GetState(PlayerIndex.One);
           
            // Runs before the state switch in every state, so a carried crate and the crosshair
            // stay attached.
            UpdateLiftAndCrate();
            
            if (!GamePaused)
            {
                // Crosshair animation: elapsed milliseconds add up, and one frame is advanced each
                // time they pass 60, keeping the remainder. At 16 ms per Update the fourth update
                // reaches 64, advances, and carries 4 ms. X wraps after 6 frames, and the one-row
                // sheet keeps Y at 0. Pausing freezes it.
                timeSinceLastFrame += gameTime.ElapsedGameTime.Milliseconds;
                if (timeSinceLastFrame > millisecondsPerFrame)
                {
                    timeSinceLastFrame -= millisecondsPerFrame;
                    ++currentFrame.X;
                    if (currentFrame.X >= sheetSize.X)
                    {
                        currentFrame.X = 0;
                        ++currentFrame.Y;
                        if (currentFrame.Y >= sheetSize.Y)
                            currentFrame.Y = 0;
                    }
                }
            }

            if (!GamePaused)
            {
                // The same stepping drives the HUD's spinning crate through its 20 frames.
                timeSinceLastFrame2 += gameTime.ElapsedGameTime.Milliseconds;
                if (timeSinceLastFrame2 > millisecondsPerFrame2)
                {
                    timeSinceLastFrame2 -= millisecondsPerFrame2;
                    ++currentFrame2.X;
                    if (currentFrame2.X >= sheetSize2.X)
                    {
                        currentFrame2.X = 0;
                        ++currentFrame2.Y;
                        if (currentFrame2.Y >= sheetSize2.Y)
                            currentFrame2.Y = 0;
                    }
                }
            }

            switch (currentGameState)
            {
                // Starts the video whenever the player is stopped, so a video shorter than 700
                // updates restarts. IntroCount counts down, and at 0 the video stops and the main
                // menu opens, with the title music starting on that same Update if music is on.
                case GameState.GSIntro:
                    if (player.State == MediaState.Stopped)
                    {
                        player.IsLooped = false;
                        player.Play(video);
                    }
                    IntroCount--;

                    if (IntroCount == 0)
                    {
                        currentGameState = GameState.GSMenu;
                        player.Stop();
                    }

                    if(MusicOn && currentGameState == GameState.GSMenu)
                    {
                        trackCue = soundBank.GetCue("TitleTheme");
                        trackCue.Play();
                    }

                    break;

                // Main menu: up and down move MenuChoice between 1 and 4, and the select sound
                // plays only when it actually changes. Any press still uses up the CanPress latch.
                case GameState.GSMenu:
                    if ((padState.DPad.Down == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice < 4)
                        {
                            MenuChoice++;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Up == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice > 1)
                        {
                            MenuChoice--;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    // A acts on the highlighted item: 1 opens level select, 2 opens help, 3 opens
                    // the shop unless ShopLocked (only finishing level 15 clears it), and 4 quits.
                    if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice == 1)
                        {
                            currentGameState = GameState.GSLevelSelect;
                            MenuChoice = 1;
                            MenuClickSound.Play(SoundVol, 0, 0);
                        }
                        else if (MenuChoice == 2)
                        {
                            currentGameState = GameState.GSHelp;
                            MenuClickSound.Play(SoundVol, 0, 0);
                        }
                        else if (MenuChoice == 3)
                        {
                            if (!ShopLocked)
                            {
                                currentGameState = GameState.GSShop;
                                MenuChoice = 1;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else
                            {
                                ASSMissSound.Play(SoundVol, 0, 0);
                            }
                        }
                        else if (MenuChoice == 4)
                        {
                            MenuClickSound.Play(SoundVol, 0, 0);
                    
                            // UnloadContent is called by hand before Exit.
                            this.UnloadContent();
                            Exit();
                        }
                    }

                    // The latch comes back only when all three menu buttons are up.
                    if ((padState.DPad.Up == ButtonState.Released) && (padState.DPad.Down == ButtonState.Released) && (padState.Buttons.A == ButtonState.Released))
                    {
                        CanPress = true;
                    }
                    break;


                    // Help screen: A moves on to the options screen with its first row
                    // highlighted, and B returns to the main menu.
                    case GameState.GSHelp:
                    if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        MenuClickSound.Play(SoundVol, 0, 0);
                        MenuChoice = 1;
                        currentGameState = GameState.GSOptions;
                        
                    }

                    if ((padState.Buttons.B == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        MenuBack.Play(SoundVol, 0, 0);
                        MenuChoice = 1;
                        currentGameState = GameState.GSMenu;
                    }

                    if ((padState.Buttons.A == ButtonState.Released) && (padState.Buttons.B == ButtonState.Released))
                    {
                        CanPress = true;
                    }
                    break;

                    // Options: B returns to help, up and down choose row 1 (sound) or row 2
                    // (music), and A toggles the chosen one.
                    case GameState.GSOptions:
                    if ((padState.Buttons.B == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        MenuBack.Play(SoundVol, 0, 0);
                        MenuChoice = 1;
                        currentGameState = GameState.GSHelp;
                        
                    }

                    if ((padState.DPad.Down == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice < 2)
                        {
                            MenuChoice++;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Up == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice > 1)
                        {
                            MenuChoice--;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice == 1)
                        {
                            // Turning sound off sets SoundVol to 0, the volume every effect uses.
                            // The click plays only after sound is switched back on, so it is heard
                            // then and silent when switching off.
                            if (SoundOn)
                            {
                                SoundOn = false;
                                SoundVol = 0;
                            }
                            else
                            {
                                SoundOn = true;
                                SoundVol = 1;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                        }

                        if (MenuChoice == 2)
                        {
                            if (MusicOn)
                            {
                                MusicOn = false;
                                MenuClickSound.Play(SoundVol, 0, 0);
                                // Turning music off stops the current cue. Turning it on fetches a
                                // fresh TitleTheme cue, since GetCue returns a new cue on each
                                // call, and plays it.
                                trackCue.Stop(AudioStopOptions.AsAuthored);
                                
                            }
                            else
                            {
                                MusicOn = true;
                                MenuClickSound.Play(SoundVol, 0, 0);
                                trackCue = soundBank.GetCue("TitleTheme");
                                trackCue.Play();

                            }
                        }
                    }

                    if ((padState.Buttons.B == ButtonState.Released) && (padState.Buttons.A == ButtonState.Released) && (padState.DPad.Up == ButtonState.Released) && (padState.DPad.Down == ButtonState.Released))
                    {
                        CanPress = true; 
                    }
                    break;





                // Level select: B goes back to the menu, left and right move through levels 1 to
                // 15, and A loads the highlighted level unless it is locked.
                case GameState.GSLevelSelect:
                    if ((padState.Buttons.B == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;


                        MenuBack.Play(SoundVol, 0, 0);
                        MenuChoice = 1;
                        currentGameState = GameState.GSMenu;
                        
                    }

                    if ((padState.DPad.Right == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice < 15)
                        {
                            MenuChoice++;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Left == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice > 1)
                        {
                            MenuChoice--;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        // LevelNumber is assigned only here, and it becomes the LoadLevel case
                        // when GSLoad runs on the next Update.
                        if (!LockedLevels[MenuChoice])
                        {
                            LevelNumber = MenuChoice;
                            MenuClickSound.Play(SoundVol, 0, 0);
                            currentGameState = GameState.GSLoad;
                        }
                        else
                        {
                            ASSMissSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Right == ButtonState.Released) && (padState.DPad.Left == ButtonState.Released) && (padState.Buttons.A == ButtonState.Released) && (padState.Buttons.B == ButtonState.Released))
                    {
                        CanPress = true;
                    }
                    break;

                // Shop: up and down pick one of four rows, left and right change the colour only
                // while row 4 is highlighted, B returns to the main menu, and A buys the
                // highlighted upgrade.
                case GameState.GSShop:
                    if ((padState.DPad.Down == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice < 4)
                        {
                            MenuChoice++;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Up == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice > 1)
                        {
                            MenuChoice--;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Left == ButtonState.Pressed) && (CanPress == true) && (MenuChoice == 4))
                    {
                        CanPress = false;
                        if (ColourChoice > 1)
                        {
                            ColourChoice--;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.DPad.Right == ButtonState.Pressed) && (CanPress == true) && (MenuChoice == 4))
                    {
                        CanPress = false;
                        if (ColourChoice < 10)
                        {
                            ColourChoice++;
                            MenuSelectSound.Play(SoundVol, 0, 0);
                        }
                    }

                    if ((padState.Buttons.B == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        MenuChoice = 1;
                        currentGameState = GameState.GSMenu;
                        MenuBack.Play(SoundVol, 0, 0);
                    }

                    if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                    {
                        CanPress = false;
                        if (MenuChoice == 1)
                        {
                            // Speed upgrade: level 1 to 2 costs 10000 and sets speed 6; level 2 to
                            // 3 costs 15000 and sets 8. Both Speed and PrevSpeed change, because
                            // LoadLevel and the end of a boost reset Speed from PrevSpeed. With
                            // 12000 cash, the first purchase leaves 2000 and the second is refused
                            // with the miss sound.
                            if ((ForkLift.SpeedLevel == 1) && (TotalScore >= 10000))
                            {
                                ForkLift.SpeedLevel = 2;
                                Speed.X = 6;
                                Speed.Y = 6;
                                PrevSpeed.X = 6;
                                PrevSpeed.Y = 6;
                                TotalScore -= 10000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else if ((ForkLift.SpeedLevel == 2) && (TotalScore >= 15000))
                            {
                                ForkLift.SpeedLevel = 3;
                                Speed.X = 8;
                                Speed.Y = 8;
                                PrevSpeed.X = 8;
                                PrevSpeed.Y = 8;
                                TotalScore -= 15000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else
                            {
                                ASSMissSound.Play(SoundVol, 0, 0);
                            }
                        }

                        if (MenuChoice == 2)
                        {
                            // The acceleration upgrade raises AccelGain, the amount added each
                            // frame as Accel ramps toward 4. At the base 0.04, reaching full speed
                            // takes about 100 frames; at 0.2 it takes about 20, and at 4 the ramp
                            // ends after one frame.
                            if ((ForkLift.AccelLevel == 1) && (TotalScore >= 10000))
                            {
                                ForkLift.AccelLevel = 2;
                               
                                AccelGain = 0.2f;
                                Accel.Y = 2;
                                TotalScore -= 10000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else if ((ForkLift.AccelLevel == 2) && (TotalScore >= 15000))
                            {
                                ForkLift.AccelLevel = 3;
                                
                                AccelGain = 4;
                                TotalScore -= 15000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else
                            {
                                ASSMissSound.Play(SoundVol, 0, 0);
                            }

                        }

                        if (MenuChoice == 3)
                        {
                            // Resistance upgrade: level 2 halves the oil spin to 0.1 and doubles
                            // the oil speed to 2.5. Level 3 removes the spin and sets Protected,
                            // which LoadLevel and the shield timer leave alone at that level, so
                            // oil no longer affects the forklift.
                            if ((ForkLift.ResistLevel == 1) && (TotalScore >= 10000))
                            {
                                ForkLift.ResistLevel = 2;
                                SlickSpin = 0.1f;
                                Resistance = 2.5f;
                                TotalScore -= 10000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else if ((ForkLift.ResistLevel == 2) && (TotalScore >= 15000))
                            {
                                ForkLift.ResistLevel = 3;
                                SlickSpin = 0;
                                Protected = true;
                                TotalScore -= 15000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else
                            {
                                ASSMissSound.Play(SoundVol, 0, 0);
                            }

                        }

                        if (MenuChoice == 4)
                        {
                            // A re-spray costs 1000 and is refused when the previewed colour
                            // already matches the forklift's colour.
                            if ((TotalScore >= 1000) && (ForkLift.Colour != TempColour))
                            
                            {
                                ForkLift.Colour = TempColour;
                                TotalScore -= 1000;
                                MenuClickSound.Play(SoundVol, 0, 0);
                            }
                            else
                            {
                                ASSMissSound.Play(SoundVol, 0, 0);
                            }
                        }
                    }

                    // The preview colour follows ColourChoice every shop frame; for example, 3
                    // gives Cyan and 10 gives BlueViolet.
                    switch (ColourChoice)
                    {

                        case 1:
                            TempColour = Color.White;
                            break;

                        case 2:
                            TempColour = Color.Red;
                            break;

                        case 3:
                            TempColour = Color.Cyan;
                            break;

                        case 4:
                            TempColour = Color.Green;
                            break;

                        case 5:
                            TempColour = Color.SkyBlue;
                            break;

                        case 6:
                            TempColour = Color.Plum;
                            break;

                        case 7:
                            TempColour = Color.PaleGreen;
                            break;

                        case 8:
                            TempColour = Color.Chocolate;
                            break;

                        case 9:
                            TempColour = Color.HotPink;
                            break;

                        case 10:
                            TempColour = Color.BlueViolet;
                            break;
                    }

                    // The shop's latch waits until all six buttons it uses are up.
                    if ((padState.DPad.Up == ButtonState.Released) && (padState.DPad.Down == ButtonState.Released) && (padState.Buttons.B == ButtonState.Released) && (padState.Buttons.A == ButtonState.Released) && (padState.DPad.Left == ButtonState.Released) && (padState.DPad.Right == ButtonState.Released))
                    {
                        CanPress = true;
                    }

                   

                    // The two text lines describe the highlighted row: its current level and the
                    // price of the next step, or that it is fully upgraded. Colour has no level,
                    // so its first line is empty.
                    if (MenuChoice == 1)
                    {
                       ShopLevelText = "Speed Level: " + ForkLift.SpeedLevel;

                        if (ForkLift.SpeedLevel == 1)
                        {
                            ShopCostText = "Upgrade Cost: $10,000";
                        }
                        else if (ForkLift.SpeedLevel == 2)
                        {
                            ShopCostText = "Upgrade Cost: $15,000";
                        }
                        else if (ForkLift.SpeedLevel == 3)
                        {
                            ShopCostText = "Upgraded Fully";
                        }
                    }

                    if (MenuChoice == 2)
                    {
                        ShopLevelText = "Acceleration Level: " + ForkLift.AccelLevel;
                        if (ForkLift.AccelLevel == 1)
                        {
                            ShopCostText = "Upgrade Cost: $10,000";
                        }
                        else if (ForkLift.AccelLevel == 2)
                        {
                            ShopCostText = "Upgrade Cost: $15,000";
                        }
                        else if (ForkLift.AccelLevel == 3)
                        {
                            ShopCostText = "Upgraded Fully";
                        }
                    }

                    if (MenuChoice == 3)
                    {
                        ShopLevelText = "Resistance Level: " + ForkLift.ResistLevel;
                        if (ForkLift.ResistLevel == 1)
                        {
                            ShopCostText = "Upgrade Cost: $10,000";
                        }
                        else if (ForkLift.ResistLevel == 2)
                        {
                            ShopCostText = "Upgrade Cost: $15,000";
                        }
                        else if (ForkLift.ResistLevel == 3)
                        {
                            ShopCostText = "Upgraded Fully";
                        }
                    }

                    if(MenuChoice == 4)
                    {
                        ShopLevelText = "";
                        ShopCostText = "Re-Spray Cost: $1,000";
                    }

                    break;

                // LoadLevel switches the state to GSStart, so this case runs once per level start.
                // It also stops the title music.
                case GameState.GSLoad:
                    LoadLevel();

                    if (MusicOn)
                    {
                        trackCue.Stop(AudioStopOptions.AsAuthored);
                    }
                    break;

                // StartCount drops by one per Update. Once it is 0, the next Update starts play,
                // plays the start sound and picks a level track. Next(4) returns 0 to 3, so adding
                // 1 gives slots 1 to 4 of PlayGameMusic.
                case GameState.GSStart:

                    if (StartCount <= 0)
                    {
                        currentGameState = GameState.GSPlay;
                        GameStart.Play(SoundVol, 0, 0);

                        int tempNum = RandNum.Next(4);
                        tempNum++;

                        if (MusicOn)
                        {
                            trackCue = soundBank.GetCue(PlayGameMusic[tempNum]);
                            trackCue.Play();
                        }
                    }
                    else
                    {
                        StartCount--;
                    }

                    // The beeps at 100, 70 and 40 match where Draw switches to the 3, 2 and 1
                    // images. The count is checked after the decrement, so each beep plays on the
                    // Update where the count first reaches that value.
                    if (StartCount == 100)
                    {
                        Countdown.Play(SoundVol, 0, 0);
                    }
                    else if (StartCount == 70)
                    {
                        Countdown.Play(SoundVol, 0, 0);
                    }
                    else if (StartCount == 40)
                    {
                        Countdown.Play(SoundVol, 0, 0);
                    }
                    break;

                // Movement, pickups, the clock and oil run only while the game is neither paused
                // nor in ASSMode. The pause, quit and meter handling further down runs either way.
                case GameState.GSPlay:
                    if (!GamePaused && !ASSMode)
                    {
                        // Forklift hit box: 44 up and left of its Position, the size of its
                        // sprite.
                        LiftRect = new Rectangle((int)ForkLift.Position.X - 44, (int)ForkLift.Position.Y - 44, ForkLift.Sprite.Width, ForkLift.Sprite.Height);
                        if (SpeedPowerUp.Alive)
                        {
                            SpeedRect = new Rectangle((int)SpeedPowerUp.Position.X, (int)SpeedPowerUp.Position.Y, SpeedPowerUp.Sprite.Width, SpeedPowerUp.Sprite.Height);
                        }
                        if (Shield.Alive)
                        {
                            ShieldRect = new Rectangle((int)Shield.Position.X, (int)Shield.Position.Y, Shield.Sprite.Width, Shield.Sprite.Height);
                        }
                        // The clock counts only time that is neither paused nor spent on the
                        // meter. Each time the total reaches 1000 ms, GameTimer loses a second and
                        // the total is zeroed, dropping any excess: at 16 ms per Update, 63
                        // updates give 1008 and the extra 8 ms are lost.
                        milliseconds += (long)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (milliseconds >= 1000)
                        {
                            GameTimer--;
                            milliseconds = 0;

                            // Running out of time loses the level: the music stops and GSFinish
                            // starts with GameOver set.
                            if (GameTimer == 0)
                            {
                                milliseconds = 0;
                                if (MusicOn)
                                {
                                    trackCue.Stop(AudioStopOptions.AsAuthored);
                                }
                                currentGameState = GameState.GSFinish;
                                GameOver = true;
                                GameOverSound.Play(SoundVol, 0, 0);
                            }
                        }


                        // Horizontal steering. CheckCollision refreshes CanMove before any step is
                        // taken.
                        if (padState.ThumbSticks.Left.X != 0)
                        {
                            CheckCollision();

                            if (!CanMove)
                            {
                                if (padState.ThumbSticks.Left.X == 0)
                                {
                                    CanMove = true;
                                }
                            }
                           
                            // While Accel.X is below 4, the forklift moves Accel times the stick
                            // and both axes gain AccelGain. After that Accel is held at 4 and the
                            // step becomes Speed times the stick. With the base gain 0.04 and the
                            // stick fully right, the first frame moves 0.04 pixels and the
                            // hundredth about 4. On oil the ramp still runs, but the oil code
                            // moves and turns the forklift.
                            if (CanMove == true)
                            {
                                if (Accel.X < 4)
                                {
                                    Accel.X += AccelGain;
                                    Accel.Y += AccelGain;
                                    if (!Slicked)
                                    {
                                        // Only X moves here. The rotation below passes the
                                        // horizontal value to Atan2 first, so stick straight up
                                        // gives 0 and full right gives π/2.
                                        ForkLift.Position.X = ForkLift.Position.X + (Accel.X * padState.ThumbSticks.Left.X);

                                        //Sets rotation directly to the thumbstick positions. First Value is horizontal. Second is vertical.
                                        ForkLift.Rotation = (float)Math.Atan2(padState.ThumbSticks.Left.X, padState.ThumbSticks.Left.Y);
                                    }
                                }
                                else
                                {
                                    Accel.X = 4;
                                    Accel.Y = 4;
                                    if (!Slicked)
                                    {
                                        // At full speed, full deflection moves Speed.X pixels: 4
                                        // at base, or 10 during a boost.
                                        ForkLift.Position.X = ForkLift.Position.X + (Speed.X * padState.ThumbSticks.Left.X);

                                        //Sets rotation directly to the thumbstick positions. First Value is horizontal. Second is vertical.
                                        ForkLift.Rotation = (float)Math.Atan2(padState.ThumbSticks.Left.X, padState.ThumbSticks.Left.Y);
                                    }
                                }
                            }
                        }

                        // Vertical steering mirrors the horizontal block but is gated by CanMove2
                        // and subtracts, because stick up is positive while screen Y grows
                        // downward. Each block adds AccelGain to both axes, so a diagonal stick
                        // ramps twice as fast as a straight one.
                        if (padState.ThumbSticks.Left.Y != 0)
                        {
                            CheckCollision();
                            if (!CanMove)
                            {
                                if (padState.ThumbSticks.Left.Y == 0)
                                {
                                    CanMove = true;
                                }
                            }
                           

                            if (CanMove2 == true)
                            {
                                if (Accel.Y < 4)
                                {
                                    Accel.Y += AccelGain;
                                    Accel.X += AccelGain;
                                    if (!Slicked)
                                    {
                                        ForkLift.Position.Y = ForkLift.Position.Y - (Accel.Y * padState.ThumbSticks.Left.Y);

                                        //Sets rotation directly to the thumbstick positions. First Value is horizontal. Second is vertical.
                                        ForkLift.Rotation = (float)Math.Atan2(padState.ThumbSticks.Left.X, padState.ThumbSticks.Left.Y);
                                    }
                                }
                                else
                                {
                                    Accel.Y = 4;
                                    Accel.X = 4;
                                    if (!Slicked)
                                    {
                                        ForkLift.Position.Y = ForkLift.Position.Y - (Speed.Y * padState.ThumbSticks.Left.Y);

                                        //Sets rotation directly to the thumbstick positions. First Value is horizontal. Second is vertical.
                                        ForkLift.Rotation = (float)Math.Atan2(padState.ThumbSticks.Left.X, padState.ThumbSticks.Left.Y);
                                    }
                                }
                            }
                        }

                        //Confine the fork lift within the boundaries of the screen
                        if (ForkLift.Position.X < 117)
                        {
                            // These bounds hold for the rest of the frame: X from 117 to 1164 and
                            // Y from 40 to 678 on the 1280x720 screen.
                            ForkLift.Position.X = 117;
                        }
                        if (ForkLift.Position.Y < 40)
                        {
                            ForkLift.Position.Y = 40;
                        }
                        if (ForkLift.Position.X > 1164)
                        {
                            ForkLift.Position.X = 1164;
                        }
                        if (ForkLift.Position.Y > 678)
                        {
                            ForkLift.Position.Y = 678;
                        }

                        // Releasing the stick fully zeroes Accel, so every new push ramps up from
                        // a standstill.
                        if(padState.ThumbSticks.Left.X == 0)
                        {
                            if(padState.ThumbSticks.Left.Y == 0)
                            {
                                Accel.X = 0;
                                Accel.Y = 0;
                            }
                        }
                        //Pick up Crates
                        if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                        {
                            CanPress = false;
                            // A toggles. While carrying, it drops the crate where it is, resetting
                            // the crate's origin to the top-left but keeping its rotation.
                            // Otherwise it takes the first live crate, in index order, whose
                            // sprite box meets LiftRect. If the stick moved this frame, LiftRect
                            // still holds CheckCollision's vertical probe rather than the box
                            // built above.
                            if (IsConnected)
                            {
                                IsConnected = false;
                                Crates[ConnectedCrate].Center = Vector2.Zero;
                                CrateDropOff.Play(SoundVol, 0, 0);
                                
                            }
                            else
                            {
                                for (int i = 1; i < MaxCrates; i++)
                                {
                                    CrateRect = new Rectangle((int)Crates[i].Position.X, (int)Crates[i].Position.Y, Crates[i].Sprite.Width, Crates[i].Sprite.Height);
                                    if (!IsConnected && LiftRect.Intersects(CrateRect) && Crates[i].Alive)
                                    {
                                        IsConnected = true;
                                        ConnectedCrate = i;
                                        CratePickUp.Play(SoundVol, 0, 0);
                                        break;
                                     
                                    }
                                    // Reached only for crates that did not match, because a match
                                    // breaks out of the loop, so IsConnected ends true only when a
                                    // crate was taken.
                                    IsConnected = false;
                            
                                }
                            }
                        }

                        //Release Trigger
                        if ((padState.Buttons.RightShoulder == ButtonState.Pressed) && (IsConnected == true) && (CanPress == true))
                        {
                            // If the forklift's box overlaps the sprite box of the shelf assigned
                            // to the carried crate, the meter starts. This uses the whole sprite
                            // rather than CheckCollision's smaller box, so the forklift only has
                            // to touch the shelf.
                            CanPress = false;
                            for (int i = 1; i < MaxShelves; i++)
                            {
                                ShelfRect = new Rectangle((int)Shelves[i].Position.X, (int)Shelves[i].Position.Y, Shelves[i].Sprite.Width, Shelves[i].Sprite.Height);
                                CrateRect = new Rectangle((int)Crates[ConnectedCrate].Position.X, (int)Crates[ConnectedCrate].Position.Y, Crates[ConnectedCrate].Sprite.Width, Crates[ConnectedCrate].Sprite.Height);
                                if (LiftRect.Intersects(ShelfRect) && Crates[ConnectedCrate].AssignedShelf == Shelves[i].ShelfNumber)
                                {
                                    ASSMode = true;
                                    ASSSound.Play(SoundVol, 0, 0);
                                }
                            }
                        }

                        //Pause 
                        if ((padState.Buttons.BigButton == ButtonState.Pressed) && (CanPress == true))
                        {
                            // BigButton only pauses; the Start button below is what also unpauses.
                            GamePaused = true;
                        }


                        // Touching the live speed pickup starts a boost and hides the pickup.
                        // CanSpeed stays false until the boost ends.
                        if (SpeedRect.Intersects(LiftRect) && CanSpeed == true && SpeedPowerUp.Alive)
                        {
                            Speedy = true;
                            RaceCar.Play(SoundVol, 0, 0);
                            SpeedPowerUp.Alive = false;
                            CanSpeed = false;
                        }

                        // During a boost, each frame lowers SpeedCount from 230, sets Speed to 10,
                        // adds 4 to Accel so the ramp is skipped, and vibrates the pad fully. At
                        // the default 60 updates per second, 230 frames last about 3.8 s. When the
                        // count runs out, speed returns to PrevSpeed, Accel loses the 4, the
                        // counter resets and the pickup reappears.
                        if (Speedy)
                        {
                            SpeedCount--;
                            Speed.X = 10;
                            Speed.Y = 10;
                            Accel.X += 4;
                            Accel.Y += 4;
                            
                            GamePad.SetVibration(PlayerIndex.One, 1,1);

                            if (SpeedCount <= 0)
                            {
                                Speedy = false;
                                CanSpeed = true;
                                Speed.X = PrevSpeed.X;
                                Speed.Y = PrevSpeed.Y;
                                Accel.X -= 4;
                                Accel.Y -= 4;
                                SpeedCount = 230;
                                SpeedPowerUp.Alive = true;
                                GamePad.SetVibration(PlayerIndex.One, 0, 0); 
                            }
                        }

                        // Outside a boost the vibration is cleared every frame.
                        if (!Speedy)
                        {
                            GamePad.SetVibration(PlayerIndex.One, 0, 0); 
                        }

                        // Touching the shield pickup protects the forklift and hides the pickup.
                        if (ShieldRect.Intersects(LiftRect) && Shield.Alive)
                        {
                            Protected = true;
                            Shield.Alive = false;
                            SpeedBoost.Play(SoundVol, 0, 0);
                        }

                        // Below resistance level 3, protection lasts 300 frames, then ends and the
                        // pickup reappears. At level 3 protection is permanent and the pickup
                        // stays hidden.
                        if (Protected)
                        {
                            if (ForkLift.ResistLevel != 3)
                            {
                                ShieldCount--;

                                if (ShieldCount <= 0)
                                {
                                    Protected = false;
                                    ShieldCount = 300;
                                    Shield.Alive = true;
                                }
                            }
                            else
                            {
                                Shield.Alive = false;
                            }
                        }


                        // Rebuilt from the final, clamped position, replacing any probe
                        // CheckCollision left, so the oil test uses where the forklift actually
                        // is.
                        LiftRect = new Rectangle((int)ForkLift.Position.X - 44, (int)ForkLift.Position.Y - 44, ForkLift.Sprite.Width, ForkLift.Sprite.Height);

                        // Only nonzero values are kept, so TempX and TempY remember the last
                        // steering direction for sliding on oil.
                        if(padState.ThumbSticks.Left.X != 0)
                        {
                            TempX = padState.ThumbSticks.Left.X;


                        }

                        if(padState.ThumbSticks.Left.Y != 0)
                        {
                            TempY = padState.ThumbSticks.Left.Y;
                        }


                        // Slicks 1 to MaxOilSlicks - 1 are tested in order. The first slick
                        // touching an unprotected forklift holds Accel at 4, sets Slicked, spins
                        // the forklift by SlickSpin and slides it by Resistance times the last
                        // stick values on each axis CheckCollision allows, then ends the loop. At
                        // base values, a last stick of (1, 0) slides 1.25 pixels right per frame
                        // while turning 0.2 radians, a full turn in about 31 frames.
                        for (int i = 1; i < MaxOilSlicks; i++)
                        {
                            OilRect = new Rectangle((int)OilSlicks[i].Position.X, (int)OilSlicks[i].Position.Y, OilSlicks[i].Sprite.Width, OilSlicks[i].Sprite.Height);

                            if (LiftRect.Intersects(OilRect) == true)
                            {
                                if (Protected == false)
                                {
                                    Accel.X = 4;
                                    Accel.Y = 4;
                                    Slicked = true;
                                    ForkLift.Rotation += SlickSpin;
                                    Speed.X = Resistance;
                                    Speed.Y = Resistance;
                                    CheckCollision();
                                    if (CanMove == true)
                                    {
                                        ForkLift.Position.X += Resistance*(TempX);
                                    }
                                    if (CanMove2 == true)
                                    {
                                        ForkLift.Position.Y -= Resistance*(TempY);
                                    }

                                    break;

                                }
                                else
                                {
                                    // A protected forklift crosses oil unaffected.
                                    Slicked = false;

                                }
                            }
                            else
                            {
                                // A slick that is not touched clears Slicked and restores base
                                // speed unless a boost is running. The loop stops at the first
                                // touched slick, so Slicked ends true only when a slick caught the
                                // forklift.
                                Slicked = false;

                                if (!Speedy)
                                {
                                    Speed.X = PrevSpeed.X;
                                    Speed.Y = PrevSpeed.Y;
                                }
                            }

                        }
                          
                    }

                    // Start toggles pause during play, but not while the meter runs, and pausing
                    // also stops vibration. This check sits outside the frozen block so it can
                    // also unpause.
                    if ((padState.Buttons.Start == ButtonState.Pressed) && (CanPress == true) && ASSMode != true)
                    {
                        CanPress = false;
                        MenuClickSound.Play(SoundVol, 0, 0);
                        if(!GamePaused)
                        {
                            GamePaused = true;
                            GamePad.SetVibration(PlayerIndex.One, 0, 0);
                        }
                        else
                        {
                            GamePaused = false;
                        }
                      
                    }

                    // Back while paused abandons the level: the level's Score is dropped, level
                    // select opens on the same highlighted level, and the title music restarts if
                    // music is on. TotalScore keeps what was already earned.
                    if ((padState.Buttons.Back == ButtonState.Pressed) && (CanPress == true) && GamePaused)
                    {
                        CanPress = false;
                        MenuClickSound.Play(SoundVol, 0, 0);
                        trackCue.Stop(AudioStopOptions.AsAuthored);
                        currentGameState = GameState.GSLevelSelect;
                        Score = 0;
                        if (MusicOn)
                        {
                            trackCue = soundBank.GetCue("TitleTheme");
                            trackCue.Play();
                        }
                    }

                    // The play latch waits for A, Start and the right shoulder to be up, so after
                    // the press that starts the meter the shoulder must be released and pressed
                    // again.
                    if ((padState.Buttons.A == ButtonState.Released) && (padState.Buttons.Start == ButtonState.Released) && (padState.Buttons.RightShoulder == ButtonState.Released))
                    {
                        CanPress = true;
                    }

                    // Each frame ScoreAward drops by ScoreIncrement, the increment then grows by
                    // 0.35, and the needle moves right by the new increment. From 300 and 0.5,
                    // ScoreAward is 86.65 after 34 frames, 74.25 after 35, 34.95 after 38 and
                    // 21.15 after 39. Only frames 35 to 38 fall in the 30 to 80 window, and after
                    // 41 frames it is below 0.
                    if (ASSMode)
                    {
                        ScoreAward -= ScoreIncrement;
                        ScoreIncrement += 0.35f;
                        Needle.Position.X += ScoreIncrement;

                        if ((padState.Buttons.RightShoulder == ButtonState.Pressed) && (CanPress == true))
                        {
                            CanPress = false;

                            // A press inside the window pays 150, plus 100 more at speed level 3;
                            // a press outside pays 30. Either way the crate is delivered: it dies,
                            // the forklift lets go, the meter resets and CrateCount drops.
                            if ((ScoreAward >= 30) && (ScoreAward <= 80))
                            {
                                if(ForkLift.SpeedLevel == 3)
                                {
                                    Score += 100;
                                    TotalScore += 100;
                                }

                                Score += 150;
                                TotalScore += 150;
                                ASSMode = false;
                                Crates[ConnectedCrate].Alive = false;
                                IsConnected = false;
                                Needle.Position = new Vector2(600, 650);
                                ScoreAward = 300;
                                ScoreIncrement = 0.5f;
                                SweetSpot.Play(SoundVol, 0.1f, 0);                              
                                CrateCount--;

                            }
                            else
                            {
                                Score += 30;
                                TotalScore += 30;
                                ASSMode = false;
                                Crates[ConnectedCrate].Alive = false;
                                IsConnected = false;
                                Needle.Position = new Vector2(600, 650);
                                ScoreAward = 300;
                                ScoreIncrement = 0.5f;
                                ASSMissSound.Play(SoundVol, 0.1f, 0);                                
                                CrateCount--;
                            }
                        }
                        // If no press comes, the meter ends itself once ScoreAward reaches 0 and
                        // pays 50.
                        if (ScoreAward <= 0 && ASSMode)
                        {
                            Score += 50;
                            TotalScore += 50;
                            ASSMode = false;
                            Needle.Position = new Vector2(600, 650);
                            Crates[ConnectedCrate].Alive = false;
                            IsConnected = false;
                            ScoreAward = 300;
                            ScoreIncrement = 0.5f;
                            CrateCount--;
                        }

                        // Delivering the last crate wins the level: the music stops, GSFinish
                        // starts with GameOver still false, and the next level unlocks. Finishing
                        // level 15 also unlocks the shop.
                        if (CrateCount == 0)
                        {                      
                            if (MusicOn)
                            {
                                trackCue.Stop(AudioStopOptions.AsAuthored);

                            }
                            currentGameState = GameState.GSFinish;
                            LockedLevels[LevelNumber + 1] = false;
                            LevelCompleteSound.Play(SoundVol, 0.1f, 0);
                            
                            if (LevelNumber == 15)
                            {
                                ShopLocked = false;
                            }
                        }
                    }
                    break;

                // Vibration is cleared every frame. After a win, the remaining seconds pay 2 each,
                // one second per frame; 25 s left adds 50 over 25 frames. Once the timer is 0 the
                // level's best is updated and Done is set. After a loss, A returns to level
                // select.
                case GameState.GSFinish:
                    GamePad.SetVibration(PlayerIndex.One, 0, 0); 
                    if (GameOver == false)
                    {
                        if (GameTimer != 0)
                        {
                            Score += 2;
                            TotalScore += 2;
                            GameTimer--;
                        }
                        else
                        {
                            // Only a higher Score replaces the stored best.
                            if(Score > LevelScores[LevelNumber])
                            {
                                LevelScores[LevelNumber] = Score;
                            }
                            Done = true;
                        }
                    }
                    else
                    {
                        if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                        {
                            CanPress = false;
                            if (MusicOn)
                            {
                                trackCue = soundBank.GetCue("TitleTheme");
                                trackCue.Play();
                            }
                            currentGameState = GameState.GSLevelSelect;
                            Done = false;
                            GameOver = false;
                            Score = 0;
                        }
                    }

                    // Once the tally is done, A returns to level select, clears the level's Score
                    // and recomputes TLevelScore by summing every stored best.
                    if (Done == true)
                    {
                        if ((padState.Buttons.A == ButtonState.Pressed) && (CanPress == true))
                        {
                            CanPress = false;
                            //Go back to level select and reset the score

                            currentGameState = GameState.GSLevelSelect;
                            if (MusicOn)
                            {
                                trackCue = soundBank.GetCue("TitleTheme");
                                trackCue.Play();
                            }
                            Done = false;
                            GameOver = false;
                            Score = 0;
                            TLevelScore = 0;


                            for(int i = 0; i < LevelScores.Length; i++)
                            {
                                TLevelScore += LevelScores[i];
                            }
                        }
                    }


                    // In this state only A brings the latch back.
                    if (padState.Buttons.A == ButtonState.Released)
                    {
                        CanPress = true;
                    }
                    break;
                
            }
            // XACT needs audioEngine.Update once per frame to keep its cues running.
            audioEngine.Update();
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Draws the current state's screen inside one SpriteBatch Begin and End pair, in the
            // order written, so later draws cover earlier ones.
            GraphicsDevice.Clear(Color.White);

            spriteBatch.Begin();

            switch (currentGameState)
            {
                case GameState.GSIntro:
                    
                    // While the video plays, its current frame is copied. After it stops, the last
                    // copied frame stays in videoTexture and keeps being stretched over the
                    // screen.
                    if (player.State != MediaState.Stopped)
                    {
                        videoTexture = player.GetTexture();
                    }

                    spriteBatch.Draw(videoTexture, screen, Color.White);

                    break;

                // One full-screen image per highlighted item; the padlock marks the shop item
                // while ShopLocked is set.
                case GameState.GSMenu:
                    switch (MenuChoice)
                    {
                        case 1:
                            spriteBatch.Draw(MainMenu1, Vector2.Zero, Color.White);
                            break;

                        case 2:
                            spriteBatch.Draw(MainMenu2, Vector2.Zero, Color.White);
                            break;

                        case 3:
                            spriteBatch.Draw(MainMenu3, Vector2.Zero, Color.White);

                            if (ShopLocked)
                            {
                                spriteBatch.Draw(Padlock, new Vector2(240, 440), Color.White);
                            }
                            break;

                        case 4:
                            spriteBatch.Draw(MainMenu4, Vector2.Zero, Color.White);
                            break;
                        
                    }
                    break;

                case GameState.GSHelp:
                    spriteBatch.Draw(HelpMenu, Vector2.Zero, Color.White);
                    break;

                // Options image for the highlighted row, with a cross over each setting that is
                // off.
                case GameState.GSOptions:
                    switch(MenuChoice)
                    {
                        case 1:
                            spriteBatch.Draw(Options1, Vector2.Zero, Color.White);
                            break;
                        case 2:
                            spriteBatch.Draw(Options2, Vector2.Zero, Color.White);
                            break; 
                    }

                    if (!SoundOn)
                    {
                        spriteBatch.Draw(Cross, new Vector2(490, 200), Color.White);
                    }

                    if (!MusicOn)
                    {
                        spriteBatch.Draw(Cross, new Vector2(490, 400), Color.White);
                    }

                    break;




                // Shop image for the highlighted row; row 4 also shows the large forklift tinted
                // with the previewed colour. The cash shown is TotalScore.
                case GameState.GSShop:
                    switch (MenuChoice)
                    {
                        case 1:
                            spriteBatch.Draw(ShopMenu1, Vector2.Zero, Color.White);
                            break;

                        case 2:
                            spriteBatch.Draw(ShopMenu2, Vector2.Zero, Color.White);
                            break;

                        case 3:
                            spriteBatch.Draw(ShopMenu3, Vector2.Zero, Color.White);
                            break;

                        case 4:
                            spriteBatch.Draw(ShopMenu4, Vector2.Zero, Color.White);

                            spriteBatch.Draw(LargeForkLift, new Vector2(695, 220), TempColour);


                            break;

                       
                    }

                    spriteBatch.DrawString(Font, "Cash: $" + TotalScore.ToString(), new Vector2(700, 50), Color.Yellow);


                    spriteBatch.DrawString(Font, ShopLevelText, new Vector2(700, 85), Color.Yellow);


                    spriteBatch.DrawString(Font, ShopCostText, new Vector2(700, 120), Color.Yellow);
                   
                    break;

                // Three thumbnails with the highlighted level in the middle and its neighbours
                // left and right. Level 1 has no left neighbour and level 15 no right one.
                case GameState.GSLevelSelect:
                    spriteBatch.Draw(LevelSelect, Vector2.Zero, Color.White);

                    switch(MenuChoice)
                    {
                        case 1: //Middle, Right
                            spriteBatch.Draw(LevelScreen1, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen2, RightImage, Color.White);
                            break;

                        case 2: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen1, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen2, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen3, RightImage, Color.White);
                            break;

                        case 3: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen2, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen3, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen4, RightImage, Color.White);
                            break;

                        case 4: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen3, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen4, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen5, RightImage, Color.White);
                            break;

                        case 5: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen4, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen5, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen6, RightImage, Color.White);
                            break;

                        case 6: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen5, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen6, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen7, RightImage, Color.White);
                            break;

                        case 7: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen6, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen7, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen8, RightImage, Color.White);
                            break;

                        case 8: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen7, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen8, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen9, RightImage, Color.White);
                            break;

                        case 9: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen8, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen9, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen10, RightImage, Color.White);
                            break;

                        case 10: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen9, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen10, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen11, RightImage, Color.White);
                            break;

                        case 11: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen10, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen11, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen12, RightImage, Color.White);
                            break;

                        case 12: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen11, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen12, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen13, RightImage, Color.White);
                            break;

                        case 13: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen12, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen13, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen14, RightImage, Color.White);
                            break;

                        case 14: //Left, Middle, Right
                            spriteBatch.Draw(LevelScreen13, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen14, MiddleImage, Color.White);
                            spriteBatch.Draw(LevelScreen15, RightImage, Color.White);
                            break;

                        case 15: //Left, Middle
                            spriteBatch.Draw(LevelScreen14, LeftImage, Color.White);
                            spriteBatch.Draw(LevelScreen15, MiddleImage, Color.White);
                            break; 
                    }

                    // The highlighted level's number, the total of best scores, that level's best,
                    // and a padlock if it is locked.
                    spriteBatch.DrawString(Font, MenuChoice.ToString(), new Vector2(730, 425), Color.Yellow, 0, Vector2.Zero, 1.5f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(Font, "Total Level Score: " + TLevelScore.ToString(), new Vector2(700, 60), Color.Yellow);
                    
                    spriteBatch.DrawString(Font, LevelScores[MenuChoice].ToString(), new Vector2(550, 560), Color.Blue);

                    if (LockedLevels[MenuChoice])
                    {
                        spriteBatch.Draw(Padlock, new Vector2(540, 270), Color.White);
                    }
                    break;

                // Countdown images by StartCount: Ready from 150 to 111, then 3, 2 and 1 for 100
                // to 71, 70 to 41 and 40 to 0, matching the beeps in Update. From 110 to 101 only
                // the background shows.
                case GameState.GSStart:
                    spriteBatch.Draw(BGImage, Vector2.Zero, Color.White);
                   
                    if (StartCount <= 150 && StartCount >= 111)
                    {
                        spriteBatch.Draw(Ready, new Vector2(450, 250), Color.White);
                    }
                    else if (StartCount <= 100 && StartCount >= 71)
                    {
                        spriteBatch.Draw(Three, new Vector2(500, 240), Color.White);
                    }
                    else if (StartCount <= 70 && StartCount >= 41)
                    {
                        spriteBatch.Draw(Two, new Vector2(500, 240), Color.White);
                    }
                    else if (StartCount <= 40 && StartCount >= 0)
                    {
                        spriteBatch.Draw(One, new Vector2(500, 240), Color.White);
                    }

                    break;

                // Visible only between the Update that selects a level and the next one, which
                // runs LoadLevel and leaves GSLoad.
                case GameState.GSLoad:
                    spriteBatch.DrawString(Font, "LOADING...", new Vector2(700, 470), Color.Yellow, 0, Vector2.Zero, 2, SpriteEffects.None, 1);
                    break;

                // The play scene is drawn in layers: background, active slicks, forklift, live
                // crates, then shelves over them, pickups, the light layer on levels 14 and 15,
                // the crosshair and the HUD, with the pause and meter overlays last.
                case GameState.GSPlay:
                    spriteBatch.Draw(BGImage, Vector2.Zero, Color.White);
                    


                    for (int i = 1; i < MaxOilSlicks; i++)
                    {
                        spriteBatch.Draw(OilSlicks[i].Sprite, OilSlicks[i].Position, null, Color.White, OilSlicks[i].Rotation, OilSlicks[i].Center, 1f, SpriteEffects.None, 0);
                    }

                    spriteBatch.Draw(ForkLift.Sprite, ForkLift.Position, null, ForkLift.Colour, ForkLift.Rotation, ForkLift.ForkLiftCenter, 1f, SpriteEffects.None, 0);

                    for (int i = 1; i < MaxCrates; i++)
                    {
                        if (Crates[i].Alive)
                        {
                            spriteBatch.Draw(Crates[i].Sprite, Crates[i].Position, null, Color.White, Crates[i].Rotation, Crates[i].Center, 1f, SpriteEffects.None, 0);
                        }
                    }

                    for (int i = 1; i < MaxShelves; i++)
                    {
                        spriteBatch.Draw(Shelves[i].Sprite, Shelves[i].Position, null, Color.White, Shelves[i].Rotation, Shelves[i].Center, 1f, SpriteEffects.None, 0);
                    }

                    if (SpeedPowerUp.Alive)
                    {
                        spriteBatch.Draw(SpeedPowerUp.Sprite, SpeedPowerUp.Position, null, Color.White, SpeedPowerUp.Rotation, SpeedPowerUp.Center, 1f, SpriteEffects.None, 0);
                    }

                    if (Shield.Alive)
                    {
                        spriteBatch.Draw(Shield.Sprite, Shield.Position, null, Color.White, Shield.Rotation, Shield.Center, 1f, SpriteEffects.None, 0);
                    }

                    if (LevelNumber == 14 || LevelNumber == 15)
                    {
                        // The origin (1920, 1080) is the point of the light layer placed on the
                        // forklift's position, so the layer moves with it.
                        spriteBatch.Draw(LightLayer, ForkLift.Position, null, Color.White, 0, new Vector2(1920, 1080), 1f, SpriteEffects.None, 0);
                    }

                    //Draws the target Where Crate is assigned
                    if (IsConnected)
                    {
                        // The crosshair frame is cut from its sheet by currentFrame; frame 3, for
                        // example, is the 60x200 rectangle starting at x 180.
                        spriteBatch.Draw(Crosshair.Sprite, Crosshair.Position, new Rectangle(currentFrame.X*frameSize.X, currentFrame.Y*frameSize.Y, frameSize.X, frameSize.Y), Color.White, 0, Crosshair.Center, 1f, SpriteEffects.None, 0);
                    }

                    //Display Font                 
                    spriteBatch.Draw(StopWatch, new Vector2(23, 601), Color.White);
                    // HUD text: seconds left, the current level's earnings, and crates left to
                    // deliver.
                    spriteBatch.DrawString(Font, GameTimer.ToString(), new Vector2(55, 629), Color.Red);
                    spriteBatch.DrawString(Font, "$" + Score.ToString(), new Vector2(1140, 645), Color.Yellow);
                    spriteBatch.DrawString(Font, CrateCount.ToString(), new Vector2(650, 645), Color.Yellow);
                    // Spinning crate frame from its sheet; frame 7, for example, starts at x 448.
                    spriteBatch.Draw(SpinningCrate, new Vector2(580, 639), new Rectangle(currentFrame2.X * frameSize2.X, currentFrame2.Y * frameSize2.Y, frameSize2.X, frameSize2.Y), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);

                    if (GamePaused)
                    {
                        // The pause overlay is drawn after the scene and HUD, so it covers both.
                        spriteBatch.Draw(PauseScreen, Vector2.Zero, Color.White);
                    }

                    if (ASSMode)
                    {
                        // The meter is drawn at (600, 650), the needle's rest point, so the
                        // needle's distance from there shows how long the meter has run.
                        spriteBatch.Draw(ASSMeter, new Vector2(600, 650), Color.White);
                        spriteBatch.Draw(Needle.Sprite, Needle.Position, null, Color.White, Needle.Rotation, Needle.Center, 1f, SpriteEffects.None, 0);
                    }

                    // The bubble shows only timed protection; permanent protection at resistance
                    // level 3 draws nothing.
                    if (Protected && ForkLift.ResistLevel != 3)
                    {
                        spriteBatch.Draw(Bubble, ForkLift.Position, null, Color.White, ForkLift.Rotation, ForkLift.ForkLiftCenter, 1, SpriteEffects.None, 0);
                    }

                    break;

                // Finish screen over the level background: out of time after a loss, otherwise
                // level complete with the level's earnings and total cash. A zero Score falls back
                // to showing the stored best for the level.
                case GameState.GSFinish:
                    spriteBatch.Draw(BGImage, Vector2.Zero, Color.White);
                    if (GameOver)
                    {
                        spriteBatch.Draw(OutOfTime, Vector2.Zero, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(LevelComplete, Vector2.Zero, Color.White);

                        if (Score == 0)
                        {
                            spriteBatch.DrawString(Font, "$" + LevelScores[LevelNumber].ToString(), new Vector2(700, 365), Color.Yellow);
                        }
                        else
                        {
                            spriteBatch.DrawString(Font, "$" + Score.ToString(), new Vector2(700, 365), Color.Yellow);
                        }
                        spriteBatch.DrawString(Font, "$" + TotalScore.ToString(), new Vector2(700, 470), Color.Yellow);
                    }
                    break;
            }

            spriteBatch.End();

            // base.Draw lets any registered drawable components draw after the scene.
            base.Draw(gameTime);
        }
    }
}

/*
 * Shows the screen after a failed fight: a scrolling backdrop, a title spelled from alphabet-sheet
 * glyphs, two three-line speech panels, and two options with a row of animated fires under the
 * current one. The constructor copies the fight's type, entry point and two random values, then
 * fills the left lines (dm1–dm3) and right lines (mm1–mm3) once; Draw only reads them afterwards.
 * Each Update advances the fires and the scroll, then GetInput can move levelfailedoption between
 * 0 and 1 and can push a fighter-select or stats screen. When the single menu entry is selected,
 * HandleScreenExit removes the screen and hands the chosen option to Global for other code to act
 * on.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace ValtaRa
{
    /// <summary>
    /// Extends MenuScreen with a single entry whose text is empty; the player's choice is carried
    /// in levelfailedoption rather than in which entry is picked, so the entry's Selected event is
    /// the only hook this class uses from the menu.
    /// </summary>
    class ContinueScreen : MenuScreen
    {
        /// <summary>
        /// Set once by the constructor when none of the four logical gamers' pads report connected;
        /// Draw then shows keyboard key caps instead of pad button images. It is not checked again,
        /// so a pad connected later keeps the keyboard hints for this screen instance.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Left-stick scale: X keeps its sign while Y is negated, so pushing the stick up gives a
        /// negative movement.Y, the same sign the d-pad up and MoveUp key set. A full upward tilt
        /// of 1.0 becomes -2.0.
        /// </summary>
        float MoveStickScale = 2.0f;
        float MoveStickScaleY = -2.0f;

        /// <summary>
        /// Cleared by the constructor for certain fight types. When false, GetInput returns before
        /// the option can change, so levelfailedoption keeps its default 0, and Draw skips the
        /// second option's glyphs.
        /// </summary>
        bool ReturnToMapAllowed = true;

        /// <summary>
        /// Current option: 0 is the upper row drawn as TRY AGAIN, 1 the lower row drawn as BACK TO
        /// MAP. It starts at 0, GetInput sets it only to 0 or 1, and HandleScreenExit copies it
        /// into Global.ContinueScreenSelection.
        /// </summary>
        int levelfailedoption;

        FightScene fight;
        ContentManager content;
        PlayerIndex playerindex;

        /// <summary>
        /// Latch so Update starts the continue music on its first call only rather than on every
        /// frame.
        /// </summary>
        bool MusicStarted = false;
        
        /// <summary>
        /// Copies of fight.Type and fight.EntryPoint. The text pickers compare FightSceneNum
        /// against fixed scene numbers, and for most scenes EntryPoint == -1 selects one text set
        /// while any other value selects a second set.
        /// </summary>
        int FightSceneNum = 0;
        int EntryPoint = 0;

        /// <summary>
        /// Two values drawn from fight.GetRandom in the constructor. random1 gates the left panel
        /// and chooses the bucket inside each scene's tips; random2 gates the right panel and,
        /// through the modulo in both random pickers, decides which random line is shown.
        /// </summary>
        int random1 = 0;
        int random2 = 0;

        /// <summary>
        /// Three lines of the left panel; Draw centers each on the same midpoint. An empty string
        /// draws nothing and measures zero width, so it never widens the icon offset.
        /// </summary>
        String dm1 = "";
        String dm2 = "";
        String dm3 = "";

        /// <summary>
        /// Three lines of the right panel, laid out like dm1–dm3 except that the head icon is
        /// placed to the right of the widest line.
        /// </summary>
        String mm1 = "";
        String mm2 = "";
        String mm3 = "";

        /// <summary>
        /// Tints for the two scrolling strips; the constructor switches both to greens on the
        /// TimeLord difficulty.
        /// </summary>
        Color bitstreamColor1 = Color.White;
        Color bitstreamColor2 = Color.Gray;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Set on the first frame B goes down; from then on Draw and Draw2 use TransitionAlpha
        /// instead of full opacity for the parts that are multiplied by alpha.
        /// </summary>
        bool ShowTransition = false;

        /// <summary>
        /// Held-state flags refreshed on each GetInput call. The per-pad X and Y flags keep last
        /// frame's state, which lets GetInput react to a press only on the frame it begins.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true; GetInput overwrites it from the live A state on its first call.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        /// <summary>
        /// One flag per pad for X and for Y, so a press on any pad is ignored while some pad still
        /// had the same button held on the previous frame.
        /// </summary>
        bool P1holdingx = false;
        bool P2holdingx = false;
        bool P3holdingx = false;
        bool P4holdingx = false;
        bool P1holdingy = false;
        bool P2holdingy = false;
        bool P3holdingy = false;
        bool P4holdingy = false;
        bool holdingb = false;

        /// <summary>
        /// Backdrop scroll speed in pixels per second; Update adds speed times elapsed seconds to
        /// bitstreamposition, e.g. 10 × 0.5 s = 5 px.
        /// </summary>
        int bitstreamspeed = 10;
        float bitstreamposition = 0.0f;
        /// <summary>
        /// Two rows of fire sprites, one per option row. Update animates both every frame and Draw
        /// shows only the row under the current option.
        /// </summary>
        List<Fire> fires = new List<Fire>();
        List<Fire> fires2 = new List<Fire>();

        /// <summary>
        /// Reused by each GetInput call: the stick values are written first, then overridden per
        /// axis by the d-pad or movement keys.
        /// </summary>
        Vector2 movement = new Vector2(0.0f, 0.0f);

        /// <summary>
        /// Builds all screen state up front. The text pickers read FightSceneNum, EntryPoint,
        /// random1 and random2, so those fields must be assigned before ChooseMMtext and
        /// ChooseDMtext run.
        /// </summary>
        public ContinueScreen(PlayerIndex playerindex, FightScene fight)
            : base("")
        {

            // Polls the pads of logical gamers One to Four once, only to choose between keyboard
            // and pad hints.
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // With none of the four pads connected, the bottom row is drawn with keyboard key
            // caps.
            if (!gamePadState.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // Resets the master sound volume to full when this screen is created.
            Global.ScreenManager.SetMasterSoundVolume(1.0f);

            // For fight type 4, returning to the map is allowed only once entry 4 of the first
            // player's LevelsBeaten is nonzero; type 43 below never allows it.
            if (fight.Type == 4)
            {
                if (Global.playerglobals[0].LevelsBeaten[4] == 0)
                {
                    ReturnToMapAllowed = false;
                }
            }

            if (fight.Type == 43)
            {
                ReturnToMapAllowed = false;
            }

            // Passes a quarter-second on-transition time to the base screen.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Copied before the pickers run, since both compare against these fields.
            FightSceneNum = fight.Type;
            EntryPoint = fight.EntryPoint;
                
            // Two separate GetRandom calls: random1 takes the first value and random2 the second,
            // so swapping them changes which panel each value drives.
            random1 = fight.GetRandom();

            random2 = fight.GetRandom();

            // Both pickers read the fields set just above; called before those assignments they
            // would see zeros, e.g. random2 = 0 gives 0 < 50 and taunt 0 % 39 = 0 every time.
            ChooseMMtext();
            ChooseDMtext();

            this.fight = fight;

            //create our pauseitem
            MenuEntry pauseItem = new MenuEntry("");

            //hook up our menu event handlers
            pauseItem.Selected += HandleScreenExit;

            //add the entries to the screen
            MenuEntries.Add(pauseItem);

            // y stays 0 and only moves both fire rows together if changed.
            int i = 0;

            int y = 0;

            // Ten fires spaced 36 px from x 480: the first at 480, the last at 480 + 9 × 36 = 804,
            // all at y 442. These are fixed screen coordinates, not derived from the viewport.
            for (i = 0; i < 10; i++)
            {
                Fire fire = new Fire(new Vector2(480 + (i * 36), 442 + y), 4.0f);

                fires.Add(fire);
            }

            // Twelve fires from x 436 to 436 + 11 × 36 = 832 at y 522, which is 80 px below the
            // first row and matches the 80 px Draw puts between the two option boxes.
            for (i = 0; i < 12; i++)
            {
                Fire fire = new Fire(new Vector2(436 + (i * 36), 522 + y), 4.0f);

                fires2.Add(fire);
            }

            // TimeLord difficulty recolors the strips green; Draw also switches text to lime and
            // the glyph rows to 84 for the same difficulty.
            if (Global.Difficulty == (int)GameLevel.TimeLord)
            {
                bitstreamColor1 = Color.Lime;
                bitstreamColor2 = Color.Green;
            }

            // Moves the base screen's title start down by 250 px.
            TitleStartY += 250;

            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Write-only setters that let the caller preset the latch flags; GetInput replaces
        /// holdinga and holdingb from live input on its next call.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }

        public bool HoldingB
        {
            set { holdingb = value; }
        }

        public bool HoldingX
        {
            set { holdingx = value; }
        }

        /// <summary>
        /// Creates the content manager on the first load only, so repeated LoadContent calls reuse
        /// the same instance.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
        }

        /// <summary>
        /// Order each frame: base update, one-time music start, fire animation, backdrop scroll,
        /// then input.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (!MusicStarted)
            {
                // The latch is set before playing, so the music call happens at most once per
                // screen instance.
                MusicStarted = true;

                Global.ScreenManager.PlayContinueScreenMusic();

            }

            // Both rows animate even though only one is drawn, so switching options shows fires
            // already in motion.
            foreach (Fire fire in fires)
            {
                fire.Update(gameTime);
            }

            foreach (Fire fire in fires2)
            {
                fire.Update(gameTime);
            }

            // Elapsed seconds for this frame; at 60 frames per second about 0.0167, which advances
            // the scroll by about 0.17 px.
            float elapsedtime = (float)(gameTime.ElapsedGameTime.TotalSeconds);

            bitstreamposition += (bitstreamspeed * elapsedtime);

            // Input runs last, after animation and scrolling have advanced.
            GetInput(gameTime);
        }

        /// <summary>
        /// Runs when the menu entry is selected. Plays the blip, removes this screen, then
        /// publishes the option and a finished flag through Global for code outside this class to
        /// act on; option 1 also sets Global.StartFightScene to false, while option 0 leaves it as
        /// it was.
        /// </summary>
        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayBlip1();
            
            ScreenManager.RemoveScreen(this);

            Global.ContinueScreenSelection = levelfailedoption;

            Global.ContinueScreenFinished = true;

            if (levelfailedoption == 1)
            {
                Global.StartFightScene = false;
            }
        }

        /// <summary>
        /// Empty override: a cancel press does nothing here, so HandleScreenExit is the only exit
        /// this class provides.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
        }

        /// <summary>
        /// Polls all four pads and the keyboard once per call. Triggers, bumpers, A, B and movement
        /// come from pad One plus the keyboard bindings; X and Y are read on every pad. Actions
        /// that open screens or change the option need IsActive, and when IsActive is false the
        /// matching held flags drop to false.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            KeyboardState keyboardState = Keyboard.GetState();

            

            // Level-held state: true on every frame the button or its bound key is down, false
            // otherwise.
            if (gamePadState.IsButtonDown(Buttons.LeftTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            if (gamePadState.IsButtonDown(Buttons.RightTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            // X on pad One or the F key opens fighter selection. The screen is added only if no
            // pad's X was held on the previous frame, so it fires once per press; because
            // P1holdingx is set right after, the later pad checks in this same frame see it and
            // don't add a second screen. Example: pads One and Two press X together, and only pad
            // One's check adds a screen. F matches the key cap shown in the keyboard hints.
            if ((gamePadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Keys.F)) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P1holdingx = true;
            }
            else
            {
                P1holdingx = false;
            }

            // Pads Two to Four follow the same pattern with no keyboard key, and every
            // fighter-select screen is added for logical gamer One's index whichever pad pressed
            // X.
            if (gamePadState2.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P2holdingx = true;
            }
            else
            {
                P2holdingx = false;
            }

            if (gamePadState3.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P3holdingx = true;
            }
            else
            {
                P3holdingx = false;
            }

            if (gamePadState4.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    Global.ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P4holdingx = true;
            }
            else
            {
                P4holdingx = false;
            }

            // Check for button press
            if ((gamePadState.IsButtonDown(Buttons.Y) || keyboardState.IsKeyDown(Keys.S)) && IsActive)
            {
                // Y on pad One or the S key opens the stats screen for logical gamer One, with the
                // same once-per-press rule across all four pads as X; S matches the keyboard hint.
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One),true,false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P1holdingy = true;
            }
            else
            {
                P1holdingy = false;
            }

            if (gamePadState2.IsButtonDown(Buttons.Y) && IsActive)
            {
                // Unlike X, each pad's Y opens the stats screen for that pad's own logical gamer,
                // e.g. pad Three passes LogicalGamerIndex.Three both to the screen and to
                // AddScreen.
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                }

                P2holdingy = true;
            }
            else
            {
                P2holdingy = false;
            }

            if (gamePadState3.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                }

                P3holdingy = true;
            }
            else
            {
                P3holdingy = false;
            }

            if (gamePadState4.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    Global.ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                }

                P4holdingy = true;
            }
            else
            {
                P4holdingy = false;
            }

            // Check for button press
            if ((gamePadState.IsButtonDown(Buttons.B) || keyboardState.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                // Only the first frame of a B press sets ShowTransition, which switches Draw to
                // TransitionAlpha; holding B longer changes nothing further.
                if (!holdingb)
                {
                    ShowTransition = true;
                }

                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            // A or its binding is tracked as held; confirming the option goes through the entry's
            // Selected handler, not through this flag.
            if ((gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Global.KeyBindings.A)) && IsActive)
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }

            // Stick values come first and are scaled by 2, so a half tilt of 0.5 already reaches
            // 1.0, the same magnitude a d-pad press sets.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamePadState.ThumbSticks.Left.Y * MoveStickScaleY;

            // The d-pad or movement keys replace the stick value on their axis; left is checked
            // first, so it wins when both left and right are down.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1.0f;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1.0f;
            }

            // Unlike left and right, the vertical override applies only while IsActive; otherwise
            // movement.Y keeps the stick value.
            if ((gamePadState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Global.KeyBindings.MoveUp)) && IsActive)
            {
                movement.Y = -1.0f;
            }
            else if ((gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Global.KeyBindings.MoveDown)) && IsActive)
            {
                movement.Y = 1.0f;
            }

            // Direction flags follow the final movement values; any nonzero component counts.
            if (movement.X > 0.0f)
            {
                holdingright = true;
            }
            else
            {
                holdingright = false;
            }

            if (movement.X < 0.0f)
            {
                holdingleft = true;
            }
            else
            {
                holdingleft = false;
            }

            if (movement.Y > 0.0f)
            {
                if (!holdingup)
                {
                    holdingup = true;
                }
            }
            else
            {
                holdingup = false;
            }

            if (movement.Y < 0.0f)
            {
                if (!holdingdown)
                {
                    holdingdown = true;
                }
            }
            else
            {
                holdingdown = false;
            }

            // Without return-to-map the option can never move off 0, so the flags above are still
            // refreshed but nothing is selected.
            if (!ReturnToMapAllowed)
            {
                return;
            }

            // Up (negative Y) picks option 0 and down picks option 1. The blip plays only when the
            // value actually changes, so holding a direction plays it once. Example: stick pushed
            // fully down reads -1, times -2 gives 2 > 0, so option 0 becomes 1 with one blip.
            if (movement.Y < 0.0f && IsActive)
            {
                if (levelfailedoption == 1)
                {
                    levelfailedoption = 0;
                    ScreenManager.PlayBlip1();
                }
            }
            else if (movement.Y > 0.0f && IsActive)
            {
                if (levelfailedoption == 0)
                {
                    levelfailedoption = 1;
                    ScreenManager.PlayBlip1();
                }
            }
        }

        /// <summary>
        /// Word-wraps text to fit textBox.Width. Each word is tested on the current line, and if
        /// line plus word is too wide the line is closed with a newline first. Example with each
        /// word 40 px, a space 10 px, width 100 and scale 1: AA (40) fits, AA BB (90) fits, AA BB
        /// CC (140) does not, giving "AA BB \nCC ".
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string result = string.Empty;
            string line = string.Empty;

            // Splitting on single spaces means two spaces in a row yield an empty word, which
            // still adds an extra space to the line.
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // Length() is the magnitude of the measured width-and-height vector, so line
                // height also counts toward the test; the result times scale is compared with the
                // box width.
                if ((font.MeasureString(line + word).Length() * scale) > textBox.Width)
                {
                    // If the first word alone is too wide, line is still empty here and the result
                    // starts with a bare newline; a word wider than the box is never split.
                    result = result + line + '\n';
                    line = string.Empty;
                }

                // Every word gets a trailing space, including the last one, so returned lines end
                // in a space.
                line = line + word + ' ';
            }

            return result + line;
        }

        /// <summary>
        /// Picks one of the three-line taunts by random2 modulo 39; e.g. random2 = 80 gives 80 % 39
        /// = 2. A negative random2 gives a negative remainder that matches no branch, leaving
        /// mm1–mm3 as they were, which is empty when called from the constructor.
        /// </summary>
        void ChooseRandomMilkmanText()
        {
            int numtoselect = 39;

            // The number of branches below must equal numtoselect: adding a taunt without raising
            // it leaves the new case unreachable, and lowering it hides the highest-numbered ones.
            int milkman = random2 % numtoselect; 
            
            if (milkman == 0)
            {
                mm1 = "GIVE UP NOW!";
                mm2 = "NO ONE DEFEATS ME ";
                mm3 = "AND MY MUSTACHE!";
            }
            else if (milkman == 1)
            {
                mm1 = "MAYBE YOU SHOULD ";
                mm2 = "TRY A CASUAL ";
                mm3 = "GAME INSTEAD.";
            }
            else if (milkman == 2)
            {
                mm1 = "I HEARD THE BEST ";
                mm2 = "STRATEGY IS TO STAND ";
                mm3 = "STILL AND GET PUNCHED.";
            }
            else if (milkman == 3)
            {
                mm1 = "YOU HAVE NO CHANCE.";
                mm2 = "WE'RE JUST TOO MEAN ";
                mm3 = "AND TOO NASTY.";
            }
            else if (milkman == 4)
            {
                mm1 = "MILKMAN IS THE ";
                mm2 = "MEASURING STICK ";
                mm3 = "FOR TOUGHNESS.";
            }
            else if (milkman == 5)
            {
                mm1 = "AND YOU THINK ";
                mm2 = "YOU'LL HAVE A CHANCE ";
                mm3 = "IF YOU GET TO ME?";
            }
            else if (milkman == 6)
            {
                mm1 = "TOO EASY!";
                mm2 = "MY GANG CANNOT ";
                mm3 = "BE STOPPED!";
            }
            else if (milkman == 7)
            {
                mm1 = "QUIT NOW!";
                mm2 = "YOU'RE JUST NOT";
                mm3 = "GOOD ENOUGH.";
            }
            else if (milkman == 8)
            {
                mm1 = "TRY AGAIN.";
                mm2 = "DOESN'T MATTER.";
                mm3 = "YOU'LL LOSE.";
            }
            else if (milkman == 9)
            {
                mm1 = "TOO BIG.";
                mm2 = "TOO STRONG.";
                mm3 = "TOO GOOD.";
            }
            else if (milkman == 10)
            {
                // A blank third line is allowed; Draw measures it as zero width, so only the first
                // two lines decide the icon position.
                mm1 = "NICE TRY,";
                mm2 = "BLOCKHEAD.";
                mm3 = "";
            }
            else if (milkman == 11)
            {
                mm1 = "THIS IS MY";
                mm2 = "CITY. YOU'RE";
                mm3 = "JUST A NOBODY.";
            }
            else if (milkman == 12)
            {
                mm1 = "I RULE SAN CRUCES.";
                mm2 = "GO HOME. STOP";
                mm3 = "WASTING MY TIME.";
            }
            else if (milkman == 13)
            {
                mm1 = "SAN CRUCES IS";
                mm2 = "AND ALWAYS WILL";
                mm3 = "BE MINE.";
            }
            else if (milkman == 14)
            {
                mm1 = "ANGRY YET?";
                mm2 = "THAT'S HOW";
                mm3 = "LOSING FEELS.";
            }
            else if (milkman == 15)
            {
                mm1 = "YOU WANNA TRY";
                mm2 = "ME? COME ON";
                mm3 = "DOWN.";
            }
            else if (milkman == 16)
            {
                mm1 = "THINK YOU'RE";
                mm2 = "GOOD ENOUGH?";
                mm3 = "HA HA HA HA!";
            }
            else if (milkman == 17)
            {
                mm1 = "YOU'RE SOFT.";
                mm2 = "MUST PLAY LOTSA";
                mm3 = "CASUAL GAMES.";
            }
            else if (milkman == 18)
            {
                mm1 = "ALL TALK.";
                mm2 = "COME ON AND";
                mm3 = "DO IT!";
            }
            else if (milkman == 19)
            {
                mm1 = "YOU PERFECTED";
                mm2 = "LOSING. HURRAH";
                mm3 = "FOR YOU.";
            }
            else if (milkman == 20)
            {
                mm1 = "SAN CRUCES";
                mm2 = "IS MY TURF!";
                mm3 = "HANDS OFF!";
            }
            else if (milkman == 21)
            {
                mm1 = "POWER DOWN.";
                mm2 = "YOU'RE NOT";
                mm3 = "GOING TO WIN.";
            }
            else if (milkman == 22)
            {
                mm1 = "YOU'RE JUST";
                mm2 = "A PUNK IN A";
                mm3 = "SILLY OUTFIT.";
            }
            else if (milkman == 23)
            {
                mm1 = "ZERO GAMING";
                mm2 = "SKILLS. BIG";
                mm3 = "FAT ZERO.";
            }
            else if (milkman == 24)
            {
                mm1 = "ARE THOSE";
                mm2 = "TEARS I SEE?";
                mm3 = "";
            }
            else if (milkman == 25)
            {
                mm1 = "TOO TOUGH?";
                mm2 = "GO BAKE A";
                mm3 = "CAKE.";
            }
            else if (milkman == 26)
            {
                mm1 = "SAN CRUCES";
                mm2 = "WILL ALWAYS";
                mm3 = "BE MY CITY.";
            }
            else if (milkman == 27)
            {
                mm1 = "TO BE THE MAN";
                mm2 = "YOU GOTTA";
                mm3 = "BEAT THE MAN.";
            }
            else if (milkman == 28)
            {
                mm1 = "WHAT'S YOUR";
                mm2 = "EXCUSE THIS";
                mm3 = "TIME?";
            }
            else if (milkman == 29)
            {
                mm1 = "I LOVE IT";
                mm2 = "WHEN YOU";
                mm3 = "GET BEAT.";
            }
            else if (milkman == 30)
            {
                mm1 = "LOOK AT YOU.";
                mm2 = "A HALF-WIT";
                mm3 = "MUTTONHEAD.";
            }
            else if (milkman == 31)
            {
                mm1 = "THIS GAME IS";
                mm2 = "MAKING YOU LOOK";
                mm3 = "LIKE A TOMFOOL.";
            }
            else if (milkman == 32)
            {
                mm1 = "YOU'RE SAT";
                mm2 = "SCORES ARE";
                mm3 = "A JOKE.";
            }
            else if (milkman == 33)
            {
                mm1 = "STOP NOW.";
                mm2 = "SAVE YOURSELF,";
                mm3 = "AND YOUR FAMILY.";
            }
            else if (milkman == 34)
            {
                mm1 = "WRONG TIME,";
                mm2 = "WRONG PLACE,";
                mm3 = "SCUTTLEBUTTS.";
            }
            else if (milkman == 35)
            {
                mm1 = "SMASHED LIKE";
                mm2 = "THE PORCELAIN";
                mm3 = "DOLL YOU ARE.";
            }
            else if (milkman == 36)
            {
                mm1 = "UGLY IS AS";
                mm2 = "UGLY DOES.";
                mm3 = "";
            }
            else if (milkman == 37)
            {
                mm1 = "BACK TO ";
                mm2 = "SCHOOL,";
                mm3 = "BABYCAKES.";
            }
            else if (milkman == 38)
            {
                mm1 = "WHAT'S YOUR";
                mm2 = "PRICE?";
                mm3 = "";
            }
        }

        /// <summary>
        /// Same scheme as the taunts with ten choices from random2 % 10, but the last case is an
        /// else, so remainder 9 and any negative remainder land there. Example: random2 = 47 gives
        /// 7.
        /// </summary>
        void ChooseRandomDojoText()
        {
            int numtoselect = 10;

            int dojo = random2 % numtoselect;

            if (dojo == 0)
            {
                dm1 = "I BELIEVE IN YOU.";
                dm2 = "NOW EXCUSE ME ";
                dm3 = "WHILE I MEDITATE.";
            }
            else if (dojo == 1)
            {
                dm1 = "DON'T WORRY!";
                dm2 = "JUST CONTINUE ";
                dm3 = "AND TRY AGAIN.";
            }
            else if (dojo == 2)
            {
                dm1 = "YOU CAN ACCESS ";
                dm2 = "STATS TO LEVEL UP ";
                dm3 = "BEFORE CONTINUING.";
            }
            else if (dojo == 3)
            {
                dm1 = "I HAVE FAITH ";
                dm2 = "IN YOUR SKILLS.";
                dm3 = "TRY AGAIN.";
            }
            else if (dojo == 4)
            {
                dm1 = "I'M SURE YOU ";
                dm2 = "WILL SUCCEED ";
                dm3 = "THIS TIME.";
            }
            else if (dojo == 5)
            {
                dm1 = "BELIEVE IN YOURSELF.";
                dm2 = "NOW I MUST GO ";
                dm3 = "AND MEDITATE.";
            }
            else if (dojo == 6)
            {
                dm1 = "IT'S ONLY A GAME. ";
                dm2 = "STAY CALM AND ";
                dm3 = "FOCUSED TO WIN.";
            }
            else if (dojo == 7)
            {
                dm1 = "MILKMAN IS NO ";
                dm2 = "MATCH FOR YOUR ";
                dm3 = "POWER. TRY AGAIN.";
            }
            else if (dojo == 8)
            {
                dm1 = "THIS TIME YOU'LL ";
                dm2 = "MAKE IT. I HAVE ";
                dm3 = "A STRONG FEELING.";
            }
            else
            {
                dm1 = "TRY PRESSING UP, UP,";
                dm2 = "DOWN, DOWN, LEFT, RIGHT...";
                dm3 = "JUST KIDDING.";
            }
        }

        /// <summary>
        /// Gives a random taunt whenever random2 is below 50; only from 50 up do the scene-specific
        /// lines for scenes 4 and 52 get a chance. Example: random2 = 20 shows taunt 20 % 39 = 20;
        /// random2 = 60 with scene 52 and EntryPoint 0 shows scene 52's second fixed text.
        /// </summary>
        void ChooseMMtext()
        {
            if (random2 < 50)
            {
                ChooseRandomMilkmanText();
                return;
            }

            // Scene 4 with EntryPoint -1 has a fixed text; any other entry point falls back to a
            // random taunt, still chosen by random2 % 39 from a value of at least 50.
            if (FightSceneNum == 4)
            {
                if (EntryPoint == -1)
                {
                    mm1 = "IF YOU CAN'T BEAT ";
                    mm2 = "MY WEAKEST MINIONS,";
                    mm3 = "YOU HAVE NO HOPE.";
                }
                else
                {
                    ChooseRandomMilkmanText();
                }
            }
            else if (FightSceneNum == 52)
            {
                // Scene 52 always gets fixed text here, one for EntryPoint -1 and one for every
                // other entry point.
                if (EntryPoint == -1)
                {
                    mm1 = "DEFEATED BY A ";
                    mm2 = "LOWLIFE STREET THUG.";
                    mm3 = "PATHETIC!";
                }
                else
                {
                    mm1 = "JUST ISN'T YOUR DAY ";
                    mm2 = "FOR A LEISURELY RIDE ";
                    mm3 = "ON THE LOCAL SUBWAY.";
                }
            }
            else
            {
                ChooseRandomMilkmanText();
            }
        }

        /// <summary>
        /// Gives a random tip whenever random1 is below 5, otherwise scene-specific text. The
        /// random fallback selects by random2 even though this gate uses random1. Every bucket
        /// threshold below compares random1, which is at least 5 past this gate, so a "&lt; 25"
        /// bucket in effect covers 5 through 24.
        /// </summary>
        void ChooseDMtext()
        {
            if (random1 < 5)
            {
                ChooseRandomDojoText();
                return;
            }

            // For each known scene, EntryPoint -1 picks one text set and any other entry point a
            // second set; scenes that match no branch get a random tip at the end.
            if (FightSceneNum == 4)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "USE ROLL ESCAPES TO ";
                    dm2 = "AVOID HIS POWERFUL ";
                    dm3 = "JUMPKICK ATTACK.";
                }
                else
                {
                    dm1 = "BE SURE TO USE YOUR ";
                    dm2 = "SPECIAL ATTACKS WHEN ";
                    dm3 = "FIGHTING TOUGH ENEMIES.";
                }
            }
            else if (FightSceneNum == 52)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "ATTACK QUICKLY ";
                    dm2 = "AND THEN RETREAT ";
                    dm3 = "WHEN FIGHTING BOSSES.";
                }
                else
                {
                    dm1 = "BE SURE TO USE YOUR ";
                    dm2 = "SPECIAL ATTACKS WHEN ";
                    dm3 = "FIGHTING TOUGH ENEMIES.";
                }
            }
            else if (FightSceneNum == 23)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "DASHING SPECIAL ATTACKS ";
                    dm2 = "ARE POWERFUL WEAPONS ";
                    dm3 = "WHEN FIGHTING BOSSES.";
                }
                else
                {
                    dm1 = "JUMP KICKS AND PROJECTILE ";
                    dm2 = "ATTACKS WORK WELL ";
                    dm3 = "AGAINST MOTORCYCLES.";
                }
            }
            else if (FightSceneNum == 117)
            {
                // Scene 117 has one fixed tip whatever the entry point.
                dm1 = "USE GRAB ATTACKS ";
                dm2 = "TO THWART A NINJA'S ";
                dm3 = "POWERFUL DEFENSE.";
            }
            else if (FightSceneNum == 41)
            {
                // Scene 41 has a fixed tip at EntryPoint -1 and a random tip otherwise; scene 9
                // below follows the same pattern.
                if (EntryPoint == -1)
                {
                    dm1 = "LARGE BOSSES WILL GRAB";
                    dm2 = "YOU FROM THE AIR IF ";
                    dm3 = "YOU OVERUSE JUMP KICKS.";
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else if (FightSceneNum == 9)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "KEEP YOUR DISTANCE ";
                    dm2 = "TO AVOID THE DEADLY ";
                    dm3 = "CAT ATTACKS.";
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else if (FightSceneNum == 2)
            {
                // Scene 2 at EntryPoint -1 buckets random1 at 25, 50 and 75; example random1 = 60
                // gives the third text. Other entry points get one fixed tip.
                if (EntryPoint == -1)
                {
                    if (random1 < 25)
                    {
                        dm1 = "USE EVADE ";
                        dm2 = "TO STAY AWAY ";
                        dm3 = "FROM HIS CHARGE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "THROW GARBAGE ";
                        dm2 = "YOU MUST. ";
                        dm3 = "";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "HE MUST HAVE ";
                        dm2 = "A WEAKNESS!";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "DID YOU TRY ";
                        dm2 = "THROWING THINGS ";
                        dm3 = "AT HIM?";
                    }
                }
                else
                {
                    dm1 = "USE A STRATEGIC RETREAT ";
                    dm2 = "TO RECHARGE YOUR ENERGY ";
                    dm3 = "AND GET YOUR SEA LEGS.";
                }
            }
            else if (FightSceneNum == 48)
            {
                // Scene 48 uses the same four buckets at EntryPoint -1 and the same fixed tip as
                // scene 2 for other entry points.
                if (EntryPoint == -1)
                {
                    if (random1 < 25)
                    {
                        dm1 = "WATCH OUT ";
                        dm2 = "FOR HIS ";
                        dm3 = "POWERFUL STOMP.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "USE EVADE ";
                        dm2 = "TO AVOID ";
                        dm3 = "THE WAVES.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "HE GETS ";
                        dm2 = "ANGRY WHEN ";
                        dm3 = "HE'S CORNERED.";
                    }
                    else
                    {
                        dm1 = "LOOK AT ";
                        dm2 = "THOSE BEADY ";
                        dm3 = "EYES.";
                    }
                }
                else
                {
                    dm1 = "USE A STRATEGIC RETREAT ";
                    dm2 = "TO RECHARGE YOUR ENERGY ";
                    dm3 = "AND GET YOUR SEA LEGS.";
                }
            }
            else if (FightSceneNum == 22)
            {
                if (EntryPoint == -1)
                {
                    // Scene 22 at EntryPoint -1: below 40 a fixed line, otherwise the generic
                    // large-boss picker, which then sees random1 of 40 or more and can return only
                    // its third or fourth text.
                    if (random1 < 40)
                    {
                        dm1 = "COULD IT BE SO HARD ";
                        dm2 = "TO FIND A SHIRT IN ";
                        dm3 = "HIS SIZE?";
                    }
                    else
                    {
                        ChooseGenericLargeBossDMtext();
                    }
                }
                else
                {
                    dm1 = "YOU NEED TO FIND ";
                    dm2 = "THE CULT KEY TO REACH ";
                    dm3 = "BROTHER ANTLERS.";
                }
            }
            else if (FightSceneNum == 55)
            {
                // Scenes 55, 54 and 53 share a shape: one fixed tip at EntryPoint -1, and four
                // random1 buckets at 25, 50 and 75 for other entry points.
                if (EntryPoint == -1)
                {
                    dm1 = "YOU'RE SO CLOSE.";
                    dm2 = "BE AGGRESSIVE, DON'T ";
                    dm3 = "LISTEN TO HER CHATTER.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "TO TAKE OUT LARGE ";
                        dm3 = "GROUPS ALL AT ONCE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "SOME CHARACTERS ARE ";
                        dm2 = "BETTER SUITED FOR TIMED ";
                        dm3 = "LEVELS THAN OTHERS.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "BAIT YOUR ENEMIES AND ";
                        dm2 = "TIME YOUR RAGE MODE ";
                        dm3 = "FOR BEST RESULTS.";
                    }
                    else
                    {
                        dm1 = "AUM SHINRIKYO USED ";
                        dm2 = "SARIN GAS TO ATTACK ";
                        dm3 = "THE TOKYO METRO IN 1995.";
                    }
                }
            }
            else if (FightSceneNum == 54)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "YOU'RE SO CLOSE.";
                    dm2 = "BE PATIENT, WAIT ";
                    dm3 = "FOR AN OPENING.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "DEAL WITH TORT REFORM ";
                        dm2 = "LATER. TODAY WE NEED ";
                        dm3 = "TO SAVE THESE SUITS.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "AN OAK LEAF WAITS.";
                        dm2 = "WHY PONDER THE GROUND ";
                        dm3 = "ON THIS SUMMER NIGHT?";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "WITH PATIENCE ";
                        dm2 = "A TRICKLING STREAM ";
                        dm3 = "ERODES MOUNTAINS.";
                    }
                    else
                    {
                        dm1 = "THE SLIGHTEST TOUCH ";
                        dm2 = "AND THESE AMBULANCE ";
                        dm3 = "CHASERS WILL SUE.";
                    }
                }
            }
            else if (FightSceneNum == 53)
            {
                if (EntryPoint == -1)
                {
                    dm1 = "YOU'RE ALMOST THERE.";
                    dm2 = "STAY BETWEEN THE BOSS ";
                    dm3 = "AND THAT OLD WOMAN.";
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "DON'T LET HER OUT ";
                        dm2 = "OF YOUR SIGHT. SHE'LL ";
                        dm3 = "GET HERSELF IN TROUBLE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "WOW, THAT OLD WOMAN ";
                        dm2 = "CAN REALLY FIGHT.";
                        dm3 = "FOR AN OLD WOMAN.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "DON'T WASTE A SECOND.";
                        dm2 = "IF IT MOVES, PUNCH IT.";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "BEES FORM A STRONG ";
                        dm2 = "PROTECTIVE BARRIER IN ";
                        dm3 = "THESE SITUATIONS.";
                    }
                }
            }
            else if (FightSceneNum == 49)
            {
                // Scene 49 has a fixed tip at EntryPoint -1; otherwise thirds at 33 and 66, so
                // random1 = 66 falls in the last.
                if (EntryPoint == -1)
                {
                    dm1 = "REMEMBER WHAT I ";
                    dm2 = "TAUGHT YOU. LET YOUR ";
                    dm3 = "TRAINING TAKE OVER.";
                }
                else
                {
                    if (random1 < 33)
                    {
                        dm1 = "THE BIGGER THEY ARE,";
                        dm2 = "THE HARDER THEY ARE ";
                        dm3 = "TO LIFT.";
                    }
                    else if (random1 < 66)
                    {
                        dm1 = "PICKED UP WEAPONS ";
                        dm2 = "HAVE LIMITED USES.";
                        dm3 = "USE THEM WISELY.";
                    }
                    else
                    {
                        dm1 = "BEAT ALL THE SUBWAYS,";
                        dm2 = "AND YOU'LL EARN  ";
                        dm3 = "A NEW CARD.";
                    }
                }
            }
            else if (FightSceneNum == 20)
            {
                // Scene 20 has four buckets at 25, 50 and 75 in both branches, with different
                // texts per entry point.
                if (EntryPoint == -1)
                {
                    if (random1 < 25)
                    {
                        dm1 = "PICK UP THE ENEMIES ";
                        dm2 = "THAT COME OUT OF THE VAN,";
                        dm3 = "AND THROW THEM BACK AT IT.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "IN CASE I FORGOT TO ";
                        dm2 = "MENTION IT BEFORE, TRY ";
                        dm3 = "NOT TO GET RUN OVER.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "THE VAN IS VULNERABLE ";
                        dm2 = "WHEN IT STOPS.";
                        dm3 = "FIND A WEAK SPOT.";
                    }
                    else
                    {
                        dm1 = "MOST PROJECTILE ATTACKS ";
                        dm2 = "AREN'T VERY USEFUL ";
                        dm3 = "AGAINST THE VAN.";
                    }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "WISELY WHEN THE ODDS ";
                        dm3 = "ARE OVERWHELMING.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "THE RIOT COPS CAN ";
                        dm2 = "DO A LOT OF THE ";
                        dm3 = "FIGHTING FOR YOU.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "TRY NOT TO ";
                        dm2 = "GET RUN OVER ";
                        dm3 = "BY THAT VAN.";
                    }
                    else
                    {
                        dm1 = "TRY NOT TO LET THE";
                        dm2 = "RIOT COPS GET RUN";
                        dm3 = "OVER BY THAT VAN.";
                    }
                }
            }
            else if (FightSceneNum == 37)
            {
                if (EntryPoint == -1)
                {
                    ChooseRandomDojoText();
                }
                else
                {
                    // Scene 37 away from EntryPoint -1: random1 below 75 gives the first text, the
                    // rest the second; at EntryPoint -1 a random tip.
                    if (random1 < 75)
                    {
                        dm1 = "LISTEN FOR THE BELL.";
                        dm2 = "WHEN IT RINGS ANOTHER ";
                        dm3 = "WAVE IS COMING.";
                    }
                    else
                    {
                        dm1 = "YOU SHOULD HAVE ";
                        dm2 = "HIRED A RING-SIDE ";
                        dm3 = "MANAGER.";
                    }
                }
            }
            else if (FightSceneNum == 19)
            {
                if (EntryPoint == -1)
                {
                    // Scene 19 at EntryPoint -1 uses three buckets: below 25, below 50, and the
                    // rest; other entry points get a random tip.
                    if (random1 < 25)
                    {
                        dm1 = "TRY TO LURE ";
                        dm2 = "HIM AWAY FROM ";
                        dm3 = "THE SKUNKS.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "THIN OUT THE  ";
                        dm2 = "ENEMY RANKS FIRST.";
                        dm3 = "DIVIDE AND CONQUER.";
                    }
                    else
                    {
                        dm1 = "HOW DID HE TRAIN ";
                        dm2 = "THOSE SKUNKS?";
                        dm3 = "";
                    }
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else if (FightSceneNum == 26)
            {
                if (EntryPoint == -1)
                {
                    // Scene 26 at EntryPoint -1 splits in two at 50; other entry points get a
                    // random tip.
                    if (random1 < 50)
                    {
                        dm1 = "WORK FAST TO ";
                        dm2 = "AVOID THE ";
                        dm3 = "APPROACHING FIRE.";
                    }
                    else
                    {
                        dm1 = "TRY FINDING A  ";
                        dm2 = "SAFE SPOT BETWEEN ";
                        dm3 = "THE FIRE LINES.";
                    }
                }
                else
                {
                    ChooseRandomDojoText();
                }
            }
            else if (FightSceneNum == 31)
            {
                // Scene 31 uses four buckets at EntryPoint -1 and three (below 25, below 50, the
                // rest) otherwise.
                if (EntryPoint == -1)
                {
                    if (random1 < 25)
                    {
                        dm1 = "YOU NEED TO FIND ";
                        dm2 = "A WAY TO TURN OFF ";
                        dm3 = "THOSE FLOOR VENTS.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "HIS GEAR GIVES HIM ";
                        dm2 = "AN ADVANTAGE, TRY ";
                        dm3 = "TO KNOCK IT OFF.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "WATCH OUT FOR HIS ";
                        dm2 = "DASH KICK!";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "YOU MUST HURRY, YOU WON'T ";
                        dm2 = "SURVIVE LONG IF YOU KEEP ";
                        dm3 = "BREATHING THOSE CHEMICALS.";
                    }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "AVOID THE FLOOR VENTS ";
                        dm2 = "AT ALL COSTS. YOU DON'T ";
                        dm3 = "HAVE PROPER PROTECTIVE GEAR.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "SOMETIMES VIOLENCE ";
                        dm2 = "IS NOT THE ANSWER.";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "THE WORKERS LOOK SICK.";
                        dm2 = "I WONDER WHAT ";
                        dm3 = "HAPPENED TO THEM.";
                    }
                }
            }
            else if (FightSceneNum == 32)
            {
                // Scene 32 is the mirror case: a random tip at EntryPoint -1 and three buckets
                // otherwise.
                if (EntryPoint == -1)
                {
                    ChooseRandomDojoText();
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "THERE MUST BE A WAY ";
                        dm2 = "TO TURN OFF THE SELF ";
                        dm3 = "DESTRUCT SEQUENCE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "LOOK FOR CHANCES TO TAKE ";
                        dm2 = "OUT LARGE GROUPS OF ENEMIES ";
                        dm3 = "WITH SPECIAL ATTACKS.";
                    }
                    else
                    {
                        dm1 = "TIME YOUR RAGE MODE SO ";
                        dm2 = "YOU HAVE IT WHEN YOU ";
                        dm3 = "NEED IT MOST.";
                    }
                }
            }
            else if (FightSceneNum == 149)
            {
                // For scenes 149, 38 and 139 both entry-point branches hold the same texts, so
                // EntryPoint doesn't change the outcome; scene 82 differs only by one trailing
                // space.
                if (EntryPoint == -1)
                {
                    if (random1 < 25)
                    {
                        dm1 = "I HOPE YOU'RE USING EVADE ";
                        dm2 = "TO DODGE ATTACKS, THIS ";
                        dm3 = "ISN'T A ROCKY MOVIE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "THAT BATTERY DISPLAY ";
                        dm2 = "ON THE MAINFRAMES ";
                        dm3 = "MUST MEAN SOMETHING.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "DODGE HIS PUNCH THEN ";
                        dm2 = "COUNTER-PUNCH!";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "THE ROBOT SEEMS TO HAVE ";
                        dm2 = "MULTIPLE MODES. STAY AWAY ";
                        dm3 = "WHEN IT'S AT FULL POWER.";
                    }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "I HOPE YOU'RE USING EVADE ";
                        dm2 = "TO DODGE ATTACKS, THIS ";
                        dm3 = "ISN'T A ROCKY MOVIE.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "THAT BATTERY DISPLAY ";
                        dm2 = "ON THE MAINFRAMES ";
                        dm3 = "MUST MEAN SOMETHING.";
                    }
                    else if (random1 < 75)
                    {
                        dm1 = "DODGE HIS PUNCH THEN ";
                        dm2 = "COUNTER-PUNCH!";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "THE ROBOT SEEMS TO HAVE ";
                        dm2 = "MULTIPLE MODES. STAY AWAY ";
                        dm3 = "WHEN IT'S AT FULL POWER.";
                    }
                }
            }
            else if (FightSceneNum == 82)
            {
                if (EntryPoint == -1)
                {
                    // Fifths at 20, 40, 60 and 80; example random1 = 55 gives the third text.
                    if (random1 < 20)
                    {
                        dm1 = "THERE IS A TIME ";
                        dm2 = "TO FIGHT AND A TIME ";
                        dm3 = "TO DEFEND YOURSELF.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "MAYBE THERE IS ";
                        dm2 = "A WAY TO INTERRUPT ";
                        dm3 = "HER MEDITATION.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "CLEAR OUT HER GOONS FIRST,";
                        dm2 = "STUDIES SHOW MULTITASKING ";
                        dm3 = "IS COUNTERPRODUCTIVE.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "TRY A ROPE-A-DOPE UNTIL ";
                        dm2 = "YOU SEE AN OPENING.";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "WAIT FOR HER TO ";
                        dm2 = "WEAR HERSELF OUT,";
                        dm3 = "THEN GO IN FOR THE KILL.";
                    }
                }
                else
                {
                    if (random1 < 20)
                    {
                        dm1 = "THERE IS A TIME ";
                        dm2 = "TO FIGHT AND A TIME ";
                        dm3 = "TO DEFEND YOURSELF.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "MAYBE THERE IS ";
                        dm2 = "A WAY TO INTERRUPT ";
                        dm3 = "HER MEDITATION.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "CLEAR OUT HER GOONS FIRST,";
                        dm2 = "STUDIES SHOW MULTITASKING ";
                        dm3 = "IS COUNTERPRODUCTIVE.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "TRY A ROPE-A-DOPE UNTIL ";
                        dm2 = "YOU SEE AN OPENING.";
                        dm3 = "";
                    }
                    else
                    {
                        dm1 = "WAIT FOR HER TO ";
                        dm2 = "WEAR HERSELF OUT, ";
                        dm3 = "THEN GO IN FOR THE KILL.";
                    }
                }
            }
            else if (FightSceneNum == 38)
            {
                if (EntryPoint == -1)
                {
                    if (random1 < 20)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "WISELY WHEN THE ODDS ";
                        dm3 = "ARE OVERWHELMING.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "DON'T TAKE YOUR FOOT ";
                        dm2 = "OFF THE GAS, ";
                        dm3 = "OR THEY'LL SWARM YOU.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "TAKE OUT FLAMETHROWERS ";
                        dm2 = "AND GUNS FIRST. CONFISCATE ";
                        dm3 = "WEAPONS IF YOU CAN.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "MAINTAIN A HIGH ";
                        dm2 = "VIOLENCE OF ACTION. ";
                        dm3 = "DON'T LOSE THE MOMENTUM.";
                    }
                    else
                    {
                        dm1 = "ONCE YOU GET THE CHANCE, ";
                        dm2 = "JUMP UP AND GRAB ONE OF ";
                        dm3 = "THE HELICOPTERS.";
                    }
                }
                else
                {
                    if (random1 < 20)
                    {
                        dm1 = "USE SPECIAL ATTACKS ";
                        dm2 = "WISELY WHEN THE ODDS ";
                        dm3 = "ARE OVERWHELMING.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "DON'T TAKE YOUR FOOT ";
                        dm2 = "OFF THE GAS, ";
                        dm3 = "OR THEY'LL SWARM YOU.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "TAKE OUT FLAMETHROWERS ";
                        dm2 = "AND GUNS FIRST. CONFISCATE ";
                        dm3 = "WEAPONS IF YOU CAN.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "MAINTAIN A HIGH ";
                        dm2 = "VIOLENCE OF ACTION. ";
                        dm3 = "DON'T LOSE THE MOMENTUM.";
                    }
                    else
                    {
                        dm1 = "ONCE YOU GET THE CHANCE, ";
                        dm2 = "JUMP UP AND GRAB ONE OF ";
                        dm3 = "THE HELICOPTERS.";
                    }
                }
            }
            else if (FightSceneNum == 139)
            {
                if (EntryPoint == -1)
                {
                    if (random1 < 20)
                    {
                        dm1 = "NOT SURE WHAT TO SAY,";
                        dm2 = "NEVER RIDDEN AN OSTRICH ";
                        dm3 = "THROUGH A MINEFIELD.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "JUMP OVER THE MINES, ";
                        dm2 = "I KNOW THAT PART ";
                        dm3 = "IS IMPORTANT.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "STAY FOCUSED,";
                        dm2 = "IT'S NOT VERY FAR ";
                        dm3 = "TO THE END.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "WAIT UNTIL YOUR ";
                        dm2 = "MOM HEARS ";
                        dm3 = "ABOUT THIS.";
                    }
                    else
                    {
                        dm1 = "THERE'S A SECRET ITEM ";
                        dm2 = "HIDDEN SOMEWHERE ";
                        dm3 = "IN THE MINEFIELD.";
                    }
                }
                else
                {
                    if (random1 < 20)
                    {
                        dm1 = "NOT SURE WHAT TO SAY,";
                        dm2 = "NEVER RIDDEN AN OSTRICH ";
                        dm3 = "THROUGH A MINEFIELD.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "JUMP OVER THE MINES, ";
                        dm2 = "I KNOW THAT PART ";
                        dm3 = "IS IMPORTANT.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "STAY FOCUSED,";
                        dm2 = "IT'S NOT VERY FAR ";
                        dm3 = "TO THE END.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "WAIT UNTIL YOUR ";
                        dm2 = "MOM HEARS ";
                        dm3 = "ABOUT THIS.";
                    }
                    else
                    {
                        dm1 = "THERE'S A SECRET ITEM ";
                        dm2 = "HIDDEN SOMEWHERE ";
                        dm3 = "IN THE MINEFIELD.";
                    }
                }
            }
            else if (FightSceneNum == 33)
            {
                if (EntryPoint == -1)
                {
                    // Scene 33 uses fifths at EntryPoint -1 and three buckets (below 25, below 50,
                    // the rest) otherwise.
                    if (random1 < 20)
                    {
                        dm1 = "SOMETIMES A STRATEGIC ";
                        dm2 = "RETREAT IS THE BEST OPTION,";
                        dm3 = "EVEN IF MAKES YOU A COWARD.";
                    }
                    else if (random1 < 40)
                    {
                        dm1 = "YOU NEED TO ";
                        dm2 = "CONFISCATE THOSE ";
                        dm3 = "FLAMETHROWERS ASAP.";
                    }
                    else if (random1 < 60)
                    {
                        dm1 = "DON'T GET OVERLY ";
                        dm2 = "AGGRESSIVE. GETTING ";
                        dm3 = "SHOT REALLY HURTS.";
                    }
                    else if (random1 < 80)
                    {
                        dm1 = "HE'S NOT GOING TO DROP THE ";
                        dm2 = "MINIGUN WILLINGLY. BET HE ";
                        dm3 = "NEVER RUNS OUT OF BULLETS.";
                    }
                    else
                    {
                        dm1 = "STAY OUT OF HIS ";
                        dm2 = "SIGHTLINE. DON'T ";
                        dm3 = "GIVE HIM A CLEAN SHOT.";
                    }
                }
                else
                {
                    if (random1 < 25)
                    {
                        dm1 = "CONFISCATE WEAPONS AS ";
                        dm2 = "QUICKLY AS YOU CAN. DON'T ";
                        dm3 = "LET THEM PICK THEM BACK UP.";
                    }
                    else if (random1 < 50)
                    {
                        dm1 = "TAKE THE FIGHT TO THEM, ";
                        dm2 = "THIS IS NO TIME ";
                        dm3 = "FOR LOLLYGAGGING.";
                    }
                    else
                    {
                        dm1 = "YOU MAY WANT TO SAVE ";
                        dm2 = "THE ROCKS FOR WHEN ";
                        dm3 = "YOU REALLY NEED THEM.";
                    }
                }
            }
            else if (FightSceneNum == 146 || FightSceneNum == 159 ||FightSceneNum == 160 || FightSceneNum == 161)
            {
                // Scenes 146, 159, 160 and 161 share one set and ignore EntryPoint: random1 below
                // 25, below 50, or the rest.
                if (random1 < 25)
                {
                    dm1 = "DON'T JUMP ";
                    dm2 = "ON THE CAB!";
                    dm3 = "";
                }
                else if (random1 < 50)
                {
                    dm1 = "I MAY HAVE FORGOT ";
                    dm2 = "TO MENTION YOU CAN ";
                    dm3 = "FALL OFF TRUCKS.";
                }
                else
                {
                    dm1 = "ESCAPES AND DASH ATTACKS";
                    dm2 = "ARE DANGEROUS ON TRUCKS.";
                    dm3 = "TRY GRABBING ENEMIES.";
                }
            }
            else
            {
                // Any scene not listed gets a random tip from random2 % 10.
                ChooseRandomDojoText();
            }
        }

        /// <summary>
        /// Four buckets on random1 at 25, 50 and 75; example random1 = 30 gives the second text.
        /// Callers decide which part of that range can reach it.
        /// </summary>
        void ChooseGenericLargeBossDMtext()
        {
            if (random1 < 25)
            {
                dm1 = "LARGE BOSSES WILL GRAB ";
                dm2 = "YOU FROM THE AIR IF ";
                dm3 = "YOU OVERUSE JUMP KICKS.";
            }
            else if (random1 < 50)
            {
                dm1 = "YOU NEED TO USE ";
                dm2 = "THE ROLL ESCAPE TO ";
                dm3 = "EVADE LARGE BOSSES.";
            }
            else if (random1 < 75)
            {
                dm1 = "WATCH OUT FOR THE BIG STOMP.";
                dm2 = "DON'T STAY CLOSE TO ";
                dm3 = "HIM FOR TOO LONG. ";
            }
            else
            {
                dm1 = "THROW MINIONS AT LARGE ";
                dm2 = "BOSSES TO ATTACK FROM ";
                dm3 = "A SAFE RANGE. ";
            }
        }

        /// <summary>
        /// Draws in order: background fill, two scrolling strips, the title glyphs, both speech
        /// panels with head icons, the option outline and fires, the option glyphs, then the input
        /// hints. Everything is in one SpriteBatch Begin/End with immediate sorting, so each draw
        /// lands on top of the ones before it.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float alpha = 1.0f;

            // The fade alpha applies only after B was pressed, and only to the background fill,
            // the option outlines and the hint row; the strips, title, panels, fires and option
            // glyphs stay at full opacity.
            if (ShowTransition)
            {
                alpha = TransitionAlpha;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // scalable
            var transform = Matrix.CreateScale(new Vector3(1, 1, 0))
                * Matrix.CreateTranslation(0, 0, 0);
            // Scale (1,1,0) with zero translation leaves x and y unchanged; PointClamp sampling
            // keeps the enlarged glyphs and strips blocky instead of smoothed.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);

            // Column index of each letter in the alphabet sheet; a glyph's source x is 22 times
            // its index, e.g. r = 17 gives x 374.
            int a = 0;
            int b = 1;
            int c = 2;
            int d = 3;
            int e = 4;
            int f = 5;
            int g = 6;
            int h = 7;
            int i = 8;
            int j = 9;
            int k = 10;
            int l = 11;
            int m = 12;
            int n = 13;
            int o = 14;
            int p = 15;
            int q = 16;
            int r = 17;
            int s = 18;
            int t = 19;
            int u = 20;
            int v = 21;
            int w = 22;
            int x = 23;
            int y = 24;
            int z = 25;

            int realx = 0;

            int realy = 0;

            Color color = Color.Yellow;

            int row = 0;
            // Source row y for the big title glyphs (alphabetrowheight) and the option glyphs
            // (row): 20 and 0 normally, both 84 on TimeLord, where the text color also becomes
            // lime.
            int alphabetrowheight = 20;

            if (Global.Difficulty == (int)GameLevel.TimeLord)
            {
                row = 84;
                alphabetrowheight = 84;
                color = Color.Lime;
            }

            //DRAW TOP TEXT

            realx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);
            // Top margin is a tenth of the viewport height, e.g. 72 px on a 720-high viewport;
            // realx is the horizontal center.
            realy = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f);
            //draw full screen black
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);
            
            // Back strip: a 2000×110 source at 10× scale with a half-opacity tint, shifted left by
            // bitstreamposition; the front strip (2000×54 at 20×) moves five times as fast. After
            // 10 s at speed 10 the back strip is at x -100 and the front at -500.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150.0f), new Rectangle(0, 872, 2000, 120 - 10), bitstreamColor1 * 0.5f, 0.0f, new Vector2(0, 0), 10.0f, SpriteEffects.None, 1.0f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition * 5, 100.0f), new Rectangle(0, 796, 2000, 60 - 6), bitstreamColor2, 0.0f, new Vector2(0, 0), 20.0f, SpriteEffects.None, 1.0f);

            // Title advance is 88 px per glyph with a 128 px step for the word gap. Offsets run 0
            // to 656, so the last glyph ends at 744, and starting at realx - 372 centers the title
            // on realx.
            int xpos = 0;

            //draw "game over"
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * g, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * a, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * m, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * e, alphabetrowheight, 22, 21), Color.White);
            xpos += 128;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * o, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * v, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * e, alphabetrowheight, 22, 21), Color.White);
            xpos += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - (372) + xpos, realy, 88, 80), new Rectangle(22 * r, alphabetrowheight, 22, 21), Color.White);
            
            // Panels start 120 px below the title's top, e.g. y 192 on a 720-high viewport.
            realy += 120;

            realx = 80; 
            
            // ptx is the panel span and 140 the room kept for the icon.
            int ptx = 540;
            int ptw = 180;
            
            // width becomes half of the widest of the three lines, so the icon clears the longest
            // line whichever one it is.
            Vector2 vect = Global.ScreenManager.SmallFont.MeasureString(dm1);
            
            int width = (int)vect.X/2;
            
            if ((Global.ScreenManager.SmallFont.MeasureString(dm2).X / 2) > width)
            {
                width = (int)Global.ScreenManager.SmallFont.MeasureString(dm2).X/2;
            }
            
            if ((Global.ScreenManager.SmallFont.MeasureString(dm3).X / 2) > width)
            {
                width = (int)Global.ScreenManager.SmallFont.MeasureString(dm3).X/2;
            }
            
            // Left panel midpoint: 80 + 140 + (540 - 140) / 2 = 420, independent of the viewport
            // size.
            int midx = realx + 140 + ((ptx - 140) / 2);
            
            // The left icon ends 150 px short of the widest line's left edge: its x is midx -
            // width - 150, drawn 138×132 from a 46×44 source, three times its size.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(((midx - width) - 150), realy + 65 - 50, 138, 132), new Rectangle(84, 146, 46, 44), Color.White);
        
            //dm1 - text line 1
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm1, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(dm1).X / 2)), (float)(realy + 40)), color);

            //dm2 - text line 2
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm2, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(dm2).X / 2)), (float)(realy + 40 + 35)), color);

            //dm3 - text line 3
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, dm3, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(dm3).X / 2)), (float)(realy + 40 + 70)), color);


            // Same widest-line measure for the right panel, reusing vect and width.
            vect = Global.ScreenManager.SmallFont.MeasureString(mm1);

            width = (int)vect.X/2;
            
            if ((Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2) > width)
            {
                width = (int)Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2;
            }

            if ((Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2) > width)
            {
                width = (int)Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2;
            }

            // The right panel mirrors the left from the right edge: realx = viewport width - 540 -
            // 80, e.g. 660 on a 1280-wide viewport, giving midx = 660 + 200 = 860.
            realx = ScreenManager.GraphicsDevice.Viewport.Width - ptx - 80;

            midx = realx + ((ptx - 140) / 2);

            // The right icon starts at the widest line's right edge, midx + width; 114×132 from a
            // 38×44 source, also three times its size.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(midx + width, realy + 60 - 50, 114, 132), new Rectangle(46, 146, 38, 44), Color.White);
        
            //mm1 - text line 1
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm1, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(mm1).X / 2)), (float)(realy + 40)), color);

            //mm2 - text line 2
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm2, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(mm2).X / 2)), (float)(realy + 40 + 35)), color);

            //mm3 - text line 3
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, mm3, new Vector2((float)(midx - (Global.ScreenManager.SmallFont.MeasureString(mm3).X / 2)), (float)(realy + 40 + 70)), color);

            //DRAW MIDDLE TEXT

            realx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);

            // The option area starts 190 px below the panels' top, e.g. y 382 on a 720-high
            // viewport.
            realy += 190;

            int safety = Global.ForcedTitleSafeAreaY * 2;
            if (safety == 0)
            {
                safety = 144;
            }

            // Multiplying by 0 zeroes every channel including alpha, so the outlines below draw
            // nothing visible; the fire row is what marks the current option.
            Color backcolor = new Color(255, 204, 0) * 0.0f;
            // Option 0's box sits at realy and option 1's 80 px lower, the same gap the two fire
            // rows have.
            if (levelfailedoption == 0)
            {
                int starty = realy;
                int startx = realx - 300;
                int boxwidth = 600;
                int boxheight = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, boxwidth, 5), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty + boxheight, boxwidth, 5), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx + boxwidth - 5, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), backcolor * alpha);

                foreach (Fire fire in fires)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }
            else
            {
                int starty = realy + 80;
                int startx = realx - 300;
                int boxwidth = 600;
                int boxheight = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, boxwidth, 5), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty + boxheight, boxwidth, 5), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), backcolor * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx + boxwidth - 5, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), backcolor * alpha);

                foreach (Fire fire in fires2)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }

            // Option glyphs sit 20 px below the box top.
            realy += 20;

            // Option glyphs are 44×40, twice the 22×20 source, with 44 px advances and 66 for word
            // gaps. TRY AGAIN's eight glyphs end at 374, so realx - 186 roughly centers it.
            xpos = 0;

            //draw "try again"
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * t, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * r, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * y, row, 22, 20), Color.White);
            xpos += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * a, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * g, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * a, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * i, row, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 186 + xpos, realy, 44, 40), new Rectangle(22 * n, row, 22, 20), Color.White);

            // The second option is 80 px below the first, matching the box offset.
            realy += 80;

            xpos = 0;

            // Hidden when returning to the map is not allowed; the box and fires still follow
            // levelfailedoption, which then stays 0.
            if (ReturnToMapAllowed)
            {
                //draw "back to map"
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * b, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * a, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * c, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * k, row, 22, 20), Color.White);
                xpos += 66;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * t, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * o, row, 22, 20), Color.White);
                xpos += 66;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * m, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * a, row, 22, 20), Color.White);
                xpos += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * p, row, 22, 20), Color.White);
            }

            //DRAW BOTTOM TEXT


            realx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);

            // The hint row sits 50 px above the bottom tenth, e.g. 720 - 72 - 50 = 598.
            realy = ScreenManager.GraphicsDevice.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly)
            {
                // Total hint width = the three key caps, the three labels, 5 px after each cap and
                // 15 px after the first two labels; the sum doesn't depend on label order. Half of
                // it is subtracted from the center so the row is centered.
                int keysw = Global.KeyBindings.KeyboardKeyDisplayedLength("F") + Global.KeyBindings.KeyboardKeyDisplayedLength("S") + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                int cfpos = keysw + 5;
                int stpos = cfpos + (int)this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X + 15 + 5;
                int hcpos = stpos + (int)this.ScreenManager.Font.MeasureString("SELECT").X + 15 + 5;
                int totalw = hcpos + (int)this.ScreenManager.Font.MeasureString("STATS").X;

                realx = realx - (totalw/2);
                Vector2 strpos = new Vector2(realx, realy + 10);
                // Key caps are drawn 10 px above the label line, then y returns for the label
                // beside them.
                strpos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("F", spriteBatch, strpos, alpha);
                strpos.Y += 10;
                strpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("F") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "CHANGE FIGHTER", strpos, color * alpha);
                strpos.X += (int)this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X + 15;
                strpos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("S", spriteBatch, strpos, alpha);
                strpos.Y += 10;
                strpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("S") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "STATS", strpos, color * alpha);
                strpos.X += (int)this.ScreenManager.Font.MeasureString("STATS").X + 15;
                strpos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, strpos, alpha);
                strpos.Y += 10;
                strpos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
                spriteBatch.DrawString(this.ScreenManager.Font, "SELECT", strpos, color * alpha);
            }
            else
            {
                // Pad hints: three columns 160 px apart centered on the viewport middle. Each
                // button image is 20×20 at 2× with origin (0,20), so it spans realx ± 20 and ends
                // at realy + 10, with its label centered just below.
                realx -= 160;
                spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Vector2(realx - 20, realy + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20.0f), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "CHANGE", new Vector2(realx - (Global.ScreenManager.Font.MeasureString("CHANGE").X / 2.0f), realy + 20), color * alpha);
                spriteBatch.DrawString(Global.ScreenManager.Font, "FIGHTER", new Vector2(realx - (Global.ScreenManager.Font.MeasureString("FIGHTER").X / 2.0f), realy + 40), color * alpha);
                realx += 160;
                spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Vector2(realx - 20, realy + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20.0f), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "STATS", new Vector2(realx - (Global.ScreenManager.Font.MeasureString("STATS").X / 2.0f), realy + 20), color * alpha);
                realx += 160;
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(realx - 20, realy + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20.0f), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(realx - (Global.ScreenManager.Font.MeasureString("SELECT").X / 2.0f), realy + 20), color * alpha);
            }

            // end scalable
            spriteBatch.End();

            // The batch is ended before base.Draw runs.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Alternate layout using the same fade rule and background fill: lime 700×150 outlines
        /// around the current option, option glyphs from row 0 with a caption line under each, and
        /// a single select hint. Only the outline follows levelfailedoption; both options' glyphs
        /// are always drawn.
        /// </summary>
        public void Draw2(GameTime gameTime)
        {
            float alpha = 1.0f;

            if (ShowTransition)
            {
                alpha = TransitionAlpha;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // scalable
            var transform = Matrix.CreateScale(new Vector3(1, 1, 0))
                * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);

            int safety = Global.ForcedTitleSafeAreaY * 2;
            if (safety == 0)
            {
                safety = 144;
            }
            
            int a = 0;
            int b = 1;
            int c = 2;
            int d = 3;
            int e = 4;
            int f = 5;
            int g = 6;
            int h = 7;
            int i = 8;
            int j = 9;
            int k = 10;
            int l = 11;
            int m = 12;
            int n = 13;
            int o = 14;
            int p = 15;
            int q = 16;
            int r = 17;
            int s = 18;
            int t = 19;
            int u = 20;
            int v = 21;
            int w = 22;
            int x = 23;
            int y = 24;
            int z = 25;

            int realx = 0;

            int realy = 0;

            //DRAW TOP TEXT

            //draw full screen black
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);

            realx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);

            // Options start 50 px below the top tenth; option 1's outline is 190 px below option
            // 0's.
            realy = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + 50;

            if (levelfailedoption == 0)
            {
                int starty = realy;
                int startx = realx - 350;
                int boxwidth = 700;
                int boxheight = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, boxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty + boxheight, boxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx + boxwidth - 5, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            }
            else
            {
                int starty = realy + 190;
                int startx = realx - 350;
                int boxwidth = 700;
                int boxheight = 150;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, boxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty + boxheight, boxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx + boxwidth - 5, starty, 5, boxheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            }

            // Option glyphs sit 40 px inside the outline top; the caption is another 40 px down.
            realy = realy + 40;

            //draw "try again"
            int xpos = 0;

            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * t, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * r, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * y, 0, 22, 20), Color.White);
            xpos += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * a, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * g, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * a, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * i, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle((realx) - 186 + xpos, realy, 44, 40), new Rectangle(22 * n, 0, 22, 20), Color.White);

            string temp2 = "THATTA BOY! GIVE IT ANOTHER GO.";

            temp2.ToUpper();

            realy = realy + 40;

            // The caption is centered by its width in Font but lowered by its height in SmallFont.
            spriteBatch.DrawString(Global.ScreenManager.Font, temp2, new Vector2(realx - (Global.ScreenManager.Font.MeasureString(temp2).X / 2.0f), realy + Global.ScreenManager.SmallFont.MeasureString(temp2).Y), Color.White * alpha);

            // The second option starts 150 px below the first caption's line.
            realy += 150;

            //draw "back to map"
            xpos = 0;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * b, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * a, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * c, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * k, 0, 22, 20), Color.White);
            xpos += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * t, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * o, 0, 22, 20), Color.White);
            xpos += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * m, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * a, 0, 22, 20), Color.White);
            xpos += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(realx - 218 + xpos, realy, 44, 40), new Rectangle(22 * p, 0, 22, 20), Color.White);

            string temp3 = "YOU'RE A QUITTER, BUT WE LOVE YOU.";

            temp3.ToUpper();

            realy = realy + 40;

            spriteBatch.DrawString(Global.ScreenManager.Font, temp3, new Vector2(realx - (Global.ScreenManager.Font.MeasureString(temp3).X / 2.0f), realy + Global.ScreenManager.SmallFont.MeasureString(temp3).Y), Color.White * alpha);

            //DRAW BOTTOM TEXT

            realx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);

            realy = ScreenManager.GraphicsDevice.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1) - 50;

            // Keyboard mode shows one centered caption built from the A binding's display string;
            // pad mode shows the A button image above SELECT.
            if (KeyBoardOnly)
            {
                string temp4 = Global.KeyBindings.AString() + " TO SELECT";

                spriteBatch.DrawString(Global.ScreenManager.Font, temp4, new Vector2(realx - (Global.ScreenManager.Font.MeasureString(temp4).X / 2.0f), realy + 20), Color.Yellow * alpha);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(realx - 20, realy + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20.0f), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(realx - (Global.ScreenManager.Font.MeasureString("SELECT").X / 2.0f), realy + 20), Color.Yellow * alpha);
            }
            

            // end scalable
            spriteBatch.End();

            // As in Draw, the batch is closed before base.Draw runs.
            base.Draw(gameTime);
        }
    }
}

/*
 * Shows one player's level-up page: the chosen fighter's animation and stats, five attribute
 * gauges that unspent level points can be moved into, and tabs to the neighbouring pages. The
 * constructor and SetRPGStartLevels copy fighter attributes from Global.playerglobals into two
 * working arrays, a baseline and an edited copy. Input read in GetInput changes only the edited
 * copy and the points count, and SaveRPGLevels writes them back and saves. Update polls input each
 * frame unless a popup or another screen covers this one, and Draw renders from the working
 * arrays. Page changes and the B exit path ask whether to save whenever AnythingToSave finds
 * pending edits, and an optional tutorial overlay locks the page until it slides away.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace ValtaRa
{
    /// <summary>
    /// Builds on MenuScreen for its transitions, entry list and selection. Pads and keys are also
    /// polled directly in GetInput.
    /// </summary>
    class LevelUpScreen : MenuScreen
    {
        /// <summary>
        /// Slide state of the tutorial box: coming moves it right into place, showing holds it
        /// while phases change, and going moves it left off screen. When the slide-out ends, the
        /// state is set back to showing, not coming, and the overlay flag is cleared.
        /// </summary>
        enum showstate { coming, showing, going };
        ////// Characters
        private ContentManager content;
        /// <summary>
        /// Fighter sprite drawn in the character window. Its CharacterNumber is updated whenever a
        /// bumper or Z/X changes fighter, so the picture follows the selection.
        /// </summary>
        private CharacterAnimation animation;
        /// <summary>
        /// Index of the fighter being edited, used as the row in every per-character array here.
        /// LoadContent replaces this default with the fighter stored for this gamer in
        /// Global.playercharacter.
        /// </summary>
        private ValtaRaMember characternum = ValtaRaMember.drkarate;
        public ValtaRaMember CharacterNum
        {
            get { return characternum; }
            set { characternum = value; }
        }
        Rectangle titlesafearea;  // Use for title safe area
        private Rectangle viewport;
        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        private Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        /// <summary>
        /// Physical pad slot, used for GamePad.GetState and when adding screens. logicalGamerIndex
        /// is derived from it in the constructor and selects this player's entry in the Global
        /// per-player arrays.
        /// </summary>
        PlayerIndex playerIndex;
        LogicalGamerIndex logicalGamerIndex;
        ///////Tutorial
        bool SHOWoverlayonthisscreen = false;
        /// <summary>
        /// True while the tutorial box is on screen. Every editing, fighter-change and page-change
        /// action in GetInput and HandleInput checks it, so the page stays locked until
        /// DrawTutorialOverlayObject finishes the slide-out and clears it.
        /// </summary>
        bool SHOWINGoverlaycurrently = false;
        /// <summary>
        /// Tutorial page shown, from 1 to totalphases. DrawTutorialOverlayObject has text for
        /// phases 1 through 8.
        /// </summary>
        int phase = 1;
        int totalphases = 8;
        /// <summary>
        /// Seconds given to each phase. DisplayTimeInSeconds is reset to this on each phase change
        /// and set to 0 to end the tutorial; the overlay moves on once that value is 0 or below.
        /// </summary>
        float phaseDisplayTimeInSeconds = 8.0f;
        float DisplayTimeInSeconds = 8.0f;
        /// <summary>
        /// Tutorial box size in pixels. The centred resting X and the off-screen start X are both
        /// derived from BoxWidth, so changing it keeps the slide in and out matched.
        /// </summary>
        int BoxWidth = 600;
        int BoxHeight = 150;
        Vector2 UpperLeftPosition;
        /// <summary>
        /// Three positions for the tutorial box: where it rests, where it starts off screen, and
        /// where it is drawn this frame while sliding.
        /// </summary>
        Vector2 StartUpperLeftPosition;
        Vector2 CurrentUpperLeftPosition;
        showstate ShowState;
        /// <summary>
        /// Set once in the constructor when none of the four logical gamers has a connected pad.
        /// Draw then shows keyboard key prompts instead of controller buttons.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Milliseconds left in the current blink half for the LEVELUP, PERKS and POINTS
        /// highlights: 1000 ms visible, then 500 ms hidden.
        /// </summary>
        float flashingtimer = 1000f;
        bool flashingshow = true;

        /// <summary>
        /// Same blink scheme for the tutorial's continue prompt, 600 ms on and 300 ms off. Update
        /// steps it only when the tutorial is enabled for this screen.
        /// </summary>
        float flashingtutorialtimer = 600f;
        bool flashingtutorialshow = true;

        /// <summary>
        /// Update copies ScreenManager.popupshowing here and the covered flag into
        /// CoveredByOtherScreen. GetInput is skipped while a message box is up, and Draw returns
        /// early while another screen covers this one.
        /// </summary>
        bool showingMessageBox = false;
        bool CoveredByOtherScreen = false;
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5=" SCORES";
        int overlayxcoordinate = -250;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Number of fighters handled. The load and save loops, the pending-edit check and the
        /// fighter wrap-around all stop at this count, which matches the 20 rows of the category
        /// and description tables.
        /// </summary>
        int numberOfActiveCharacters = 20;
        /// <summary>
        /// Unspent level points per fighter. The arrays are sized for 50 fighters and 12
        /// attributes, but this code only reads and writes the first numberOfActiveCharacters rows
        /// and columns 0 to 4.
        /// </summary>
        int[] RPGPointsToAssign = new int[50];
        /// <summary>
        /// Baseline levels, as loaded from or last saved to the global record. Subtracting can
        /// never take a gauge below this, so only points added since the last load or save can be
        /// taken back.
        /// </summary>
        public int[,] RPGStartLevels = new int[50, 12];
        /// <summary>
        /// Edited levels, shown in the gauges and written back by SaveRPGLevels. Columns 0 to 4
        /// hold Strength, Speed, Defense, Special and the fighter's own fifth attribute, in the
        /// order of characterCategory.
        /// </summary>
        public int[,] RPGAdjustedLevels = new int[50, 12];

        /// <summary>
        /// When false, Draw ignores TransitionAlpha and draws fully opaque. The B path sets it
        /// true, and the rejected page-change prompt sets it false.
        /// </summary>
        bool ShowTransition = true;

        /// <summary>
        /// Direction of the last page change: true for the right trigger or Tab (to PerksScreen),
        /// false for the left trigger or Back (to ScoreScreen). It is set before
        /// HandleScreenChange, so the confirm handlers, which run later, still know the target.
        /// </summary>
        bool goright = true;
        /// <summary>
        /// Thumbstick multipliers. Y is negated so that pushing the stick up gives a negative
        /// movement.Y, the same as the D-pad mapping where up is -1.
        /// </summary>
        const float MoveStickScale = 2f;
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Edge-detection flags, one per control. An action fires only on the frame its control
        /// goes from released to pressed, and the flag stays true until release, so holding a
        /// button does not repeat the action.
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
        /// Starts true, so an A or Space still held from the previous screen has to be released
        /// before it can advance the tutorial.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        /// <summary>
        /// Per-frame direction built in GetInput from the stick and D-pad. Update zeroes it after
        /// input has been read.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);
        /// <summary>
        /// Selected gauge row, 0 to 4, wrapped by CategoryAdvance and CategoryBack. It picks the
        /// gauge that left and right change and the description that Draw shows.
        /// </summary>
        int activecategory = 0;

        /// <summary>
        /// Three colours per fighter row: index 0 fills the gauges, 1 draws gauge edges and tick
        /// marks, and 2 draws the selection and description frames. Draw reads the row for
        /// characternum.
        /// </summary>
        readonly Color[,] characterColors = 
            {
                {Color.Aquamarine,Color.Teal,Color.Blue}, //doctor
                {Color.Red,Color.SaddleBrown,Color.Crimson}, //Steroid
                {Color.Yellow,Color.Gray,Color.Orange}, //Beekeeper
                {Color.Magenta,Color.Purple,Color.CadetBlue}, //Hella
                {Color.LightGoldenrodYellow,Color.Olive,Color.Yellow}, //OGrady
                {Color.DarkOrange,Color.DarkGreen,Color.Orange}, //Kid
                {Color.SkyBlue,Color.Blue,Color.DodgerBlue}, //Preston
                {Color.Green,Color.DarkGreen,Color.Lime}, //Capt
                {Color.White,Color.DimGray,Color.LightPink}, //Steven
                {Color.DarkRed,Color.DimGray,Color.BlueViolet}, //Ash
                {Color.Red,Color.White,Color.Blue}, //Zot
                {Color.DarkGoldenrod,Color.DimGray,Color.DarkBlue},//Kodoskhin
                {Color.Brown,Color.Red,Color.Pink}, //Quentin
                {Color.CornflowerBlue,Color.DarkBlue,Color.OldLace}, //Milkman
                {Color.Pink,Color.Crimson,Color.Silver}, //Lady Chop
                {Color.Red,Color.Blue,Color.Silver,}, //robotunicorn
                {Color.Green,Color.SandyBrown,Color.LightBlue},  //farooq
                {Color.Red,Color.SandyBrown,Color.LightSalmon},  //red
                {Color.Gold,Color.SandyBrown,Color.White},  //goldenfalcon
                {Color.SkyBlue,Color.SandyBrown,Color.Blue},  //hazardous

                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
                {Color.Red,Color.White,Color.Blue},
            };
        /// <summary>
        /// Gauge labels per fighter, five columns matching the RPGAdjustedLevels columns. The first
        /// four are shared by all fighters, and the fifth names the fighter's own attribute.
        /// </summary>
        readonly string[,] characterCategory =
            {
                {"Strength","Speed","Defense","Special","Medicine"}, //doctor
                {"Strength","Speed","Defense","Special","Bench Press"}, //Steroid
                {"Strength","Speed","Defense","Special","Honey"}, //Beekeeper
                {"Strength","Speed","Defense","Special","Hotness"}, //Hella
                {"Strength","Speed","Defense","Special","Beard"}, //OGrady
                {"Strength","Speed","Defense","Special","Mischief"}, //Kid
                {"Strength","Speed","Defense","Special","Classiness"}, //Preston
                {"Strength","Speed","Defense","Special","Revenge"}, //Capt
                {"Strength","Speed","Defense","Special","Wealth"}, //Steven
                {"Strength","Speed","Defense","Special","Wits"}, //Ash
                {"Strength","Speed","Defense","Special","Cunning"}, //Zot
                {"Strength","Speed","Defense","Special","Sloth"}, //Kodoskhin
                {"Strength","Speed","Defense","Special","Claws"}, //Quentin
                {"Strength","Speed","Defense","Special","Mustache"}, //Milkman
                {"Strength","Speed","Defense","Special","Slice"}, //Lady Chop
                {"Strength","Speed","Defense","Special","Wishes"},
                {"Strength","Speed","Defense","Special","Wisdom"},
                {"Strength","Speed","Defense","Special","Steel"},
                { "Strength","Speed","Defense","Special","Hydraulics"},
                { "Strength","Speed","Defense","Special","Honor"}

            };
        /// <summary>
        /// Marker drawn to the left of each gauge label: "+", "-" or empty. The table has the same
        /// shape as characterCategory.
        /// </summary>
        readonly string[,] characterCategoryPlusMinus =
            {
                {"","","","+",""}, //doctor
                {"+","","","-",""}, //Steroid
                {"-","","","",""}, //Beekeeper
                {"","","+","",""}, //Hella
                {"","","","",""}, //OGrady
                {"-","+","","",""}, //Kid
                {"","","","+",""}, //Preston
                {"+","","","",""}, //Capt
                {"","","","",""}, //Steven
                {"","","+","",""}, //Ash
                {"","","","",""}, //Zot
                {"","","","",""}, //Kodoskhin
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
                {"","","","",""},
            };
        /// <summary>
        /// Text shown in the description box for the selected gauge, indexed by fighter and
        /// activecategory. Draw wraps it with ParseText to fit the box width.
        /// </summary>
        readonly string[,] characterCategoryDescription =
            {
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Dr. Karate has above average Special.",
                "Adding points to the Medicine gauge increases Dr. Karate's healing and projectile attack skills."}, //doctor
                {"Adding points to the Strength gauge increases attack and lift power. Steroid has above average Strength.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Steroid has below average Special.",
                "Adding points to the Bench Press gauge increases damage done when Steroid throws an object at an enemy."}, //Steroid
                {"Adding points to the Strength gauge increases attack and lift power. The Beekeeper has below average Strength.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Honey gauge increases the power of The Beekeeper's Bee attacks."}, //Beekeeper
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Hotness gauge makes it easier for Hella to convert enemies using her Flirtatious Kiss attack."}, //Hella
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Beard gauge increases the power of O'Grady's taser."}, //OGrady
                {"Adding points to the Strength gauge increases attack and lift power. The Kid has below average Strength.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Mischief gauge increases the power of the Kid's Slingshot attacks."}, //Kid
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Classiness gauge increases the strength of Preston's Gun attack."}, //Preston
                {"Adding points to the Strength gauge increases attack and lift power. De Capitan has above average Strength.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Revenge gauge increases the strength of De Capitan's Bomb attacks."}, //Capt
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Wealth gauge increases the strength of Steven's Lucite Gun attack."}, //Steven
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Wit gauge increases the stength of Ash's Psychic attack."}, //Ash
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Cunning gauge increases the strength of Zotmeister's Ball Lightning attack."}, //Zot
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Sloth gauge won't help Kodoshin get out of that chair, but it will increase the strength of his Chair Lunge attack."}, //Kodoskhin
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Claw gauge increases the strength of Quentin's Claw Lunge attack."}, //Quentin
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Mustache gauge increases the strength of The Milkman's Gun attack."}, //Milkman
                {"Adding points to the Strength gauge increases attack and lift power.",
                "Adding points to the Speed gauge increases run and escape speed.",
                "Adding points to the Defense gauge decreases damage when attacked.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points.",
                "Adding points to the Slice gauge increases the strength of Lady Chop Chop's Slash Dash attack."},
                {"Adding points to the Strength gauge increases attack and lift power. Robot Unicorn has average Strength.",
                "Adding points to the Speed gauge increases run and escape speed. Robot Unicorn has average Speed.",
                "Adding points to the Defense gauge decreases damage when attacked. Robot Unicorn has average Defense.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Robot Unicorn has average Special.",
                "Adding points to the Wishes gauge increases the number of magical pixies Robot Unicorn can control."}, //Robot Unicorn
                {"Adding points to the Strength gauge increases attack and lift power. Farooq has average Strength.",
                "Adding points to the Speed gauge increases run and escape speed. Farooq has average Speed.",
                "Adding points to the Defense gauge decreases damage when attacked. Farooq has average Defense.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Farooq has average Special.",
                "Adding points to the Wisdom gauge increases Farooq's healing skills."}, //Farooq
                {"Adding points to the Strength gauge increases attack and lift power. Omar the Red has average Strength.",
                "Adding points to the Speed gauge increases run and escape speed. Omar the Red has average Speed.",
                "Adding points to the Defense gauge decreases damage when attacked. Omar the Red has average Defense.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Omar the Red has average Special.",
                "Adding points to the Steel gauge increases damage done when Omar the Red throws an object at an enemy."}, //Red
                {"Adding points to the Strength gauge increases attack and lift power. Golden Falcon has average Strength.",
                "Adding points to the Speed gauge increases run and escape speed. Golden Falcon has average Speed.",
                "Adding points to the Defense gauge decreases damage when attacked. Golden Falcon has average Defense.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Golden Falcon has average Special.",
                "Adding points to the Hydraulics gauge increases damage done when Golden Falcon throws an object at an enemy."}, //Golden Falcon
                {"Adding points to the Strength gauge increases attack and lift power. Al Hazardous has average Strength.",
                "Adding points to the Speed gauge increases run and escape speed. Al Hazardous has average Speed.",
                "Adding points to the Defense gauge decreases damage when attacked. Al Hazardous has average Defense.",
                "Adding points to the Special gauge makes the special meter regenerate quicker and special attacks take less points. Al Hazardous has average Special.",
                "Adding points to the Honor gauge increases Al Hazardous's healing skills."}, //Hazardous



            };
        /// <summary>
        /// Sets up the page for one player. Turning showtransition off shortens the entrance to
        /// 0.25 s and drops the fade. Turning showtutorial on starts the tutorial overlay already
        /// sliding in, which locks editing until the overlay has finished.
        /// </summary>
        public LevelUpScreen(PlayerIndex playerindex, bool showtransition, bool showtutorial)
            : base("")
        {
            // Polls the pads of all four logical gamers only to decide KeyBoardOnly. With any pad
            // connected, controller prompts are drawn.
            GamePadState state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!state.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
            {
                KeyBoardOnly = true;
            }
            Global.CheckForDLC();

            ShowTransition = showtransition;
            // Without the fade, the entrance time is cut to a quarter second.
            if (!showtransition)
            {
                this.TransitionOnTime = TimeSpan.FromSeconds(0.25f);
            }
            // A single blank entry whose Selected event leads to HandleScreenExit. HandleInput
            // passes index 0 to OnSelectEntry to reach it.
            MenuEntry toggleSoundMenuEntry = new MenuEntry("");
            toggleSoundMenuEntry.Selected += HandleScreenExit;
            color = Color.White;
            MenuEntries.Add(toggleSoundMenuEntry);
            this.TitleStartY += 250;
            playerIndex = playerindex;
            // logicalGamerIndex must be set before SetRPGStartLevels, which uses it to read this
            // gamer's record from Global.playerglobals.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);
            SetRPGStartLevels();
            ydrawoffsetforPC = 50;
            if (showtutorial == true)
            {
                SHOWoverlayonthisscreen = true;
            }
            // The box rests centred on a 1280-pixel-wide layout: 1280 / 2 - 600 / 2 = 340. It
            // starts at X = -600, one box width to the left, so it begins fully off screen.
            UpperLeftPosition.Y = 250;
            UpperLeftPosition.X = 1280 / 2 - BoxWidth / 2;
            StartUpperLeftPosition.X = -1 * BoxWidth;
            StartUpperLeftPosition.Y = 250;
            CurrentUpperLeftPosition = StartUpperLeftPosition;
            ShowState = showstate.coming;
            // With the tutorial on, the overlay is flagged as visible straight away, so GetInput
            // and HandleInput are locked from the first frame.
            if (SHOWoverlayonthisscreen)
            {
                SHOWINGoverlaycurrently = true;
            }
        }
        /// <summary>
        /// Creates the content manager on the first load only, reloads the current fighter from
        /// Global.playercharacter, builds its animation and stores the viewport rectangles.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            // Replaces the field's default with the fighter saved for this gamer, so the animation
            // created next shows that fighter.
            characternum = (ValtaRaMember)Global.playercharacter[(int)logicalGamerIndex];
            animation = new CharacterAnimation(content, 4f, (int)CharacterNum, true, 0);

            titlesafearea = ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;  // For title safe area
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;  // For touch viewport code  
        }
        /// <summary>
        /// Copies the unspent points and five attributes of each of the first
        /// numberOfActiveCharacters fighters from this gamer's record into both RPGStartLevels and
        /// RPGAdjustedLevels. Because both copies start equal, AnythingToSave reports nothing
        /// pending until a point is moved. The constructor calls it, and SaveRPGLevels calls it
        /// again after each save so that the saved values become the new baseline.
        /// </summary>
        private void SetRPGStartLevels()
        {

            for (int i = 0; i < numberOfActiveCharacters; i++)
            {
                RPGPointsToAssign[i] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caPointsToAssign];
                RPGAdjustedLevels[i, 0] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caStrength];
                RPGStartLevels[i, 0] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caStrength];
                RPGAdjustedLevels[i, 1] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed];
                RPGStartLevels[i, 1] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed];
                RPGAdjustedLevels[i, 2] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caDefense];
                RPGStartLevels[i, 2] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caDefense];
                RPGAdjustedLevels[i, 3] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial];
                RPGStartLevels[i, 3] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial];
                RPGAdjustedLevels[i, 4] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caUnique];
                RPGStartLevels[i, 4] = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caUnique];

            }
        }
        /// <summary>
        /// Reads input first, then runs the base update and steps both blink timers by the frame's
        /// elapsed milliseconds.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            showingMessageBox = ScreenManager.popupshowing;
            CoveredByOtherScreen = coveredByOtherScreen;
            // Input is read only when nothing covers this screen and no popup is open, so presses
            // meant for a message box do not also edit gauges.
            if (!coveredByOtherScreen && !showingMessageBox)
            {   // no messagebox is shown and this screen has focus
                GetInput();
            }
            // movement is cleared after use, so no direction carries into a frame where GetInput
            // is skipped.
            movement.Y = 0;
            movement.X = 0;
            // false is passed for coveredByOtherScreen, so the base update always runs as if this
            // screen were uncovered, whatever the caller passed in.
            base.Update(gameTime, otherScreenHasFocus, false);
            // Example: with 16 ms frames, the 1000 ms visible half lasts about 63 frames. At zero
            // or below the state flips and the timer is reloaded with the other half's full
            // length; any overshoot is not carried over.
            flashingtimer =flashingtimer-gameTime.ElapsedGameTime.Milliseconds;
            if (flashingtimer <= 0)
            {
                if (flashingshow)
                {
                    flashingshow = false;
                    flashingtimer = 500;
                }
                else
                {
                    flashingshow = true;
                    flashingtimer = 1000;
                }
            }
            // The tutorial prompt blinks only on screens where the tutorial was enabled, and this
            // timer keeps running after the overlay has closed.
            if (SHOWoverlayonthisscreen)
            {
                flashingtutorialtimer = flashingtutorialtimer - gameTime.ElapsedGameTime.Milliseconds;
                if (flashingtutorialtimer <= 0)
                {
                    if (flashingtutorialshow)
                    {
                        flashingtutorialshow = false;
                        flashingtutorialtimer = 300;
                    }
                    else
                    {
                        flashingtutorialshow = true;
                        flashingtutorialtimer = 600;
                    }
                }
            }
        }
        /// <summary>
        /// Handles menu-select and cancel through the InputState helpers, separately from the raw
        /// polling in GetInput. Nothing happens here while the tutorial is on screen.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (SHOWoverlayonthisscreen && SHOWINGoverlaycurrently)
            {
                return;
            }
            PlayerIndex index;
            // Select plays exit sound 2 and selects entry 0, whose handler is HandleScreenExit.
            if (input.IsMenuSelect(ControllingPlayer, out index))
            {
                ScreenManager.PlayExit(2);
                OnSelectEntry(0, index);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out index))
            {
                // Cancel plays exit sound 1 and calls ExitScreen directly, without the
                // AnythingToSave check that the other exit paths make.
                ScreenManager.PlayExit(1);
                ExitScreen();
            }
        }
        /// <summary>
        /// Moves one unspent point into the selected gauge of the current fighter. Nothing changes
        /// when no points are left or the gauge is already above 19, so a gauge tops out at 20.
        /// Example: a gauge at 19 with 2 points becomes 20 with 1 point, and a further press is
        /// refused.
        /// </summary>
        public void CategoryAddPoints()
        {
            if (RPGPointsToAssign[(int)characternum] < 1 ||
                RPGAdjustedLevels[(int)characternum, activecategory] > 19)
            {
                return;
            }
            else
            {
                RPGAdjustedLevels[(int)characternum, activecategory]++;
                RPGPointsToAssign[(int)characternum]--;
                Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
            }
        }
        /// <summary>
        /// Takes one point back from the selected gauge. It refuses at the baseline level and at 0,
        /// so only points added since the last load or save can be returned. Example: baseline 5,
        /// gauge 7, 1 point left: two presses leave the gauge at 5 with 3 points, and a third press
        /// does nothing.
        /// </summary>
        public void CategorySubtractPoints()
        {
            if (RPGAdjustedLevels[(int)characternum, activecategory] ==
                RPGStartLevels[(int)characternum, activecategory] ||
                RPGAdjustedLevels[(int)characternum, activecategory] < 1)
            {
                return;
            }
            else
            {
                RPGAdjustedLevels[(int)characternum, activecategory]--;
                RPGPointsToAssign[(int)characternum]++;
                Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
            }
        }
        /// <summary>
        /// Moves the selection one row down, wrapping from 4 to 0. CategoryBack moves up and wraps
        /// from 0 to 4. Both play the blip, including when they wrap.
        /// </summary>
        public void CategoryAdvance()
        {
            activecategory++;
            if (activecategory > 4)
            {
                activecategory = 0;
            }
            ScreenManager.PlayBlip1();
        }
        public void CategoryBack()
        {
            activecategory--;
            if (activecategory < 0)
            {
                activecategory = 4;
            }
            ScreenManager.PlayBlip1();
        }

        /// <summary>
        /// Polls this player's pad and the keyboard each frame and turns presses into actions.
        /// Triggers or Back/Tab change page, bumpers or Z/X change fighter, X/Y/A/B advance the
        /// tutorial, B also starts the exit prompt, and the four directions add or remove points
        /// and move the selection. Each action is gated by a holding flag so it fires once per
        /// press, and every action except advancing the tutorial is ignored while the overlay is
        /// up.
        /// </summary>
        public void GetInput()
        {
            GamePadState gamepad_state = GamePad.GetState(playerIndex);
            KeyboardState keyboard_state = Keyboard.GetState();
                // Per-command key flags, set below only in four-player keyboard mode from each
                // player's bound keys.
                bool keyboardupdown = false; bool keyboarddowndown = false; bool keyboardleftdown = false; bool keyboardrightdown = false; bool keyboardpunchdown = false; bool keyboardkickdown = false; bool keyboardjumpdown = false; bool keyboardgrabdown = false; bool keyboardspecialdown = false; bool keyboardtauntdown = false; bool keyboardsuperdown = false; bool keyboardsneakdown = false; bool keyboardfurydown = false; bool keyboardselectdown = false; bool keyboardstartdown = false;

                // In four-player keyboard mode a flag turns true when the key bound for this
                // playerIndex is down. Each player matches only the bindings of their own slot, 0
                // to 3.
                if (Global.Keyboard4P)
                {
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveUpP1FULL))
                    {
                        keyboardupdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveUpP2FULL))
                    {
                        keyboardupdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveUpP3FULL))
                    {
                        keyboardupdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveUpP4FULL))
                    {
                        keyboardupdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveDownP1FULL))
                    {
                        keyboarddowndown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveDownP2FULL))
                    {
                        keyboarddowndown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveDownP3FULL))
                    {
                        keyboarddowndown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveDownP4FULL))
                    {
                        keyboarddowndown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveLeftP1FULL))
                    {
                        keyboardleftdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveLeftP2FULL))
                    {
                        keyboardleftdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveLeftP3FULL))
                    {
                        keyboardleftdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveLeftP4FULL))
                    {
                        keyboardleftdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveRightP1FULL))
                    {
                        keyboardrightdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveRightP2FULL))
                    {
                        keyboardrightdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveRightP3FULL))
                    {
                        keyboardrightdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.MoveRightP4FULL))
                    {
                        keyboardrightdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.PunchP1FULL) )
                    {
                        keyboardpunchdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.PunchP2FULL) )
                    {
                        keyboardpunchdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.PunchP3FULL) )
                    {
                        keyboardpunchdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.PunchP4FULL) )
                    {
                        keyboardpunchdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.KickP1FULL) )
                    {
                        keyboardkickdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.KickP2FULL) )
                    {
                        keyboardkickdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.KickP3FULL) )
                    {
                        keyboardkickdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.KickP4FULL) )
                    {
                        keyboardkickdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.JumpP1FULL))
                    {
                        keyboardjumpdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.JumpP2FULL))
                    {
                        keyboardjumpdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.JumpP3FULL))
                    {
                        keyboardjumpdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.JumpP4FULL))
                    {
                        keyboardjumpdown = true;
                    }
                    if (playerIndex == (PlayerIndex)0 && keyboard_state.IsKeyDown(Global.KeyBindings.GrabP1FULL)  )
                    {
                        keyboardgrabdown = true;
                    }
                    if (playerIndex == (PlayerIndex)1 && keyboard_state.IsKeyDown(Global.KeyBindings.GrabP2FULL)  )
                    {
                        keyboardgrabdown = true;
                    }
                    if (playerIndex == (PlayerIndex)2 && keyboard_state.IsKeyDown(Global.KeyBindings.GrabP3FULL)  )
                    {
                        keyboardgrabdown = true;
                    }
                    if (playerIndex == (PlayerIndex)3 && keyboard_state.IsKeyDown(Global.KeyBindings.GrabP4FULL)  )
                    {
                        keyboardgrabdown = true;
                    }
                }
                // Left trigger or Back goes to the previous page, ScoreScreen. The change fires
                // only on a fresh press and only once the screen is fully active, so a press made
                // during a transition is dropped. While the overlay is up the flag is cleared
                // instead of set.
                if (gamepad_state.IsButtonDown(Buttons.LeftTrigger) || keyboard_state.IsKeyDown(Keys.Back) )
                {
                    if (!SHOWINGoverlaycurrently)
                    {
                        if (!holdinglefttrigger && ScreenState == ValtaRa.ScreenState.Active)
                        {
                            goright = false;
                            HandleScreenChange();
                        }
                        holdinglefttrigger = true;
                    }
                    else
                    {
                        holdinglefttrigger = false;
                    }
                }
                else
                {
                    holdinglefttrigger = false;
                }
                // Right trigger or Tab does the same towards PerksScreen, with goright set to
                // true.
                if (gamepad_state.IsButtonDown(Buttons.RightTrigger) || keyboard_state.IsKeyDown(Keys.Tab))
                {
                    if (!SHOWINGoverlaycurrently)
                    {
                        if (!holdingrighttrigger && ScreenState == ValtaRa.ScreenState.Active)
                        {
                            goright = true;
                            HandleScreenChange();
                        }
                        holdingrighttrigger = true;
                    }
                    else
                    {
                        holdingrighttrigger = false;
                    }
                }
                else
                {
                    holdingrighttrigger = false;
                }

                // Left bumper or Z steps to the previous unlocked fighter. The do-while always
                // moves at least one step and keeps going past locked fighters, wrapping from
                // below 0 to the last active index. If the current fighter is the only unlocked
                // one, the loop comes back to it.
                if (gamepad_state.IsButtonDown(Buttons.LeftShoulder) || keyboard_state.IsKeyDown(Keys.Z))
                {
                    if (!SHOWINGoverlaycurrently)
                    {
                        if (!holdingleftbumper)
                        {
                            do
                            {
                                CharacterNum--;
                                if (CharacterNum < 0)
                                {
                                    CharacterNum = (ValtaRaMember)(numberOfActiveCharacters - 1);
                                }
                            } while (Global.playerglobals[((int)logicalGamerIndex)].CharactersUnlocked[((int)CharacterNum)] == 0);
                            // The new choice is pushed to the animation, to Global.playercharacter
                            // and to LastCharacterPlayed, so the choice stays selected after
                            // leaving this screen. Unsaved point edits are kept in the arrays and
                            // are not lost by switching fighters.
                            animation.CharacterNumber = (int)CharacterNum;
                            Global.playercharacter[((int)logicalGamerIndex)] = (int)CharacterNum;
                            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)CharacterNum;
                        }
                        holdingleftbumper = true;
                    }
                    else
                    {
                        holdingleftbumper = false;
                    }
                }
                else
                {
                    holdingleftbumper = false;
                }
                if (gamepad_state.IsButtonDown(Buttons.RightShoulder) || keyboard_state.IsKeyDown(Keys.X))
                {
                    if (!SHOWINGoverlaycurrently)
                    {
                        if (!holdingrightbumper)
                        {
                            do
                            {
                                CharacterNum++;
                                // Stepping past index numberOfActiveCharacters - 1, which is 19,
                                // wraps to the first fighter.
                                if ((int)CharacterNum > numberOfActiveCharacters-1)
                                {
                                    CharacterNum = ValtaRaMember.drkarate;
                                }
                            } while (Global.playerglobals[((int)logicalGamerIndex)].CharactersUnlocked[((int)CharacterNum)] == 0);
                            animation.CharacterNumber = (int)CharacterNum;
                            Global.playercharacter[((int)logicalGamerIndex)] = (int)CharacterNum;
                            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)CharacterNum;
                        }
                        holdingrightbumper = true;
                    }
                    else
                    {
                        holdingrightbumper = false;
                    }
                }
                else
                {
                    holdingrightbumper = false;
                }
                // X and Y do nothing except advance the tutorial, and only while it is on screen.
                if (gamepad_state.IsButtonDown(Buttons.X) || keyboard_state.IsKeyDown(Global.KeyBindings.X))
                {
                    if (!holdingx && SHOWINGoverlaycurrently)
                    {
                        UserMovesToNextPhase();
                    }
                    holdingx = true;
                }
                else
                {
                    holdingx = false;
                }
                if (gamepad_state.IsButtonDown(Buttons.Y) || keyboard_state.IsKeyDown(Global.KeyBindings.Y))
                {
                    if (!holdingy && SHOWINGoverlaycurrently)
                    {
                        UserMovesToNextPhase();
                    }
                    holdingy = true;
                }
                else
                {
                    holdingy = false;
                }
                // B advances the tutorial while it is up. Otherwise, on a fresh press, it turns
                // the fade back on and calls ScreenExit, which opens the save prompt only when
                // edits are pending.
                if (gamepad_state.IsButtonDown(Buttons.B) || keyboard_state.IsKeyDown(Global.KeyBindings.B) )
                {
                    if (!holdingb)
                    {
                        if (SHOWINGoverlaycurrently)
                        {
                            UserMovesToNextPhase();
                        }
                        else
                        {
                            ShowTransition = true;
                            ScreenExit();
                        }
                    }
                    holdingb = true;
                }
                else
                {
                    holdingb = false;
                }

                // A or Space only advances the tutorial, and only while it is on screen.
                if (gamepad_state.IsButtonDown(Buttons.A) || keyboard_state.IsKeyDown(Keys.Space))
                {
                    if (!holdinga && SHOWINGoverlaycurrently)
                    {
                        UserMovesToNextPhase();
                    }
                    holdinga = true;
                }
                else
                {
                    holdinga = false;
                }




            // The stick counts only past a dead zone. X is doubled and dropped below 0.5, so the
            // stick must pass 0.25. Y is doubled, negated and dropped below 1.5, so it must pass
            // 0.75. Example: stick Y of 0.8 gives -1.6 and is kept as up; 0.6 gives -1.2 and is
            // cleared.
            movement.X = gamepad_state.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < 0.5f)
            {
                movement.X = 0;
            }
            movement.Y = gamepad_state.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 1.5f)
            {
                movement.Y = 0;
            }
            // The D-pad and arrow keys override the stick with unit values. When both are held,
            // left wins over right and up wins over down.
            if (gamepad_state.IsButtonDown(Buttons.DPadLeft) || keyboard_state.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else
            {
                if (gamepad_state.IsButtonDown(Buttons.DPadRight) || keyboard_state.IsKeyDown(Keys.Right))
                {
                    movement.X = 1;
                }
            }
            if (gamepad_state.IsButtonDown(Buttons.DPadUp) || keyboard_state.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else
            {
                if (gamepad_state.IsButtonDown(Buttons.DPadDown) || keyboard_state.IsKeyDown(Keys.Down))
                {
                    movement.Y = 1;
                }
            }
            // Right adds a point and left removes one, once per press, and only while the overlay
            // is closed.
            if (movement.X > 0)
            {
                if (!SHOWINGoverlaycurrently)
                {
                    if (!holdingright)
                    {
                        CategoryAddPoints();
                    }
                    holdingright = true;
                }
                else
                {
                    holdingright = false;
                }
            }
            else
            {
                holdingright = false;
            }
            if (movement.X < 0)
            {
                if (!SHOWINGoverlaycurrently)
                {
                    if (!holdingleft)
                    {
                        CategorySubtractPoints();
                    }
                    holdingleft = true;
                }
                else
                {
                    holdingleft = false;
                }
            }
            else
            {
                holdingleft = false;
            }
            // A positive movement.Y is a downward push and advances the selection to the next row.
            // A negative one, an upward push, goes back a row.
            if (movement.Y > 0)
            {
                if (!SHOWINGoverlaycurrently)
                {
                    if (!holdingup)
                    {
                        CategoryAdvance();
                    }
                    holdingup = true;
                }
                else
                {
                    holdingup = false;
                }
            }
            else
            {
                holdingup = false;
            }
            if (movement.Y < 0)
            {
                if (!SHOWINGoverlaycurrently)
                {
                    if (!holdingdown)
                    {
                        CategoryBack();
                    }
                    holdingdown = true;
                }
                else
                {
                    holdingdown = false;
                }
            }
            else
            {
                holdingdown = false;
            }
        }
        /// <summary>
        /// Advances the tutorial by hand. On the last phase it sets DisplayTimeInSeconds to 0,
        /// which DrawTutorialOverlayObject turns into the slide-out once the box is resting. On
        /// earlier phases it moves to the next phase and restarts the display time. On the last
        /// phase the sound plays only when the box is resting.
        /// </summary>
        private void UserMovesToNextPhase()
        {
            if(phase==totalphases)
            {
                if (ShowState == showstate.showing)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                }
                DisplayTimeInSeconds = 0;
            }
            else
            {
                phase++;
                Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
            }
        }
        /// <summary>
        /// Called for B. With pending edits it opens an Accept/No prompt; Accept saves and leaves
        /// this screen in place, and No has no handler here. With nothing pending it returns
        /// without adding or removing any screen.
        /// </summary>
        private void ScreenExit()
        {
            if (AnythingToSave())
            {
                string message = "Assign Experience Points and Save Game?";
                MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message, 2, "Accept", "No");
                confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
                Global.ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
            }
            else
            {
                return;
            }
        }


        /// <summary>
        /// Selected handler of the blank menu entry. Like ScreenExit, it opens a prompt only when
        /// edits are pending, but it uses the default prompt and also wires Cancelled, which marks
        /// B as held.
        /// </summary>
        private void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            if (AnythingToSave())
            {
                string message = "Assign Experience Points and Save Game?";
                MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message);
                confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
                confirmExitMessageBox.Cancelled += ConfirmExitMessageBoxRejected;
                Global.ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Runs on a fresh trigger press, after goright has been set. With pending edits it hands
        /// over to a prompt whose handlers finish the switch. Otherwise it removes this screen and
        /// adds PerksScreen or ScoreScreen for the same player, with a 0.25 s fade-out.
        /// </summary>
        private void HandleScreenChange()
        {
            //if changes are made to the data, then do not exit. Ask to save.
            if (AnythingToSave())
            {
                MessageBoxScreen confirmChangeScreenAndSaveMessageBox = new MessageBoxScreen("Assign Experience Points and Save Game?", 2, "Accept", "No");
                confirmChangeScreenAndSaveMessageBox.Accepted += ConfirmChangeScreenAndSaveMessageBoxAccepted;
                confirmChangeScreenAndSaveMessageBox.Cancelled += ConfirmChangeScreenAndSaveMessageBoxRejected;
                Global.ScreenManager.AddScreen(confirmChangeScreenAndSaveMessageBox, playerIndex);
            }
            else
            {
                TransitionOffTime = TimeSpan.FromSeconds(0.25f);
                this.ScreenManager.PlayBlip1();
                this.ScreenManager.RemoveScreen(this);
                if (goright)
                {
                    this.ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
                }
                else
                {
                    this.ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
                }
            }
        }
        /// <summary>
        /// Reports pending edits by comparing only each fighter's unspent points with the stored
        /// count. That is enough: each add or subtract moves the points by exactly one, and no
        /// gauge can drop below its baseline, so the points match the stored value only when every
        /// gauge is back at its baseline. Example: add two to Strength and take one back; the
        /// points differ by one, so this returns true.
        /// </summary>
        private bool AnythingToSave()
        {
            bool torf = false;
            for (int i = 0; i < numberOfActiveCharacters; i++)
            {
                if (RPGPointsToAssign[i] != Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caPointsToAssign])
                {
                    torf = true;
                    break;
                }
            }
            return torf;
        }
        /// <summary>
        /// Accept on either exit prompt saves the edits, and this screen stays open.
        /// </summary>
        private void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            SaveRPGLevels();
        }
        /// <summary>
        /// Marks B as already held, so a B still down after the prompt closes must be released
        /// before it can open another prompt.
        /// </summary>
        private void ConfirmExitMessageBoxRejected(object sender, PlayerIndexEventArgs e)
        {
            holdingb = true;
        }
        /// <summary>
        /// Accept on the page-change prompt saves first, then performs the same switch as the
        /// no-edit path of HandleScreenChange, using goright to pick the page.
        /// </summary>
        private void ConfirmChangeScreenAndSaveMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            SaveRPGLevels();
            TransitionOffTime = TimeSpan.FromSeconds(0.25f);
            this.ScreenManager.PlayBlip1();
            this.ScreenManager.RemoveScreen(this);
            if (goright)
            {
                this.ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
            }
            else
            {
                this.ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
            }
        }
        /// <summary>
        /// No on the page-change prompt switches pages without saving, so the edits in the working
        /// arrays are dropped along with this screen. ShowTransition is cleared so the outgoing
        /// page is drawn without fading.
        /// </summary>
        private void ConfirmChangeScreenAndSaveMessageBoxRejected(object sender, PlayerIndexEventArgs e)
        {
            TransitionOffTime = TimeSpan.FromSeconds(0.25f);
            ShowTransition = false;
            this.ScreenManager.PlayBlip1();
            this.ScreenManager.RemoveScreen(this);
            if (goright)
            {
                this.ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
            }
            else
            {
                this.ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
            }
        }
        /// <summary>
        /// Writes the points and five gauges of every active fighter back to this gamer's record,
        /// saves progress and plays the save sound. It then reloads the baseline, so AnythingToSave
        /// turns false and the saved levels become the new floor for subtracting.
        /// </summary>
        private void SaveRPGLevels()
        {
            for (int i = 0; i < numberOfActiveCharacters; i++)
            {
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caPointsToAssign] = RPGPointsToAssign[i];
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caStrength] = RPGAdjustedLevels[i, 0];
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed] = RPGAdjustedLevels[i, 1];
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caDefense] = RPGAdjustedLevels[i, 2];
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial] = RPGAdjustedLevels[i, 3];
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[i, (int)CharacterAttribute.caUnique] = RPGAdjustedLevels[i, 4];
            }
            Global.SaveProgress();
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
            SetRPGStartLevels();
        }
        // This method checks the width of every word and inserts a line break
        // the moment the next word exceeds the width specified.
        // eg.
        // This is my sentence that I want to fix
        // turns to...
        // This is my
        // sentence that
        // I want to
        // fix
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Words are split on single spaces and each is followed by a space, so every line
            // keeps a trailing space. The width test compares the vector length of the measured
            // size, width and height combined, times scale, with the box width. A word is never
            // split: a word wider than the box still gets its own line, and if the first word is
            // too wide the result starts with an empty line.
            string line = String.Empty;
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }
        /// <summary>
        /// Helper draws a string with black drop shadow
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
            string value, Vector2 position, Color color)
        {
            // The shadow copy is drawn first, one pixel right and down, so the coloured text lands
            // on top of it.
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
        /// <summary>
        /// Draws the tutorial over the page and also drives it: it dims the screen, slides the box
        /// in or out at 2 px per millisecond, switches phase when DisplayTimeInSeconds runs out,
        /// and draws the three lines for the current phase. Draw calls it last, and only while the
        /// overlay is on screen.
        /// </summary>
        private void DrawTutorialOverlayObject(SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * 0.75f);
            // if not in displaymode, then must be entering or leaving
            if (ShowState == showstate.coming)
            {
                // Sliding pauses while the pause menu is open. Example: moving from -600 to the
                // resting X of 340 covers 940 px, about 470 ms at 2 px per ms. The position is
                // then clamped so it never overshoots.
                if (!Global.ScreenManager.PauseMenuShowing)
                {
                    CurrentUpperLeftPosition.X += 2 * gameTime.ElapsedGameTime.Milliseconds;
                }
                if (CurrentUpperLeftPosition.X >= UpperLeftPosition.X)
                {
                    CurrentUpperLeftPosition.X = UpperLeftPosition.X;
                    ShowState = showstate.showing;
                }
            }
            else if (ShowState == showstate.going)
            {
                if (!Global.ScreenManager.PauseMenuShowing)
                {
                    CurrentUpperLeftPosition.X -= 2 * gameTime.ElapsedGameTime.Milliseconds;
                }
                // Once the box is a full width past the left edge, the overlay ends. The flag that
                // locks input and makes Draw call this method is cleared.
                if (CurrentUpperLeftPosition.X <= -1 * BoxWidth)
                {
                    ShowState = showstate.showing;
                    SHOWINGoverlaycurrently = false;
                }
            }
            else if (DisplayTimeInSeconds <= 0)
            {
                // In the resting state, a spent timer either starts the slide-out after the last
                // phase or moves to the next phase, with a sound and a fresh display time.
                if (phase == totalphases)
                {
                    ShowState = showstate.going;
                }
                else
                {
                    phase++;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                    DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
                }
            }
            int curx, cury;
            curx = (int)CurrentUpperLeftPosition.X;
            cury = (int)CurrentUpperLeftPosition.Y;
            float mytransparency;
            mytransparency = 0.75f;
            // A grey frame drawn 4 px up and left of a black panel, then the icon at twice its 46
            // x 42 source size, about centred vertically in the 150 px box.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(curx - 4, cury - 4, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), Color.Gray * 0.6f);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(curx, cury, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), Color.Black * 0.8f);
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(curx + 4, cury + BoxHeight / 2 - 42 - 2, 92, 84), new Rectangle(84, 148, 46, 42), Color.White * mytransparency);
            // The continue prompt near the lower right blinks with flashingtutorialshow and
            // appears only while the box is resting.
            if (ShowState == showstate.showing && flashingtutorialshow)
            {
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(curx + (BoxWidth - 100) + 40, cury + BoxHeight - 30, 26, 14), new Rectangle(416, 896, 13, 7), Color.Yellow*mytransparency);
            }
            string line0 = "";
            string line1 = "";
            string line2 = "";
            string line3 = "";
            Vector2 startVector = new Vector2(0, 0);
            if (phase == 1)
            {
                line0 = "AFTER LEVELLING UP, A";
                line1 = "FIGHTER GETS 2 LEVEL POINTS";
                line2 = "AND (SOMETIMES) 1 PERK POINT";
                // Each line is centred in the area right of the icon: centre X = curx + 96 + (600
                // - 100) / 2 = curx + 346, minus half the line width. The three lines sit 20, 55
                // and 90 px below the box top.
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow*mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 2)
            {
                line0 = "USE LEVEL POINTS TO";
                line1 = "SCULPT ATTRIBUTES LIKE";
                line2 = "STRENGTH, SPEED, AND DEFENSE";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 3)
            {
                line0 = "USE UP, DOWN, LEFT, RIGHT";
                line1 = "TO CHANGE CATEGORIES AND";
                line2 = "ADD OR REMOVE LEVEL POINTS";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 4)
            {
                line0 = "USE PERK POINTS TO";
                line1 = "PURCHASE NEW MOVES AND NEW";
                line2 = "ABILITIES FOR EACH FIGHTER";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 5)
            {
                line0 = "EACH PERK POINT CAN BE USED";
                line1 = "TO PURCHASE 1 PERK AND";
                line2 = "CAN ONLY BE USED ONE TIME";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 6)
            {
                line0 = "LEVEL AND PERK POINTS ARE ONLY";
                line1 = "OBTAINED BY THE FIGHTER YOU";
                line2 = "ARE USING WHEN YOU LEVEL UP";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 7)
            {
                line0 = "YOU CAN ONLY ASSIGN POINTS";
                line1 = "AFTER A LEVEL, FROM THE MAP,";
                line2 = "OR AT THE CONTINUE SCREEN";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
            else if (phase == 8)
            {
                line0 = "YOU CAN ALSO USE THIS SCREEN";
                line1 = "TO VIEW ITEMS COLLECTED,";
                line2 = "GAME STATISTICS, AND SCORES";
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line0, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line0).X / 2, cury + 20), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line1, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line1).X / 2, cury + 55), Color.Yellow * mytransparency);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, line2, new Vector2(curx + 96 + (BoxWidth - 100) / 2 - Global.ScreenManager.SmallFont.MeasureString(line2).X / 2, cury + 90), Color.Yellow * mytransparency);
            }
        }
        /// <summary>
        /// Draws the whole page in one immediate-mode batch: background, page tabs, grid and
        /// frames, control prompts, the fighter window, the five gauges with the selection box and
        /// description, and finally the tutorial overlay on top.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Nothing is drawn while another screen covers this one. Update stores the flag.
            if (CoveredByOtherScreen)
            {
                return;
            }
            float transparency = 1.0f;
            // Fades with the screen transition only when ShowTransition is set.
            if (ShowTransition)
            {
                transparency = TransitionAlpha;
            }
            GraphicsDevice graphics = this.ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;
            // Immediate sort mode draws in call order, so later calls cover earlier ones. Point
            // sampling keeps scaled sprites sharp, and the matrix leaves X and Y unchanged.
            spriteBatch.Begin(SpriteSortMode.Immediate,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,
                Matrix.CreateScale(new Vector3(1, 1, 0)) *
                    Matrix.CreateTranslation(0, 0, 0));
            int titlenudgefromtop = Global.ForcedTitleSafeAreaY*2;
            if (titlenudgefromtop == 0)
            {
                titlenudgefromtop = 144;
            }
            ////// Background
            int xp = 0;
            int yp = 0;
            int ww = 0;
            int hh = 0;
            int frameheight = 0;
            int barheight = 4;
             // draw on everything in screen manager
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * transparency);
            
            // Paw or mission title frames and icons
            xp = (int)(this.ScreenManager.GraphicsDevice.Viewport.Width * 0.1f);
            // The tab bar spans 80% of the viewport width, starts 10% in from the left and top,
            // and is 60 px tall. The player's short gamer tag goes at its left.
            yp = (int)(this.ScreenManager.GraphicsDevice.Viewport.Height * 0.1f);
            ww = (int)(this.ScreenManager.GraphicsDevice.Viewport.Width * 0.8f);
            hh = 60;
            spriteBatch.Draw(ScreenManager.titleFrameTexture, new Rectangle(xp, yp, ww, hh), Color.White * 0.7f * transparency);
            string which;
            which = Global.playergamertagshort[(int)logicalGamerIndex];
            spriteBatch.DrawString(this.ScreenManager.SmallFont,which,new Vector2(xp+35,yp+23),Color.White*transparency);
            // PERKS blinks yellow with a "!" when the current fighter has perk points.
            bool showplusminussignbecauseenoughpointstopurchaseperk = false;
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] > 0)
            {
                showplusminussignbecauseenoughpointstopurchaseperk = true;
            }
            // LEVELUP blinks the same way when column 2 of the stored attribute row is above 0.
            // This reads the global record, not RPGPointsToAssign, so it changes only after a
            // save. During the hidden half of a blink the label is not drawn at all.
            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum,2] > 0)/// points to spend
            {
                if (flashingshow)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, mainText1 + "!", new Vector2(xp + 213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, yp + 22), Color.Yellow * transparency);
                }
            }
            else
            {
                spriteBatch.DrawString(this.ScreenManager.Font, mainText1, new Vector2(xp + 213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, yp + 22), Color.White * transparency);
            }
            
            if (showplusminussignbecauseenoughpointstopurchaseperk)
            {
                if (flashingshow)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, mainText2 + "!", new Vector2(xp + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, yp + 22), Color.Yellow * transparency);
                }
            }
            else
            {
                spriteBatch.DrawString(this.ScreenManager.Font, mainText2, new Vector2(xp + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, yp + 22), Color.White * transparency);
            }
            // The five page labels are centred 170 px apart, at xp + 213, 383, 553, 723 and 893.
            spriteBatch.DrawString(this.ScreenManager.Font, mainText3, new Vector2(xp + 553 - this.ScreenManager.Font.MeasureString(mainText3).X / 2, yp + 22), Color.White * transparency);
            spriteBatch.DrawString(this.ScreenManager.Font, mainText4, new Vector2(xp + 723 - this.ScreenManager.Font.MeasureString(mainText4).X / 2, yp + 22), Color.White * transparency);
            spriteBatch.DrawString(this.ScreenManager.Font, mainText5, new Vector2(xp + 893 - this.ScreenManager.Font.MeasureString(mainText5).X / 2, yp + 22), Color.White * transparency);
            // own level bar
            int topy = yp + 12;
            // A lime outline 170 x 30 px, starting 70 px left of the LEVELUP label centre and
            // drawn as four 5 px bars.
            int leftx = xp + 213 - 70;
            int barmaxwidth = 170;
            int barheightmax = 30;
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(leftx, topy, barmaxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(leftx, topy + barheightmax, barmaxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(leftx, topy, 5, barheightmax), new Rectangle(1, 0, 1, 1), Color.Lime * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(leftx + barmaxwidth - 5, topy, 5, barheightmax), new Rectangle(1, 0, 1, 1), Color.Lime * transparency);
            ////// Background confirm question frame
            yp = yp + hh + barheight;
            ww = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.8f);
            // Grid behind the main frame: lines every 25 px across the inner area, with the
            // remainder plus 10 as the first offset. Example at 1280 x 720: frameheight = 576 - 64
            // = 512, giving (512 - 20) / 25 = 19 horizontal lines starting 492 % 25 + 10 = 27 px
            // down. ww = 1024 gives 40 vertical lines starting 1004 % 25 + 10 = 14 px in.
            frameheight = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.8f)-64;
            int numberofsquaresofy = (frameheight - 20) / 25;
            int numberofsquaresofx = (ww - 20) / 25;
            int leftovery = (frameheight - 20) % 25+10;
            int leftoverx = (ww - 20)%25+10;
            for (int i = 0; i < numberofsquaresofy; i++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xp, yp+leftovery + i * 25, ww, 3), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * transparency);
            }
            for (int i = 0; i < numberofsquaresofx; i++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xp+leftoverx+i*25, yp, 3, frameheight), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * transparency);
            }
            // The frame texture is drawn over the grid at 70% opacity.
            spriteBatch.Draw(ScreenManager.mainFrameTexture, new Rectangle(xp, yp, ww, frameheight), Color.White * 0.7f * transparency);
            ////Text      
            ////// Background buttons frame
            xp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + 140;
            yp = ScreenManager.GraphicsDevice.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) - 50;
            // Keyboard prompts are laid out in two centred rows. Each row's total width is summed
            // from the key widths, the label widths and the gaps, and half of it is subtracted
            // from the screen centre, so the row stays centred whatever the key names or the font.
            if (KeyBoardOnly)
            {
                xp = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
                int mybuttonwidths;
                Vector2 myVector;
                mybuttonwidths = Global.KeyBindings.KeyboardKeyDisplayedLength("Z") + Global.KeyBindings.KeyboardKeyDisplayedLength("X") + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                int xlocation = mybuttonwidths + 5 + 5;
                myVector = this.ScreenManager.Font.MeasureString("CHANGE FIGHTER");
                xlocation = xlocation +  (int)(myVector.X)+ 15 + 5;
                myVector = this.ScreenManager.Font.MeasureString("ASSIGN POINTS");
                mybuttonwidths = xlocation +  (int)(myVector.X);
                xp = xp - mybuttonwidths / 2;
                Vector2 buttonVector = new Vector2(xp, yp - 30);
                // Key images are drawn 10 px higher than the labels beside them, which is why each
                // key has a -10 step before it and a +10 step after it.
                buttonVector.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("Z", spriteBatch, buttonVector, transparency);
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("Z") + 5);
                Global.KeyBindings.DisplayAsKeyboardKey("X", spriteBatch, buttonVector, transparency);
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("X") + 5);
                buttonVector.Y += 10;
                spriteBatch.DrawString(this.ScreenManager.Font, "CHANGE FIGHTER", buttonVector, Color.Yellow * transparency);
                buttonVector.X = buttonVector.X + (int)(this.ScreenManager.Font.MeasureString("CHANGE FIGHTER").X) + 15;
                buttonVector.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, buttonVector, transparency);
                buttonVector.Y += 10;
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "ASSIGN POINTS", buttonVector, Color.Yellow * transparency);

                // Second row: the BACK, TAB and ESC keys, labelled PREV, NEXT and EXIT, centred
                // the same way.
                xp = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
                mybuttonwidths = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                xlocation = mybuttonwidths + 5;
                myVector = this.ScreenManager.Font.MeasureString("PREV");
                xlocation = xlocation+ (int)(myVector.X) + 15 + 5;
                myVector = this.ScreenManager.Font.MeasureString("NEXT");
                xlocation = xlocation + (int)(myVector.X) + 15	    + 5;
                myVector = this.ScreenManager.Font.MeasureString("EXIT");
                mybuttonwidths = xlocation + (int)(myVector.X);
                xp = xp - mybuttonwidths / 2;
                buttonVector = new Vector2(xp, yp + 10);


                buttonVector.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, buttonVector, transparency);
                buttonVector.Y += 10;
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "PREV", buttonVector, Color.Yellow * transparency);
                buttonVector.X = buttonVector.X + (int)(this.ScreenManager.Font.MeasureString("PREV").X) + 15;
                buttonVector.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, buttonVector, transparency);
                buttonVector.Y += 10;
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "NEXT", buttonVector, Color.Yellow * transparency);
                buttonVector.X = buttonVector.X + (int)(this.ScreenManager.Font.MeasureString("NEXT").X) + 15;
                buttonVector.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, buttonVector, transparency);
                buttonVector.Y += 10;
                buttonVector.X = buttonVector.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", buttonVector, Color.Yellow * transparency);
            }
            else
            {
                // With a pad connected, the prompts use fixed offsets: the bumpers near the left
                // for changing fighter, then the triggers, A and B, starting 20 px left of the
                // screen centre and stepping 100 px apart, with 125 px before B. Each button
                // sprite is a 20 px source drawn at double size, with its origin at the
                // bottom-left.
                spriteBatch.Draw(this.ScreenManager.LBButtonImage, new Vector2(xp-50, yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.Draw(this.ScreenManager.RBButtonImage, new Vector2(xp + 20, yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                xp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f)+30;
                spriteBatch.DrawString(this.ScreenManager.Font, "CHANGE FIGHTER", new Vector2(xp,yp+20), Color.Yellow * transparency);
                xp = this.ScreenManager.GraphicsDevice.Viewport.Width / 2-20;
                spriteBatch.Draw(this.ScreenManager.LTButtonImage, new Vector2(xp-100, yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(this.ScreenManager.Font, "PREV", new Vector2(xp-100, yp + 20), Color.Yellow * transparency);
                spriteBatch.Draw(this.ScreenManager.RTButtonImage, new Vector2(xp , yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(this.ScreenManager.Font, "NEXT", new Vector2(xp, yp + 20), Color.Yellow * transparency);
                spriteBatch.Draw(this.ScreenManager.AButtonImage, new Vector2(xp+100, yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(this.ScreenManager.Font, "ASSIGN", new Vector2(xp + 100, yp + 20), Color.Yellow * transparency);
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(xp+225, yp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(xp + 225, yp + 20), Color.Yellow * transparency);
            }
            //// Characterwindow
            
            int characterwindowswidths = 160;
            ///// first row of region, characters level
            string mypoints = "POINTS:" + RPGPointsToAssign[(int)characternum].ToString();
            ///// top of frame row
            float xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths / 2 + 50;
            Vector2 mypointsVector; 
            // POINTS shows the edited count for the current fighter, centred over the fighter
            // window, and blinks yellow while any points remain.
            mypointsVector = new Vector2(xpp - this.ScreenManager.Font.MeasureString(mypoints).X / 2, (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + hh + barheight + 40);
            
            if (RPGPointsToAssign[(int)characternum]>0)
            {
                if (flashingshow)
                {
                    spriteBatch.DrawString(this.ScreenManager.Font, mypoints, mypointsVector, Color.Yellow * transparency);
                }
            }
            else
            {
                spriteBatch.DrawString(this.ScreenManager.Font, mypoints, mypointsVector, Color.White * transparency);
            }
            ////////////middle of frame row
            Vector2 animationCenter;
            // The animation sits the window width plus 30 px below the POINTS line, and its
            // transparency follows the page fade.
            animationCenter = new Vector2((int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths / 2 + 50, mypointsVector.Y + characterwindowswidths + 30);
            animation.transparency = transparency;
            animation.Draw(gameTime, spriteBatch, animationCenter);
            string mycharactername;
            // characternames holds two entries per fighter, so indexes 2c and 2c + 1 give the two
            // name lines, which are then upper-cased. Example: fighter 3 uses entries 6 and 7.
            mycharactername = Global.characternames[((int)CharacterNum) * 2];
            mycharactername = mycharactername.ToUpper();
            Vector2 character1nameVector;
            float center1xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths / 2;
            character1nameVector = new Vector2(center1xpp - this.ScreenManager.Font.MeasureString(mycharactername).X / 2+50, animationCenter.Y + 10);
            spriteBatch.DrawString(this.ScreenManager.Font, mycharactername, character1nameVector, Color.White * transparency);
            string mycharacter2name;
            mycharacter2name = Global.characternames[((int)CharacterNum) * 2 + 1];
            mycharacter2name = mycharacter2name.ToUpper();
            Vector2 character2nameVector;
            float center2xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths / 2;
            character2nameVector = new Vector2(center2xpp - this.ScreenManager.Font.MeasureString(mycharacter2name).X / 2 + 50, character1nameVector.Y + 25);
            spriteBatch.DrawString(this.ScreenManager.Font, mycharacter2name, character2nameVector, Color.White * transparency);
            string mycharlevel;
            // Level, experience, max HP and max SP come straight from the global record, so
            // unsaved edits do not change them. Each line is 25 px below the one before.
            mycharlevel = "LEVEL:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caLevel].ToString();
            Vector2 mycharlevelVector;
            int characterwindowswidths2 = 160;
            float center3xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths2 / 2+15;
            mycharlevelVector = new Vector2(center3xpp - this.ScreenManager.Font.MeasureString(mycharlevel).X / 2+50, character2nameVector.Y + 40);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, mycharlevel, mycharlevelVector, Color.White * transparency);
            string mycharexperience;
            mycharexperience = "EXP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caExperience].ToString();
            Vector2 mycharexperienceVector;
            float center4xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths2 / 2 + 15;
            mycharexperienceVector = new Vector2(center4xpp - this.ScreenManager.Font.MeasureString(mycharexperience).X / 2+50, mycharlevelVector.Y + 25);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, mycharexperience, mycharexperienceVector, Color.White * transparency);
            string mycharmaxHP;
            mycharmaxHP = "MAX HP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum].ToString();
            Vector2 mycharmaxHPVector;
            float center5xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths2 / 2 + 15;
            mycharmaxHPVector = new Vector2(center5xpp - this.ScreenManager.Font.MeasureString(mycharmaxHP).X / 2+50, mycharexperienceVector.Y + 25);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, mycharmaxHP, mycharmaxHPVector, Color.White * transparency);
            string mycharmaxSP;
            mycharmaxSP = "MAX SP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum].ToString();
            Vector2 mycharmaxSPVector;
            float center6xpp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + characterwindowswidths2 / 2 + 15;
            mycharmaxSPVector = new Vector2(center6xpp - this.ScreenManager.Font.MeasureString(mycharmaxSP).X / 2+50, mycharmaxHPVector.Y + 25);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, mycharmaxSP, mycharmaxSPVector, Color.White * transparency);

            xp = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + 250 + 140;
            yp = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + hh + barheight + 30;
            Color color0;
            Color color1;
            Color color2;
            // The three colours for this fighter are fetched once and used for every gauge row,
            // tick and frame below.
            color0 = characterColors[(int)characternum, 0];
            color1 = characterColors[(int)characternum, 1];
            color2 = characterColors[(int)characternum, 2];
            int j = 0;
            int k = 0;
            float myxpp = xp + 50;
            float myypp = yp;
            
            // One pass per gauge row j, from 0 to 4, each row 50 px below the previous one and 40
            // px tall.
            while (j < 5)
            {
                // The marker is right-aligned 165 px left of myxpp by its width measured with
                // Font, though it is drawn with SmallFont. The label starts 160 px left of myxpp.
                // Both use the Color property, which the constructor sets to white.
                DrawShadowedString(spriteBatch, this.ScreenManager.SmallFont, characterCategoryPlusMinus[(int)characternum, j].ToUpper(), new Vector2(myxpp - 165 - this.ScreenManager.Font.MeasureString(characterCategoryPlusMinus[(int)characternum, j]).X, (int)(myypp + j * 50 + 10)), Color * transparency);
                DrawShadowedString(spriteBatch, this.ScreenManager.SmallFont, characterCategory[(int)characternum, j].ToUpper(), new Vector2(myxpp - 160, (int)(myypp + j * 50 + 10)), Color*transparency);
                // A gauge is 23 px per level: the fill and its top and bottom edges are level x 23
                // wide. Example: level 7 gives a 161 px bar.
                spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle((int)myxpp + 40, (int)myypp + j * 50, RPGAdjustedLevels[(int)characternum, j] * 23, 40), new Rectangle(1, 0, 1, 1), color0 * transparency);
                spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle((int)myxpp + 40, (int)myypp + j * 50, RPGAdjustedLevels[(int)characternum, j] * 23, 5), new Rectangle(1, 0, 1, 1), color1 * transparency);
                spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle((int)myxpp + 40, (int)myypp + j * 50 + 35, RPGAdjustedLevels[(int)characternum, j] * 23, 5), new Rectangle(1, 0, 1, 1), color1 * transparency);
                // 21 tick marks at 23 px steps, from 0 to 460 px, mark levels 0 through 20, so a
                // full level-20 gauge ends on the last tick.
                for (k = 0; k < 21; k++)
                {
                    spriteBatch.Draw(this.ScreenManager.PixelSheet, new Rectangle((int)myxpp + 40+k*23, (int)myypp + j * 50 , 5, 40), new Rectangle(1, 0, 1, 1), color1 * transparency);
                }
                j++;
                k = 0;
            }
            // The selection frame, 710 x 50 px, encloses the row at activecategory, extending 5 px
            // above and below its 40 px bar.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle((int)myxpp - 170, (int)myypp + activecategory * 50 - 5, 710, 5), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle((int)myxpp - 170, (int)myypp + activecategory * 50 + 40, 710, 5), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle((int)myxpp - 170, (int)myypp + activecategory * 50 - 5, 5, 50), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle((int)myxpp - 170 + 705, (int)myypp + activecategory * 50 - 5, 5, 50), new Rectangle(1, 0, 1, 1), color2 * transparency);
            int myxp = (int)myxpp - 170;
            // The description box sits just below the five rows, 250 + 10 px from their top. Its
            // text is wrapped to the inner width of 690 px.
            int myyp = (int)myypp + 250 + 10;
            int mywidth = 710;
            int myheight = 120;
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(myxp, myyp, mywidth, 5), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(myxp, myyp + myheight, mywidth, 5), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(myxp, myyp, 5, myheight), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(myxp + mywidth - 5, myyp, 5, myheight), new Rectangle(1, 0, 1, 1), color2 * transparency);
            spriteBatch.DrawString(this.ScreenManager.Font,ParseText(characterCategoryDescription[(int)characternum, activecategory], new Rectangle(myxp + 10, myyp + 10, mywidth - 20, myheight - 20), ScreenManager.Font, 1), new Vector2(myxp + 10, myyp + 10), Color.White * transparency);
            // The overlay is drawn last in the same batch, so it covers the page. Drawing it also
            // advances its slide and phase.
            if (SHOWoverlayonthisscreen && SHOWINGoverlaycurrently)
            {
                DrawTutorialOverlayObject(spriteBatch, gameTime);
            }
            spriteBatch.End();
            // The menu base draws after this batch has ended.
            base.Draw(gameTime);
        }
    }
}

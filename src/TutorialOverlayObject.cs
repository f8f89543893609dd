/*
 * Shows a tutorial or objective message box that slides in from the left, stays up for one or more
 * pages of text, then slides back out. The constructor turns a case number into a box size, a page
 * count and a lock flag, and checks whether any gamepad is connected so drawing can show keyboard
 * keys instead of button icons. Once the owner sets IsActive, Update moves the box through the
 * coming, showing and going states, counts down each page unless the message is locked, and runs a
 * blinking indicator for locked messages. Draw reads the same case, page and position to render
 * the box, while UserMovesToNextPhase and ForceOffscreen let the game advance or dismiss it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Holds the layout, animation and page state for one message. Update and Draw both take a
    /// GameTime and do nothing until IsActive is true, so the owner controls when the box appears.
    /// Update advances the slide and the page, and Draw only reads that state, so calling Update
    /// before Draw in a tick shows that tick's position and page.
    /// </summary>
    class TutorialOverlayObject
    {
        /// <summary>
        /// Read and written only through the Destroy property; the constructor clears it and
        /// nothing else in this class sets it, so the owner decides when the object is discarded.
        /// </summary>
        bool destroy;
        /// <summary>
        /// Selects the message. Values 0 through 29 are handled in both the constructor and Draw.
        /// Any other value keeps the default 400 by 130 box with one page, and Draw then shows only
        /// the background and head icon because no text case matches.
        /// </summary>
        int tutorialCase = 0; //Which tutorial type
        /// <summary>
        /// Set once in the constructor, when none of the four pads is connected. Draw checks it to
        /// choose keyboard key images and sometimes wider line spacing instead of gamepad button
        /// icons, so connecting a pad after construction does not change a box that already exists.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Update and Draw return at once while this is false. The constructor leaves it false, so
        /// the box stays hidden and frozen until the owner sets IsActive, and the going state
        /// clears it again once the box has left the screen.
        /// </summary>
        bool isActive;
        /// <summary>
        /// When true, Update never lowers DisplayTimeInSeconds, so pages only move on through
        /// UserMovesToNextPhase. The flag also centers the box in the constructor, darkens the
        /// background in Draw and enables the blinking indicator. It is only set in the
        /// constructor.
        /// </summary>
        private bool tutorialIsLocked = false; //Present tutorial has to be finished before the game will continue
        /// <summary>
        /// Milliseconds left in the current half of the blink cycle. It starts at 600 with the
        /// indicator visible, then alternates 300 ms hidden and 600 ms visible while a locked box
        /// is showing.
        /// </summary>
        float flashingtutorialtimer = 600;
        bool flashingtutorialshow = true;

        /// <summary>
        /// Resting point the slide-in stops at. Locked messages overwrite its X in the constructor;
        /// its Y is also the fixed row for the whole slide, because only X is animated.
        /// </summary>
        Vector2 UpperLeftPosition;
        /// <summary>
        /// Off-screen starting point: X is minus BoxWidth, so the box's right edge sits at X = 0
        /// and the whole box is left of the visible area; Y copies the resting Y.
        /// </summary>
        Vector2 StartUpperLeftPosition;
        /// <summary>
        /// Position that Update animates and Draw renders from; after construction only its X
        /// changes.
        /// </summary>
        Vector2 CurrentUpperLeftPosition;
        /// <summary>
        /// Seconds left on the current page. It starts at the constructor argument, is reset to
        /// phaseDisplayTimeInSeconds on every page advance, and is forced to 0 by
        /// UserMovesToNextPhase on the last page so the next Update starts the slide-out.
        /// </summary>
        float DisplayTimeInSeconds = 5;
        /// <summary>
        /// Box size in pixels. BoxWidth also sets the off-screen distance and the center line for
        /// text, and BoxHeight decides where the head icon and the lock indicator sit. The
        /// constructor adjusts both per case, so any change here shifts every case that keeps the
        /// defaults.
        /// </summary>
        int BoxWidth = 400;
        int BoxHeight = 130;

        ContentManager content;

        /// <summary>
        /// Optional sound that Update plays once, using toovol, toopitch and toopan as its volume,
        /// pitch and pan arguments; the play block is skipped while it is null.
        /// </summary>
        SoundEffect toosound;
        float toovol = 0;
        float toopitch = 0;
        float toopan = 0;
        /// <summary>
        /// The declaration sets it true, but the constructor clears it, so a set sound can fire
        /// once after construction.
        /// </summary>
        bool soundhasplayed = true;

        /// <summary>
        /// coming slides right toward UpperLeftPosition, showing holds the box and counts down the
        /// page, and going slides left until the box is hidden.
        /// </summary>
        enum showstate { coming, showing, going };
        showstate ShowState;

        bool destroythisinternally = true;

        /// <summary>
        /// 1-based index of the page Draw shows. It is only increased when it is below totalphases,
        /// in both Update and UserMovesToNextPhase, so it stays within 1 to totalphases.
        /// </summary>
        int phase = 1;
        /// <summary>
        /// Number of pages for the chosen case; finishing the page whose number equals this
        /// switches to going instead of advancing.
        /// </summary>
        int totalphases = 1;
        /// <summary>
        /// Time given to each page after an advance. It equals the constructor argument for every
        /// case except case 0, which sets 6 seconds; the first page still uses DisplayTimeInSeconds
        /// as passed in.
        /// </summary>
        float phaseDisplayTimeInSeconds = 5;

        /// <summary>
        /// Builds the message for one case: detects the input mode, applies the case's size, page
        /// count and lock, computes the off-screen start and leaves the box inactive in the coming
        /// state. upperleftposition is the resting point, and displaytimeinseconds is the first
        /// page's time and, for every case but 0, each later page's time.
        /// </summary>
        public TutorialOverlayObject(Vector2 upperleftposition, int tutorialcase, float displaytimeinseconds)
        {
            // Reads the pads mapped to the four logical player slots. Only IsConnected is used, so
            // button state at construction has no effect.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard mode is chosen only when all four pads are disconnected; a single connected
            // pad in any slot selects gamepad icons.
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false)
                KeyBoardOnly = true;

            tutorialCase = tutorialcase;
            destroy = false;
            isActive = false;
            // Cleared so the optional sound in Update can play once; isActive stays false until
            // the owner activates the box.
            soundhasplayed = false;
            UpperLeftPosition = upperleftposition;
            // DisplayTimeInSeconds and phaseDisplayTimeInSeconds start equal; the switch below may
            // change the per-page time, but the first page keeps the argument.
            DisplayTimeInSeconds = displaytimeinseconds;
            phaseDisplayTimeInSeconds = displaytimeinseconds;

            // Each case sets totalphases, which has to match the highest page Draw handles for
            // that case or the extra pages show no text, and a width that Draw uses as the text
            // area's center. Cases that lock also add 30 or 35 pixels of height. A case number
            // outside 0 to 29 falls through with the 400 by 130 defaults and one page.
            switch (tutorialCase)
            {
                // Locked with two pages. BoxHeight starts at 130, becomes 150 in keyboard mode,
                // then gains 35, giving 185 with a keyboard or 165 with a pad; the keyboard total
                // leaves room for the four stacked key rows Draw places on page 2, the last at 125
                // pixels down.
                case 0: //Basic Instructions-Phase 1
                    totalphases = 2;
                    // Locked pages do not count down in Update, so this 6 is only used when
                    // UserMovesToNextPhase copies it into DisplayTimeInSeconds on the move to page
                    // 2.
                    phaseDisplayTimeInSeconds = 6;
                    BoxWidth = 400;
                    if (KeyBoardOnly)
                        BoxHeight = 150;
                    tutorialIsLocked = true;
                    BoxHeight += 35;
                    break;
                // Four locked pages. The keyboard height is 165 + 30 = 195 against 130 + 30 = 160
                // with a pad, matching Draw's keyboard text rows at 30, 70 and 110 pixels and its
                // key image row at 110, which reach lower than the pad layout.
                case 1: //Special moves
                    totalphases = 4;
                    BoxWidth = 520;
                    if (KeyBoardOnly)
                    {
                        BoxHeight = 165;
                        BoxWidth = 520;
                    }
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;
                // Cases 2, 3 and 4 are locked like 0 and 1 but keep the default 130 height in both
                // input modes, so each ends at 160 after adding 30.
                case 2: //More special moves
                    totalphases = 2;
                    BoxWidth = 420;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;
                case 3: //Rolling
                    totalphases = 4;
                    BoxWidth = 480;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;
                case 4: //Grabbing/Throwing
                    totalphases = 5;
                    BoxWidth = 400;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;
                // From case 5 on, the cases are not locked, except 24. They stay at the caller's
                // X, keep the 130 height, and their pages advance on their own when
                // DisplayTimeInSeconds runs out.
                case 5: //Motorcycle
                    totalphases = 2;
                    BoxWidth = 400;
                    break;
                // A single-page case goes straight from showing to going once its time expires.
                case 6: //Gas attack!
                    totalphases = 1;
                    BoxWidth = 425;
                    break;
                case 7: //find high priest and get key
                    totalphases = 1;
                    BoxWidth = 440;
                    break;
                case 8: //find high priest
                    totalphases = 1;
                    BoxWidth = 465;
                    break;
                case 9: //Find Cult Door
                    totalphases = 1;
                    BoxWidth = 510;
                    break;
                case 10:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;
                case 11:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;
                case 12:
                    totalphases = 1;
                    BoxWidth = 450;
                    break;
                case 13:
                    totalphases = 1;
                    BoxWidth = 480;
                    break;
                case 14:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;
                case 15:
                    // Three timed pages. With a constructor time of 5 seconds the box holds for
                    // about 15 seconds in total before it slides out, not counting the slide
                    // itself.
                    totalphases = 3;
                    BoxWidth = 420;
                    break;
                case 16:
                    totalphases = 4;
                    BoxWidth = 475;
                    break;
                case 17:
                    totalphases = 1;
                    BoxWidth = 450;
                    break;
                case 18:
                    totalphases = 2;
                    BoxWidth = 400;
                    break;
                case 19:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;
                case 20:
                    totalphases = 1;
                    BoxWidth = 475;
                    break;
                case 21:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;
                case 22:
                    totalphases = 3;
                    BoxWidth = 410;
                    break;
                case 23:
                    totalphases = 1;
                    BoxWidth = 410;
                    break;
                // The only locked case after 4: two pages, 160 pixels high, and centered like the
                // earlier tutorial cases.
                case 24:
                    totalphases = 2;
                    BoxWidth = 490;
                    tutorialIsLocked = true;
                    BoxHeight += 30;
                    break;
                case 25:
                    totalphases = 1;
                    BoxWidth = 490;
                    break;
                case 26:
                    totalphases = 1;
                    BoxWidth = 440;
                    break;
                case 27:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;
                case 28:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;
                case 29:
                    totalphases = 1;
                    BoxWidth = 460;
                    break;
            }

            // Locked messages ignore the caller's X and are centered about x = 640; for BoxWidth
            // 520 this gives 640 - 260 = 380, and for 490 it gives 395.
            if (tutorialIsLocked == true)
                UpperLeftPosition.X = 640 - (BoxWidth / 2);

            // Must run after the switch because the start depends on the final BoxWidth. A locked
            // box 400 wide starts at X = -400 and has to travel 840 pixels to reach its centered X
            // of 440.
            StartUpperLeftPosition.X = 0 - BoxWidth;
            StartUpperLeftPosition.Y = UpperLeftPosition.Y;
            // The current position starts at the off-screen point, so the first active Update
            // slides from there.
            CurrentUpperLeftPosition = StartUpperLeftPosition;

            ShowState = showstate.coming;
            // LoadContent has an empty body, so this call has no effect on the object's state.
            LoadContent();
        }

        //ACCESSOR METHODS
        public bool Destroy { get { return destroy; } set { destroy = value; } }
        /// <summary>
        /// Setting this true is what starts the slide-in. Update clears it again when the slide-out
        /// finishes, after which the object stays idle in Update and Draw.
        /// </summary>
        public bool IsActive { get { return isActive; } set { isActive = value; } }

        //GENERAL METHODS
        public void LoadContent()
        {
        }

        /// <summary>
        /// Moves the message on when the player asks. Presses are ignored outside showing, so they
        /// cannot skip the slide-in or act during the slide-out. On the last page it plays the
        /// ready sound and zeroes the timer, and the next Update switches to going; on earlier
        /// pages it increments phase, plays the same sound and restarts the page timer. This is the
        /// only way locked messages advance, and it also cuts timed pages short.
        /// </summary>
        public void UserMovesToNextPhase()
        {
            if (ShowState != showstate.showing)
                return;

            if (phase == totalphases)
            {
                if (ShowState == showstate.showing)
                    Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                // Zeroing the timer instead of changing state here leaves the change to Update, so
                // the last page ends through the same expiry path as a timed page.
                DisplayTimeInSeconds = 0;
            }
            else
            {
                phase++;
                Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound2, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
            }
        }

        /// <summary>
        /// Runs one tick of the slide, the page countdown, the one-time sound and the blink, using
        /// ElapsedGameTime. Only one of the three state branches runs per call, so a box that
        /// arrives in this tick starts counting down in the next one.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (isActive == false)
                return;

            if (ShowState == showstate.coming)
            {
                // Moves 2 pixels per elapsed millisecond and freezes while the pause menu is
                // showing. With 16 ms ticks a 400-wide box gains 32 pixels per tick and covers the
                // 840 pixels from -400 to 440 in 27 ticks.
                if (!Global.ScreenManager.PauseMenuShowing)
                    CurrentUpperLeftPosition.X += 2 * gameTime.ElapsedGameTime.Milliseconds;
                // Clamping keeps the resting point exact after the last step overshoots: in that
                // example, after 26 ticks X is 432, the 27th brings it to 464, and it is pulled
                // back to 440.
                if (CurrentUpperLeftPosition.X >= UpperLeftPosition.X)
                {
                    CurrentUpperLeftPosition.X = UpperLeftPosition.X;
                    ShowState = showstate.showing;
                }
            }
            else if (ShowState == showstate.going)
            {
                // Slides left at the same 2 pixels per millisecond, also held while the pause menu
                // shows.
                if (!Global.ScreenManager.PauseMenuShowing)
                    CurrentUpperLeftPosition.X -= 2 * gameTime.ElapsedGameTime.Milliseconds;
                // Once X reaches minus BoxWidth the right edge is at X = 0 and the box is fully
                // hidden, so isActive is cleared and later Update and Draw calls return at once;
                // no clamp is needed because nothing more is drawn.
                if (CurrentUpperLeftPosition.X <= 0 - BoxWidth)
                {
                    ShowState = showstate.showing;
                    isActive = false;
                }
            }
            else //otherwise showing
            {
                // The countdown runs only for unlocked messages and not while paused.
                // ElapsedGameTime.Milliseconds is the millisecond component of the elapsed time,
                // so a 16 ms tick lowers the timer by 0.016 seconds, and a 5-second page lasts
                // about 313 such ticks.
                if (!Global.ScreenManager.PauseMenuShowing && tutorialIsLocked == false)
                    DisplayTimeInSeconds -= gameTime.ElapsedGameTime.Milliseconds / 1000f;

                // On expiry either the last page starts the slide-out or the next page begins with
                // a fresh timer; any negative remainder is discarded by the reset, so a slow tick
                // does not shorten the next page.
                if (DisplayTimeInSeconds <= 0)
                {
                    if (phase == totalphases)
                        ShowState = showstate.going;
                    else
                    {
                        phase++;
                        DisplayTimeInSeconds = phaseDisplayTimeInSeconds;
                    }
                }
            }

            //Play Sound
            if (soundhasplayed == false && toosound != null)
            {
                // The flag is set before playing, so the sound plays at most once for this object
                // even though this check runs on every active Update.
                soundhasplayed = true;
                Global.ScreenManager.PlaySound(toosound, toovol, toopitch, toopan, false, false, false, false);
            }

            //Tutorial Lock Flicker
            if (tutorialIsLocked == true && ShowState == showstate.showing)
            {
                // The blink only runs while a locked box is in showing, and unlike the slide and
                // the countdown it keeps running while the pause menu is up.
                flashingtutorialtimer -= (gameTime.ElapsedGameTime.Milliseconds);
                // On expiry the timer is reset instead of adjusted, so overshoot is dropped: with
                // 5 ms left and a 16 ms tick it reaches -11 and then restarts at a full 300 or
                // 600.
                if (flashingtutorialtimer <= 0)
                {
                    if (flashingtutorialshow == true)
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
        /// Renders the box at CurrentUpperLeftPosition, so every element moves with the slide. A
        /// strip on the left of roughly 96 to 100 pixels holds the head icon, and text is centered
        /// in the rest of the box, with line tops 20, 55 and 90 pixels below the box top in most
        /// cases. The case and phase chosen by the constructor and Update decide which lines and
        /// icons appear.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (isActive == false)
                return;

            // The position is cut to whole pixels once, so every element shares the same origin
            // and nothing drifts against the background during the slide.
            int currentx = (int)CurrentUpperLeftPosition.X;
            int currenty = (int)CurrentUpperLeftPosition.Y;
            // Alpha for text and icons. The background values below are applied the same way,
            // since multiplying an XNA Color by a float scales all of its channels.
            float transparency = 0.75f;
            float bgtransparency1 = 0.4f; //bkground black layer outline
            float bgtransparency2 = 0.6f; //bkground black layer
            // Locked messages get a darker backing, 0.6 and 0.8 instead of 0.4 and 0.6.
            if (tutorialIsLocked == true)
            {
                bgtransparency1 = 0.6f;
                bgtransparency2 = 0.8f;
            }

            //Background
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentx - 4, currenty - 4, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), Color.Gray * bgtransparency1);
            // The gray layer above has the same size but is shifted 4 pixels up and left, so with
            // this black layer on top only a 4-pixel band of it shows along the top and left
            // edges. Both layers stretch a single 1 by 1 texel of PixelSheet to the box size.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(currentx, currenty, BoxWidth, BoxHeight), new Rectangle(1, 0, 1, 1), Color.Black * bgtransparency2);

            //Head Image
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(currentx + 4, currenty + (BoxHeight / 2) - 42 - 2, 92, 84), new Rectangle(84, 148, 46, 42), Color.White * transparency);

            //Lock Flicker
            if (ShowState == showstate.showing && flashingtutorialshow == true && tutorialIsLocked == true)
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentx + (BoxWidth - 100) + 40, currenty + BoxHeight - 30, 26, 14), new Rectangle(416, 896, 13, 7), Color.Yellow * transparency);

            /////PHASES
            int leftstart = 0;
            int gamepadicondifference = 0;
            // For lines that mix words with key images or button icons, gamepadbutton1start holds
            // the X of the next icon and leftstart the X where the line's first word starts; both
            // are rebuilt for each such line.
            int gamepadbutton1start = 0;
            // text, text2 and text3 hold the three lines. Several cases join words with no space
            // where an icon or key goes, such as "PRESS" and "TWICE", and measure that joined
            // string to center the whole line including the icon.
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            Vector2 TempStringLength = new Vector2(0, 0);

            // Each case draws its current page, and a page with no branch draws only the
            // background and head icon. Plain lines use x = currentx + 96 + (BoxWidth - 100) / 2 -
            // width / 2: for BoxWidth 460 at currentx 100 the center is 100 + 96 + 180 = 376, so a
            // 200-pixel line starts at 276.
            switch (tutorialCase)
            {
                // Keyboard lines sit at 25, 65 and 105 to fill the taller 185-pixel keyboard box,
                // against 20, 55 and 90 in the 165-pixel pad box.
                case 0: //Basic Instructions-Phase 1
                    if (phase == 1)
                    {
                        text = "LEARN THE BASICS";
                        text2 = "OF FIST PUNCHER";
                        text3 = "TO FIGHT ENEMIES";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 25), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 65), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 105), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 2)
                    {
                        if (KeyBoardOnly == true)
                        {
                            // Four label rows 35 pixels apart. Each key image is drawn 15 or 16
                            // pixels above the top of its label's text, at 4, 40, 75 and 110
                            // against 20, 55, 90 and 125.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PUNCH: ", new Vector2(currentx + 100, currenty + 20), Color.Yellow * transparency);
                            // Every key column uses the width of "SPECIAL: ", the label with the
                            // most characters, so the four keys line up in one column whatever the
                            // length of each label.
                            Vector2 SpecialDrawingPoints = new Vector2(currentx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X, currenty + 4);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "SPECIAL: ", new Vector2(currentx + 100, currenty + 55), Color.Yellow * transparency);
                            SpecialDrawingPoints = new Vector2(currentx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X, currenty + 40);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "GRAB: ", new Vector2(currentx + 100, currenty + 90), Color.Yellow * transparency);
                            SpecialDrawingPoints = new Vector2(currentx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X, currenty + 75);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "JUMP: ", new Vector2(currentx + 100, currenty + 125), Color.Yellow * transparency);
                            SpecialDrawingPoints = new Vector2(currentx + 100 + Global.ScreenManager.SmallFont.MeasureString("SPECIAL: ").X, currenty + 110);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, SpecialDrawingPoints);
                        }
                        else
                        {
                            // Anchor for a diamond of button icons: Y 35 above, A 15 below, X 35
                            // left and 10 up, B 35 right and 10 up, each 30 by 30 scaled from a 20
                            // by 20 source. At currentx 100 the anchor is at x 346, 62 pixels
                            // below the box top.
                            Vector2 DrawMoveButton = new Vector2(currentx + 100 + 146, currenty + 62);

                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle((int)DrawMoveButton.X, (int)DrawMoveButton.Y - 35, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            // KICK is right-aligned against the Y icon by subtracting its measured
                            // width plus a 5-pixel gap, and PUNCH does the same against X, while
                            // JUMP and GRAB start 5 pixels after their icons' right edges.
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "KICK", new Vector2((int)DrawMoveButton.X - 5 - Global.ScreenManager.SmallFont.MeasureString("KICK").X, (int)DrawMoveButton.Y - 35), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle((int)DrawMoveButton.X, (int)DrawMoveButton.Y + 15, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "JUMP", new Vector2((int)DrawMoveButton.X + 30 + 5, (int)DrawMoveButton.Y + 30), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle((int)DrawMoveButton.X - 35, (int)DrawMoveButton.Y - 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PUNCH", new Vector2((int)DrawMoveButton.X - 35 - 5 - Global.ScreenManager.SmallFont.MeasureString("PUNCH").X, (int)DrawMoveButton.Y), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle((int)DrawMoveButton.X + 35, (int)DrawMoveButton.Y - 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "GRAB", new Vector2((int)DrawMoveButton.X + 35 + 30 + 5, (int)DrawMoveButton.Y), Color.Yellow * transparency);
                        }
                    }
                    break;
                // Four pages explaining special attacks; only page 1 draws keys or icons, the rest
                // are text with spacing chosen by input mode.
                case 1: //Special Attacks
                    if (phase == 1)
                    {
                        text = "PERFORM SPECIAL ATTACKS";
                        text2 = "BY PRESSING";
                        text3 = "OR";

                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 30), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 70), Color.Yellow * transparency);

                            // Centers a row of key, gap, key, gap, OR, gap, key. Half of OR's
                            // width and half of each key's displayed width are subtracted, and 8
                            // rounds up half of the three 5-pixel gaps, 7.5.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2) -
                                            (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) / 2)
                                            - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL3String()) / 2) - 8);

                            Vector2 SpecialDrawingPoints = new Vector2(leftstart, currenty + 110);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, SpecialDrawingPoints);
                            // After each key X advances by that key's displayed width plus 5,
                            // matching the gaps counted in the centering above.
                            SpecialDrawingPoints.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) + 5;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL2String(), spriteBatch, SpecialDrawingPoints);
                            SpecialDrawingPoints.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2(SpecialDrawingPoints.X, currenty + 115), Color.Yellow * transparency);
                            SpecialDrawingPoints.X = SpecialDrawingPoints.X + Global.ScreenManager.SmallFont.MeasureString(text3).X + 5;
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL3String(), spriteBatch, SpecialDrawingPoints);
                        }
                        else
                        {
                            text = "PERFORM SPECIAL ATTACKS";
                            text2 = "BY HOLDINGAND";
                            text3 = "PRESSING EITHEROR";
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            // Row "BY HOLDING", trigger icon, "AND": half of the joined text width
                            // is subtracted, plus 15 for half of the 30-pixel icon and 3 as an
                            // allowance for the gaps beside it.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - 15 - 3);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("BY HOLDING").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "BY HOLDING", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.RTButtonImage, new Rectangle(gamepadbutton1start, currenty + 45, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            leftstart = gamepadbutton1start + 30 + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            // Row "PRESSING EITHER", X, Y, "OR", B: 45 is half of the three
                            // 30-pixel icons and 10 is half of the four 5-pixel gaps.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2) - 45 - 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESSING EITHER", new Vector2(leftstart, currenty + 90), Color.Yellow * transparency);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESSING EITHER").X + 5;
                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(gamepadbutton1start, currenty + 85, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            // Each step of 35 is a 30-pixel icon plus a 5-pixel gap.
                            gamepadbutton1start += 35;
                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(gamepadbutton1start, currenty + 85, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            gamepadbutton1start += 35;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "OR", new Vector2(gamepadbutton1start, currenty + 95), Color.Yellow * transparency);
                            // B starts after OR's measured width plus 5 pixels.
                            leftstart = gamepadbutton1start + (int)Global.ScreenManager.SmallFont.MeasureString("OR").X;
                            leftstart += 5;
                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle(leftstart, currenty + 85, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                        }
                    }
                    else if (phase == 2)
                    {
                        // Pages 2 to 4 are text only but still branch on KeyBoardOnly, to use 30,
                        // 70 and 110 spacing in the 195-pixel keyboard box instead of 20, 55 and
                        // 90.
                        text = "SPECIAL ATTACKS DRAIN";
                        text2 = "ENERGY FROM THE";
                        text3 = "MIDDLE SPECIAL METER";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 30), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 70), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 110), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 3)
                    {
                        text = "SPECIAL ENERGY RECOVERS";
                        text2 = "SLOWLY OVER TIME OR BY";
                        text3 = "COLLECTING CERTAIN ITEMS";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 30), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 70), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 110), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 4)
                    {
                        text = "SPEED UP SPECIAL ENERGY";
                        text2 = "RESTORATION WITH ATTACKS";
                        text3 = "AND HIT COMBOS";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 30), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 70), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 110), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    break;
                // Page 1 uses the same three lines for both inputs; case 2 is 160 high in both
                // modes, so no wider spacing is needed.
                case 2: //More special ATTACKS
                    if (phase == 1)
                    {
                        text = "SOME MOVES ARE";
                        text2 = "DONE BY PRESSING";
                        text3 = "BUTTONS IN SEQUENCE";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "FOR EXAMPLE,";
                        text2 = "PRESSTWICE";
                        text3 = "TO JUMP KICK";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            // Centers "PRESS", key, "TWICE" by measuring the joined text, then
                            // subtracting half of the key's displayed width and 6 for the two
                            // 5-pixel gaps.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) / 2) - (6));
                            // The key image goes 5 pixels after the word PRESS and 15 pixels above
                            // the text top, at 40 against 55.
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5, currenty + 40);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.AString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TWICE", new Vector2(SpecialDrawingPoints.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) + 5, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            // Pad version of the same line: 15 is half of the 30-pixel A icon and
                            // 6 covers the gaps; TWICE starts 35 pixels after the icon's left
                            // edge.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - 15 - 6);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle(gamepadbutton1start, currenty + 45, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TWICE", new Vector2(gamepadbutton1start + 30 + 5, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    break;
                // Four locked pages on rolling and defending; pages 1, 3 and 4 change wording or
                // add a key image by input mode, while page 2 is the same for both.
                case 3: //Rolling
                    if (phase == 1)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "USE";
                            text2 = "TO PERFORM A";
                            text3 = "QUICK ROLL ESCAPE";
                            // Keyboard page 1 centers only the first line, "USE" plus the roll
                            // key, subtracting half of each width and 3 for the single gap; the
                            // other two lines are plain centered text.
                            leftstart = (int)(((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2)) - 3);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString(text).X + 5, currenty + 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            // With a pad the roll is described in words, so all three lines are
                            // plain centered text.
                            text = "USE THE RIGHT STICK";
                            text2 = "TO PERFORM A";
                            text3 = "QUICK ROLL ESCAPE";
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 2)
                    {
                        text = "THE ROLL ESCAPE IS";
                        text2 = "ESSENTIAL WHEN TRYING";
                        text3 = "TO AVOID STRONG ATTACKS";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 3)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "TAP";
                            text2 = "TO ESCAPE WHEN HELD";
                            text3 = "BY LARGE ENEMIES";
                            // Same layout as page 1, with the punch key after "TAP".
                            leftstart = (int)(((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2)) - 3);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString(text).X + 5, currenty + 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            text = "WIGGLE THE RIGHT STICK";
                            text2 = "TO ESCAPE WHEN HELD";
                            text3 = "BY LARGE ENEMIES";
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 4)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "PRESS AND HOLD";
                            text2 = "TO DEFEND YOURSELF";
                            text3 = "IF YOU HAVE NO COURAGE";
                            // Centers "PRESS AND HOLD" plus the defend key, subtracting half of
                            // the key's displayed width and 3 for its gap; the key image sits at
                            // 10 while the text is at 20.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.DEFENDString()) / 2) - 3);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("PRESS AND HOLD").X + 5, currenty + 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS AND HOLD", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.DEFENDString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            text = "PRESS AND HOLD";
                            text2 = "TO DEFEND YOURSELF";
                            text3 = "IF YOU HAVE NO COURAGE";
                            // 15 is half of the 30-pixel LT icon and 3 the allowance for its one
                            // gap, mirroring the keyboard branch with a fixed icon width.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - 15 - 3);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESS AND HOLD").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS AND HOLD", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.LTButtonImage, new Rectangle(gamepadbutton1start, currenty + 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    break;
                // Five locked pages on grabbing and throwing; pages 1, 2 and 4 place a key or icon
                // inside a line, pages 3 and 5 are plain text.
                case 4: //Grabbing/Throwing
                    if (phase == 1)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "USETO";
                            text2 = "PICK UP OBJECTS";
                            text3 = "OR GRAB ENEMIES";
                            // Centers "USE", grab key, "TO" through the joined text "USETO",
                            // subtracting half of the key's displayed width and 6 for the two
                            // 5-pixel gaps.
                            leftstart = (int)(((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2)) - 6);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("USE").X + 5, currenty + 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "USE", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(SpecialDrawingPoints.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.BString()) + 5, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            text = "PRESSTO";
                            text2 = "PICK UP OBJECTS";
                            text3 = "OR GRAB ENEMIES";
                            // Pad version: the joined "PRESSTO" is measured, then 15 for half of
                            // the B icon and 6 for its two gaps; TO starts 35 pixels after the
                            // icon's left edge.
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - 15 - 6);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.BButtonImage, new Rectangle(gamepadbutton1start, currenty + 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(gamepadbutton1start + 30 + 5, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 2)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "USETO";
                            text2 = "THROW AN OBJECT";
                            text3 = "OR SWING A WEAPON";
                            leftstart = (int)(((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2)) - 6);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("USE").X + 5, currenty + 10);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "USE", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(SpecialDrawingPoints.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            // Same line layout as page 1 with the X icon in place of B.
                            text = "PRESSTO";
                            text2 = "THROW AN OBJECT";
                            text3 = "OR SWING A WEAPON";
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - 15 - 6);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(gamepadbutton1start, currenty + 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO", new Vector2(gamepadbutton1start + 30 + 5, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    // Page 3 is the same plain text for both input modes.
                    if (phase == 3)
                    {
                        text = "ATTACKS CAN BE";
                        text2 = "PERFORMED AFTER";
                        text3 = "GRABBING AN ENEMY";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 4)
                    {
                        text = "FOR EXAMPLE,";
                        text2 = "PRESSTO LIFT";
                        text3 = "ANDTO THROW";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2) - 6);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5, currenty + 40);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO LIFT", new Vector2(SpecialDrawingPoints.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.YString()) + 5, currenty + 55), Color.Yellow * transparency);

                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2) - 6);
                            SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString("AND").X + 5, currenty + 75);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(leftstart, currenty + 90), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO THROW", new Vector2(SpecialDrawingPoints.X + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5, currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - 15 - 6);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("PRESS").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PRESS", new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(gamepadbutton1start, currenty + 45, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO LIFT", new Vector2(gamepadbutton1start + 30 + 5, currenty + 55), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2) - 15 - 6);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString("AND").X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "AND", new Vector2(leftstart, currenty + 90), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Rectangle(gamepadbutton1start, currenty + 80, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TO THROW", new Vector2(gamepadbutton1start + 30 + 5, currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 5)
                    {
                        // Last page of case 4, plain text for both input modes.
                        text = "STRONG OR LARGE";
                        text2 = "ENEMIES MAY BE";
                        text3 = "HARDER TO LIFT";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // Unlocked, so both pages advance on the timer. On page 1 the keyboard branch
                // places the jump key after the whole of text2, and the pad branch places the A
                // icon there.
                case 5: //Motorcycle
                    if (phase == 1)
                    {
                        text = "AVOID OBSTACLES";
                        text2 = "AND PRESS";
                        text3 = "TO JUMP YOUR BIKE!";
                        if (KeyBoardOnly == true)
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2) - 3);
                            // The key image starts 5 pixels after the full measured "AND PRESS"
                            // and 15 pixels above its text top.
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString(text2).X + 5, currenty + 40);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - 15 - 3);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString(text2).X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Rectangle(gamepadbutton1start, currenty + 45, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    else if (phase == 2)
                    {
                        if (KeyBoardOnly == true)
                        {
                            text = "YOU CAN ALSO";
                            text2 = "PRESS";
                            text3 = "TO DASH ATTACK";
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2) - 3);
                            Vector2 SpecialDrawingPoints = new Vector2(leftstart + Global.ScreenManager.SmallFont.MeasureString(text2).X + 5, currenty + 40);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, SpecialDrawingPoints);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                        else
                        {
                            // The pad page has icons on two lines, RT after HOLD DOWN and Y after
                            // AND PRESS; each line is centered with 15 for half an icon and 3 for
                            // its gap.
                            text = "HOLD DOWN";
                            text2 = "AND PRESS";
                            text3 = "TO DASH ATTACK";
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2) - 15 - 3);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString(text).X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2(leftstart, currenty + 20), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.RTButtonImage, new Rectangle(gamepadbutton1start, currenty + 10, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            leftstart = (int)((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2) - 15 - 3);
                            gamepadbutton1start = leftstart + (int)Global.ScreenManager.SmallFont.MeasureString(text2).X + 5;
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2(leftstart, currenty + 55), Color.Yellow * transparency);
                            spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Rectangle(gamepadbutton1start, currenty + 45, 30, 30), new Rectangle(0, 0, 20, 20), Color.White * transparency);
                            spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                        }
                    }
                    break;
                // Cases 6 to 14 are single-page messages in the standard three centered rows;
                // their BoxWidth values set both the box and the center line.
                case 6: //Gas attack!
                    text = "POISON GAS ATTACK!";
                    text2 = "YOU HAVE 90 SECONDS";
                    text3 = "TO ESCAPE. HURRY!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 7: //find high priest and get key
                    text = "THE HIGH PRIEST";
                    text2 = "HAS THE CULT KEY!";
                    text3 = "BEAT IT OUT OF HIM!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // With the odd width 465, (465 - 100) / 2 is 182 by integer division, so the
                // center line is currentx + 278.
                case 8: //find high priest
                    text = "FIND THE HIGH PRIEST";
                    text2 = "TO GET THE CULT KEY";
                    text3 = "THAT OPENS THIS DOOR";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 9: //Find cult door
                    text = "YOU HAVE THE CULT KEY.";
                    text2 = "FIND THE CULT DOOR THAT";
                    text3 = "LEADS TO BROTHER ANTLERS.";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 10:
                    text = "YOU NEED TO RESCUE";
                    text2 = "4 MISS FIST PUNCHER";
                    text3 = "CONTESTANTS TO ADVANCE";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 11:
                    text = "YOU NEED TO RESCUE";
                    text2 = "8 MISS FIST PUNCHER";
                    text3 = "CONTESTANTS TO ADVANCE";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 12:
                    text = "THE RIOT POLICE";
                    text2 = "ARE ON OUR SIDE.";
                    text3 = "TRY NOT TO KILL THEM!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 13:
                    text = "HE'S TOO POWERFUL!";
                    text2 = "FORGET THE PROTESTERS.";
                    text3 = "FIND A WAY TO ESCAPE.";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 14:
                    text = "YOU'RE SUPPOSED TO";
                    text2 = "BE IN THE CITY SAVING";
                    text3 = "BEAUTIFUL WOMEN!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // Three timed pages of plain text; phase is advanced by Update's timer or by
                // UserMovesToNextPhase, and Draw only reads it.
                case 15:
                    if (phase == 1)
                    {
                        text = "CONGRATULATIONS!";
                        text2 = "YOU DISCOVERED A";
                        text3 = "HIDDEN LEVEL!";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "TEST YOUR BRAVERY.";
                        text2 = "HOW MANY MONSTERS";
                        text3 = "CAN YOU DEFEAT?";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 3)
                    {
                        text = "BEAT THEM ALL";
                        text2 = "AND YOU MIGHT";
                        text3 = "GET A REWARD";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // Four timed pages, matching totalphases 4 set in the constructor.
                case 16:
                    if (phase == 1)
                    {
                        text = "AFTER LEVELLING UP,";
                        text2 = "A FIGHTER MAY OBTAIN";
                        text3 = "LEVEL AND PERK POINTS";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "USE LEVEL POINTS TO";
                        text2 = "SCULPT ATTRIBUTES LIKE";
                        text3 = "STRENGTH AND SPEED";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 3)
                    {
                        text = "USE PERK POINTS";
                        text2 = "TO PURCHASE NEW MOVES";
                        text3 = "AND NEW ABILITIES";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 4)
                    {
                        text = "YOU CAN ONLY ASSIGN";
                        text2 = "LEVEL AND PERK POINTS";
                        text3 = "BETWEEN LEVELS";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // Single-page message in the standard layout.
                case 17:
                    text = "LOCKED DOORS REQUIRE";
                    text2 = "KEYS OR OTHER";
                    text3 = "MEANS OF ENTRANCE";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // Two timed pages, matching totalphases 2.
                case 18:
                    if (phase == 1)
                    {
                        text = "YOU BEAT KONY,";
                        text2 = "BUT THIS IS";
                        text3 = "HIS ENTIRE ARMY!";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "YOU'LL HAVE TO";
                        text2 = "DEFEAT 100 OF";
                        text3 = "HIS SOLDIERS";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // With width 475, (475 - 100) / 2 is 187, so the line center is currentx + 283.
                case 19:
                    text = "DON'T HIT ANY LAWYERS!";
                    text2 = "THE DOJO CAN'T AFFORD";
                    text3 = "AN EXPENSIVE LAWSUIT!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 20:
                    text = "YOU'LL NEED TO FIND";
                    text2 = "2 HOSPITAL KEYS BEFORE";
                    text3 = "GOING UP TO THE ROOF";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 21:
                    text = "BE A GOOD SAMARITAN";
                    text2 = "AND DON'T LET THE OLD";
                    text3 = "LADY GET KNOCKED OUT";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // Three timed pages, matching totalphases 3.
                case 22:
                    if (phase == 1)
                    {
                        text = "4 KEYS UNLOCK";
                        text2 = "THE SECRETS OF THE";
                        text3 = "CEMETERY CRYPT";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "THESE CRYPT KEYS";
                        text2 = "ARE HIDDEN";
                        text3 = "AROUND THE CITY";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 3)
                    {
                        text = "YOU CAN RETURN";
                        text2 = "AT ANY TIME AFTER";
                        text3 = "FINDING A KEY";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // Single-page message in the standard layout.
                case 23:
                    text = "JUMP UP AND GRAB";
                    text2 = "A HELICOPTER";
                    text3 = "TO ESCAPE!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // Locked two-page message. With height 160, the text rows at 20, 55 and 90 leave
                // the blinking indicator at 130, below the third line, and the pages only move on
                // through UserMovesToNextPhase.
                case 24:
                    if (phase == 1)
                    {
                        text = "COLLECT LETTERS TO SPELL";
                        text2 = "'RAGE' AND ENTER A ";
                        text3 = "POWERFUL ATTACK MODE";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    else if (phase == 2)
                    {
                        text = "RAGE MODE LASTS FOR";
                        text2 = "A LIMITED TIME SO";
                        text3 = "COLLECT LETTERS WISELY";
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                        spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    }
                    break;
                // Cases 25 to 29 are single-page messages in the standard layout.
                case 25:
                    text = "SELF-DESTRUCT COUNTDOWN!";
                    text2 = "YOU HAVE 75 SECONDS TO";
                    text3 = "DEACTIVATE THE TIMER";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 26:
                    text = "POPCORN HIJACKERS!";
                    text2 = "STOP THE NINJAS AND";
                    text3 = "DON'T FALL OFF!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // The button is named inside the text, so this line reads the same whatever
                // KeyBoardOnly is.
                case 27:
                    text = "HOLD B TO DEFUSE BOMBS.";
                    text2 = "HURRY, ONLY 60 SECONDS";
                    text3 = "TO DEFUSE THEM ALL.";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                case 28:
                    text = "THE FIRE IS SPREADING!";
                    text2 = "HURRY BEFORE THE";
                    text3 = "FLAMES ENGULF YOU!";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
                // Last handled case; a tutorialCase above 29 gets no text here and keeps the
                // default single-page 400 by 130 box from the constructor.
                case 29:
                    text = "A TRUE TEST OF SKILL.";
                    text2 = "SEE IF YOU CAN DEFEAT";
                    text3 = "MORE ENEMIES THAN HER.";
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text).X / 2), currenty + 20), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text2, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text2).X / 2), currenty + 55), Color.Yellow * transparency);
                    spriteBatch.DrawString(Global.ScreenManager.SmallFont, text3, new Vector2((currentx + 96) + ((BoxWidth - 100) / 2) - (Global.ScreenManager.SmallFont.MeasureString(text3).X / 2), currenty + 90), Color.Yellow * transparency);
                    break;
            }
        }

        /// <summary>
        /// Dismisses an active box early by switching it to going from wherever it is, including
        /// partway through the slide-in; Update then slides it left and clears isActive. An
        /// inactive box is left alone, and phase and the timer are not touched.
        /// </summary>
        public void ForceOffscreen()
        {
            if (IsActive == true)
                ShowState = showstate.going;
        }
    }
}

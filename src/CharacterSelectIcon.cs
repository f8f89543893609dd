/*
 * Shows one player's slot on the character select screen and turns that player's gamepad or
 * keyboard input into choices made there. The owning screen calls Update each frame. Update reads
 * input through GetInput when the screen accepts input; GetInput then steps through characters and
 * moves, marks the player ready, or cancels. MakeReady and Cancel report back to the screen, while
 * character picks, the active flag and the last character played are written to the shared Global
 * tables for this player's slot. Draw renders the label, a READY marker, the current move entry,
 * the character animation and name, or a Press Start prompt for an inactive slot.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace ValtaRa
{
	/// <summary>
	/// This class represents the users status in playing the game
	/// 
	/// </summary>
	class CharacterSelectIcon
	{
        /// <summary>
        /// Owning screen, used for the input gate, the move-view gate, the ready check and
        /// quitting.
        /// </summary>
        private CharacterSelectScreen characterselectscreen;

        
        /// <summary>
        /// Thumbstick values are doubled so the 0.99 dead zone in GetInput needs the stick pushed
        /// past about 0.495.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative Y, which matches the D-pad up
        /// value of -1.
        /// </summary>
        private const float MoveStickScaleY = -2.0f;
        
        private Vector2 position;
        private Vector2 movement = new Vector2(0, 0);
        private ValtaRaMember type = ValtaRaMember.decapitan;
        private CharacterAnimation animation;
        /// <summary>
        /// Character number handed to the animation when LoadContent creates it, so it must be set
        /// before LoadContent runs.
        /// </summary>
        private int frame = 0;
        /// <summary>
        /// Index of the move-list entry being shown for the current character; it is reset to 0
        /// whenever the character changes.
        /// </summary>
        private int showmoveset = 0;
        /// <summary>
        /// Set while a non-first player holds Start or A on an inactive slot; activation waits for
        /// the release.
        /// </summary>
        private bool pressedstart = false;

        public bool isActive;
        private bool holdingleftbumper = false;
        private bool holdingrightbumper = false;
        private bool holdingleft= false;
        private bool holdingright = false;
        private bool holdingup = false;
        private bool holdingdown = false;
        /// <summary>
        /// Starts true so an A still held from the previous screen is not read as a new press and
        /// does not mark the player ready until it is released and pressed again.
        /// </summary>
        private bool holdinga = true;
        private bool holdingb = false;
        private bool isReady = false;
        /// <summary>
        /// While set, GetInput returns at once and the slot ignores all input.
        /// </summary>
        private bool allReady = false;

        /// <summary>
        /// Slot this icon belongs to; it indexes every per-player Global array used here.
        /// </summary>
        private LogicalGamerIndex logicalGamerIndex; 

        //resources to load
        Texture2D a_button;
        Texture2D b_button;
        Texture2D x_button;
        Texture2D y_button;
        Texture2D lt_button;
        Texture2D rt_button;
        Texture2D plus;
        Texture2D comma;

        /// <summary>
        /// Fonts and button images are shared objects taken from the screen manager in LoadContent,
        /// not loaded per icon.
        /// </summary>
        SpriteFont hudFont; //font we use
        SpriteFont smallhudFont;
        /// <summary>
        /// Name shown above the slot; it is refreshed from Global.playergamertag when the slot
        /// activates, deactivates or the signed-in player changes.
        /// </summary>
        private string labelString;
        private Color color;

        private bool KeyBoardOnly = false;  // shows keyboard options if no controllers are connected

        public CharacterSelectIcon(CharacterSelectScreen characterselectscreen, Vector2 position, string labelstring, ValtaRaMember type, LogicalGamerIndex logicalGamerIndex)
        {
            // All four pads are checked once at construction; if none is connected, Draw shows key
            // text instead of button images for the whole life of this icon.
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamePadState.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected)
            {
                
                KeyBoardOnly = true;
            }
            this.logicalGamerIndex = logicalGamerIndex;
            this.position = position;
            labelString = labelstring;
            this.type = type;
            this.characterselectscreen = characterselectscreen;

            // The first slot is always active; other slots start active only if the shared table
            // already marks them so.
            if (logicalGamerIndex == LogicalGamerIndex.One)
            {
                isActive = true;
            }
            else if (Global.playerisactive[(int)logicalGamerIndex] == true)
                isActive = true;
            // frame must be set before LoadContent, which builds the animation from it.
            frame = (int)type;
            color = Color.White;
            LoadContent();
        }

        /// <summary>
        /// Gets or sets the position of the player.
        /// </summary>
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

      
        public ValtaRaMember Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool HoldingA
        {
            set { holdinga = value; }
        }

        public bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }

        public bool AllReady
        {
            get { return allReady; }
            set { allReady = value; }
        }

        public Microsoft.Xna.Framework.Color Color
        {
            get { return color; }
            set { color = value; }

        }
        /// <summary>
        /// Moves to the next character unless this player is already ready. In normal mode it wraps
        /// from alhazardous to drkarate and keeps stepping past characters whose CharactersUnlocked
        /// entry is 0, unless DebugMode is on. In the other mode it wraps to greenmohamed and
        /// ignores unlock state.
        /// </summary>
        public void CharacterAdvance()
        {
            if (IsReady)
            {
                return;
            }
            Global.ScreenManager.PlayBlip1();
            if (!Global.HIZBOLLIAMODE)
            {
                if (type == ValtaRaMember.alhazardous)
                {
                    type = ValtaRaMember.drkarate;
                }
                else
                {
                    type = type + 1;
                }
                // Skips locked characters with the same wrap rule as the first step, so the result
                // is always an unlocked character when one exists.
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0 && Global.DebugMode == false)
                {
                    if (type == ValtaRaMember.alhazardous)
                    {
                        type = ValtaRaMember.drkarate;
                    }
                    else
                    {
                        type = type + 1;
                    }
                }

            }
            else
            {
                

                if (type == ValtaRaMember.alhazardous)
                {
                    type = ValtaRaMember.greenmohamed;
                }
                else
                {
                    type = type + 1;
                }
            }



            // The new choice is copied to the frame, the animation, the shared pick table and the
            // saved last-played condition, so all of them agree.
            frame = (int)type;
            this.animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
            // The move list now belongs to a different character, so it restarts at its first
            // entry.
            showmoveset = 0;

            
               

           
        }

        /// <summary>
        /// Mirror of CharacterAdvance stepping backwards: from 0 it wraps to alhazardous and skips
        /// locked characters in normal mode.
        /// </summary>
        public void CharacterBack()
        {
            if (IsReady)
            {
                return;
            }
            Global.ScreenManager.PlayBlip1();
            if (!Global.HIZBOLLIAMODE)
            {
                if (type == 0)
                {
                    type = ValtaRaMember.alhazardous;
                }
                else
                {
                    type = type - 1;
                }

                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0 && Global.DebugMode == false)
                {


                    if (type == 0)
                    {
                        type = ValtaRaMember.alhazardous;
                    }
                    else
                    {
                        type = type - 1;
                    }
                }

            }
            else
            {
                // Here the range stops at greenmohamed; stepping back from it or from anything
                // below it jumps to alhazardous, so the selection stays between those two.
                if (type <= ValtaRaMember.greenmohamed)
                {
                    type = ValtaRaMember.alhazardous;
                }
                else
                {
                    type = type - 1;
                }
            }

            frame = (int)type;
            this.animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
            showmoveset = 0;
        }

        /// <summary>
        /// Steps to the next visible move for the current character, wrapping to 0 at
        /// Global.numberofmovesinmovelist. For example, with 5 moves and entry 4 shown, the step
        /// gives 0, and if that entry's movesvisible value is 0 the loop goes on to 1. The do-while
        /// always moves at least once before it tests visibility.
        /// </summary>
        public void MoveAdvance()
        {
            Global.ScreenManager.PlayBlip1();
            do
            {
                showmoveset++;
                if (showmoveset >= Global.numberofmovesinmovelist)
                {
                    showmoveset = 0;
                }
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset] == 0);
        }

        /// <summary>
        /// Same as MoveAdvance in reverse: going below 0 wraps to the last entry,
        /// numberofmovesinmovelist - 1, and hidden entries are skipped.
        /// </summary>
        public void MoveBack()
        {
            Global.ScreenManager.PlayBlip1();
            do
            {
                showmoveset--;
                if (showmoveset < 0)
                {
                    showmoveset = Global.numberofmovesinmovelist - 1;
                }
            }
            while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset] == 0);
        }

        /// <summary>
        /// Reads this slot's gamepad and, for the first slot only, the keyboard. Each action fires
        /// only on the frame its button goes down: a holding flag is set while the button is held
        /// and cleared when it is released.
        /// </summary>
        public void GetInput()
        {
            if (allReady)
            {
                return;
            }

                // Get the game pad state.
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));

            // The keyboard bindings are combined with the pad for the first slot only; the
            // comparison with LogicalGamerIndex.One is tested in each condition below.
            KeyboardState keyBoardState = Keyboard.GetState();


            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || ((keyBoardState.IsKeyDown(Global.KeyBindings.LB)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                if (holdingleftbumper == false)
                {
                    this.CharacterBack();
                }
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || ((keyBoardState.IsKeyDown(Global.KeyBindings.RB)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                if (holdingrightbumper == false)
                {
                    this.CharacterAdvance();
                }
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            if (gamePadState.IsButtonDown(Buttons.A) || ((keyBoardState.IsKeyDown(Global.KeyBindings.A)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                if (holdinga == false)
                {
                    this.MakeReady();
                }

                holdinga = true;
            }
            else
            {
                holdinga = false;
            }

            if (gamePadState.IsButtonDown(Buttons.B) || ((keyBoardState.IsKeyDown(Global.KeyBindings.B)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                if (holdingb == false)
                {
                    this.Cancel();
                }

                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            // Stick values below the dead zone are cleared so a resting stick does not register as
            // held.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < .99f)
                movement.X = 0f;

            movement.Y = gamePadState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < .99f)
                movement.Y = 0f;

            // The D-pad and keys override the stick on each axis when pressed.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || ((keyBoardState.IsKeyDown(Global.KeyBindings.MoveLeft)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                movement.X = -1f;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || ((keyBoardState.IsKeyDown(Global.KeyBindings.MoveRight)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                movement.X = 1f;
            }

            if (gamePadState.IsButtonDown(Buttons.DPadUp) || ((keyBoardState.IsKeyDown(Global.KeyBindings.MoveUp)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                movement.Y = -1f;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || ((keyBoardState.IsKeyDown(Global.KeyBindings.MoveDown)) && logicalGamerIndex == LogicalGamerIndex.One == true))
            {
                movement.Y = 1f;
            }

            // Right on the stick, D-pad or keys triggers CharacterAdvance once per push, sharing
            // the same edge rule as the bumpers.
            if (movement.X > 0)
            {
                if (holdingright == false)
                {
                    CharacterAdvance();
                }

                holdingright = true;
            }
            else
            {
                holdingright = false;
            }

            if (movement.X < 0)
            {
                if (holdingleft == false)
                {
                    CharacterBack();
                }

                holdingleft = true;
            }
            else
            {
                holdingleft = false;
            }

            // Positive Y means down, since the stick value is negated and D-pad down gives 1. Down
            // advances the move list.
            if (movement.Y > 0)
            {
                if (holdingup == false)
                {
                    MoveAdvance();
                }

                holdingup = true;
            }
            else
            {
                holdingup = false;
            }

            // Negative Y means up, which steps the move list back.
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    MoveBack();
                }

                holdingdown = true;
            }
            else
            {
                holdingdown = false;
            }

            //extra players use this to activate
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                if (isActive == false)
                {
                    if (gamePadState.IsButtonDown(Buttons.Start) || gamePadState.IsButtonDown(Buttons.A))
                    {
                        pressedstart = true;
                    }

                    // Activation happens on release, so the same A press cannot also mark the
                    // player ready in the same frame.
                    if (gamePadState.IsButtonUp(Buttons.Start) && gamePadState.IsButtonUp(Buttons.A) && pressedstart)
                    {
                        this.Activate();
                    }

                }
                else
                {
                    // Once active, A is checked every frame it is held, but MakeReady returns
                    // early when the player is already ready.
                    if (gamePadState.IsButtonDown(Buttons.A))
                    {
                        MakeReady();
                    }
                }

                // A pad that disconnects takes its slot out of play, in this icon and in the
                // shared table.
                if (gamePadState.IsConnected == false)
                {
                    isActive = false;
                    Global.playerisactive[(int)logicalGamerIndex] = false;
                }
            }
        }

        /// <summary>
        /// Takes the button images and fonts from the screen manager, builds the character
        /// animation from frame, and sets up this player's move visibility table. It is called from
        /// the constructor after frame is set.
        /// </summary>
        public void LoadContent()
        {
            a_button = Global.ScreenManager.AButtonImage;
            b_button = Global.ScreenManager.BButtonImage;
            x_button = Global.ScreenManager.XButtonImage;
            y_button = Global.ScreenManager.YButtonImage;
            lt_button = Global.ScreenManager.LTButtonImage;
            rt_button = Global.ScreenManager.RTButtonImage;
            plus = Global.ScreenManager.PlusImage;
            comma = Global.ScreenManager.CommaImage;

            hudFont = Global.ScreenManager.Font; // load the font
            smallhudFont = Global.ScreenManager.SmallFont;

            // The animation is created from frame, so the constructor must assign frame before
            // calling this method.
            animation = new CharacterAnimation(null, 6, frame, true, 0);

            //load the move visbility variabales

            Global.playerglobals[(int)logicalGamerIndex].InitMoveListVisibility();
           
        }

        /// <summary>
        /// Runs once per frame. It handles a change of signed-in player first, then reads input if
        /// the screen allows it, then follows the shared active flag.
        /// </summary>
        public void Update()
        {
            if (Global.signedinplayerchanged[(int)logicalGamerIndex] == true)
            {
                labelString = Global.playergamertag[(int)logicalGamerIndex];
                Global.signedinplayerchanged[(int)logicalGamerIndex] = false;
                // Cancel here unreadies a ready player. Otherwise it deactivates a later slot, or
                // for the first slot it calls the screen's Quit.
                this.Cancel();
            }

            // The screen gates input so presses can be held off for a time, for example right
            // after the screen opens.
            if (characterselectscreen.AcceptInput == true) //allows us to delay
            {
                GetInput();
            }
            // Another part of the program can clear the shared flag; the icon then drops out of
            // play on the next Update.
            if (Global.playerisactive[(int)logicalGamerIndex] == false && isActive) 
            {

                isActive = false;
               labelString = Global.playergamertag[(int)logicalGamerIndex];
                
            }
        }

        /// <summary>
        /// Puts the slot into play, both here and in the shared table, then gathers gamers and
        /// loads this player's saved progress.
        /// </summary>
        public void Activate()
        {
            isActive = true;
            pressedstart = false;
            Global.playerisactive[(int)logicalGamerIndex] = true;
            // When this slot maps to the same physical pad as slot One, its mapping is set to
            // PlayerIndex.One.
            if (LogicalGamer.GetPlayerIndex(logicalGamerIndex) == LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One))
            {
                
                LogicalGamer.SetPlayerIndex(logicalGamerIndex, PlayerIndex.One);
            }
            Global.ScreenManager.GetGamers();

            labelString = Global.playergamertag[(int)logicalGamerIndex];
            // The progress loader takes a 1-based player number, so slot index 1 loads player 2.
            Global.LoadProgressOnePlayer((int)logicalGamerIndex + 1);
        }

        /// <summary>
        /// Marks the player ready only if the slot is active, not already ready, and the screen's
        /// ViewMoveOn flag is set. Each passing call plays the ready sound at a quarter of the
        /// effects volume and asks the screen to check whether every player is ready.
        /// </summary>
        public void MakeReady()
        {
            if (!isActive) // if not in play, did not make it as far as hitting "start"
            {
                return;
            }
            if (isReady) // if already hit "A", must have minimal pause
            {
                return;
            }
            if (!characterselectscreen.ViewMoveOn) //must wait for any earlier movement commands to complete
            {
                return;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound, 0.25f * Global.SoundEffectsVolume, 0, 0, false,false,false,false);
            
            isReady = true;
            characterselectscreen.TestIfPlayersAreReady();
        }

        /// <summary>
        /// Works in two steps: the first call only clears ready. A further call removes a later
        /// slot from play and rechecks readiness, or, for the first slot, quits the screen.
        /// </summary>
        public void Cancel()
            {
            if (isReady)
            {
                isReady = false;
                return;
            }
            
            //all players cant cancel, only player #1 has that option
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                isActive = false;
                Global.playerisactive[(int)logicalGamerIndex] = false;
                labelString =Global.playergamertag[(int)logicalGamerIndex];
                characterselectscreen.TestIfPlayersAreReady();
            }
            else
            {
                characterselectscreen.Quit();
            }
        }

        /// <summary>
        /// Helper for drawing outlined text strings.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(1, 2), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(2, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }


        /// <summary>
        /// Draws the slot with drawposition as its top-left corner and iconspacing as its width;
        /// centered text is placed around the horizontal middle, half of iconspacing to the right.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 centerposition = drawposition + new Vector2(iconspacing / 2, 0); // center position is left aligned on icon plus adjustment
            string labelstring1;
            string labelstring2;

            // Labels over 18 characters are split: 17 characters go on the first line and the rest
            // on the second, cut to 15 characters plus "..". For example, a 40-character label
            // gives 17 characters, then 23 that are cut to 15 plus "..".
            if (labelString.Length > 18) //if shoving in 2 lines worked for Hizbollia, it should work for all... right?
            {
                labelstring1 = "";
                labelstring2 = "";
                labelstring1 = labelString.Substring(0, 17);
                labelstring2 = labelString.Substring(17);
                if (labelstring2.Length > 15)
                {
                    labelstring2 = labelstring2.Substring(0, 15);
                    labelstring2 = labelstring2 + "..";
                }
                DrawShadowedString(spriteBatch, smallhudFont, labelstring1, drawposition + new Vector2(20, -5), Color);
                DrawShadowedString(spriteBatch, smallhudFont, labelstring2, drawposition + new Vector2(20, 10), Color); 
            }

            else
            {
                DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(15, 50), Color);
                
            }
            // The READY letters are stacked vertically 20 pixels apart, starting at 90 below the
            // top of the slot.
            int readyoffset = 50;
            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40 + readyoffset), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60 + readyoffset), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80 + readyoffset), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100+readyoffset), Color.OrangeRed);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120+readyoffset), Color.OrangeRed);
            }

            // The animation is centered horizontally and sits 345 pixels below the top of the
            // slot.
            Vector2 drawanim = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 325 );
            drawanim.Y = drawanim.Y + 20;
            if (isActive)
            {
                float halfsize1;
                // Each movelist entry is indexed by character, move and column. Columns 0 and 1
                // are title lines, 2 to 4 are input codes and 5 and 6 are gray note lines. Half of
                // each measured width is subtracted to center the text.
                halfsize1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                float halfsize2;
                halfsize2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;

                float halfsize3;
                halfsize3 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                float halfsize4;
                halfsize4 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;

                halfsize1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                halfsize2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                // The 30-pixel shift applies to every move-list element drawn after this,
                // including the keyboard text line.
                centerposition.Y = centerposition.Y + 30;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], centerposition + new Vector2(-halfsize1, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], centerposition + new Vector2(-halfsize2, 400), Color);
                if (KeyBoardOnly == false)
                {
                    // Three input codes are drawn 50 pixels apart around the center; codes with no
                    // image draw nothing.
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], centerposition + new Vector2(-50, 460));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], centerposition + new Vector2(0, 460));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], centerposition + new Vector2(50, 460));
                }
                else  //show key bindings for characters if no controllers are connected
                {
                    // Builds the key text for the move as "PRESS " plus the three parts. If that
                    // is over 16 characters, only the parts are used. For example, with two
                    // 6-character key names around "+", the full line is 21 characters, so the
                    // 15-character "a + b" form is shown.
                    string startline;
                    string backupStartLine;
                    string s;

                    startline = "PRESS ";
                    backupStartLine = "";

                     s = GetMoveText(Global.movelist[(int)type, showmoveset, 2]);
                    if (s != "")
                    {

                        startline = startline + s;
                        backupStartLine = backupStartLine + s;
                    }
                    s = GetMoveText(Global.movelist[(int)type, showmoveset, 3]);

                    if (s != "")
                    {
                        // A comma is joined to the first part with no space before it; other
                        // middle parts get a space on both sides.
                        if (s != ",")
                        {
                            startline = startline + " ";
                            backupStartLine = backupStartLine + " ";
                        }

                        startline = startline + s + " ";
                        backupStartLine = backupStartLine + s + " ";
                    }

                    s = GetMoveText(Global.movelist[(int)type, showmoveset, 4]);
                    if (s != "")
                    {
                        startline = startline + s;
                        backupStartLine = backupStartLine + s;
                    }

                   
                    if (startline.Length > 16)
                    {
                        startline = backupStartLine; //line is too long- use shorter one
                    }

                    // This line is drawn plainly in yellow, without the shadow, and centered on
                    // its own measured width.
                    spriteBatch.DrawString(hudFont, startline,new Vector2(centerposition.X - hudFont.MeasureString(startline).X / 2, centerposition.Y+430), Microsoft.Xna.Framework.Color.Yellow);

                }
                halfsize3 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                halfsize4 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], centerposition + new Vector2(-halfsize3, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], centerposition + new Vector2(-halfsize4, 485), Color.Gray);


                animation.Draw(gameTime, spriteBatch, drawanim); //position what is being dusplayed
                //characternames refers to elements in an array of strings that correspond to the first and last names of a character... 
                //used to display the name in the character select screen
                string lines8;
                string lines9;

                String tempString;
                // characternames holds two entries per character, a first and a last name, at
                // type*2 and type*2+1. Both are drawn uppercase in yellow above the move text.
                tempString = Global.characternames[(int)type * 2];
                lines8 = tempString.ToUpper();

                String tempString1;
                tempString1 = Global.characternames[(int)type * 2 + 1];
                lines9 = tempString1.ToUpper();
                halfsize1 = hudFont.MeasureString(lines8).X / 2;
                halfsize2 = hudFont.MeasureString(lines9).X / 2;

                DrawShadowedString(spriteBatch, hudFont, lines8, centerposition + new Vector2(-halfsize1, 326), Color.Yellow);

                DrawShadowedString(spriteBatch, hudFont, lines9, centerposition + new Vector2(-halfsize2, 346), Color.Yellow);
            }
            else
            {
                string press;

                // An inactive slot shows only this prompt, centered and shifted 10 pixels left, at
                // 100 below the top.
                press = "Press Start";
                press = press.ToUpper();
                

                float halfsize;
                halfsize = hudFont.MeasureString(press).X / 2;
                DrawShadowedString(spriteBatch, hudFont, press, new Vector2(centerposition.X - halfsize-10, centerposition.Y + 100), Color.Yellow);
            }

        }

        /// <summary>
        /// OLD TEST VERSION!  Helper draws the players name and moveset information and character animation.
        /// </summary>
        public void DrawOld(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            // Earlier layout that shows two move entries at once: the current one and the next
            // index below it, and the name in gray above the move text. It reuses the same
            // movelist columns as Draw.
            Vector2 centerposition = drawposition + new Vector2(iconspacing / 2, 0); // center position is left aligned on icon plus adjustment


            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);
            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120), Color.Lime);
            }

            Vector2 drawanim = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 175);
            

            if (isActive)
            {
                float halfsize1;
                halfsize1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                float halfsize2;
                halfsize2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], centerposition + new Vector2(-halfsize1, 230), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], centerposition + new Vector2(-halfsize2, 250), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], centerposition + new Vector2(-50, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], centerposition + new Vector2(0, 310));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], centerposition + new Vector2(50, 310));
                float halfsize3;
                halfsize3 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                float halfsize4;
                halfsize4 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], centerposition + new Vector2(-halfsize3, 315), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], centerposition + new Vector2(-halfsize4, 335), Color.Gray);


                // The second block uses showmoveset + 1 directly, with no wrap and no visibility
                // check.
                halfsize1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 0]).X / 2;
                halfsize2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 0], centerposition + new Vector2(-halfsize1, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 1], centerposition + new Vector2(-halfsize2, 400), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 2], centerposition + new Vector2(-50, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 3], centerposition + new Vector2(0, 460));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 4], centerposition + new Vector2(50, 460));
                halfsize3 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 5]).X / 2;
                halfsize4 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 5], centerposition + new Vector2(-halfsize3, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 6], centerposition + new Vector2(-halfsize4, 485), Color.Gray);


                animation.Draw(gameTime, spriteBatch, drawanim); //position what is being dusplayed

                halfsize1 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2;
                halfsize2 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], centerposition + new Vector2(-halfsize1, 176), Color.Gray);

                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], centerposition + new Vector2(-halfsize2, 196), Color.Gray);
            }
            else
            {
                float halfsize;
                halfsize = hudFont.MeasureString("Press Start").X / 2;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(centerposition.X - halfsize, centerposition.Y + 100), Color.Gray);
            }

 
        }

        /// <summary>
        /// Turns a move-list input code into the text of its current key binding, for the
        /// keyboard-only layout. "B" and "GRAB" both give the grab binding. "+" and "," pass
        /// through unchanged. Any other code, such as "RT" or "LT", gives an empty string, and Draw
        /// then leaves it out of the line.
        /// </summary>
        public string GetMoveText(String icon)
        {
            string item = "";
            if (icon == "A")
            {
                item = Global.KeyBindings.SIMPLEJUMPString();
            }
            else if (icon == "B")
            {
                item = Global.KeyBindings.SIMPLEGRABString();
            }
            else if (icon == "X")
            {
                item = Global.KeyBindings.SIMPLEPUNCHString();
            }
            else if (icon == "Y")
            {
                item = Global.KeyBindings.SIMPLEKICKString();
            }
            else if (icon == "SSP1")
            {
                item = Global.KeyBindings.SIMPLESPECIALString();
            }
            else if (icon == "SSP2")
            {
                item = Global.KeyBindings.SIMPLESPECIAL2String();
            }
            else if (icon == "SSP3")
            {
                item = Global.KeyBindings.SIMPLESPECIAL3String();
            }
            else if (icon == "HEAL")
            {
                item = Global.KeyBindings.HEALString();
            }
            else if (icon == "GRAB")
            {
                item = Global.KeyBindings.SIMPLEGRABString();
            }
            else if (icon == "+")
            {
                item = "+";
            }
            else if (icon == ",")
            {
                item = ",";
            }

            return item;
        }

            /// <summary>
        /// Helper draws icon that describes buttons pressed
        /// </summary>
            public void DrawMoveIcons(SpriteBatch spriteBatch, String icon, Vector2 position)
            {
                Texture2D item;
                if (icon == "A")
                {
                    item = a_button;
                }
                else if (icon == "B")
                {
                    item = b_button;
                }
                else if (icon == "X")
                {
                    item = x_button;
                }
                else if (icon == "Y")
                {
                    item = y_button;
                }
                else if (icon == "RT")
                {
                    item = rt_button;
                }
                else if (icon == "LT")
                {
                    item = lt_button;
                }
                else if (icon == "+")
                {
                    item = plus;
                }
                else if (icon == ",")
                {
                    item = comma;
                }
                else
                    item = null;
                if (item != null)
                {
                    // A 20x20 source area is drawn at twice its size with its origin at the bottom
                    // center, so the icon appears 40 pixels wide, rising above the position and
                    // centered on it.
                    spriteBatch.Draw(item, position, new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(10, 20), 2, SpriteEffects.None, 1f);
                }
            }
        }
}

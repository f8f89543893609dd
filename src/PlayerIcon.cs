/*
 * Runs one player's slot on the character select screen: each Update reads that player's gamepad
 * and the shared keyboard, turns fresh presses into character cycling, move-list paging, readying
 * or cancelling, and Draw renders the slot. Any change of character goes to three places at once:
 * the animation's CharacterNumber, Global.playercharacter and the player's saved
 * LastCharacterPlayed condition. MakeReady calls back into Level.TestIfPlayersAreReady, and once
 * the owner sets AllReady, GetInput ignores all input. The constructor calls LoadContent, which
 * copies textures and fonts from Global.ScreenManager, so those must be loaded before any
 * PlayerIcon is built.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    class PlayerIcon
    {
        /// <summary>
        /// Scales the stick so that the dead-zone test in GetInput compares against 0.5: a raw
        /// deflection under 0.25 counts as centred.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative movement.Y, the same sign D-pad
        /// up sets, so both go to MoveBack.
        /// </summary>
        private const float MoveStickScaleY = -2.0f;

        Vector2 position;
        /// <summary>
        /// Rebuilt on every GetInput call; only the sign of each axis is used afterwards, to drive
        /// the edge-triggered steps.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        CharacterAnimation animation;

       public bool isActive;

       
        ValtaRaMember type = ValtaRaMember.decapitan;

        /// <summary>
        /// Starting character index handed to CharacterAnimation in LoadContent; kept equal to
        /// (int)type by the cycling methods.
        /// </summary>
        int frame =  0;
        /// <summary>
        /// Index into the second dimension of Global.movelist, kept in the range 0 to
        /// numberofmovesinmovelist - 1 by MoveAdvance and MoveBack.
        /// </summary>
        int showmoveset = 0;

        /// <summary>
        /// Set while Start is down on a non-first pad, so that Activate fires on the release and
        /// not on every frame the button is held.
        /// </summary>
        bool pressedstart = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, so an A press still held when this screen opens does not ready the player;
        /// A must be released and pressed again, and the owner can reset this through HoldingA.
        /// </summary>
        bool holdinga = true;
        bool holdingb = false;
        
        bool isReady = false;
        bool allReady = false;

        /// <summary>
        /// Used both as the index into the Global per-player arrays and, through LogicalGamer, to
        /// pick which gamepad is read.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        Texture2D a_button;
        Texture2D b_button;
        Texture2D x_button;
        Texture2D y_button;
        Texture2D lt_button;
        Texture2D rt_button;
        Texture2D plus;
        Texture2D comma;

        SpriteFont hudFont;
        SpriteFont smallhudFont;

        string labelString;

        Level level;

        Color color;

        /// <summary>
        /// Also builds the animation at once through LoadContent, so level.Content must already be
        /// usable.
        /// </summary>
        public PlayerIcon(Level level, Vector2 position, string labelstring, ValtaRaMember type, LogicalGamerIndex logicalGamerIndex)
        {
            this.logicalGamerIndex = logicalGamerIndex;
            this.position = position;
            this.level = level;
            this.labelString = labelstring;
            this.type = type;

            // Only the first logical gamer starts in the game; the others stay inactive until they
            // press Start.
            if (logicalGamerIndex == LogicalGamerIndex.One) { isActive = true; }
            else { isActive = false; }

            // Must be set before LoadContent, which passes frame to the new CharacterAnimation.
            frame = (int)type;
            color = Color.White;

            LoadContent();
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// The setter changes only type; frame, the animation and the Global choice keep their old
        /// values until the next CharacterAdvance or CharacterBack.
        /// </summary>
        public ValtaRaMember Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Write-only, so the owner can make the next A press count or be ignored.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }

        public bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }

        /// <summary>
        /// Set by the owner once every player is ready; GetInput then returns at once, freezing all
        /// slots.
        /// </summary>
        public bool AllReady
        {
            get { return allReady; }
            set { allReady = value; }
        }

        public Level Level
        {
            get { return level; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

       // Characters advance either forwards or backwrds in the list of available characters, as set by the player's saved characters unlocked data.
        public void CharacterAdvance()
        {
            // A ready player's choice is locked until Cancel clears isReady.
            if (isReady)
            {
                return;
            }

            // In this mode the list runs from greenmohamed to alhazardous and the unlock data is
            // not consulted.
            if (Global.HIZBOLLIAMODE)
            {
                if (type == ValtaRaMember.alhazardous) type = ValtaRaMember.greenmohamed;
                else type++;
            }
            else
            {
                // Wraps past alhazardous back to drkarate, then steps again as needed to land on
                // an unlocked character.
                if (type == ValtaRaMember.alhazardous) type = ValtaRaMember.drkarate;
                else type++;

                // Ends at the first character whose CharactersUnlocked entry for this player is
                // nonzero, stepping and wrapping the same way as the first step.
                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0)
                {
                    if (type == ValtaRaMember.alhazardous) type = ValtaRaMember.drkarate;
                    else type++;
                }
            }

             frame = (int)type;

            // The animation, the global selection and LastCharacterPlayed must all change together,
            // or the drawn fighter, the chosen fighter and the saved choice disagree.
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
        }

        /// <summary>
        /// Mirror of CharacterAdvance; a ready player's choice is likewise locked.
        /// </summary>
        public void CharacterBack()
        {
            if (isReady)
            {
                return;
            }

            if (Global.HIZBOLLIAMODE)
            {
                // Wraps the special-mode range the other way, from greenmohamed back to
                // alhazardous. A type below greenmohamed also goes to alhazardous.
                if (type <= ValtaRaMember.greenmohamed) type = ValtaRaMember.alhazardous;
                else type--;
            }
            else
            {
                // Steps down and wraps from enum value 0 to alhazardous; the loop below then skips
                // down past locked characters.
                if ((int)type == 0) type = ValtaRaMember.alhazardous;
                else type--;

                while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)type] == 0)
                {
                    if ((int)type == 0) type = ValtaRaMember.alhazardous;
                    else type--;
                }
            }

              frame = (int)type;

            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
        }

        /// <summary>
        /// Wraps to the first move; with 4 moves, index 3 steps to 0.
        /// </summary>
        public void MoveAdvance()
        {
            showmoveset++;
            if (showmoveset >= Global.numberofmovesinmovelist)
            {
                showmoveset = 0;
            }
        }

        /// <summary>
        /// Wraps to the last move; with 4 moves, index 0 steps back to 3.
        /// </summary>
        public void MoveBack()
        {
            showmoveset--;
            if (showmoveset < 0)
            {
                showmoveset = (Global.numberofmovesinmovelist) - 1;
            }
        }


        // Check for input from the gamer.
        public void GetInput()
        {
            if (allReady)
            {
                return;
            }

            // The keyboard is not tied to a player, so each PlayerIcon that polls sees the same
            // bound keys, while the pad comes from this gamer's mapped PlayerIndex.
            GamePadState padState = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));
            KeyboardState keyboardState = Keyboard.GetState();
            
            // Left Shoulder - switch characters
            if (padState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.LB))
            {                    
                // Edge-triggered: the character changes once per press, not on every frame the
                // bumper stays down.
                if (!holdingleftbumper) { CharacterBack(); }
                holdingleftbumper = true;
            }
            else holdingleftbumper = false;

            // Right Shoulder - switch characters
            if (padState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.RB))
            {                    
                if (!holdingrightbumper) { CharacterAdvance(); }                    
                holdingrightbumper = true;
            }
            else holdingrightbumper = false;

            // Press A
            if (padState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Global.KeyBindings.A))
            {
                // MakeReady itself ignores the press when this slot is inactive or already ready.
                if (!holdinga) { MakeReady(); }                   
                holdinga = true;
            }
            else holdinga = false;

            // Press B
            if (padState.IsButtonDown(Buttons.B) || keyboardState.IsKeyDown(Global.KeyBindings.B))
            {
                // Also edge-triggered, so one press steps Cancel back only one stage.
                if (!holdingb) { Cancel(); }                   
                holdingb = true;
            }
            else holdingb = false;


            // Sets move character to stick movement
            movement.X = padState.ThumbSticks.Left.X * MoveStickScale;
            // Dead zone: a stick X of 0.2 scales to 0.4 and becomes 0, while 0.3 scales to 0.6 and
            // is kept.
            if (Math.Abs( movement.X) < .5f)
            {
                movement.X = 0;
            }
            movement.Y = padState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs( movement.Y) < .5f)
            {
                movement.Y = 0;
            }           


            // D-pad or keys override the stick for this axis; when both left and right are held,
            // left wins.
            if (padState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1.0f;
            }
            else if (padState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1.0f;
            }

            if (padState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1.0f;
            }
            else if (padState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1.0f;
            }

            // Tracked apart from the bumper flags, so a right bumper and a right push that start
            // on the same frame advance the character twice.
            if (movement.X > 0)
            {
                if (!holdingright) { CharacterAdvance(); }
                holdingright = true;
            }
            else holdingright = false;

            if (movement.X < 0)
            {
                if (!holdingleft) { CharacterBack(); }
                holdingleft = true;
            }
            else holdingleft = false;

            // Positive Y comes from stick down, D-pad down or MoveDown and pages forward through
            // the moves.
            if (movement.Y > 0)
            {
                if (!holdingup) { MoveAdvance(); }
                holdingup = true;
            }
            else holdingup = false;

            if (movement.Y < 0)
            {
                if (!holdingdown) { MoveBack(); }
                holdingdown = true;
            }
            else holdingdown = false;

            // Joins game if not the first player
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                if (padState.IsButtonDown(Buttons.Start))
                {
                    pressedstart = true;
                }

                // Activate runs on the frame Start is seen up after having been down, and Activate
                // clears pressedstart.
                if (padState.IsButtonUp(Buttons.Start) && pressedstart)
                {
                    Activate();
                }

                // Level-triggered, unlike the edge-triggered A above; repeated calls do nothing,
                // because MakeReady returns once isReady is set.
                if (padState.IsButtonDown(Buttons.A))
                {
                    MakeReady();
                }

                // A disconnected pad drops this slot out of the game at once, both locally and in
                // Global.playerisactive.
                if (padState.IsConnected == false)
                {
                    isActive = false;
                    Global.playerisactive[(int)logicalGamerIndex] = false;
                }
            }
        }

        // Load the content
        public void LoadContent( )
        {
            // Shares the ScreenManager's textures and fonts rather than loading its own copies.
            a_button = Global.ScreenManager.AButtonImage;
            b_button = Global.ScreenManager.BButtonImage;
            x_button = Global.ScreenManager.XButtonImage;
            y_button = Global.ScreenManager.YButtonImage;
            lt_button = Global.ScreenManager.LTButtonImage;
            rt_button = Global.ScreenManager.RTButtonImage;
            plus = Global.ScreenManager.PlusImage;
            comma = Global.ScreenManager.CommaImage;

            hudFont = Global.ScreenManager.Font;
            smallhudFont = Global.ScreenManager.SmallFont;

            // Later character changes reach the animation through CharacterNumber, not by building
            // a new one.
            animation = new CharacterAnimation(level.Content, 7, frame, true, 0);
        }

        // Check for input.
        public void Update()
        {
            GetInput();
        }

        /// <summary>
        /// Joining marks the slot active both locally and in Global.playerisactive and clears the
        /// Start latch.
        /// </summary>
        public void Activate()
        {
            // Activate 
            isActive = true;            
            pressedstart = false;
            Global.playerisactive[(int)logicalGamerIndex] = true;

            // When this gamer maps to the same PlayerIndex as gamer One, this gamer is remapped to
            // PlayerIndex.One.
            if ( LogicalGamer.GetPlayerIndex(logicalGamerIndex) == LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One))
            {
                LogicalGamer.SetPlayerIndex(logicalGamerIndex, PlayerIndex.One);
            }
       }
            
        
        // Marks the player as ready.
        public void MakeReady()
        {
            // An inactive or already-ready slot neither plays the sound nor asks the level to
            // check readiness again.
            if (!isActive || isReady)
            {
                return;
            }

            // Plays the ready sound at a quarter of the sound-effects volume.
            Global.ScreenManager.PlaySound(Global.ScreenManager.ReadySound, .25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);

            isReady = true;

            // Called after isReady is set, so the level's check already counts this player as
            // ready.
            level.TestIfPlayersAreReady();
        }

        /// <summary>
        /// Works in two stages: the first B only clears ready; the next B removes a non-first
        /// player from the game, or for player one switches the level's character select off.
        /// </summary>
        public void Cancel()
        {
            if (isReady)
            {
                isReady = false; return;
            }

            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                isActive = false;
                Global.playerisactive[(int)logicalGamerIndex] = false;
            }
            else
            {
                level.CharacterSelectOn = false;
            }
        }

        // Draws the element with shadow.
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy is drawn first, 1 pixel down and right, so the coloured text lies
            // over it as a shadow.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }


        // Sets the draw position before drawing the icon.
        public void Draw( GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            // Horizontal centre of the slot, the anchor for all centred text; integer division, so
            // a spacing of 101 gives an offset of 50.
            Vector2 drawpos = drawposition + new Vector2(iconspacing / 2, 0);
              
            // The label is always drawn at the slot's top left, whether or not the slot is active.
            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);
            
            if (isReady)
            {
                // Writes READY one letter per line, down the left side, 20 pixels apart.
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40),Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60),Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80),Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100),Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120),Color.Lime);
            }

            // Draws the name and the character.
            Vector2 pos = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 325f);

            if (isActive)
            {                              
                float w1 = hudFont.MeasureString(Global.movelist[(int)type,showmoveset, 0]).X/2;
                float w2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                float w3 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                float w4 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                               
                    // Weapon 1
                   float tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                   float tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                   DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], drawpos + new Vector2(-tempw1, 380), Color);
                   DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], drawpos + new Vector2(-tempw2, 400), Color);
                   // Columns 2 to 4 of the move entry are button tokens, drawn 50 pixels apart
                   // around the centre; columns 0, 1, 5 and 6 are text lines.
                   DrawMoveIcons(spriteBatch, Global.movelist[(int)type,showmoveset, 2], drawpos + new Vector2(-50f,460f));
                   DrawMoveIcons(spriteBatch, Global.movelist[(int)type,showmoveset, 3], drawpos + new Vector2(0f, 460f));
                   DrawMoveIcons(spriteBatch, Global.movelist[(int)type,showmoveset, 4], drawpos + new Vector2(50f, 460f));
                   
                   tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                   tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                   DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], drawpos + new Vector2(-tempw1, 465), Color.Gray);
                   DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], drawpos + new Vector2(-tempw2, 485), Color.Gray);

                // Character Animation
                animation.Draw(gameTime, spriteBatch, pos);

                // Character Name
                w3 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2;
                w4 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], drawpos + new Vector2(-w3, 326), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], drawpos + new Vector2(-w4, 346), Color.Gray);
            }

            // Waiting for input to become active.
            else
            {
                // An inactive slot shows only its label and this prompt, centred 100 pixels down.
                float waittextsize = hudFont.MeasureString("Press Start").X / 2;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(drawpos.X - waittextsize, drawpos.Y + 100 ), Color.Gray);
            }
        }

        // Sets the draw position before drawing the icon.
        public void DrawOld(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 drawpos = drawposition + new Vector2(iconspacing / 2, 0);

            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10, 0), Color);
            
            if (isReady)
            {
                DrawShadowedString(spriteBatch, hudFont, "R", drawposition + new Vector2(20, 40), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "E", drawposition + new Vector2(20, 60), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "A", drawposition + new Vector2(20, 80), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "D", drawposition + new Vector2(20, 100), Color.Lime);
                DrawShadowedString(spriteBatch, hudFont, "Y", drawposition + new Vector2(20, 120), Color.Lime);
            }

            // Draws the name and the character.
            Vector2 pos = new Vector2(drawposition.X + iconspacing / 2, drawposition.Y + 175f);

            if (isActive)
            {
                // Weapon 1
                float tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 0]).X / 2;
                float tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 0], drawpos + new Vector2(-tempw1, 230), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 1], drawpos + new Vector2(-tempw2, 250), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 2], drawpos + new Vector2(-50f, 310f));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 3], drawpos + new Vector2(0f, 310f));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset, 4], drawpos + new Vector2(50f, 310f));
                tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 5]).X / 2;
                tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 5], drawpos + new Vector2(-tempw1, 315), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset, 6], drawpos + new Vector2(-tempw2, 335), Color.Gray);

                //Weapon 2 
                tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 0]).X / 2;
                tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 0], drawpos + new Vector2(-tempw1, 380), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 1], drawpos + new Vector2(-tempw2, 400), Color);
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 2], drawpos + new Vector2(-50f,460f));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 3], drawpos + new Vector2(0f, 460f));
                DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset + 1, 4], drawpos + new Vector2(50f, 460f));
                tempw1 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 5]).X / 2;
                tempw2 = hudFont.MeasureString(Global.movelist[(int)type, showmoveset + 1, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 5], drawpos + new Vector2(-tempw1, 465), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset + 1, 6], drawpos + new Vector2(-tempw2, 485), Color.Gray);

                // Character Animation
                animation.Draw(gameTime, spriteBatch, pos);

                // Character Name
                float w3 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2;
                float w4 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2], drawpos + new Vector2(-w3, 176), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.characternames[(int)type * 2 + 1], drawpos + new Vector2(-w4, 196), Color.Gray);              
            }

            // Waiting for input to become active.
            else
            {
                float waittextsize = hudFont.MeasureString("Press Start").X / 2;
                DrawShadowedString(spriteBatch, hudFont, "Press Start", new Vector2(drawpos.X - waittextsize, drawpos.Y + 100), Color.Gray);
            }
        }


        /// <summary>
        /// Maps a move token to a button texture; a token with no match, the empty string included,
        /// draws nothing.
        /// </summary>
        public void DrawMoveIcons(SpriteBatch spriteBatch, string icon, Vector2 position)
        {
            Texture2D textref;
            if (icon == "A") textref = a_button;
            else if (icon == "B") textref = b_button;
            else if (icon == "X") textref = x_button;
            else if (icon == "Y") textref = y_button;
            else if (icon == "RT") textref = rt_button;
            else if (icon == "LT") textref = lt_button;
            else if (icon == "+") textref = plus;
            else if (icon == ",") textref = comma;
 
            else textref = null;

            // Draws the 20 by 20 top-left part of the texture at scale 2, so the icon is 40 by 40
            // with its bottom centre, origin (10, 20), at position.
            if ( textref != null) spriteBatch.Draw(textref, position, new Rectangle(0, 0, 20, 20), Color.White, 0.0f,new Vector2(10,20), 2, SpriteEffects.None, 1f);
        }
  
    }

}

/*
 * Lets one player spend a pool of experience points across five attribute categories of the
 * character chosen by type, and draws them as segmented bars. The constructor copies the player's
 * twelve rows of attributes from Global.playerglobals into a start copy and an editable copy.
 * Update calls GetInput each frame, where edge-detected stick, D-pad or arrow presses move the
 * highlighted category or add and remove single points. Pressing A or Space opens a confirmation
 * box, and only its Accepted handler writes all twelve rows back and calls Global.SaveProgress.
 * Draw reads the same arrays, so edits show on the next frame.
 */
#region Using Statements

using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace ValtaRa
{
    class LevelUpBars
    {
        /// <summary>
        /// Stick deflection is doubled before the 0.5 dead-zone test in GetInput, so raw stick
        /// values below 0.25 are ignored. The Y scale is negated, so pushing the stick down gives
        /// positive movement.Y, matching the D-pad down value of 1.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -MoveStickScale;

        ContentManager content;
        Vector2 position;
        public bool isActive;
        private PlayerIndex playerindex;

        /// <summary>
        /// Unspent points, indexed by character row (the int value of type).
        /// </summary>
        private int[] RPGPointsToAssign = new int[22];
        /// <summary>
        /// Levels as loaded at construction, by character row and category column 0 to 4 (strength,
        /// speed, defense, special, unique). CategorySubtractPoints never lowers a level below this
        /// value.
        /// </summary>
        public int[,] RPGStartLevels = new int[22, 12];

        /// <summary>
        /// Working copy that input edits and Draw shows; it reaches the globals only when the save
        /// dialog is accepted.
        /// </summary>
        public int[,] RPGAdjustedLevels = new int[22, 12];
        Texture2D a_button, b_button, x_button, y_button, lt_button, rt_button;
        Texture2D plus;
        Texture2D comma;
        Vector2 movement = new Vector2(0, 0);
        Texture2D bar;
        private ValtaRaMember type = ValtaRaMember.decapitan;
        private SpriteFont hudFont;
        private SpriteFont smallhudFont;
        private string labelString;
        int frame = 0;
        int showmoveset = 0;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, so an A or Space press already held when this object is created does not
        /// open the save dialog until it has been released once. The HoldingA setter lets the owner
        /// set the flag again.
        /// </summary>
        bool holdinga = true;
        bool holdingb = false;
        /// <summary>
        /// Index of the highlighted category, kept in 0..4 by the wrap-around in CategoryAdvance
        /// and CategoryBack.
        /// </summary>
        int activecategory = 0;
        SoundEffect readysound;
        SoundEffect addpointssound;
        Color color;
        /// <summary>
        /// One row per type value, giving backing, bar and highlight-frame colors in that order.
        /// Draw indexes it by (int)type, so type must stay below 12.
        /// </summary>
        readonly Color[,] characterColors = new Color[,]
        {
            {Color.Aquamarine,Color.Teal,Color.Blue},
            {Color.DarkOrange,Color.DarkGreen, Color.Orange},
            {Color.Red,Color.SaddleBrown,Color.Crimson},
            {Color.Blue,Color.Purple, Color.Magenta},

            {Color.LightGoldenrodYellow, Color.Olive, Color.Yellow},
            {Color.Yellow, Color.Gray, Color.Orange},
            {Color.SkyBlue, Color.Blue, Color.DodgerBlue},
            {Color.Green,Color.DarkGreen, Color.Lime},

          

            {Color.Pink, Color.Plum, Color.Bisque},
            {Color.Pink, Color.Plum, Color.Bisque},
            {Color.Pink, Color.Plum, Color.Bisque},
            {Color.Pink, Color.Plum, Color.Bisque}



           

        };
        /// <summary>
        /// Five category labels per type row, in the same column order as the level arrays.
        /// </summary>
        readonly string[,] characterCategory = new string[,]
        {
            {"Chops", "Flash", "Gi", "Karate", "Medicine"},
            {"Fury", "Spunk", "Escapes", "Sass", "Aim"},
            {"Strength", "Heart", "HGH", "Stomping", "Fistitude"},
            {"Thump", "Spunk", "Blocking", "Sass", "Hotness"},
            {"Strength", "Speed", "Beard", "Taser", "Grit"},
            {"Sting", "Swarm", "Bee Suit", "Hive Mind", "Bees"},
            {"Smash", "Speed", "Net Worth", "Cashflow", "Technology"},
            {"Grunts", "Soar", "Mask", "Revenge", "Fistitude"},
             {"Grunts", "Soar", "Mask", "Revenge", "Fistitude"},
            {"Grunts", "Soar", "Mask", "Revenge", "Fistitude"},
            {"Grunts", "Soar", "Mask", "Revenge", "Fistitude"},
            {"Grunts", "Soar", "Mask", "Revenge", "Fistitude"}
        };
        
        private bool isReady = false;
        private bool allReady = false;
        

        /// <summary>
        /// Only playerindex, position, content, name and type are stored; levels and points come
        /// from Global.playerglobals for this player. Both level arrays start equal, so no point
        /// can be removed until one has been added. LoadContent runs last, so content must already
        /// be usable.
        /// </summary>
        public LevelUpBars(ContentManager content, Vector2 position, string name, ValtaRaMember type, PlayerIndex playerindex, 
            int strength, int speed, int defense, int skills, int wildcard, int pointstoassign)
        {
            this.playerindex = playerindex;
            this.position = position;
            this.content = content;
            labelString = name;
            this.type = type;


            for (int i = 0; i < 12; i++)
            {           
                RPGPointsToAssign[i] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caPointsToAssign];
                RPGAdjustedLevels[i,0] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caStrength];
                RPGStartLevels[i,0] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caStrength];
                RPGAdjustedLevels[i,1] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed];
                RPGStartLevels[i,1] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed];
                RPGAdjustedLevels[i,2] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caDefense];
                RPGStartLevels[i,2] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caDefense];
                RPGAdjustedLevels[i,3] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial];
                RPGStartLevels[i,3] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial];
                RPGAdjustedLevels[i,4] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caUnique];
                RPGStartLevels[i,4] = Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caUnique];
            }

           

            frame = (int)type;
            color = Color.White;
            LoadContent();
        }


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
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Adds one level to the active category and takes one point from the pool, but only when
        /// not ready, points remain and the level is below the cap of 20. Example: level 19 with 2
        /// points becomes level 20 with 1 point, and a further press does nothing.
        /// </summary>
        public void CategoryAddPoints()
        {            
            if (!IsReady && RPGPointsToAssign[(int)type]>0 && RPGAdjustedLevels[(int)type, activecategory] < 20)
            {
                RPGAdjustedLevels[(int)type, activecategory] +=1;
                RPGPointsToAssign[(int)type]-=1;
                Global.ScreenManager.PlaySound(readysound, 0.25f *Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            }
        }

        public void CategorySubtractPoints()
        {
            // Works as an undo: a level drops only while it is above its start value and above
            // zero, and the point returns to the pool. Example: start 5 raised to 7 with 3 points
            // left; two presses give 5 with 5 points, and a third changes nothing.
            if (!IsReady && RPGAdjustedLevels[(int)type, activecategory] != RPGStartLevels[(int)type, activecategory] && RPGAdjustedLevels[(int)type, activecategory] > 0)
            {
                RPGAdjustedLevels[(int)type, activecategory] -=1;
                RPGPointsToAssign[(int)type] +=1;
                Global.ScreenManager.PlaySound(readysound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            }
        }

        /// <summary>
        /// Moves the highlight one row down the drawn list, wrapping from 4 back to 0.
        /// </summary>
        public void CategoryAdvance()
        {
            activecategory += 1;
            if (activecategory > 4)
            { activecategory = 0; }
        }

        /// <summary>
        /// Moves the highlight one row up, wrapping from 0 to 4.
        /// </summary>
        public void CategoryBack()
        {
            activecategory -= 1;
            if (activecategory < 0)
            { activecategory = 4; }
        }
          public void GetInput()
        {
            // Once every player is ready, all input is ignored, so the levels are frozen.
            if (allReady) { return; }
            GamePadState gamePadState = GamePad.GetState(playerindex);
            // The keyboard state is shared, so every instance calling GetInput reacts to the same
            // keys whatever its playerindex.
            KeyboardState keyboardState = Keyboard.GetState();

            //Movement code
            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Keys.Tab))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }
            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Keys.Z))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }
         

            if (gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Keys.Space))
            {
                // The dialog opens only on the press edge, when A was up on the previous call, so
                // holding A opens it once.
                if (!holdinga)
                {
                    SaveRPGLevels();
                }
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }
            
            if (gamePadState.IsButtonDown(Buttons.B)|| keyboardState.IsKeyDown(Keys.B))
            {              
                holdingb = true;
            }
            else
            {               
                holdingb = false;
            }
            
            

            


            // Stick and D-pad are merged. The scaled stick value is computed first with its dead
            // zone, then a pressed D-pad button or arrow key overrides it with exactly -1 or 1.
            // Example: stick X 0.3 gives 0.6 and counts, while 0.2 gives 0.4 and is zeroed.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < .5f)
            {
                movement.X = 0;
            }
            movement.Y = gamePadState.ThumbSticks.Left.Y *  MoveStickScaleY;
            if (Math.Abs(movement.Y) < .5f)
            {
                movement.Y = 0;
            }
         

            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Keys.Right))
            {
                movement.X = 1;
            }
            
            if (gamePadState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Keys.Down))
            {
                movement.Y = 1;
            }



            // Each direction acts once per push. The holding flag stays set while the value is on
            // that side and clears when it returns, so one point changes per push rather than per
            // frame. Right adds a point and left removes one.
            if (movement.X > 0)
            {
                if (!holdingright)
                { CategoryAddPoints(); }
                holdingright = true;
            }
            else
            { holdingright = false; }
            if (movement.X < 0)
            {
                if (!holdingleft)
                { CategorySubtractPoints(); }
                holdingleft = true;
            }
            else
            { holdingleft = false; }

            // holdingup guards positive Y, which is the down direction here, and calls
            // CategoryAdvance. Negative Y calls CategoryBack.
            if (movement.Y > 0)
            {
                if (!holdingup)
                { CategoryAdvance(); }
                holdingup = true;
            }
            else
            { holdingup = false; }
            if (movement.Y < 0)
            {
                if (!holdingdown)
                { CategoryBack(); }
                holdingdown = true;
            }
            else
            { holdingdown = false; }
        }
          private void SaveRPGLevels()
        {
            // Nothing is saved here. A cancelled dialog leaves the globals and the edited levels
            // as they are, so editing can continue.
            MessageBoxScreen messageBox = new MessageBoxScreen("Assign Experience Points and Save Game?");
            messageBox.Accepted += ConfirmExitMessageBoxAccepted;
            Global.ScreenManager.AddScreen(messageBox, playerindex);

        }
        /// <summary>
        /// Copies every row's remaining points and five levels into the player's global attributes,
        /// then persists them. RPGStartLevels is not refreshed, so the undo limit still refers to
        /// the values loaded at construction.
        /// </summary>
        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            for (int i = 0; i < 12; i++)
            {
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caPointsToAssign] = RPGPointsToAssign[i];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caStrength] = RPGAdjustedLevels[i, 0];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpeed] = RPGAdjustedLevels[i, 1];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caDefense] = RPGAdjustedLevels[i, 2];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caSpecial] = RPGAdjustedLevels[i, 3];
                Global.playerglobals[(int)playerindex].CharacterAttributes[i, (int)CharacterAttribute.caUnique] = RPGAdjustedLevels[i, 4];
            }
            Global.SaveProgress();


        }

        /// <summary>
        /// Loads the button art, the white square that every bar stretches, two fonts and two
        /// sounds. The constructor calls this once.
        /// </summary>
        public void LoadContent()
        {
            a_button = content.Load<Texture2D>("Graphics/Buttons/abutton");
            b_button = content.Load<Texture2D>("Graphics/Buttons/bbutton");
            x_button = content.Load<Texture2D>("Graphics/Buttons/xbutton");
            y_button = content.Load<Texture2D>("Graphics/Buttons/ybutton");
            lt_button = content.Load<Texture2D>("Graphics/Buttons/ltbutton");
            rt_button = content.Load<Texture2D>("Graphics/Buttons/rtbutton");
            plus = content.Load<Texture2D>("Graphics/Buttons/plus");
            comma = content.Load<Texture2D>("Graphics/Buttons/comma");
            bar = content.Load<Texture2D>("Graphics/HUD/whitesquare");
            hudFont = content.Load<SpriteFont>("Fonts/SpriteFont1");
            smallhudFont = content.Load<SpriteFont>("Fonts/HudFont");
            readysound = content.Load<SoundEffect>("Audio2/Chimes/pickup");
            addpointssound = content.Load<SoundEffect>("Audio2/Chimes/blip1");
        }

        /// <summary>
        /// Reads input, then clears movement. GetInput recomputes both axes from scratch on each
        /// call.
        /// </summary>
        public void Update()
        {
            GetInput();
            movement.Y = 0;
            movement.X = 0;
        }
        
        /// <summary>
        /// Draws a black copy offset one pixel right and down first, so the colored text sits on
        /// top of its shadow.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
        /// <summary>
        /// Lays out five rows 50 pixels apart, starting at drawcenter.Y. Bars begin 50 pixels right
        /// of drawcenter.X and labels begin 160 pixels left of the bars.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawcenter, int iconspacing)
        {
            Color backercolor = characterColors[(int)type,0];
            Color barcolor = characterColors[(int)type,1];
            Color spacercolor = characterColors[(int)type,2];

            int x = 0;
            int y2 = 0;
            float posx = drawcenter.X+50;
            float posy = drawcenter.Y;
            while (x < 5)
            {
                DrawShadowedString(spriteBatch, smallhudFont,characterCategory[(int)type,x],
                    new Vector2(posx - 160, (int)posy + (x * 50) + 10), Color);
                                    
                // Bar length is the level times 25 pixels, so the cap of 20 gives 500 pixels.
                // Example: level 8 fills 200 pixels, with 5-pixel stripes along its top and
                // bottom.
                spriteBatch.Draw(bar, new Rectangle((int)posx, (int)posy + (x * 50), RPGAdjustedLevels[(int)type,x] * 25, 40), backercolor);
              
                spriteBatch.Draw(bar, new Rectangle( (int)posx, (int)posy + (x * 50), RPGAdjustedLevels[(int)type,x] * 25, 5), barcolor);
               
                spriteBatch.Draw(bar, new Rectangle( (int)posx, (int)posy + (x * 50) + 35, RPGAdjustedLevels[(int)type,x] * 25, 5), barcolor);
                
                // Draws 21 tick marks 25 pixels apart, at 0 through 500, one per level boundary
                // from 0 to 20. y2 is reset after each row so every row gets its ticks.
                while (y2 < 21)
                {
                    spriteBatch.Draw(bar, new Rectangle((int)posx + (y2 * 25), (int)posy + (x * 50), 5, 40), barcolor);
                    y2++;
                }
               
                x++;
                y2 = 0;





            }

            // Four 5-pixel strips outline the active row. The outline is 710 pixels wide, starts
            // 170 pixels left of the bars, and runs from 5 above the row to just below its
            // 40-pixel height. Example: activecategory 2 puts the top strip at posy + 95.
            spriteBatch.Draw(bar, new Rectangle((int)posx - 170, (int)posy + (activecategory * 50) - 5, (50 * 14) + 10, 5), spacercolor);
            spriteBatch.Draw(bar, new Rectangle((int)posx - 170, (int)posy + (activecategory * 50) + 40, (50 * 14) + 10, 5), spacercolor);
            spriteBatch.Draw(bar, new Rectangle((int)posx - 170, (int)posy + (activecategory * 50) - 5, 5, 50), spacercolor);
            spriteBatch.Draw(bar, new Rectangle((int)posx - 170 + ((50 * 14) + 5), (int)posy + (activecategory * 50) - 5, 5, 50), spacercolor);



            Vector2 drawpowerposition = new Vector2(posx-300, posy+200);
            float characterwidth1 = hudFont.MeasureString(Global.characternames[(int)type * 2]).X / 2;
            float characterwidth2 = hudFont.MeasureString(Global.characternames[(int)type * 2 + 1]).X / 2;
            // The points label is measured first so it can be centered on x = posx + 140, 250
            // pixels below drawcenter.
            float halfpointwidth = (hudFont.MeasureString(RPGPointsToAssign[(int)type] + " Points To Assign").X / 2);
            DrawShadowedString(spriteBatch, hudFont, RPGPointsToAssign[(int)type] + " Points To Assign", new Vector2(-halfpointwidth + (posx + (140)), posy + 250), Color);


        }




    }
}

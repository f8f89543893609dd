/*
 * Moves the player's marker between numbered map points on the world map and lets the player pick
 * the fight at the current point. Each Update reads input into a movement vector; when idle, the
 * vector selects a neighbouring fight index from the current map point, the cursor heads toward
 * that point at a fixed speed, and it snaps onto the point once it passes it on either axis.
 * Progress in Global.playerglobals gates which neighbours can be entered. A boat sprite follows
 * the cursor only inside a band of map X and only on boat routes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class Cursor
    {
        private const float MoveStickScale = 2.0f;
        private const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Stored in scaled map pixels, not map-texture units: map point positions are multiplied
        /// by MapTextureZoom before being compared with it.
        /// </summary>
        Vector2 position = new Vector2();
        CharacterAnimation mapcharacter;
        Level level;
        SpriteEffects flip = SpriteEffects.FlipHorizontally;
        string currentSceneName = "Wharf";
        Vector2 movement = new Vector2(0.0f, 0.0f);
        bool isMoving = false;
        bool boatMoving = false;
        int currentMapPoint = 1;
        bool holdingA = false;
        Vector2 direction = new Vector2(0.0f, 0.0f);
        /// <summary>
        /// Travel speed in scaled pixels per second; the direction vector is normalized and then
        /// multiplied by this.
        /// </summary>
        float speed = 350.0f;
        Vector2 boatposition = new Vector2(884, 1466);

        public Cursor(Level level, Vector2 position)
        {
            this.level = level;
            // The caller passes map-texture units, which are scaled here to match map point
            // positions.
            this.position = position * new Vector2(level.MapTextureZoom, level.MapTextureZoom);
            boatposition = new Vector2(884, 1466);
            // LoadContent reads Level.Content, so the level must be assigned first.
            LoadContent();
        }

        public Vector2 Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public string CurrentSceneName
        {
            get { return currentSceneName; }
        }

        public Level Level
        {
            get { return level; }
        }

        public int CurrentMapPoint
        {
            get { return currentMapPoint; }
        }

        public bool HoldingA
        {
            get { return holdingA; }
            set { holdingA = value; }
        }

        public void LoadContent()
        {
            mapcharacter = new CharacterAnimation(Level.Content, 1.0f, 0, true, 12);
            mapcharacter.PlayAnimation(12);
            mapcharacter.Speed = 0.25f; //0.25
        }

        public void UpdateMapCharacter()
        {
            mapcharacter.CharacterNumber = Global.playercharacter[0];
        }

        public void Update(GameTime gameTime)
        {
            GetInput();

            mapcharacter.CharacterNumber = Global.playercharacter[0];
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (!isMoving)
            {
                // A result of 0 means no reachable neighbour in the pushed direction, since
                // TestNewGoal never returns a real index of 0.
                int newFightIndex = TestNewGoal();
                if (newFightIndex != 0)
                {
                    SetNewDirection(newFightIndex);
                }
            }
            else
            {
                position += direction * deltaTime;
                TestArrival();
            }

            // The boat follows only while X lies between 218 and 295 map units after scaling, and
            // is left behind elsewhere.
            if (boatMoving && position.X > 218 * level.MapTextureZoom && position.X < 295 * level.MapTextureZoom)
            {
                boatposition = position + new Vector2(0, 6);
            }

            // Clears the input each frame so a stale direction cannot start a second trip after
            // arrival.
            movement.X = 0;
            movement.Y = 0;
        }

        int TestNewGoal()
        {
            int d = -1;

            // The checks run right, left, up, down, and each later hit overwrites d; a diagonal
            // push that matches both down and right therefore goes down.
            if (movement.X > 0 && level.MapPoints[CurrentMapPoint].FightIndexRight != 0)
                d = level.MapPoints[CurrentMapPoint].FightIndexRight;
            if (movement.X < 0 && level.MapPoints[CurrentMapPoint].FightIndexLeft != 0)
                d = level.MapPoints[CurrentMapPoint].FightIndexLeft;
            if (movement.Y < 0 && level.MapPoints[CurrentMapPoint].FightIndexUp != 0)
                d = level.MapPoints[CurrentMapPoint].FightIndexUp;
            if (movement.Y > 0 && level.MapPoints[CurrentMapPoint].FightIndexDown != 0)
                d = level.MapPoints[CurrentMapPoint].FightIndexDown;
            if (d == -1)
                return 0;

            if (Global.DebugMode)
                return d;

            int prevIndex = level.MapPoints[CurrentMapPoint].FightIndex;

            // A current fight index of 50 is checked under LevelsBeaten entry 149 instead.
            if (prevIndex == 50)
                prevIndex = 149;

            // The move is refused only when neither the current point's fight nor the target fight
            // has been beaten, so a beaten fight opens paths both to and from it.
            if (Global.playerglobals[0].LevelsBeaten[prevIndex] == 0 && Global.playerglobals[0].LevelsBeaten[d] == 0)
                return 0;

            return d;
        }

        void TestArrival()
        {
            // Arrival is tested per axis against the target: crossing it on any moving axis ends
            // the trip, even if the other axis has not arrived yet.
            if (direction.X > 0 && Position.X > level.MapPoints[CurrentMapPoint].Position.X * level.MapTextureZoom)
                ArriveAtMapPoint();
            if (direction.X < 0 && Position.X < level.MapPoints[CurrentMapPoint].Position.X * level.MapTextureZoom)
                ArriveAtMapPoint();
            if (direction.Y > 0 && Position.Y > level.MapPoints[CurrentMapPoint].Position.Y * level.MapTextureZoom)
                ArriveAtMapPoint();
            if (direction.Y < 0 && Position.Y < level.MapPoints[CurrentMapPoint].Position.Y * level.MapTextureZoom)
                ArriveAtMapPoint();
        }

        void ArriveAtMapPoint()
        {
            // Snapping to the exact point discards any overshoot from the last frame's step.
            position = level.MapPoints[CurrentMapPoint].Position * new Vector2(level.MapTextureZoom, level.MapTextureZoom);
            isMoving = false;
            Global.ScreenManager.PlayBlip1();
            currentSceneName = level.MapPoints[CurrentMapPoint].Name;

            //END MOVING ANIMATION
            mapcharacter.PlayAnimation(12);
            mapcharacter.Speed = 0.25f; //0.25
            
            level.MapPoints[CurrentMapPoint].ShowQuestion = false;
        }

        void SetNewDirection(int newFightIndex)
        {
            // Fight indices 43 and 1 mark boat routes: when either end of the trip is one of them,
            // the boat follows and the idle animation keeps playing, otherwise the walking
            // animation runs.
            if ((newFightIndex == 43 || newFightIndex == 1 || level.MapPoints[currentMapPoint].FightIndex == 43 || level.MapPoints[currentMapPoint].FightIndex == 1))
            {
                boatMoving = true;
                mapcharacter.PlayAnimation(12);
                mapcharacter.Speed = 0.25f; //0.25
            }
            else
            {
                boatMoving = false;
                mapcharacter.PlayAnimation(6);
                mapcharacter.Speed = 0.10f;
            }
            

            int newMapPointIndex = 0;
            // Keeps the last map point whose fight index matches; with no match the cursor heads
            // to point 0.
            for (int i = 0; i < level.MapPoints.Count; ++i)
            {
                if (level.MapPoints[i].FightIndex == newFightIndex)
                    newMapPointIndex = i;
            }
            currentMapPoint = newMapPointIndex;
            // The scene name stays empty while travelling and is set again on arrival.
            currentSceneName = "";

            direction = Vector2.Normalize(level.MapPoints[currentMapPoint].Position * new Vector2(level.MapTextureZoom, level.MapTextureZoom) - Position) * speed;
            isMoving = true;

            // The sprite faces the direction of travel; a purely vertical move keeps the previous
            // facing.
            if (direction.X > 0)
                flip = SpriteEffects.FlipHorizontally;
            else if (direction.X < 0)
                flip = SpriteEffects.None;
        }

        void GetInput()
        {
            GamePadState currentState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            KeyboardState currentKeyboard = Keyboard.GetState();
            if (!level.CharacterSelectOn && !level.AnalyzerOn)
            {
                // Stick values are doubled before the 0.5 dead zone, so raw tilts under 0.25 count
                // as no input.
                movement.X = currentState.ThumbSticks.Left.X * MoveStickScale;
                if (Math.Abs(movement.X) < 0.5f)
                {
                    movement.X = 0;
                }
                // The negative scale flips the stick's up-positive Y into screen coordinates,
                // where negative Y is up.
                movement.Y = currentState.ThumbSticks.Left.Y * MoveStickScaleY;
                if (Math.Abs(movement.Y) < 0.5f)
                {
                    movement.Y = 0;
                }
                // D-pad or keys replace the stick value on that axis with a full unit step.
                if (currentState.IsButtonDown(Buttons.DPadLeft) || currentKeyboard.IsKeyDown(Global.KeyBindings.MoveLeft))
                {
                    movement.X = -1.0f;
                }
                else if (currentState.IsButtonDown(Buttons.DPadRight) || currentKeyboard.IsKeyDown(Global.KeyBindings.MoveRight))
                {
                    movement.X = 1.0f;
                }
                if (currentState.IsButtonDown(Buttons.DPadUp) || currentKeyboard.IsKeyDown(Global.KeyBindings.MoveUp))
                {
                    movement.Y = -1.0f;
                }
                else if (currentState.IsButtonDown(Buttons.DPadDown) || currentKeyboard.IsKeyDown(Global.KeyBindings.MoveDown))
                {
                    movement.Y = 1.0f;
                }

                if (Global.DEMOMODE)
                    movement.Y = 0.0f;
            }

            // holdingA makes A trigger once per press: a fight is selected on the first frame
            // down, and only when the cursor is standing still.
            if (currentState.IsButtonDown(Buttons.A) || currentKeyboard.IsKeyDown(Global.KeyBindings.A))
            {
                if (!holdingA)
                {
                    if (!isMoving)
                    {
                        level.ActiveFightIndex = level.MapPoints[CurrentMapPoint].FightIndex;
                        level.SelectFight();
                    }
                }
                holdingA = true;
            }
            else
            {
                holdingA = false;
            }

            // Pressing X or the B binding closes the analyzer.
            if (currentState.IsButtonDown(Buttons.X) || currentKeyboard.IsKeyDown(Global.KeyBindings.B))
            {
                level.AnalyzerOn = false;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Draws the boat from the button sheet at three times scale, with the origin at the
            // sprite's bottom centre, at depth 999, just behind the character at 1000.
            spriteBatch.Draw(Global.ScreenManager.ButtonSheet, boatposition, new Rectangle(0, 60, 20, 20), Color.White, 0.0f,
                    new Vector2(10, 20), 3.0f, SpriteEffects.None, 999);

            mapcharacter.Draw(gameTime, spriteBatch, Position, Color.White, flip, 1000, 2);
        }
    }
}

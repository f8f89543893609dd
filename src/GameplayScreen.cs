using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// The screen the campaign is played on: it holds the Level (the map and its fights), passes
    /// it the updates and draws while it has the focus, opens the pause menu, and shows the
    /// floating texts and tutorial boxes over the fight.
    /// </summary>
    class GameplayScreen : GameScreen
    {
        Level level;
        bool startwithfight;
        FightSceneType firstfight;
        List<DynamicTextObject> dynamictextobjects = new List<DynamicTextObject>();
        List<TutorialOverlayObject> tutorialobjects = new List<TutorialOverlayObject>();

        /// <summary>
        /// With startwithfight the given fight starts at once, before the map is seen; otherwise
        /// the map shows first.
        /// </summary>
        public GameplayScreen(bool startwithfight, FightSceneType firstfight)
        {
            this.startwithfight = startwithfight;
            this.firstfight = firstfight;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// The tutorial boxes over the fight, shown while active; the players' presses move them
        /// on, and those that have gone are dropped.
        /// </summary>
        public List<TutorialOverlayObject> TutorialObjects
        {
            get { return tutorialobjects; }
        }

        public override void LoadContent()
        {
            if (level != null)
                return;

            level = new Level(ScreenManager.Game.Services, this);
            if (startwithfight)
            {
                level.StartFight((int)firstfight, 0);
            }
        }

        public override void UnloadContent()
        {
            if (level != null)
            {
                level.Dispose();
            }
        }

        /// <summary>
        /// Starts the given fight at the given entry point; the loading screen's fight variant
        /// calls this. The second argument is -1 from that caller and is not read.
        /// </summary>
        public void LoadBrawl(int fightindex, int unused, int entrypoint)
        {
            level.StartFight(fightindex, entrypoint);
        }

        /// <summary>
        /// Shows a text (with a second, smaller line under it when subtext is not empty) centred
        /// on position, rising and fading out, and plays the sound with the given volume, pitch
        /// and pan. The kind does not change how the text shows here.
        /// </summary>
        public void AddDynamicTextObject(int type, Vector2 position, string text, string subtext, SoundEffect sound, float volume, float pitch, float pan = 0f)
        {
            Global.ScreenManager.PlaySound(sound, volume, pitch, pan);
            dynamictextobjects.Add(new DynamicTextObject(position, text, subtext));
        }

        public void AddDynamicTextObject(TextObjectType type, Vector2 position, string text, string subtext, SoundEffect sound, float volume, float pitch, float pan = 0f)
        {
            AddDynamicTextObject((int)type, position, text, subtext, sound, volume, pitch, pan);
        }

        /// <summary>
        /// The level runs only while this screen has the focus, so the pause menu and the screens
        /// shown between fights hold it still; the screen itself is never hidden beneath them.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);

            if (!IsActive)
                return;

            level.Update(gameTime);

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            dynamictextobjects.RemoveAll(textobject => !textobject.Update(elapsed));
            foreach (TutorialOverlayObject tutorial in tutorialobjects)
            {
                tutorial.Update(gameTime);
            }
            tutorialobjects.RemoveAll(tutorial => tutorial.Destroy || !tutorial.IsActive);
        }

        /// <summary>
        /// Escape or Start opens the pause menu, except while the players choose their fighters
        /// on the map.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex player;
            if (level.CharacterSelectOn)
                return;

            if (input.IsNewKeyPress(Keys.Escape, null, out player) || input.IsNewButtonPress(Buttons.Start, null, out player))
            {
                FightSceneType type = FightSceneType.None;
                if (level.CurrentState == GameState.fight)
                {
                    type = (FightSceneType)level.ActiveFightIndex;
                }
                ScreenManager.AddScreen(new PauseMenuScreen(type), player);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            level.Draw(gameTime, spriteBatch);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            foreach (TutorialOverlayObject tutorial in tutorialobjects)
            {
                tutorial.Draw(gameTime, spriteBatch);
            }
            foreach (DynamicTextObject textobject in dynamictextobjects)
            {
                textobject.Draw(spriteBatch);
            }
            spriteBatch.End();

            if (TransitionPosition > 0)
            {
                ScreenManager.FadeBackBufferToBlack(TransitionPosition);
            }
        }

        /// <summary>
        /// One floating text of AddDynamicTextObject.
        /// </summary>
        class DynamicTextObject
        {
            const float LifeTime = 2.0f;
            const float RiseSpeed = 30f;

            Vector2 position;
            string text;
            string subtext;
            float time;

            public DynamicTextObject(Vector2 position, string text, string subtext)
            {
                this.position = position;
                this.text = text;
                this.subtext = subtext;
            }

            /// <summary>
            /// Moves the text up; returns false once its time is over.
            /// </summary>
            public bool Update(float elapsed)
            {
                time += elapsed;
                position.Y -= RiseSpeed * elapsed;
                return time < LifeTime;
            }

            /// <summary>
            /// Fully opaque for the first half of its time, then fading out.
            /// </summary>
            public void Draw(SpriteBatch spriteBatch)
            {
                float alpha = MathHelper.Clamp(2f * (1f - time / LifeTime), 0f, 1f);
                SpriteFont font = Global.ScreenManager.Font;
                SpriteFont smallfont = Global.ScreenManager.SmallFont;

                Vector2 textposition = position - new Vector2(font.MeasureString(text).X / 2, 0);
                spriteBatch.DrawString(font, text, textposition + Vector2.One, Color.Black * alpha);
                spriteBatch.DrawString(font, text, textposition, Color.Yellow * alpha);

                if (!string.IsNullOrEmpty(subtext))
                {
                    Vector2 subposition = position + new Vector2(-smallfont.MeasureString(subtext).X / 2, font.LineSpacing);
                    spriteBatch.DrawString(smallfont, subtext, subposition + Vector2.One, Color.Black * alpha);
                    spriteBatch.DrawString(smallfont, subtext, subposition, Color.White * alpha);
                }
            }
        }
    }
}

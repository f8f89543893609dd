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

    /// <summary>
    /// The map and the fights of the Level (its settings are in Level.cs). This part stands here
    /// because Level.cs is built before the gameplay classes it uses are.
    /// </summary>
    partial class Level : IDisposable
    {
        /// <summary>
        /// Map units between two neighbouring map points.
        /// </summary>
        const float MapPointSpacing = 40f;

        GameplayScreen gameplayscreen;
        FightScene fightscene;
        List<MapPoint> mappoints = new List<MapPoint>();
        List<PlayerIcon> playericons = new List<PlayerIcon>();
        Cursor cursor;
        MainTitle maintitle;
        bool characterselecton;

        /// <summary>
        /// Set while the continue screen, or the level complete screen, shown at the end of the
        /// fight is waited for.
        /// </summary>
        bool waitingforcontinuescreen;
        bool waitingforlevelcompletescreen;

        /// <summary>
        /// Player one's count of collected items when the fight started.
        /// </summary>
        int itemsatfightstart;

        public Level(IServiceProvider serviceProvider, GameplayScreen gameplayscreen)
        {
            content = new ContentManager(serviceProvider, "Content");
            this.gameplayscreen = gameplayscreen;

            AddMapPoints();
            // The cursor starts on map point 1, the wharf.
            cursor = new Cursor(this, mappoints[1].Position);
            maintitle = new MainTitle(this, Vector2.Zero);

            LogicalGamerIndex[] gamers = { LogicalGamerIndex.One, LogicalGamerIndex.Two, LogicalGamerIndex.Three, LogicalGamerIndex.Four };
            foreach (LogicalGamerIndex gamer in gamers)
            {
                int i = (int)gamer;
                playericons.Add(new PlayerIcon(this, Vector2.Zero, Global.playergamertag[i], (ValtaRaMember)Global.playercharacter[i], gamer));
            }

            Global.mapModeOn = true;
        }

        /// <summary>
        /// One point per campaign fight that FightSceneType names, in a row: the intro fight
        /// first, the wharf second (where the cursor starts), the rest in the enumeration's order.
        /// Each point links left and right to its neighbours.
        /// </summary>
        void AddMapPoints()
        {
            FightSceneType[] fights =
            {
                FightSceneType.MediationIntro, FightSceneType.Wharf,
                FightSceneType.cemetery1, FightSceneType.cemetery2, FightSceneType.cemetery3, FightSceneType.cemetery4, FightSceneType.cemetery5,
                FightSceneType.crimecapital1, FightSceneType.crimecapital3, FightSceneType.elevator, FightSceneType.underground1,
                FightSceneType.AIRFIELD
            };

            for (int i = 0; i < fights.Length; i++)
            {
                int left = i > 0 ? (int)fights[i - 1] : 0;
                int right = i < fights.Length - 1 ? (int)fights[i + 1] : 0;
                Vector2 position = new Vector2(MapPointSpacing * (i + 1), MapPointSpacing);
                mappoints.Add(new MapPoint(this, (int)fights[i], position, fights[i].ToString(), left, right, 0, 0));
            }
        }

        public GameplayScreen GamePlayScreen
        {
            get { return gameplayscreen; }
        }

        public List<MapPoint> MapPoints
        {
            get { return mappoints; }
        }

        /// <summary>
        /// The fighter choice of the player icons over the map. While on, the icons take the input
        /// instead of the cursor; turning it on starts every icon unready.
        /// </summary>
        public bool CharacterSelectOn
        {
            get { return characterselecton; }
            set
            {
                if (value && !characterselecton)
                {
                    foreach (PlayerIcon icon in playericons)
                    {
                        icon.IsReady = false;
                        icon.AllReady = false;
                        icon.HoldingA = true;
                    }
                }
                else if (!value && characterselecton)
                {
                    // The A press that closed the choice must not also start a fight.
                    cursor.HoldingA = true;
                    cursor.UpdateMapCharacter();
                }
                characterselecton = value;
            }
        }

        /// <summary>
        /// Closes the fighter choice once at least one player has joined and every joined player
        /// is ready.
        /// </summary>
        public void TestIfPlayersAreReady()
        {
            bool anyactive = false;
            foreach (PlayerIcon icon in playericons)
            {
                if (!icon.isActive)
                    continue;
                anyactive = true;
                if (!icon.IsReady)
                    return;
            }
            if (!anyactive)
                return;

            foreach (PlayerIcon icon in playericons)
            {
                icon.AllReady = true;
            }
            CharacterSelectOn = false;
        }

        /// <summary>
        /// Starts the fight of the map point the cursor stands on (ActiveFightIndex) from its
        /// beginning.
        /// </summary>
        public void SelectFight()
        {
            StartFight(activefightindex, 0);
        }

        /// <summary>
        /// Builds the fight of the given type, entered at the given entry point, and plays it from
        /// the next update on; a fight's door to the next one comes here too. The fight reads its
        /// entry point from Global.ContinueEntryPoint, and a retry starts again from
        /// Global.ContinueFightIndex and Global.ContinueEntryPoint, which the fight moves on.
        /// </summary>
        public void StartFight(int type, int entrypoint)
        {
            if (fightscene != null)
            {
                fightscene.Dispose();
            }

            activefightindex = type;
            Global.ContinueFightIndex = type;
            Global.ContinueEntryPoint = entrypoint;
            Global.StartFightScene = true;
            Global.mapModeOn = false;
            waitingforcontinuescreen = false;
            waitingforlevelcompletescreen = false;
            gameplayscreen.TutorialObjects.Clear();
            itemsatfightstart = Global.playerglobals[(int)LogicalGamerIndex.One].Items.Sum();

            fightscene = new FightScene(this, type);
            currentstate = GameState.fight;
        }

        /// <summary>
        /// Ends the fight, if one runs, and shows the map again with the points recoloured from
        /// the players' progress.
        /// </summary>
        void ReturnToMap()
        {
            if (fightscene != null)
            {
                fightscene.Dispose();
                fightscene = null;
            }

            currentstate = null;
            Global.mapModeOn = true;
            Global.StartFightScene = false;
            Global.AttemptsToBeatBoss = 0;
            waitingforcontinuescreen = false;
            waitingforlevelcompletescreen = false;
            gameplayscreen.TutorialObjects.Clear();

            foreach (MapPoint mappoint in mappoints)
            {
                mappoint.UpdateColor();
            }
            cursor.HoldingA = true;
            maintitle.Reset();
        }

        public void Update(GameTime gameTime)
        {
            if (currentstate == GameState.fight)
            {
                UpdateFight(gameTime);
                return;
            }

            maintitle.Update(gameTime);

            if (characterselecton)
            {
                foreach (PlayerIcon icon in playericons)
                {
                    icon.Update();
                }
            }
            else
            {
                cursor.Update(gameTime);
            }
        }

        /// <summary>
        /// Runs the fight until it ends. A lost fight shows the continue screen, whose choice
        /// starts it again (from the continue point) or goes back to the map; a won fight shows
        /// the level complete screen, after which the map comes back under the rewards screens
        /// (ShowRewards). A fight whose Global.StartFightScene has been cleared (the pause menu's
        /// "return to map") is left for the map at once.
        /// </summary>
        void UpdateFight(GameTime gameTime)
        {
            PlayerIndex playerone = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One);

            if (waitingforcontinuescreen)
            {
                if (!Global.ContinueScreenFinished)
                    return;
                waitingforcontinuescreen = false;
                if (Global.ContinueScreenSelection == 0 && Global.StartFightScene)
                    StartFight(Global.ContinueFightIndex, Global.ContinueEntryPoint);
                else
                    ReturnToMap();
                return;
            }

            if (waitingforlevelcompletescreen)
            {
                if (Global.ArcadeLevelCompleteScreenFinished)
                {
                    ReturnToMap();
                    ShowRewards(playerone);
                }
                else if (!Global.StartFightScene)
                    ReturnToMap();
                return;
            }

            if (!Global.StartFightScene)
            {
                ReturnToMap();
                return;
            }

            fightscene.Update(gameTime);

            if (fightscene.IsFailed)
            {
                waitingforcontinuescreen = true;
                Global.ContinueScreenFinished = false;
                Global.ScreenManager.AddScreen(new ContinueScreen(playerone, fightscene), playerone);
            }
            else if (fightscene.IsComplete)
            {
                waitingforlevelcompletescreen = true;
                Global.ArcadeLevelCompleteScreenFinished = false;
                Global.ScreenManager.AddScreen(new LevelCompleteScreen(playerone, fightscene), playerone);
            }
        }

        /// <summary>
        /// Over the map after a won fight: player one's level up screen when he has points to
        /// assign, and over it his loot collected screen when the fight added to his loot. Each
        /// closes to the one below, the last to the map.
        /// </summary>
        void ShowRewards(PlayerIndex player)
        {
            int one = (int)LogicalGamerIndex.One;
            PlayerGlobals progress = Global.playerglobals[one];
            if (progress.CharacterAttributes[Global.playercharacter[one], (int)CharacterAttribute.caPointsToAssign] > 0)
                Global.ScreenManager.AddScreen(new LevelUpScreen(player, true, false), player);
            if (progress.Items.Sum() > itemsatfightstart)
                Global.ScreenManager.AddScreen(new LootCollectedScreen(player), player);
        }

        /// <summary>
        /// Draws the fight, or the map around the cursor with the title, the name of the point the
        /// cursor stands on and, while on, the fighter choice.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (currentstate == GameState.fight)
            {
                fightscene.Draw(gameTime, spriteBatch);
                return;
            }

            Viewport viewport = spriteBatch.GraphicsDevice.Viewport;
            Matrix camera = Matrix.CreateTranslation(viewport.Width / 2 - cursor.Position.X, viewport.Height / 2 - cursor.Position.Y, 0);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera);
            foreach (MapPoint mappoint in mappoints)
            {
                mappoint.Draw(gameTime, spriteBatch, Vector2.Zero);
            }
            cursor.Draw(gameTime, spriteBatch);
            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            Rectangle titlesafearea = viewport.TitleSafeArea;
            maintitle.Draw(gameTime, spriteBatch, new Vector2(viewport.Width / 2, titlesafearea.Y + 120));

            SpriteFont font = Global.ScreenManager.Font;
            string name = cursor.CurrentSceneName;
            Vector2 nameposition = new Vector2(viewport.Width / 2 - font.MeasureString(name).X / 2, titlesafearea.Bottom - 60);
            spriteBatch.DrawString(font, name, nameposition + Vector2.One, Color.Black);
            spriteBatch.DrawString(font, name, nameposition, Color.Yellow);

            if (characterselecton)
            {
                int iconspacing = titlesafearea.Width / 4;
                for (int i = 0; i < playericons.Count; i++)
                {
                    playericons[i].Draw(gameTime, spriteBatch, new Vector2(titlesafearea.X + iconspacing * i, titlesafearea.Y), iconspacing);
                }
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Ends the fight, if one runs, and unloads everything the map and its fights loaded.
        /// </summary>
        public void Dispose()
        {
            if (fightscene != null)
            {
                fightscene.Dispose();
                fightscene = null;
            }
            content.Unload();
        }
    }
}

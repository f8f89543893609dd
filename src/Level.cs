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
    /// The campaign map and the fight being played on it. The map holds a point per fight, the
    /// cursor that walks between them and the players' fighter choice; choosing a point builds that
    /// fight, which runs until it is won, lost or left, and then the map comes back.
    /// </summary>
    class Level : IDisposable
    {
        ContentManager content;
        GameState? currentstate;
        int score;
        int activefightindex;
        bool analyzeron;
        float zoom = 1.0f;
        float freezoom = 4.0f;
        float maptexturezoom = 4.0f;

        /// <summary>
        /// Loads the map's and the fights' art and sound; emptied when the level is disposed.
        /// </summary>
        public ContentManager Content
        {
            get { return content; }
        }

        /// <summary>
        /// GameState.fight while a fight runs; null while the map shows.
        /// </summary>
        public GameState? CurrentState
        {
            get { return currentstate; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        /// <summary>
        /// The fight the cursor chose, or the fight being played.
        /// </summary>
        public int ActiveFightIndex
        {
            get { return activefightindex; }
            set { activefightindex = value; }
        }

        /// <summary>
        /// Scale the sprites' animation players take on; the fights draw them unscaled and zoom
        /// the whole scene with FreeZoom.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
        }

        /// <summary>
        /// The fight's camera zoom; each fight sets its own when it is built.
        /// </summary>
        public float FreeZoom
        {
            get { return freezoom; }
            set { freezoom = value; }
        }

        /// <summary>
        /// Screen pixels per map unit.
        /// </summary>
        public float MapTextureZoom
        {
            get { return maptexturezoom; }
        }

        /// <summary>
        /// While on, the cursor does not move; the cursor's X (or the B key) turns it off.
        /// </summary>
        public bool AnalyzerOn
        {
            get { return analyzeron; }
            set { analyzeron = value; }
        }

        /// <summary>
        /// Players hurt one another when friendly fire is on in the options.
        /// </summary>
        public bool CanHurtOtherPlayers
        {
            get { return Global.friendlyfireon; }
        }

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
                FightSceneType.MediationIntro, FightSceneType.Wharf, FightSceneType.Hospital, FightSceneType.FinalBattle,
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
        /// Draws the fight with its HUD over it, or the map around the cursor with the title, the
        /// name of the point the cursor stands on and, while on, the fighter choice.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (currentstate == GameState.fight)
            {
                fightscene.Draw(gameTime, spriteBatch);
                fightscene.DrawHud(gameTime, spriteBatch);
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

using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyStorage;

namespace ValtaRa
{
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen instances. It keeps
    /// the stack of screens, calls their Update and Draw methods at the appropriate times, and
    /// routes input to the topmost active screen. It also holds what all screens share: the
    /// SpriteBatch, fonts, sprite sheets, button images, sounds and music with their volumes.
    /// What leads into the gameplay's screens is in GlobalGameplay.cs.
    /// </summary>
    class ScreenManager : DrawableGameComponent
    {
        List<GameScreen> screens = new List<GameScreen>();
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input = new InputState();

        bool isInitialized;

        public SpriteBatch SpriteBatch { get; private set; }
        public SpriteFont Font { get; private set; }
        public SpriteFont SmallFont { get; private set; }

        public Texture2D PixelSheet;
        public Texture2D CutSceneSheet;
        public Texture2D AButtonImage;
        public Texture2D BButtonImage;
        public Texture2D XButtonImage;
        public Texture2D YButtonImage;
        public Texture2D LTButtonImage;
        public Texture2D RTButtonImage;
        public Texture2D PlusImage;
        public Texture2D CommaImage;
        public Texture2D HizbolliaLevelCompleteBackGround;
        public Texture2D DynamicTextAlphabet;
        public Texture2D LootSheet;
        public Texture2D CardSheet;
        public Texture2D HUDHeadIcons;
        public Texture2D[] ObjectSheet = new Texture2D[6];
        public Texture2D ButtonSheet;
        public Texture2D LBButtonImage;
        public Texture2D RBButtonImage;
        public Texture2D Shadow;
        public Texture2D CutSceneCharacterSheet;
        public Texture2D DynamicTextGlowAlphabet;
        public Texture2D LoadingImage1;
        public Texture2D titleFrameTexture;
        public Texture2D mainFrameTexture;

        /// <summary>
        /// The people's part sheets, by the sheet numbers of their PersonAnimation: heads 0 to 2,
        /// bodies and flesh 0 to 3, legs 0 and 1.
        /// </summary>
        public Texture2D[] HeadSheet = new Texture2D[3];
        public Texture2D[] BodySheet = new Texture2D[4];
        public Texture2D[] LegSheet = new Texture2D[2];

        /// <summary>
        /// The grey look of locked perks. Null: no compiled shader can be loaded on this
        /// platform, and SpriteBatch.Begin takes null as no effect, so the icons keep their colours.
        /// </summary>
        public Effect BlackAndWhiteEffect;

        /// <summary>
        /// A second SpriteBatch for drawing into render targets while SpriteBatch may be begun.
        /// </summary>
        public SpriteBatch SpriteBatchRenderer { get; private set; }

        /// <summary>
        /// Loads the fights' backgrounds.
        /// </summary>
        public ContentManager FightSceneContentManager { get; private set; }

        /// <summary>
        /// One sheet a character, indexed by ValtaRaMember.
        /// </summary>
        public Texture2D[] CharacterSpriteSheets = new Texture2D[PlayerGlobals.Characters];

        public SoundEffect[] hitsounds;
        public SoundEffect screamsound;
        public SoundEffect blip1;
        public SoundEffect[] exitsounds;
        public SoundEffect savecomplete;

        // Sound sets that the callers pick from, sized by the largest index they use.
        public SoundEffect[] swooshsounds, swordswooshsounds, bikeswooshsounds, flashswooshsounds, jumpsounds, footstepsounds;
        public SoundEffect[] oncollectsounds, explosionsounds, shootsounds, playeruniquesounds, kisssounds;
        public SoundEffect[] cowsounds, beesounds, baseballsounds;

        public SoundEffect levelup, specialempty, rageroar, wiggle, ReadySound, ReadySound2, comeon, gong;
        public SoundEffect blockblow, backbreakersound, tasehitsound, longswoosh, phoenixsound, RUAdash, RUApixie, RUApixiespinkick;
        public SoundEffect beeswarmsound, beesting, crowsounds, chopchophiyaweak, chopchophiyastrong;
        public SoundEffect enemystomp, enemydash, enemystab, enemybigfootstep, enemythrowgrenade, drillsound, swamiwarp;
        public SoundEffect milkbotlaser, milkbotrockets, milkbotskyrockets;
        public SoundEffect bombexplodesound, bombtimersound, fireballsound, lucitesound, pistolsound, silencedgunsound, cannonsound;
        public SoundEffect projectilesoundmolotov, projectilesoundmotocycle, sawcontact, spiketrapsound, steamtrapsound;
        public SoundEffect dooropeningsound, electricdooropeningsound, elevatorsound;
        public SoundEffect alientransform, shiparrives, shipdeparts, tractorbeamon, tractorbeam;

        /// <summary>
        /// The ticking of a bomb being armed; the bomber stops it when he explodes.
        /// </summary>
        public SoundEffectInstance ArmingBomb;
        SoundEffect surge;

        /// <summary>
        /// True while the pause menu is open over a fight.
        /// </summary>
        public bool PauseMenuShowing = false;

        /// <summary>
        /// True while the dojo's pause shows; the fight stands still as under the pause menu.
        /// </summary>
        public bool DojoPauseShowing = false;

        /// <summary>
        /// True while a popup message shows over the player screens.
        /// </summary>
        public bool popupshowing = false;

        /// <summary>
        /// Set for a fight that starts with the player asleep: the music starts when he wakes up.
        /// </summary>
        public bool StartMusicOnWakeUp = false;

        /// <summary>
        /// The music level (0 to 1) that the player chose; the fades work below it.
        /// </summary>
        public float musicvolume = 1.0f;
        float mastervolume = 1.0f;
        float audiofade = 1.0f;
        float audiofadestep = 0f;

        // The music tracks: 0 the intro's, then the theme of the menus and fights, the boss
        // fights' and the continue screen's.
        const int ThemeMusic = 1, BossMusic = 2, ContinueMusic = 3;
        SoundEffect[] music;
        SoundEffectInstance currentmusic;

        public ScreenManager(Game game)
            : base(game)
        {
            Global.ScreenManager = this;
        }

        public override void Initialize()
        {
            base.Initialize();
            isInitialized = true;
        }

        protected override void LoadContent()
        {
            ContentManager content = Game.Content;

            SpriteBatch = new SpriteBatch(GraphicsDevice);
            SpriteBatchRenderer = new SpriteBatch(GraphicsDevice);
            FightSceneContentManager = new ContentManager(Game.Services, content.RootDirectory);
            Font = content.Load<SpriteFont>("Fonts/SpriteFont1");
            SmallFont = content.Load<SpriteFont>("Fonts/HudFont");

            PixelSheet = content.Load<Texture2D>("Graphics/Sheets/pixelsheet");
            CutSceneSheet = content.Load<Texture2D>("Graphics/Sheets/cutscenesheet");
            AButtonImage = content.Load<Texture2D>("Graphics/Buttons/abutton");
            BButtonImage = content.Load<Texture2D>("Graphics/Buttons/bbutton");
            XButtonImage = content.Load<Texture2D>("Graphics/Buttons/xbutton");
            YButtonImage = content.Load<Texture2D>("Graphics/Buttons/ybutton");
            LTButtonImage = content.Load<Texture2D>("Graphics/Buttons/ltbutton");
            RTButtonImage = content.Load<Texture2D>("Graphics/Buttons/rtbutton");
            PlusImage = content.Load<Texture2D>("Graphics/Buttons/plus");
            CommaImage = content.Load<Texture2D>("Graphics/Buttons/comma");
            HizbolliaLevelCompleteBackGround = content.Load<Texture2D>("Graphics/Titles/hizbollialevelcomplete");
            DynamicTextAlphabet = content.Load<Texture2D>("Graphics/HUD/dynamictextalphabet");
            LootSheet = content.Load<Texture2D>("Graphics/Sheets/lootsheet");
            CardSheet = content.Load<Texture2D>("Graphics/Cards/cardsheet");
            HUDHeadIcons = content.Load<Texture2D>("Graphics/HUD/hudheadicons");
            for (int i = 0; i < ObjectSheet.Length; i++)
                ObjectSheet[i] = content.Load<Texture2D>("Graphics/Sheets/objectsheet" + i);
            for (int i = 0; i < CharacterSpriteSheets.Length; i++)
                CharacterSpriteSheets[i] = content.Load<Texture2D>("Graphics/Characters/character" + i);
            ButtonSheet = content.Load<Texture2D>("Graphics/Buttons/buttonsheet");
            LBButtonImage = content.Load<Texture2D>("Graphics/Buttons/lbbutton");
            RBButtonImage = content.Load<Texture2D>("Graphics/Buttons/rbbutton");
            Shadow = content.Load<Texture2D>("Graphics/Characters/shadow");
            CutSceneCharacterSheet = content.Load<Texture2D>("Graphics/Sheets/cutscenecharactersheet");
            DynamicTextGlowAlphabet = content.Load<Texture2D>("Graphics/HUD/dynamictextglowalphabet");
            LoadingImage1 = content.Load<Texture2D>("Graphics/Titles/loadingimage1");
            titleFrameTexture = content.Load<Texture2D>("Graphics/HUD/titleframe");
            mainFrameTexture = content.Load<Texture2D>("Graphics/HUD/mainframe");
            for (int i = 0; i < HeadSheet.Length; i++)
                HeadSheet[i] = content.Load<Texture2D>("Graphics/Sheets/headsheet" + i);
            for (int i = 0; i < BodySheet.Length; i++)
                BodySheet[i] = content.Load<Texture2D>("Graphics/Sheets/bodysheet" + i);
            for (int i = 0; i < LegSheet.Length; i++)
                LegSheet[i] = content.Load<Texture2D>("Graphics/Sheets/legsheet" + i);

            hitsounds = LoadSounds(content, "Audio2/Hits/hit", 12);
            screamsound = content.Load<SoundEffect>("Audio2/Misc/scream");
            blip1 = content.Load<SoundEffect>("Audio2/Chimes/blip1");
            exitsounds = LoadSounds(content, "Audio2/Chimes/exit", 3);
            savecomplete = content.Load<SoundEffect>("Audio2/Chimes/savecomplete");
            music = LoadSounds(content, "Audio2/Music/music", 4);
            LoadGameplaySounds(content);

            foreach (GameScreen screen in screens)
                screen.LoadContent();
        }

        void LoadGameplaySounds(ContentManager content)
        {
            Func<string, SoundEffect> load = name => content.Load<SoundEffect>("Audio2/" + name);

            swooshsounds = LoadSounds(content, "Audio2/Swooshes/swoosh", 7);
            swordswooshsounds = LoadSounds(content, "Audio2/Swooshes/swordswoosh", 5);
            bikeswooshsounds = LoadSounds(content, "Audio2/Swooshes/bikeswoosh", 1);
            flashswooshsounds = LoadSounds(content, "Audio2/Swooshes/flashswoosh", 1);
            jumpsounds = LoadSounds(content, "Audio2/Players/jump", 6);
            footstepsounds = LoadSounds(content, "Audio2/Enemies/footstep", 2);
            oncollectsounds = LoadSounds(content, "Audio2/Chimes/oncollect", 4);
            explosionsounds = LoadSounds(content, "Audio2/Weapons/explosion", 1);
            shootsounds = LoadSounds(content, "Audio2/Weapons/shoot", 2);
            playeruniquesounds = LoadSounds(content, "Audio2/Players/playerunique", 4);
            kisssounds = LoadSounds(content, "Audio2/Players/kiss", 1);
            cowsounds = LoadSounds(content, "Audio2/Animals/cow", 2);
            beesounds = LoadSounds(content, "Audio2/Animals/bee", 4);
            baseballsounds = LoadSounds(content, "Audio2/Hits/baseball", 3);

            levelup = load("Chimes/levelup");
            specialempty = load("Chimes/specialempty");
            ReadySound = load("Chimes/ready");
            ReadySound2 = load("Chimes/ready2");
            gong = load("Chimes/gong");
            surge = load("Chimes/surge");
            rageroar = load("Players/rageroar");
            wiggle = load("Players/wiggle");
            comeon = load("Players/comeon");
            tasehitsound = load("Players/tasehit");
            phoenixsound = load("Players/phoenix");
            RUAdash = load("Players/RUAdash");
            RUApixie = load("Players/RUApixie");
            RUApixiespinkick = load("Players/RUApixiespinkick");
            blockblow = load("Hits/blockblow");
            backbreakersound = load("Hits/backbreaker");
            longswoosh = load("Swooshes/longswoosh");
            beeswarmsound = load("Animals/beeswarm");
            beesting = load("Animals/beesting");
            crowsounds = load("Animals/crow");
            chopchophiyaweak = load("Enemies/chopchophiyaweak");
            chopchophiyastrong = load("Enemies/chopchophiyastrong");
            enemystomp = load("Enemies/enemystomp");
            enemydash = load("Enemies/enemydash");
            enemystab = load("Enemies/enemystab");
            enemybigfootstep = load("Enemies/enemybigfootstep");
            enemythrowgrenade = load("Enemies/enemythrowgrenade");
            drillsound = load("Enemies/drill");
            swamiwarp = load("Enemies/swamiwarp");
            milkbotlaser = load("Enemies/milkbotlaser");
            milkbotrockets = load("Enemies/milkbotrockets");
            milkbotskyrockets = load("Enemies/milkbotskyrockets");
            bombexplodesound = load("Weapons/bombexplode");
            bombtimersound = load("Weapons/bombtimer");
            fireballsound = load("Weapons/fireball");
            lucitesound = load("Weapons/lucite");
            pistolsound = load("Weapons/pistol");
            silencedgunsound = load("Weapons/silencedgun");
            cannonsound = load("Weapons/cannon");
            projectilesoundmolotov = load("Weapons/molotov");
            projectilesoundmotocycle = load("Weapons/motorcycle");
            sawcontact = load("Objects/sawcontact");
            spiketrapsound = load("Objects/spiketrap");
            steamtrapsound = load("Objects/steamtrap");
            dooropeningsound = load("Objects/dooropening");
            electricdooropeningsound = load("Objects/electricdooropening");
            elevatorsound = load("Objects/elevator");
            alientransform = load("Misc/alientransform");
            shiparrives = load("Misc/shiparrives");
            shipdeparts = load("Misc/shipdeparts");
            tractorbeamon = load("Misc/tractorbeamon");
            tractorbeam = load("Misc/tractorbeam");
            ArmingBomb = load("Weapons/armingbomb").CreateInstance();
        }

        static SoundEffect[] LoadSounds(ContentManager content, string name, int count)
        {
            SoundEffect[] sounds = new SoundEffect[count];
            for (int i = 0; i < count; i++)
                sounds[i] = content.Load<SoundEffect>(name + i);
            return sounds;
        }

        protected override void UnloadContent()
        {
            foreach (GameScreen screen in screens)
                screen.UnloadContent();
        }

        /// <summary>
        /// Lets each screen run logic. Only the topmost screen that is active and not covered gets
        /// input, and popups do not cover the screens below them.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            input.Update();
            UpdateAudioFade();

            screensToUpdate.Clear();
            screensToUpdate.AddRange(screens);

            bool otherScreenHasFocus = !Game.IsActive;
            bool coveredByOtherScreen = false;

            while (screensToUpdate.Count > 0)
            {
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
                {
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);
                        otherScreenHasFocus = true;
                    }
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            foreach (GameScreen screen in screens.ToArray())
            {
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;
                screen.Draw(gameTime);
            }
        }

        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            screen.IsExiting = false;

            if (isInitialized)
                screen.LoadContent();

            screens.Add(screen);
        }

        /// <summary>
        /// Removes a screen at once; ExitScreen is the usual way, as it lets the screen transition off.
        /// </summary>
        public void RemoveScreen(GameScreen screen)
        {
            if (isInitialized)
                screen.UnloadContent();

            screens.Remove(screen);
            screensToUpdate.Remove(screen);
        }

        public GameScreen[] GetScreens()
        {
            return screens.ToArray();
        }

        /// <summary>
        /// Transitions off every screen on the stack.
        /// </summary>
        public void ExitScreens()
        {
            foreach (GameScreen screen in GetScreens())
                screen.ExitScreen();
        }

        /// <summary>
        /// Draws a translucent black sprite over the whole screen, to fade it out or to dim what
        /// lies behind a popup.
        /// </summary>
        public void FadeBackBufferToBlack(float alpha)
        {
            Viewport viewport = GraphicsDevice.Viewport;
            SpriteBatch.Begin();
            SpriteBatch.Draw(PixelSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black * alpha);
            SpriteBatch.End();
        }

        /// <summary>
        /// Ends the game being played, as quitting to the title does: no fight is to be played
        /// on and the map is left. The callers then load the title screens.
        /// </summary>
        public void QuitGame()
        {
            Global.StartFightScene = false;
            Global.mapModeOn = false;
        }

        /// <summary>
        /// Reads the signed-in gamers' names into Global.playergamertag. No one signs in on this
        /// platform, so the names stay as they are.
        /// </summary>
        public void GetGamers()
        {
        }

        #region Sound and music

        /// <summary>
        /// Plays a sound once. The volume passed in already holds the effects level; the master
        /// volume applies on top. The flags name the kind of sound the caller plays and change
        /// nothing in how it is played.
        /// </summary>
        public void PlaySound(SoundEffect sound, float volume, float pitch = 0f, float pan = 0f, bool buzz = false, bool impact = false, bool hit = false, bool swoosh = false)
        {
            if (sound == null)
                return;
            sound.Play(MathHelper.Clamp(volume * mastervolume, 0f, 1f), MathHelper.Clamp(pitch, -1f, 1f), MathHelper.Clamp(pan, -1f, 1f));
        }

        public void PlayBlip1()
        {
            PlaySound(blip1, 0.5f * Global.SoundEffectsVolume);
        }

        /// <summary>
        /// Plays the sound of leaving a screen: 1 backing out, 2 going on.
        /// </summary>
        public void PlayExit(int number)
        {
            PlaySound(exitsounds[number], 0.5f * Global.SoundEffectsVolume);
        }

        public void SetGlobalMusicVolume(float volume)
        {
            Global.MusicVolume = volume;
            musicvolume = volume;
            ApplyMusicVolume();
        }

        public void SetGlobalSoundVolume(float volume)
        {
            Global.SoundEffectsVolume = volume;
        }

        public void SetMasterSoundVolume(float volume)
        {
            mastervolume = volume;
            ApplyMusicVolume();
        }

        /// <summary>
        /// Loops the numbered music track, replacing the one playing.
        /// </summary>
        public void PlayFightSceneMediaPlayerMusic(int number)
        {
            if (currentmusic != null)
                currentmusic.Stop();
            StopAllAudioFades();
            currentmusic = music[number % music.Length].CreateInstance();
            currentmusic.IsLooped = true;
            ApplyMusicVolume();
            currentmusic.Play();
        }

        /// <summary>
        /// Loops a fight's music: the boss track for a boss, else the theme. Every fight type
        /// shares the tracks.
        /// </summary>
        public void PlayFightSceneMusic(bool boss, int type)
        {
            PlayFightSceneMediaPlayerMusic(boss ? BossMusic : ThemeMusic);
        }

        public void PlayContinueScreenMusic()
        {
            PlayFightSceneMediaPlayerMusic(ContinueMusic);
        }

        /// <summary>
        /// Stops the music at once. The game plays all its music on one channel, so
        /// StopXactMusic does the same.
        /// </summary>
        public void StopMediaPlayerMusic()
        {
            if (currentmusic != null)
                currentmusic.Stop();
        }

        public void StopXactMusic()
        {
            StopMediaPlayerMusic();
        }

        /// <summary>
        /// Fades the music out by the given step each frame, leaving the sound effects alone;
        /// the faded music stops when the next track starts or the fades are stopped.
        /// </summary>
        public void StartMusicFadeOutOnly(float step)
        {
            StartAudioFadeOut(step);
        }

        /// <summary>
        /// Ends the fades and brings the master volume and the music back to the levels chosen
        /// in the options.
        /// </summary>
        public void RestoreMusicAndSoundLevels()
        {
            StopAllAudioFades();
            musicvolume = Global.MusicVolume;
            SetMasterSoundVolume(1.0f);
        }

        /// <summary>
        /// The surge of a sleeper waking up.
        /// </summary>
        public void PlaySurge()
        {
            PlaySound(surge, 0.5f * Global.SoundEffectsVolume);
        }

        /// <summary>
        /// Fades the music out by the given step each frame.
        /// </summary>
        public void StartAudioFadeOut(float step)
        {
            audiofadestep = step;
        }

        /// <summary>
        /// Ends any fade and stops the music that faded.
        /// </summary>
        public void StopAllAudioFades()
        {
            if (audiofadestep > 0 && currentmusic != null)
                currentmusic.Stop();
            audiofadestep = 0;
            audiofade = 1.0f;
            ApplyMusicVolume();
        }

        void UpdateAudioFade()
        {
            if (audiofadestep <= 0)
                return;
            audiofade = Math.Max(0, audiofade - audiofadestep);
            ApplyMusicVolume();
        }

        void ApplyMusicVolume()
        {
            if (currentmusic != null)
                currentmusic.Volume = MathHelper.Clamp(musicvolume * mastervolume * audiofade, 0f, 1f);
        }

        #endregion

        #region Options and key bindings

        /// <summary>
        /// Opens the save device and applies the options and key bindings saved there, in the
        /// line order that the options and bindings screens write.
        /// </summary>
        public void LoadUserOptionsAndKeyBindings()
        {
            if (Global.SaveDevice == null)
                Global.SaveDevice = new SaveDevice();

            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_keybindings))
                Global.SaveDevice.Load(Global.containerName, Global.fileName_keybindings, stream =>
                {
                    using (StreamReader reader = new StreamReader(stream))
                        Global.KeyBindings.Load(reader);
                });

            if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
                Global.SaveDevice.Load(Global.containerName, Global.fileName_options, stream =>
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        reader.ReadLine(); // language
                        Global.friendlyfireon = bool.Parse(reader.ReadLine());
                        Global.DebugMode = bool.Parse(reader.ReadLine()) && Global.DEBUGALLOWED;
                        SetGlobalMusicVolume(int.Parse(reader.ReadLine()) * 0.5f);
                        SetGlobalSoundVolume(int.Parse(reader.ReadLine()) * 0.5f);
                        if (!reader.EndOfStream)
                            Global.VibrationOn = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.UpdateFullScreenRequired = Global.FullScreenOn = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.SIMPLEKEYBOARD = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.Difficulty = int.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.KeyboardAndController1Unique = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.Keyboard4P = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.DISPLAY_HITBURST = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.ShowEnemyLifeBars = bool.Parse(reader.ReadLine());
                        if (!reader.EndOfStream)
                            Global.DISPLAY_ADDSPECIAL = bool.Parse(reader.ReadLine());
                    }
                });
        }

        #endregion

        /// <summary>
        /// Leaves the fight for the campaign map, as "back to map" on the continue screen does:
        /// the fight is not played again and the map shows.
        /// </summary>
        public void TriggerMap()
        {
            Global.StartFightScene = false;
            Global.mapModeOn = true;
        }

        /// <summary>
        /// Opens cut scene number over the screens, for the player who started it. The numbers
        /// are the callers': 0 the intro (CutSceneTypes.FightIntro), 6 the huge creation, 7 the
        /// alien pod, 8 the overhead display's news, 9 the final radio, 31 to 33 the small
        /// loudspeakers; a number without a scene opens nothing.
        /// </summary>
        public void StartCutSceneAnimation(PlayerIndex playerindex, int number, bool skippable)
        {
            GameScreen cutscene = null;
            switch (number)
            {
                case 0: cutscene = new CutSceneIntro(true, skippable); break;
                case 6: cutscene = new CutSceneMilkmanDies(); break;
                case 7: cutscene = new CutSceneChopChopDefeated(skippable); break;
                case 8: cutscene = new CutSceneWantedPoster(playerindex, 0); break;
                case 9: cutscene = new CutSceneChopChopHint2(playerindex, 0); break;
                case 31: cutscene = new CutScenePoster2(playerindex); break;
                case 32: cutscene = new CutScenePoster3(playerindex); break;
                case 33: cutscene = new CutSceneChopChopHint1(playerindex, 0); break;
            }
            if (cutscene != null)
                AddScreen(cutscene, playerindex);
        }
    }
}

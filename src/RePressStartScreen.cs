#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// The press start screen, which opens the main menu when start is pressed.
    /// </summary>
    class RePressStartScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Volume settings and firstload are static, so they keep their values when the screen is
        /// recreated.
        /// </summary>
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }

        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
         static bool firstload = true;

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public RePressStartScreen()
            : base("")
        {

            // Create our menu entries.
            MenuEntry StartMenuEntry = new MenuEntry("");
            

            // Hook up menu event handlers.
            StartMenuEntry.Selected += StartMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(StartMenuEntry);

            // Shifts the title and entry area down 300 px; the single entry has empty text and
            // only serves to catch the start press.
            TitleStartYAdjust(300);


            
        }



        #endregion

        #region Handle Input
        float bounce=0f;
        bool bounceup=false;

        /// <summary>
        /// Event handler for when the start menu entry is selected.
        /// </summary>
        void StartMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            PromptMe(e.PlayerIndex);
        }


        void PromptMe(PlayerIndex playerIndex)
        {
           
            // Whoever presses start becomes logical player one; later screens read that mapping.
            LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, playerIndex);
            GetGamers();


            firstload = false;
           
            // The main menu is added on top of this screen, so backing out of it returns here.
            this.ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));


        }


        /// <summary>
        /// When the user cancels the main menu, ask if they want to exit the sample.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Backing out on the start screen asks for confirmation before exiting; declining just
            // closes the box.
            const string message = "Do you really hate freedom so much?";

            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message);

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
           
        }


        public void GetGamers()
        {
        }


        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to exit" message box.
        /// </summary>

        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.Game.Exit();
          
        }


        #endregion


        #region Update and Draw

        /// <summary>
        /// Updates the bounce animation and draws the screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            
            // Bounce moves one unit per drawn frame between about -100 and 100, reversing just
            // past each limit, so its speed depends on frame rate.
            if (bounceup)
            {
                bounce -= 1f;
                if(bounce < -100f)
                {
                    bounceup = false;
                }
            }
            else
            {
                bounce += 1f;
                if(bounce > 100f)
                {
                    bounceup = true;
                }
            }
            // Entry positions are recomputed every frame so the title offset is applied before
            // drawing.
            UpdateMenuEntryLocations();
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

           Matrix transform =
                  Matrix.CreateScale(new Vector3(1f, 1f, 0f)) *
                  Matrix.CreateTranslation(0f, 0, 0);

           spriteBatch.Begin(SpriteSortMode.Texture, BlendState.AlphaBlend,
                             SamplerState.PointClamp, null, null, null,
                             transform);

            spriteBatch.End();
        }


        #endregion
    }
}

/*
 * Lets the user bind a key to each of the sixty four-player actions, fifteen for each player,
 * shown one player's page at a time. HandleInput reacts to the first newly pressed key of a frame.
 * Enter, Delete and Escape are handled before binding, so they can never be bound themselves.
 * Binding turns a running item number into the field name that KeyBindings reads and writes by
 * name.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Keyboard setup for four players on one keyboard: each player's fifteen actions. As on the
    /// other bindings screens, Enter moves to the next action, any other key binds the selected
    /// one, Delete clears them all, and Escape saves and leaves. A key that another action holds
    /// is refused.
    /// </summary>
    class KeyboardBindings4PScreen : MenuScreen
    {
        /// <summary>
        /// These are the field-name stems, in the order the items are numbered. ActionNames must
        /// stay the same length and order.
        /// </summary>
        static readonly string[] Actions = { "MoveUp", "MoveDown", "MoveLeft", "MoveRight", "Punch", "Kick", "Jump", "Grab", "ROLLL", "ROLLR", "RT", "LT", "LB", "RB", "STICKBUTTON" };
        static readonly string[] ActionNames = { "MOVE UP", "MOVE DOWN", "MOVE LEFT", "MOVE RIGHT", "PUNCH", "KICK", "JUMP", "GRAB", "ROLL LEFT", "ROLL RIGHT", "RT", "LT", "LB", "RB", "STICK BUTTON" };

        /// <summary>
        /// Runs from 0 to 59, as player * 15 + action.
        /// </summary>
        int selectedItem = 0;
        KeyboardState lastKeyState;
        PlayerIndex playerindex;

        public KeyboardBindings4PScreen(PlayerIndex playerindex)
            : base("")
        {
            this.playerindex = playerindex;
            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            lastKeyState = Keyboard.GetState();
        }

        static string Binding(int item)
        {
            // Item 17 is 17 % 15 = 2, giving "MoveLeft", and 17 / 15 + 1 = 2, giving
            // "MoveLeftP2FULL".
            return Actions[item % Actions.Length] + "P" + (item / Actions.Length + 1) + "FULL";
        }

        public override void HandleInput(InputState input)
        {
            KeyboardState keyState = input.CurrentKeyboardState;

            foreach (Keys key in keyState.GetPressedKeys())
            {
                // Only keys that were up last frame count, so a held key is not handled again.
                if (input.LastKeyboardState.IsKeyDown(key))
                    continue;

                if (key == Keys.Escape)
                {
                    // Saves only when a storage device is selected and ready. The screen exits
                    // either way, which keeps the changes in memory unsaved.
                    if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
                        Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings, stream =>
                        {
                            using (StreamWriter writer = new StreamWriter(stream))
                                Global.KeyBindings.Save(writer);
                        });
                    ScreenManager.PlayExit(1);
                    ExitScreen();
                }
                else if (key == Keys.Enter)
                    selectedItem = (selectedItem + 1) % (Actions.Length * 4);
                else if (key == Keys.Delete)
                {
                    // Sets all sixty bindings to Keys.None, leaving the simple and pad bindings as
                    // they are.
                    for (int i = 0; i < Actions.Length * 4; i++)
                        Global.KeyBindings.SetKey(Binding(i), Keys.None);
                }
                else if (KeyBindingAllowed(key))
                {
                    Global.KeyBindings.SetKey(Binding(selectedItem), key);
                    ScreenManager.PlayBlip1();
                }
                // Handles at most one newly pressed key per frame, even when the key is refused.
                return;
            }
        }

        bool KeyBindingAllowed(Keys key)
        {
            // Checks only the sixty four-player bindings, including the selected one. A key
            // already on the selected action is also refused and plays no blip.
            for (int i = 0; i < Actions.Length * 4; i++)
            {
                if (Global.KeyBindings.GetKey(Binding(i)) == key)
                    return false;
            }
            return true;
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.SmallFont;
            // Shows the page of the selected item. Item 17 gives 17 / 15 = 1, so "PLAYER 2".
            int player = selectedItem / Actions.Length;

            spriteBatch.Begin();
            Vector2 position = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2 - 200, 80);
            spriteBatch.DrawString(ScreenManager.Font, "PLAYER " + (player + 1) + " KEYS", position, Color.White * TransitionAlpha);
            position.Y += 50;
            for (int i = 0; i < Actions.Length; i++)
            {
                int item = player * Actions.Length + i;
                Color color = item == selectedItem ? Color.Yellow : Color.White;
                spriteBatch.DrawString(font, ActionNames[i] + ": " + KeyBindings.KeyName(Global.KeyBindings.GetKey(Binding(item))), position, color * TransitionAlpha);
                position.Y += 28;
            }
            position.Y += 20;
            spriteBatch.DrawString(font, "ENTER: NEXT   DEL: CLEAR ALL   ESC: SAVE AND EXIT", position, Color.White * TransitionAlpha);
            spriteBatch.End();
        }
    }
}

/*
 * Each frame, Update shifts the current keyboard and pad states into the Last fields and reads new
 * ones. The query methods compare the two to report only fresh presses. Key presses always count
 * as logical player one's. Pad presses are checked for the player asked for, or for each pad in
 * turn when none is given. The menu helpers combine the fixed keys, the bound keys and the pad
 * buttons for one menu action.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Reads the keyboard and the four pads once a frame and keeps the previous frame, so a press
    /// can be told from a hold. The keyboard plays as logical player one, with the keys of
    /// Global.KeyBindings; in keyboard-only play that player's pad is not read.
    /// </summary>
    class InputState
    {
        /// <summary>
        /// Sizes both pad arrays, one slot for each PlayerIndex value.
        /// </summary>
        public const int MaxInputs = 4;

        public KeyboardState CurrentKeyboardState;
        public KeyboardState LastKeyboardState;
        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];
        public readonly GamePadState[] LastGamePadStates = new GamePadState[MaxInputs];

        public void Update()
        {
            // The old state must be saved before the new read, or Last would equal Current and no
            // press would be seen.
            LastKeyboardState = CurrentKeyboardState;
            CurrentKeyboardState = Keyboard.GetState();

            for (int i = 0; i < MaxInputs; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
        }

        /// <summary>
        /// Whether a key was pressed this frame, by the given player or, with null, by anyone;
        /// playerIndex tells who pressed it.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Only the keyboard reports logical player one as its presser, so a screen owned by
            // another player ignores the keyboard.
            playerIndex = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One);

            if (controllingPlayer.HasValue && controllingPlayer.Value != playerIndex)
                return false;

            // Down now and up last frame, so holding a key counts once.
            return CurrentKeyboardState.IsKeyDown(key) && LastKeyboardState.IsKeyUp(key);
        }

        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;

                // In keyboard-only play, logical player one's pad is skipped, so that player's
                // presses come only from the keyboard.
                if (Global.KEYBOARDONLY && playerIndex == LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One))
                    return false;

                int i = (int)playerIndex;
                return CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button);
            }

            // With no controlling player, the pads are tried from One to Four, and the first that
            // pressed sets playerIndex. If none did, playerIndex ends as Four.
            return IsNewButtonPress(button, PlayerIndex.One, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Two, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Three, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Four, out playerIndex);
        }

        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Short-circuiting means playerIndex comes from whichever check succeeded. Enter and
            // the key bound to A both count as player one's.
            return IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Global.KeyBindings.A, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Escape is fixed here, with no bound key as an alternative.
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }

        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            // The arrow key and the bound MoveUp key both work, even when the binding has been
            // changed to something else.
            return IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Global.KeyBindings.MoveUp, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
        }

        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Global.KeyBindings.MoveDown, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
        }
    }
}

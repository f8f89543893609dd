using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// The keyboard's keys for each pad button and action. A, B, X, Y and the shoulders and
    /// triggers stand for the pad's buttons; the SIMPLE keys are the simple keyboard style's
    /// actions; the FULL keys are each player's when four share the keyboard.
    /// </summary>
    class KeyBindings
    {
        public Keys A = Keys.Space;
        public Keys B = Keys.D;
        public Keys X = Keys.A;
        public Keys Y = Keys.W;
        public Keys LT = Keys.RightControl;
        public Keys RT = Keys.RightShift;
        public Keys LB = Keys.Z;
        public Keys RB = Keys.X;

        public Keys MoveUp = Keys.Up;
        public Keys MoveDown = Keys.Down;
        public Keys MoveLeft = Keys.Left;
        public Keys MoveRight = Keys.Right;
        public Keys EscapeLeft = Keys.O;
        public Keys EscapeRight = Keys.P;

        public Keys SIMPLEPUNCH = Keys.A;
        public Keys SIMPLEKICK = Keys.F;
        public Keys SIMPLESPECIAL = Keys.S;
        public Keys SIMPLESPECIAL2 = Keys.E;
        public Keys SIMPLESPECIAL3 = Keys.R;
        public Keys SIMPLEJUMP = Keys.Space;
        public Keys SIMPLEGRAB = Keys.D;
        public Keys ROLL = Keys.W;
        public Keys DEFEND = Keys.G;
        public Keys HEAL = Keys.H;
        public Keys IconButton = Keys.I;

        public Keys MoveUpP1FULL, MoveDownP1FULL, MoveLeftP1FULL, MoveRightP1FULL, PunchP1FULL, KickP1FULL, JumpP1FULL, GrabP1FULL;
        public Keys ROLLLP1FULL, ROLLRP1FULL, RTP1FULL, LTP1FULL, LBP1FULL, RBP1FULL, STICKBUTTONP1FULL;
        public Keys MoveUpP2FULL, MoveDownP2FULL, MoveLeftP2FULL, MoveRightP2FULL, PunchP2FULL, KickP2FULL, JumpP2FULL, GrabP2FULL;
        public Keys ROLLLP2FULL, ROLLRP2FULL, RTP2FULL, LTP2FULL, LBP2FULL, RBP2FULL, STICKBUTTONP2FULL;
        public Keys MoveUpP3FULL, MoveDownP3FULL, MoveLeftP3FULL, MoveRightP3FULL, PunchP3FULL, KickP3FULL, JumpP3FULL, GrabP3FULL;
        public Keys ROLLLP3FULL, ROLLRP3FULL, RTP3FULL, LTP3FULL, LBP3FULL, RBP3FULL, STICKBUTTONP3FULL;
        public Keys MoveUpP4FULL, MoveDownP4FULL, MoveLeftP4FULL, MoveRightP4FULL, PunchP4FULL, KickP4FULL, JumpP4FULL, GrabP4FULL;
        public Keys ROLLLP4FULL, ROLLRP4FULL, RTP4FULL, LTP4FULL, LBP4FULL, RBP4FULL, STICKBUTTONP4FULL;

        /// <summary>
        /// The bindings in the order of the key bindings file, one key a line, as the bindings
        /// screens write it: MoveUp stands twice, and the file may end after SIMPLEKICK.
        /// </summary>
        static readonly string[] FileOrder =
        {
            nameof(SIMPLEPUNCH), nameof(SIMPLESPECIAL), nameof(SIMPLEGRAB), nameof(SIMPLEJUMP), nameof(MoveUp), nameof(MoveUp),
            nameof(MoveDown), nameof(MoveLeft), nameof(MoveRight), nameof(ROLL), nameof(SIMPLESPECIAL2), nameof(SIMPLESPECIAL3),
            nameof(HEAL), nameof(DEFEND), nameof(IconButton), nameof(SIMPLEKICK),
            "MoveUpP#FULL", "MoveDownP#FULL", "MoveLeftP#FULL", "MoveRightP#FULL", "PunchP#FULL", "KickP#FULL", "JumpP#FULL",
            "GrabP#FULL", "ROLLLP#FULL", "ROLLRP#FULL", "RTP#FULL", "LTP#FULL", "LBP#FULL", "RBP#FULL", "STICKBUTTONP#FULL",
        };

        /// <summary>
        /// Reads a key bindings file; the bindings after the end of an older, shorter file keep
        /// their values.
        /// </summary>
        public void Load(StreamReader reader)
        {
            for (int player = 1; player <= 4; player++)
            {
                for (int i = player == 1 ? 0 : 16; i < FileOrder.Length && !reader.EndOfStream; i++)
                {
                    SetKey(FileOrder[i].Replace("#", player.ToString()), (Keys)int.Parse(reader.ReadLine()));
                }
            }
        }

        /// <summary>
        /// Writes the key bindings file in the order Load reads it.
        /// </summary>
        public void Save(StreamWriter writer)
        {
            for (int player = 1; player <= 4; player++)
                for (int i = player == 1 ? 0 : 16; i < FileOrder.Length; i++)
                    writer.WriteLine((int)GetKey(FileOrder[i].Replace("#", player.ToString())));
        }

        /// <summary>
        /// The key of a binding, by its field's name.
        /// </summary>
        public Keys GetKey(string binding)
        {
            return (Keys)typeof(KeyBindings).GetField(binding).GetValue(this);
        }

        public void SetKey(string binding, Keys key)
        {
            typeof(KeyBindings).GetField(binding).SetValue(this, key);
        }

        /// <summary>
        /// The name shown for a key, such as "SPACE" or "ESC".
        /// </summary>
        public static string KeyName(Keys key)
        {
            switch (key)
            {
                case Keys.Escape: return "ESC";
                case Keys.Delete: return "DEL";
                case Keys.RightControl: return "R CTRL";
                case Keys.LeftControl: return "L CTRL";
                case Keys.RightShift: return "R SHIFT";
                case Keys.LeftShift: return "L SHIFT";
                case Keys.OemComma: return ",";
                case Keys.OemPeriod: return ".";
                default:
                    string name = key.ToString().ToUpper();
                    if (name.Length == 2 && name[0] == 'D' && char.IsDigit(name[1]))
                        return name.Substring(1);
                    return name;
            }
        }

        public string AString() { return KeyName(A); }
        public string BString() { return KeyName(B); }
        public string XString() { return KeyName(X); }
        public string YString() { return KeyName(Y); }
        public string LTString() { return KeyName(LT); }
        public string RTString() { return KeyName(RT); }
        public string LBString() { return KeyName(LB); }
        public string RBString() { return KeyName(RB); }
        public string MoveUpString() { return KeyName(MoveUp); }
        public string MoveDownString() { return KeyName(MoveDown); }
        public string MoveLeftString() { return KeyName(MoveLeft); }
        public string MoveRightString() { return KeyName(MoveRight); }
        public string EscapeLeftString() { return KeyName(EscapeLeft); }
        public string EscapeRightString() { return KeyName(EscapeRight); }
        public string SIMPLEPUNCHString() { return KeyName(SIMPLEPUNCH); }
        public string SIMPLEKICKString() { return KeyName(SIMPLEKICK); }
        public string SIMPLESPECIALString() { return KeyName(SIMPLESPECIAL); }
        public string SIMPLESPECIAL2String() { return KeyName(SIMPLESPECIAL2); }
        public string SIMPLESPECIAL3String() { return KeyName(SIMPLESPECIAL3); }
        public string SIMPLEJUMPString() { return KeyName(SIMPLEJUMP); }
        public string SIMPLEGRABString() { return KeyName(SIMPLEGRAB); }
        public string ROLLString() { return KeyName(ROLL); }
        public string DEFENDString() { return KeyName(DEFEND); }
        public string HEALString() { return KeyName(HEAL); }
        public string IconButtonString() { return KeyName(IconButton); }

        /// <summary>
        /// The width in pixels of a key drawn by DisplayAsKeyboardKey.
        /// </summary>
        public int KeyboardKeyDisplayedLength(string keyname)
        {
            return (int)Global.ScreenManager.SmallFont.MeasureString(keyname).X + 16;
        }

        /// <summary>
        /// Draws a key cap with its name, its top left corner at position, inside a begun
        /// SpriteBatch.
        /// </summary>
        public void DisplayAsKeyboardKey(string keyname, SpriteBatch spriteBatch, Vector2 position, float alpha = 1f)
        {
            SpriteFont font = Global.ScreenManager.SmallFont;
            Rectangle cap = new Rectangle((int)position.X, (int)position.Y, KeyboardKeyDisplayedLength(keyname), font.LineSpacing + 6);
            // The cap is its four edges, so no draw covers another in a batch sorted by depth.
            Rectangle[] edges = { new Rectangle(cap.X, cap.Y, cap.Width, 2), new Rectangle(cap.X, cap.Bottom - 2, cap.Width, 2),
                new Rectangle(cap.X, cap.Y, 2, cap.Height), new Rectangle(cap.Right - 2, cap.Y, 2, cap.Height) };
            foreach (Rectangle edge in edges)
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, edge, new Rectangle(0, 0, 1, 1), Color.White * alpha);
            spriteBatch.DrawString(font, keyname, position + new Vector2(8, 3), Color.White * alpha);
        }
    }
}

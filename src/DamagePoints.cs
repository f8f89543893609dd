/*
 * Shows a short-lived floating text label that rises and fades over its one-second lifespan. The
 * constructor or Activate builds the label text, picks a sprite-sheet row from the color and
 * converts each character into a glyph index. Update advances the lifetime and switches the label
 * off once it passes the lifespan. Draw renders each glyph from the shared alphabet texture, or
 * the whole string with the screen font when oldschoolstyle is set. IsPooled and Activate let a
 * caller reuse an instance instead of constructing a new one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    class DamagePoints
    {
        private Vector2 position;
        private int points;
        private int type;
        /// <summary>
        /// color1 tints the text only on the font path; on the glyph path it only selects the
        /// sprite-sheet row, and the glyphs are drawn in white.
        /// </summary>
        private Color color1 = Color.Yellow;
        private Color color2 = Color.Black;
        private string text;
        private bool isActive = true;
        private bool isPooled;
        /// <summary>
        /// Seconds since activation, which drives the fade, the rise and expiry; lifespan is the
        /// cutoff in seconds.
        /// </summary>
        private float lifetimer = 0;
        private float lifespan = 1f;
        private bool oldschoolstyle = false;
        /// <summary>
        /// Top edge of the source rectangle in the alphabet texture; it stays 0 until a recognised
        /// color sets it.
        /// </summary>
        private int spritesheetYpos = 0;
        /// <summary>
        /// Member order matters: Draw uses each member's integer value as the glyph column, so
        /// member n is read at x = 22 * n in the texture. Inserting or reordering members shifts
        /// every glyph after that point.
        /// </summary>
        private enum alphabet { a, b, c, d, e, f,
                                g, h, i, j, k, l, 
                                m, n, o, p, q, r, 
                                s, t, u, v, w, x, 
                                y, z, exclamation,
                                space, question,
                                one, two, three,
                                four, five, six,
                                seven, eight, nine,
                                zero, colon, period,
                                plus, minus}
        /// <summary>
        /// One entry per character of text, rebuilt by the constructor and by Activate; textlength
        /// must match its count because Draw indexes it up to textlength.
        /// </summary>
        private List<alphabet> textlist = new List<alphabet>();
        private int textlength = 0;
        private int numberofspaces = 0;
        /// <summary>
        /// Read from the level only in the constructor, and Activate leaves it as is. Glyph spacing
        /// and draw scale are both divided by it, so a zoom of 2 halves both.
        /// </summary>
        float zoomfactor = 1f;


        public DamagePoints(Level level, FightScene fightscene, Vector2 position, int points, string displaytext, Color color)
        {
            zoomfactor = level.FreeZoom;
            this.points = points;
            this.position = position;
            // A points value of -999999 shows displaytext alone; any other value is appended, e.g.
            // "+" with 25 gives "+25".
            if (points == -999999)
                text = displaytext;
            else
                text = displaytext + points.ToString();
            color1 = color;
            // Only these four colors set a row; any other color keeps the current row, which is 0
            // for a new instance.
            if (color1 == Color.Lime)
                spritesheetYpos = 84;
            else if (color1 == Color.Yellow)
                spritesheetYpos = 105;
            else if (color1 == Color.White)
                spritesheetYpos = 126;
            else if (color1 == Color.Red)
                spritesheetYpos = 147;
            textlength = text.Length;
            int k = 0;
            char ch;
            int i;
            // Lowercasing lets upper- and lowercase letters share one glyph, since
            // ConvertLetterToEnum only has cases for lowercase codes.
            string literal2 = text.ToLower();
            for(k = 0; k < textlength; ++k)
            {
                ch = literal2[k];
                i = (int)ch;
                textlist.Add(ConvertLetterToEnum(i));
                // textlist[k] is the entry just added, because the list starts empty here and
                // grows by one per character.
                if (textlist[k] == alphabet.space)
                    ++this.numberofspaces;
            }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
        }

        /// <summary>
        /// Starts at 2, falls to 1 at 0.5 seconds and to 0 at the one-second lifespan; e.g. a
        /// lifetimer of 0.75 gives 0.5. Draw multiplies it into the color, so values above 1 occur
        /// during the first half second.
        /// </summary>
        private float transitionalpha
        {
            get { return (1 - lifetimer) * 2; }

        }

        /// <summary>
        /// Upward offset that Draw subtracts from Y: 15 units per second, so about 15 at expiry.
        /// </summary>
        private float ymotion
        {
            get { return lifetimer * 15; }
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        /// <summary>
        /// Reinitialises a pooled instance with the same steps as the constructor. Resetting
        /// lifetimer, numberofspaces and textlist is needed, or the fade would resume partway and
        /// old glyphs would stay ahead of the new ones.
        /// </summary>
        public void Activate(Vector2 position, int points, string displaytext, Color color)
        {
            isActive = true;
            lifetimer = 0;
            
            this.points = points;
            this.position = position;
            if (points == -999999)
                text = displaytext;
            else
                text = displaytext + points.ToString();
            color1 = color;
            if (color1 == Color.Lime)
                spritesheetYpos = 84;
            else if (color1 == Color.Yellow)
                spritesheetYpos = 105;
            else if (color1 == Color.White)
                spritesheetYpos = 126;
            else if (color1 == Color.Red)
                spritesheetYpos = 147;
            textlength = text.Length;
            int k = 0;
            char ch;
            int i;
            string literal2 = text.ToLower();
            numberofspaces = 0;
            textlist.Clear();
            for (k = 0; k < textlength; ++k)
            {
                ch = literal2[k];
                i = (int)ch;
                textlist.Add(ConvertLetterToEnum(i));
                if (textlist[k] == alphabet.space)
                    ++this.numberofspaces;
            }
        }

        public void Deactivate()
        {
            isActive = false;
        }

        /// <summary>
        /// Maps a character code to its glyph. Lowercase letters, digits, space and ! ? : . + -
        /// have cases; e.g. 'A' lowered to 'a' is 97 and returns alphabet.a. Any other code, such
        /// as a comma, falls through to the exclamation glyph.
        /// </summary>
        private alphabet ConvertLetterToEnum(int ch)
        {
            switch (ch)
            {
                case 97:
                    return alphabet.a;
                case 98:
                    return alphabet.b;
                case 99:
                    return alphabet.c;
                case 100:
                    return alphabet.d;
                case 101:
                    return alphabet.e;
                case 102:
                    return alphabet.f;
                case 103:
                    return alphabet.g;
                case 104:
                    return alphabet.h;
                case 105:
                    return alphabet.i;
                case 106:
                    return alphabet.j;
                case 107:
                    return alphabet.k;
                case 108:
                    return alphabet.l;
                case 109:
                    return alphabet.m;
                case 110:
                    return alphabet.n;
                case 111:
                    return alphabet.o;
                case 112:
                    return alphabet.p;
                case 113:
                    return alphabet.q;
                case 114:
                    return alphabet.r;
                case 115:
                    return alphabet.s;
                case 116:
                    return alphabet.t;
                case 117:
                    return alphabet.u;
                case 118:
                    return alphabet.v;
                case 119:
                    return alphabet.w;
                case 120:
                    return alphabet.x;
                case 121:
                    return alphabet.y;
                case 122:
                    return alphabet.z;
                case 33:
                    return alphabet.exclamation;
                case 32:
                    return alphabet.space;
                case 63:
                    return alphabet.question;
                case 49:
                    return alphabet.one;
                case 50:
                    return alphabet.two;
                case 51:
                    return alphabet.three;
                case 52:
                    return alphabet.four;
                case 53:
                    return alphabet.five;
                case 54:
                    return alphabet.six;
                case 55:
                    return alphabet.seven;
                case 56:
                    return alphabet.eight;
                case 57:
                    return alphabet.nine;
                case 48:
                    return alphabet.zero;
                case 58:
                    return alphabet.colon;
                case 46:
                    return alphabet.period;
                case 43:
                    return alphabet.plus;
                case 45:
                    return alphabet.minus;
            }
            return alphabet.exclamation;
        }

        public void Update(GameTime gameTime)
        {
            if (!isActive)
                return;
            // The timer advances by elapsed game time rather than by frames, so the fade length
            // does not depend on frame rate.
            lifetimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The comparison is strict, so the label is still drawn on a frame where lifetimer
            // equals lifespan exactly.
            if (lifetimer > lifespan)
                isActive = false;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
                return;
           
            // On the font path the origin is half the text width and the height of the points
            // string. This centres the text horizontally on position and places it above that
            // point, drawn at quarter scale.
            if (oldschoolstyle)
            {
                spriteBatch.DrawString(Global.ScreenManager.Font, text, position - new Vector2(0, ymotion), color1 * transitionalpha, 0f, new Vector2(Global.ScreenManager.Font.MeasureString(text).X / 2, Global.ScreenManager.Font.MeasureString(points.ToString()).Y), 0.25f, SpriteEffects.None, 9999f);
            }
            else
            {


                // Each space adds 11 to extraspace before its own position is computed, so the
                // space and every glyph after it shift left by half of a 22-unit cell.
                float extraspace = 0f;
                for (int i = 0; i < textlength; ++i)
                {
                    int x;
                    float posx;
                    if (textlist[i] == alphabet.space)
                        extraspace += 11;
                    float scaledspace = extraspace / zoomfactor;
                        // With a zoomfactor of 2 and the text "a b": 'a' lands at X, the space at
                        // X + 11 - 5.5, and 'b' at X + 22 - 5.5 = X + 16.5.
                        posx = position.X + (i * 22 / zoomfactor) - scaledspace;
                    float posy = position.Y - ymotion;
                    x = (int)textlist[i];
                    // The source cell is 22 by 20 at column x, in the row picked by the color. The
                    // tint is white scaled by transitionalpha, and the scale of 1/zoomfactor
                    // matches the divided spacing.
                    spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Vector2(posx, posy), new Rectangle(22 * x, spritesheetYpos, 22, 20), Color.White * transitionalpha, 0f, new Vector2(0, 0), 1f/zoomfactor, SpriteEffects.None, 9999);
                }
            }
        }
    }
}

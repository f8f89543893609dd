/*
 * Represents a selectable map point that carries a label, a description, a fight index and a panel
 * number, with flags for being active and completed. Completed marks it done and switches its
 * default colour from blue to red. Draw plays the cursor animation tinted by the current Color
 * and, only while that Color equals the highlight colour, adds the shadowed label beside it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class MapPOI
    {
        bool isActive;
        bool isComplete;

        Vector2 position;
        string analyzerdescription;
        string labelString;
        int panelnumber;
        AnimationPlayer sprite;
        Animation cursorAnimation;

        int fightindex;
        Level level;

        Color color;
        Color defaultcolor;
        Color highlightcolor = Color.Lime;

        /// <summary>
        /// Starts inactive and incomplete with a blue default colour; level is stored before
        /// LoadContent, which loads through the Level property.
        /// </summary>
        public MapPOI(Level level, Vector2 position, string labelstring, int fightindex, int panelnumber, string description)
        {
            this.position = position;
            this.level = level;
            this.labelString = labelstring;
            this.analyzerdescription = description;
            this.fightindex = fightindex;
            this.panelnumber = panelnumber;
            this.isComplete = false;
            this.isActive = false;
            this.defaultcolor = Color.DodgerBlue;
            LoadContent();
        }

        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public bool IsComplete { get { return isComplete; } set { isComplete = value; } }

        public Vector2 Position { get { return position; } set { position = value; } }
        /// <summary>
        /// Places the label 30 pixels right of and 10 pixels above Position.
        /// </summary>
        public Vector2 labelPosition { get { return new Vector2(position.X + 30, position.Y - 10); } }

        public string AnalyzerDescription { get { return analyzerdescription; } set { analyzerdescription = value; } }
        

        public string LevelName { get { return labelString; } set { labelString = value; } }

        public int PanelNumber { get { return panelnumber; } set { panelnumber = value; } }


        public int FightIndex { get { return fightindex; } }

        public Level Level { get { return level; } }

        public Color Color { get { return color; } set { color = value; } }

        public Color HighlightColor { get { return highlightcolor; } set { highlightcolor = value; } }

        public Color DefaultColor { get { return defaultcolor; } set { defaultcolor = value; } }

        public Circle BoundingCircle { get { return new Circle(this.Position, 16); } }

        public Rectangle SenseRectangle
        {
            get
            {
                // A single pixel offset 16 right and 16 down from Position, rounded to whole
                // pixels; e.g. Position (100.4, 50.6) gives (116, 67).
                return new Rectangle((int)Math.Round(this.Position.X + 16), (int)Math.Round(this.Position.Y + 16), 1, 1);
            }
        }

       

        public void Completed()
        {
            this.isComplete = true;
            // Only the default colour changes here; Color, which Draw uses, keeps its value until
            // it is set separately.
            this.defaultcolor = Color.Red;
        }

        public void LoadContent()
        {
            cursorAnimation = new Animation(Level.Content.Load<Texture2D>("Graphics/Map/MapPOIlight"), 0.25f, true);
        }

        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // A black copy one pixel down and to the right forms the shadow under the coloured
            // text.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }


        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            sprite.PlayAnimation(level, cursorAnimation);
            sprite.Draw(gameTime, spriteBatch, Position, SpriteEffects.None, Color, 0.0f);

            // This is an exact colour match: the label shows only while Color equals
            // highlightcolor, which is Lime unless changed.
            if (color == highlightcolor)
                DrawShadowedString(spriteBatch, Global.ScreenManager.Font, labelString, labelPosition, Color);
            
        }
    }
}

/*
 * A card image with a border and a centred text label, drawn at a position the caller passes in.
 * LoadContent loads the font and both textures from the level's content manager, measures the
 * label once and scales the image to 240 pixels wide. Draw then stacks image, border and label
 * around a shared bottom-centre origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class Card
    {
        Level level;
        public Level Level
        {
            get { return level; }
        }

        SpriteFont cardFont;
        Texture2D border;
        Texture2D cardimage;
        string cardlabeltext;
        float cardlabeltextwidth;
        Vector2 position;
        float cardimagescale;
        Rectangle cardimagesource;
        Vector2 cardimageorigin;

        public Card(Level level, Vector2 position, string cardlabeltext)
        {
            this.level = level;
            this.position = position;
            this.cardlabeltext = cardlabeltext;
            LoadContent();
        }
        private void LoadContent()
        {
            cardFont = this.Level.Content.Load<SpriteFont>("Fonts/HudFont");
            border = level.Content.Load<Texture2D>("Graphics/Cards/border6");
            // The image path is fixed, so every card shows the same picture and only the label
            // differs.
            cardimage = level.Content.Load<Texture2D>("Graphics/Cards/card_angelsgrave");

            cardlabeltextwidth = cardFont.MeasureString(cardlabeltext).X;

            // E.g. a 480-wide image gives 0.5; the extra 1.5 in Draw makes it 360 wide, matching
            // the 240-wide border region drawn at 1.5.
            cardimagescale = 240f / cardimage.Width;
            cardimagesource = new Rectangle(0, 0, cardimage.Width, cardimage.Height);
            // Integer division: an odd width such as 241 gives an origin X of 120.
            cardimageorigin = new Vector2(cardimage.Width / 2, cardimage.Height);
        }
        public void Draw(SpriteBatch spritebatch, Vector2 position, Color color)
        {
            spritebatch.Draw(cardimage, position, cardimagesource, color, 0, cardimageorigin, cardimagescale * 1.5f, SpriteEffects.None, 1f);
            spritebatch.Draw(border, position, new Rectangle(0,0,240,336), color, 0, new Vector2(120,336), 1.5f, SpriteEffects.None, 2f);
            // The label is centred on the position using the width measured in LoadContent, then
            // shifted 8 pixels right and 46 pixels up.
            spritebatch.DrawString(cardFont, cardlabeltext, position + new Vector2(8 - cardlabeltextwidth / 2, -46), color);
        }
    }
}

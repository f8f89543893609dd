using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Plays one animation of a character from that character's sprite sheet, for the menus and
    /// the map. Each animation is a row of 40x40 frames; the row is the animation's number.
    /// </summary>
    class CharacterAnimation
    {
        public const int FrameSize = 40;

        public int CharacterNumber;

        /// <summary>
        /// Seconds each frame is shown.
        /// </summary>
        public float Speed = 0.1f;

        public float transparency = 1.0f;

        float scale;
        bool looping;
        int animationNumber;
        int frameIndex;
        float time;

        /// <summary>
        /// The sheets are the screen manager's, so content may be null.
        /// </summary>
        public CharacterAnimation(ContentManager content, float scale, int characterNumber, bool looping, int animationNumber)
        {
            this.scale = scale;
            this.looping = looping;
            CharacterNumber = characterNumber;
            PlayAnimation(animationNumber);
        }

        public void PlayAnimation(int animationNumber)
        {
            if (this.animationNumber == animationNumber && time > 0)
                return;
            this.animationNumber = animationNumber;
            frameIndex = 0;
            time = 0;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            Draw(gameTime, spriteBatch, position, Color.White, SpriteEffects.None, 0f, scale);
        }

        /// <summary>
        /// Steps the animation and draws the frame centred on position.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, Color color, SpriteEffects effects, float layerDepth, float scale)
        {
            Texture2D sheet = Global.ScreenManager.CharacterSpriteSheets[CharacterNumber];
            int frameCount = Math.Max(1, sheet.Width / FrameSize);

            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > Speed)
            {
                time -= Speed;
                if (looping)
                    frameIndex = (frameIndex + 1) % frameCount;
                else
                    frameIndex = Math.Min(frameIndex + 1, frameCount - 1);
            }

            Rectangle source = new Rectangle(frameIndex * FrameSize, animationNumber * FrameSize, FrameSize, FrameSize);
            Vector2 origin = new Vector2(FrameSize / 2f, FrameSize / 2f);
            spriteBatch.Draw(sheet, position, source, color * transparency, 0f, origin, scale, effects, layerDepth);
        }
    }
}

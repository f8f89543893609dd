/*
 * Draws a dimmed full-screen overlay that shows the binding for each game action, calling the
 * Global.KeyBindings string methods on every draw call. The constructor checks the gamepads of
 * logical gamers One to Four once, records whether none is connected, and adds one menu entry with
 * empty text. Draw picks one of two nearly identical layouts by Global.HIZBOLLIAMODE. Each layout
 * tints the viewport, draws an eight-glyph title from the DynamicTextAlphabet sheet, places
 * keycaps for the basic actions at fixed pixel points with a yellow label centered above each, and
 * draws two half-transparent character sprites. It then lists the extra bindings as text lines on
 * the left, closes its SpriteBatch and calls the base Draw. Every color is multiplied by
 * TransitionAlpha, so the whole overlay fades in and out with the screen's transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using ValtaRa;

namespace ValtaRa
{
    /// <summary>
    /// Gets TransitionAlpha, ScreenManager and the MenuEntries list from MenuScreen and overrides
    /// only Draw, so input handling and the transition timing come from the base class unchanged.
    /// </summary>
    class HowToPlayControls : MenuScreen
    {
        /// <summary>
        /// Set to true only in the constructor, and only when none of the four logical gamer slots
        /// reports a connected gamepad at that moment. Nothing else in this class assigns it, so a
        /// pad plugged in after the screen is built does not change the value.
        /// </summary>
        private bool KeyBoardOnly = false;

        /// <summary>
        /// The base constructor receives an empty string. The gamepad check below is a single
        /// snapshot taken here, not a per-frame poll.
        /// </summary>
        public HowToPlayControls(PlayerIndex playerindex)
            : base("")
        {
            // Each slot goes through LogicalGamer.GetPlayerIndex. The pads polled are the ones
            // that mapping returns for logical gamers One to Four, not the raw PlayerIndex values
            // One to Four.
            GamePadState One = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState Two = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState Three = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState Four = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // All four pads must be disconnected. A single connected pad in any slot leaves
            // KeyBoardOnly at its initial false.
            if (!One.IsConnected &&
                !Two.IsConnected &&
                !Three.IsConnected &&
                !Four.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // The screen's only menu entry has empty text. It is added once, here, and nothing in
            // this class adds or removes entries later.
            MenuEntry Throwaway = new MenuEntry("");
            MenuEntries.Add(Throwaway);
        }


        /// <summary>
        /// Reads Global.HIZBOLLIAMODE on every call, so flipping the flag changes the layout on the
        /// very next frame. Both branches open and close their own SpriteBatch and call base.Draw
        /// themselves, so Draw must not call base.Draw again after the branch or the base drawing
        /// would run twice.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (Global.HIZBOLLIAMODE)
            {
                DrawHizbollia(gameTime);
            }
            else
            {
                DrawFP(gameTime);
            }
        }

        /// <summary>
        /// Runs in a fixed order: tint, title glyphs, keycaps with labels, the two character
        /// sprites, the extra-controls list, then End and base.Draw. Because the batch is Deferred,
        /// that order is also the stacking order on screen, so moving a step changes what covers
        /// what.
        /// </summary>
        public void DrawFP(GameTime gameTime)
        {
            float Palpha = 1.0f;

            // Every color below is multiplied by this value. At 0 the overlay is fully
            // transparent, and at 1 each element shows at its designed opacity, for example the
            // tint at 0.85 and the sprites at 0.5.
            Palpha = TransitionAlpha;


            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // CreateScale(1, 1, 0) keeps X and Y as they are and flattens Z, and the zero
            // translation adds nothing. Sprites are therefore placed in plain viewport pixel
            // coordinates.
            Matrix tr = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Deferred sorting renders draws in the order they are issued, so each later draw
            // appears over the earlier ones. The layerDepth arguments passed to the sprite draws
            // have no effect in this mode. PointClamp keeps the 2× glyphs and 6× sprites
            // hard-edged instead of filtered.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, tr);
            // Both start at 0 and get their real values only after the tint is drawn. The tint
            // stretches a single texel of PixelSheet over the whole viewport at 0.85 × Palpha
            // opacity, and it is drawn first so that every later element lands over it.
            int LeftMargin = 0;
            int TextStartHeight = 0;
            //Top Black Shading
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                                                new Rectangle(1, 1, 1, 1),
                                                Color.White * Palpha * 0.85f
            );

            // The viewport size is read once for the sprite positions. The tint, the title and the
            // extra-controls list scale with the viewport; the keycap anchors below are fixed
            // pixel values and do not move with it.
            int WindowWidth = spriteBatch.GraphicsDevice.Viewport.Width;
            int WindowHeight = spriteBatch.GraphicsDevice.Viewport.Height;


            // The title anchor is the viewport's horizontal center and 5% of its height. With the
            // 40 px added next, a 1280×720 viewport gives x 640 and y 36 + 40 = 76.
            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
            TextStartHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .05);

            TextStartHeight += 40;

            // The first glyph starts 154 px left of the anchor. Each glyph is 44 px wide and the
            // offset advances 44 per glyph, so the eight glyphs span anchor − 154 to anchor + 198,
            // which is 486 to 838 at width 1280.
            int LetterOffset = -(22 * 7);

            // Each source cell is 22×20, taken at column multiplier × 22 on row 0 of
            // DynamicTextAlphabet, and drawn into a 44×40 rectangle, so the glyphs appear at
            // double size. Which glyph is drawn depends only on the column multiplier, and all
            // eight share one y.
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 2, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 14, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 13, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 19, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 17, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 14, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 11, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 18, 0 * 20, 22, 20), Color.White * Palpha);

            // Offset is the zero vector, so adding it leaves each keycap and both character
            // sprites exactly where their literal coordinates put them. Changing this one value
            // would shift all of them together.
            Vector2 Offset = new Vector2(0, 0);

            // Every keycap block follows the same steps: draw the binding as a keycap at a fixed
            // point, raise the point 20 px, then move X so the label's center sits over the
            // keycap's center. With a 60 px keycap and a 40 px label at x 670, X becomes 670 + 30
            // − 20 = 680, so the label spans 680 to 720 around the key's middle at 700.
            Vector2 valuePosition = new Vector2(670, 420) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X = valuePosition.X;
            // Half of the keycap length that KeyBindings reports. Subtracting half the label's
            // measured width from it gives the shift, which turns negative and moves the label
            // left when the label is wider than the key.
            float keyTextWidth = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2;
            Vector2 Sizer = ScreenManager.Font.MeasureString("JUMP");
            valuePosition.X = X + (keyTextWidth - (Sizer.X / 2));

            spriteBatch.DrawString(ScreenManager.Font,
                "JUMP",
                valuePosition,
                Color.Yellow * Palpha);

            // Grab sits 130 px above jump and 20 px left of it. The label uses the same centering
            // steps, and only the anchor, the binding method and the text change.
            valuePosition = new Vector2(650, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X1 = valuePosition.X;
            float keyTextWidth1 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2;
            Vector2 Sizer1 = ScreenManager.Font.MeasureString("GRAB/STOMP");
            valuePosition.X = X1 + (keyTextWidth1 - (Sizer1.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "GRAB/STOMP",
                valuePosition,
                Color.Yellow * Palpha);

            // Special and the next block share x 520, at y 250 and y 190. That stacks them 60 px
            // apart in one column, left of grab.
            valuePosition = new Vector2(520, 250) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X2 = valuePosition.X;
            float keyTextWidth2 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2;
            Vector2 Sizer2 = ScreenManager.Font.MeasureString("SPECIAL");
            valuePosition.X = X2 + (keyTextWidth2 - (Sizer2.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "SPECIAL",
                valuePosition,
                Color.Yellow * Palpha);

            // The label reads ESCAPE but the keycap shows whatever ROLLString returns, so both
            // this keycap and its centering width come from the ROLL binding.
            valuePosition = new Vector2(520, 190) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X3 = valuePosition.X;
            float keyTextWidth3 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2;
            Vector2 Sizer3 = ScreenManager.Font.MeasureString("ESCAPE");
            valuePosition.X = X3 + (keyTextWidth3 - (Sizer3.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "ESCAPE",
                valuePosition,
                Color.Yellow * Palpha);

            // Punch is the leftmost keycap at x 400, level with grab at y 290. That puts it 250 px
            // to grab's left.
            valuePosition = new Vector2(400, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X4 = valuePosition.X;
            float keyTextWidth4 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2;
            Vector2 Sizer4 = ScreenManager.Font.MeasureString("PUNCH");
            valuePosition.X = X4 + (keyTextWidth4 - (Sizer4.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "PUNCH",
                valuePosition,
                Color.Yellow * Palpha);

            // The movement keys form a cross. Left, down and right share y 280 at x 900, 1020 and
            // 1140, each 120 px apart, and up sits on down's x at y 220.
            valuePosition = new Vector2(900, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X5 = valuePosition.X;
            float keyTextWidth5 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2;
            Vector2 Sizer5 = ScreenManager.Font.MeasureString("LEFT");
            valuePosition.X = X5 + (keyTextWidth5 - (Sizer5.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "LEFT",
                valuePosition,
                Color.Yellow * Palpha);

            // Down is the centre of the cross, so its x of 1020 is also the x used for up.
            valuePosition = new Vector2(1020, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X6 = valuePosition.X;
            float keyTextWidth6 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2;
            Vector2 Sizer6 = ScreenManager.Font.MeasureString("DOWN");
            valuePosition.X = X6 + (keyTextWidth6 - (Sizer6.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "DOWN",
                valuePosition,
                Color.Yellow * Palpha);

            // At x 1140 right is the farthest-right keycap, so on a viewport narrower than its x
            // plus keycap length it is clipped, since these anchors do not scale with the
            // viewport.
            valuePosition = new Vector2(1140, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X7 = valuePosition.X;
            float keyTextWidth7 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2;
            Vector2 Sizer7 = ScreenManager.Font.MeasureString("RIGHT");
            valuePosition.X = X7 + (keyTextWidth7 - (Sizer7.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "RIGHT",
                valuePosition,
                Color.Yellow * Palpha);

            // Up is 60 px above down. Its label is drawn 20 px above its own keycap, like every
            // other label.
            valuePosition = new Vector2(1020, 220) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X8 = valuePosition.X;
            float keyTextWidth8 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2;
            Vector2 Sizer8 = ScreenManager.Font.MeasureString("UP");
            valuePosition.X = X8 + (keyTextWidth8 - (Sizer8.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "UP",
                valuePosition,
                Color.Yellow * Palpha);


            // Both sprites use the same 64×76 source cell at x 64 × 31 = 1984, y 1972 in
            // ObjectSheet[2], scaled 6× to 384×456 and drawn at half of Palpha. They are drawn
            // after the keycaps, so they cover any keycap or label they overlap. At 1280×720 this
            // copy's top-left is (340, 240).
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                            new Vector2((WindowWidth / 2 - 300), WindowHeight / 3) + Offset,
                                            new Rectangle(64 * 31, 1972, 64, 76),
                                            Color.White * 0.5f * Palpha,
                                            0f,
                                            new Vector2(0, 0),
                                            6.0f,
                                            SpriteEffects.None,
                                            1.0f);

            // A mirrored copy placed 400 px from the right edge at the same height. At width 1280
            // its top-left x is 880, and at 384 px wide it ends 16 px short of the edge.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                new Vector2((WindowWidth - 400), WindowHeight / 3) + Offset,
                                new Rectangle(64 * 31, 1972, 64, 76),
                                Color.White * 0.5f * Palpha,
                                0f,
                                new Vector2(0, 0),
                                6.0f,
                                SpriteEffects.FlipHorizontally,
                                1.0f);

            // The list moves to 5% of the width. TextStartHeight carries on from the title's value
            // rather than restarting, so the header lands at title height + 350, for example 76 +
            // 350 = 426 on a 720-high viewport.
            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .05);
            Color AdditionalTextColor = Color.Yellow;
            // The header and every binding line use SmallFont and AdditionalTextColor, unlike the
            // keycap labels, which use Font and yellow directly.
            string StringToDraw = "ADDITIONAL CONTROLS";

            TextStartHeight += (350);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            // Each following line steps down 30 px and appends the binding text after the action
            // name. The six binding lines therefore reach 426 + 6 × 30 = 606 on a 720-high
            // viewport.
            StringToDraw = "SPECIAL ATTACK 2: " + Global.KeyBindings.SIMPLESPECIAL2String();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            StringToDraw = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);


            StringToDraw = "KICK: " + Global.KeyBindings.SIMPLEKICKString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            StringToDraw = "DEFEND: " + Global.KeyBindings.DEFENDString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            // In this layout the heal line carries the "(IF UNLOCKED)" qualifier in its text.
            StringToDraw = "HEAL (IF UNLOCKED): " + Global.KeyBindings.HEALString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);


            // Last list line. Any line added after it continues the 30 px step, reaching 636 on a
            // 720-high viewport.
            StringToDraw = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            // Closes the batch before base.Draw. If the base drawing also uses this SpriteBatch,
            // it needs the batch closed first, because XNA throws when Begin is called on an open
            // batch.
            spriteBatch.End();

            // Runs after the overlay, so anything the base class draws appears above it.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Same steps, coordinates and colors as DrawFP. It differs only in taking title glyphs
        /// from source y 42 instead of row 0 and in printing the heal line as "HEAL:". A position
        /// or math change made in one method has to be repeated in the other to keep the modes
        /// matched.
        /// </summary>
        public void DrawHizbollia(GameTime gameTime)
        {
            float Palpha = 1.0f;

            Palpha = TransitionAlpha;


            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix tr = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, tr);
            int LeftMargin = 0;
            int TextStartHeight = 0;
            //Top Black Shading
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                                                new Rectangle(1, 1, 1, 1),
                                                Color.White * Palpha * 0.85f
            );

            int WindowWidth = spriteBatch.GraphicsDevice.Viewport.Width;
            int WindowHeight = spriteBatch.GraphicsDevice.Viewport.Height;


            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
            TextStartHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .05);

            TextStartHeight += 40;

            int LetterOffset = -(22 * 7);

            // Same columns, cell size and 2× scale as DrawFP. Only the source y of 42 differs, and
            // it is the only thing that changes the title's look between modes.
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 2, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 14, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 13, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 19, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 17, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 14, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 11, 42, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, TextStartHeight, 44, 40), new Rectangle(22 * 18, 42, 22, 20), Color.White * Palpha);

            // Zero, as in DrawFP, so every anchor below matches DrawFP point for point.
            Vector2 Offset = new Vector2(0, 0);

            Vector2 valuePosition = new Vector2(670, 420) + Offset;
            // Jump's keycap and the centering math are the same as in DrawFP, so a label here
            // lines up exactly where it does in the other mode.
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X = valuePosition.X;
            float keyTextWidth = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2;
            Vector2 Sizer = ScreenManager.Font.MeasureString("JUMP");
            valuePosition.X = X + (keyTextWidth - (Sizer.X / 2));

            spriteBatch.DrawString(ScreenManager.Font,
                "JUMP",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(650, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X1 = valuePosition.X;
            float keyTextWidth1 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2;
            Vector2 Sizer1 = ScreenManager.Font.MeasureString("GRAB/STOMP");
            valuePosition.X = X1 + (keyTextWidth1 - (Sizer1.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "GRAB/STOMP",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(520, 250) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X2 = valuePosition.X;
            float keyTextWidth2 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2;
            Vector2 Sizer2 = ScreenManager.Font.MeasureString("SPECIAL");
            valuePosition.X = X2 + (keyTextWidth2 - (Sizer2.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "SPECIAL",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(520, 190) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X3 = valuePosition.X;
            float keyTextWidth3 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2;
            Vector2 Sizer3 = ScreenManager.Font.MeasureString("ESCAPE");
            valuePosition.X = X3 + (keyTextWidth3 - (Sizer3.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "ESCAPE",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(400, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X4 = valuePosition.X;
            float keyTextWidth4 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2;
            Vector2 Sizer4 = ScreenManager.Font.MeasureString("PUNCH");
            valuePosition.X = X4 + (keyTextWidth4 - (Sizer4.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "PUNCH",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(900, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X5 = valuePosition.X;
            float keyTextWidth5 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2;
            Vector2 Sizer5 = ScreenManager.Font.MeasureString("LEFT");
            valuePosition.X = X5 + (keyTextWidth5 - (Sizer5.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "LEFT",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(1020, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X6 = valuePosition.X;
            float keyTextWidth6 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2;
            Vector2 Sizer6 = ScreenManager.Font.MeasureString("DOWN");
            valuePosition.X = X6 + (keyTextWidth6 - (Sizer6.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "DOWN",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(1140, 280) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X7 = valuePosition.X;
            float keyTextWidth7 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2;
            Vector2 Sizer7 = ScreenManager.Font.MeasureString("RIGHT");
            valuePosition.X = X7 + (keyTextWidth7 - (Sizer7.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "RIGHT",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(1020, 220) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float X8 = valuePosition.X;
            float keyTextWidth8 = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2;
            Vector2 Sizer8 = ScreenManager.Font.MeasureString("UP");
            valuePosition.X = X8 + (keyTextWidth8 - (Sizer8.X / 2));
            spriteBatch.DrawString(ScreenManager.Font,
                "UP",
                valuePosition,
                Color.Yellow * Palpha);


            // Same source cell, 6× scale and half opacity as in DrawFP. At 1280×720 the pair sits
            // at (340, 240) and (880, 240).
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                            new Vector2((WindowWidth / 2 - 300), WindowHeight / 3) + Offset,
                                            new Rectangle(64 * 31, 1972, 64, 76),
                                            Color.White * 0.5f * Palpha,
                                            0f,
                                            new Vector2(0, 0),
                                            6.0f,
                                            SpriteEffects.None,
                                            1.0f);

            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                new Vector2((WindowWidth - 400), WindowHeight / 3) + Offset,
                                new Rectangle(64 * 31, 1972, 64, 76),
                                Color.White * 0.5f * Palpha,
                                0f,
                                new Vector2(0, 0),
                                6.0f,
                                SpriteEffects.FlipHorizontally,
                                1.0f);

            // The list starts at 5% of the width and 350 px below the title, exactly as in DrawFP.
            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .05);
            Color AdditionalTextColor = Color.Yellow;
            string StringToDraw = "ADDITIONAL CONTROLS";

            TextStartHeight += (350);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            StringToDraw = "SPECIAL ATTACK 2: " + Global.KeyBindings.SIMPLESPECIAL2String();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            StringToDraw = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);


            StringToDraw = "KICK: " + Global.KeyBindings.SIMPLEKICKString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            StringToDraw = "DEFEND: " + Global.KeyBindings.DEFENDString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            // Unlike DrawFP, this mode drops the "(IF UNLOCKED)" qualifier from the heal line.
            StringToDraw = "HEAL: " + Global.KeyBindings.HEALString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);


            StringToDraw = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            TextStartHeight += (30);

            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)LeftMargin, TextStartHeight),
                                AdditionalTextColor * Palpha);

            // Closes the batch before base.Draw runs, as in DrawFP.
            spriteBatch.End();

            base.Draw(gameTime);
        }


        /// <summary>
        /// A different arrangement. It draws the same title, then two instruction sentences
        /// centered under it, then two rows of three keycaps with labels to their right. After that
        /// comes a CutSceneSheet panel holding the basic keycaps and both sprites, all shifted by
        /// an Offset that depends on the viewport width. It opens and closes its own batch and
        /// calls base.Draw, so it must replace Draw's layouts, not run alongside them.
        /// </summary>
        public void DrawOld(GameTime gameTime)
        {
            float Palpha = 1.0f;

            Palpha = TransitionAlpha;


            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Matrix tr = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, tr);

            int LeftMargin = 0;
            // Declared as float here, so it is cast to int wherever a Rectangle needs it. The
            // vector positions use it directly.
            float TextStartHeight = 0;

            //Top Black Shading
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                                                new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                                                new Rectangle(1, 1, 1, 1),
                                                Color.White * Palpha * 0.85f
            );

            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
            TextStartHeight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .05);

            TextStartHeight += 40;

            int LetterOffset = -(22 * 7);

            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 2, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 14, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 13, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 19, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 17, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 14, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 11, 0 * 20, 22, 20), Color.White * Palpha);
            LetterOffset += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(LeftMargin + LetterOffset, (int)TextStartHeight, 44, 40), new Rectangle(22 * 18, 0 * 20, 22, 20), Color.White * Palpha);


            // Moves 100 px below the title for the two centered sentences, which gives 176 on a
            // 720-high viewport.
            TextStartHeight += (100);
            //Middle of the screen
            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);

            string StringToDraw = "The basic Fist Puncher controls are shown at the bottom of the screen";
            // Centering: the measured width is halved and subtracted from the viewport's center. A
            // 500 px line at width 1280 starts at 640 − 250 = 390. Because LetterOffset is reused
            // here, its title value no longer matters after this point.
            Vector2 Sizer = ScreenManager.SmallFont.MeasureString(StringToDraw);
            LetterOffset = (int)Sizer.X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)(LeftMargin - LetterOffset), TextStartHeight),
                                Color.Yellow * Palpha);
            // The gap between the two sentences is 35 px, and the grid starts 45 px below the
            // second.
            TextStartHeight += (35);

            StringToDraw = "Use additional controls for more attacks and abilities";
            Sizer = ScreenManager.SmallFont.MeasureString(StringToDraw);
            LetterOffset = (int)Sizer.X / 2;
            spriteBatch.DrawString(ScreenManager.SmallFont,
                                StringToDraw,
                                new Vector2((int)(LeftMargin - LetterOffset), TextStartHeight),
                                Color.Yellow * Palpha);

            TextStartHeight += (45);

            // The grid columns sit at 10%, 40% and 60% of the width, which is 128, 512 and 768 at
            // width 1280. Each label sits 10 px right of its keycap's reported length and 5 px
            // lower than the keycap's top.
            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .1f);

            Vector2 valuePosition = new Vector2(LeftMargin, TextStartHeight);
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL2String(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL2String()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "SPECIAL ATTACK 2",
                valuePosition,
                Color.Yellow * Palpha);


            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .4f);


            // valuePosition still holds the previous label's spot, so both axes are reset from
            // LeftMargin and TextStartHeight before the next keycap is drawn.
            valuePosition.X = LeftMargin;
            valuePosition.Y = TextStartHeight;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEKICKString(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEKICKString()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "KICK",
                valuePosition,
                Color.Yellow * Palpha);


            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .6f);

            valuePosition.X = LeftMargin;
            valuePosition.Y = TextStartHeight;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.HEALString(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.HEALString()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "HEAL (IF UNLOCKED)",
                valuePosition,
                Color.Yellow * Palpha);



            // The second row is 45 px below the first and reuses the same three column fractions.
            TextStartHeight += (45);

            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .1f);

            valuePosition = new Vector2(LeftMargin, TextStartHeight);
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIAL3String(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIAL3String()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "SPECIAL ATTACK 3",
                valuePosition,
                Color.Yellow * Palpha);

            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .4f);


            valuePosition.X = LeftMargin;
            valuePosition.Y = TextStartHeight;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.DEFENDString(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.DEFENDString()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "DEFEND",
                valuePosition,
                Color.Yellow * Palpha);


            LeftMargin = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .6f);

            valuePosition.X = LeftMargin;
            valuePosition.Y = TextStartHeight;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.IconButtonString(), spriteBatch, valuePosition, Palpha);
            valuePosition.X += Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.IconButtonString()) + 10;
            valuePosition.Y += 5;

            spriteBatch.DrawString(ScreenManager.Font,
                "SHOW/HIDE ICONS",
                valuePosition,
                Color.Yellow * Palpha);



            int Width = spriteBatch.GraphicsDevice.Viewport.Width;
            int Height = spriteBatch.GraphicsDevice.Viewport.Height;

            // Shifts the whole lower panel left by however much the viewport exceeds 1100 px, and
            // down by 200. At width 1280 the offset is (−180, 200), so the JUMP keycap lands at
            // (670 − 180, 420 + 200) = (490, 620).
            Vector2 Offset = new Vector2(1100 - Width, 200);

            // Stretches the 234×70 CutSceneSheet cell to (Width + 400) × 1000 starting at y 360.
            // On a 720-high viewport only the top 360 px of it are on screen. It is drawn before
            // the keycaps so they appear over it.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
                                                new Rectangle((int)Offset.X, 360, Width + 400, 1000),
                                                new Rectangle(1814, 1318, 234, 70),
                                                Color.White * Palpha,
                                                0f,
                                                new Vector2(0, 0),
                                                SpriteEffects.None,
                                                1.0f);

            // Same label-over-key centering as DrawFP, written inline with +=. The movement cross
            // here is tighter than DrawFP's: x 870, 980, 1100 and y 270 and 210.
            valuePosition = new Vector2(670, 420) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            float TX = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEJUMPString()) / 2;
            valuePosition.X += TX - (ScreenManager.Font.MeasureString("JUMP").X / 2);

            spriteBatch.DrawString(ScreenManager.Font,
                "JUMP",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(650, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEGRABString()) / 2) - (ScreenManager.Font.MeasureString("GRAB/STOMP").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "GRAB/STOMP",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(520, 250) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            // The special keycap is labelled "SPECIAL ATTACK" here, which is wider and so shifts
            // further left of the key's center than the shorter label in the other layouts.
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLESPECIALString()) / 2) - (ScreenManager.Font.MeasureString("SPECIAL ATTACK").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "SPECIAL ATTACK",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(520, 190) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.ROLLString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.ROLLString()) / 2) - (ScreenManager.Font.MeasureString("ESCAPE").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "ESCAPE",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(400, 290) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.SIMPLEPUNCHString()) / 2) - (ScreenManager.Font.MeasureString("PUNCH").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "PUNCH",
                valuePosition,
                Color.Yellow * Palpha);

            valuePosition = new Vector2(870, 270) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveLeftString()) / 2) - (ScreenManager.Font.MeasureString("LEFT").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "LEFT",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(980, 270) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveDownString()) / 2) - (ScreenManager.Font.MeasureString("DOWN").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "DOWN",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(1100, 270) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, valuePosition, Palpha);
            valuePosition.Y -= 20;
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveRightString()) / 2) - (ScreenManager.Font.MeasureString("RIGHT").X / 2);
            spriteBatch.DrawString(ScreenManager.Font,
                "RIGHT",
                valuePosition,
                Color.Yellow * Palpha);


            valuePosition = new Vector2(980, 210) + Offset;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, valuePosition, Palpha);
            // X is adjusted before Y in this block. The two steps touch different axes, so the
            // result equals the other blocks' order.
            valuePosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.MoveUpString()) / 2) - (ScreenManager.Font.MeasureString("UP").X / 2);
            valuePosition.Y -= 20;
            spriteBatch.DrawString(ScreenManager.Font,
                "UP",
                valuePosition,
                Color.Yellow * Palpha);



            // The sprites also get Offset added. At 1280×720 the first copy's top-left becomes
            // (340 − 180, 240 + 200) = (160, 440). The int casts match the integer division
            // already done on Width and Height.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                            new Vector2((int)(Width / 2 - 300), (int)(Height / 3)) + Offset,
                                            new Rectangle(64 * 31, 1972, 64, 76),
                                            Color.White * 0.5f * Palpha,
                                            0f,
                                            new Vector2(0, 0),
                                            6.0f,
                                            SpriteEffects.None,
                                            1.0f);

            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                                new Vector2((int)(Width - 400), (int)(Height / 3)) + Offset,
                                new Rectangle(64 * 31, 1972, 64, 76),
                                Color.White * 0.5f * Palpha,
                                0f,
                                new Vector2(0, 0),
                                6.0f,
                                SpriteEffects.FlipHorizontally,
                                1.0f);

            // Closes the batch before base.Draw, as the other two layouts do.
            spriteBatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws a black copy 1 px right and 1 px down, then the colored text at the given
        /// position. With Deferred sorting the second call lands on top, so the black copy shows as
        /// a drop shadow. It must be called between Begin and End. The shadow is always opaque
        /// Color.Black, so it does not follow Palpha.
        /// </summary>
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}

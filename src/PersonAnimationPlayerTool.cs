/*
 * Plays and draws a layered person sprite (legs, flesh, body and head, each cut from its own
 * sheet) by stepping through per-animation tables held in Global.AnimationManager. PlayAnimation
 * picks a table row and resets the playback state; each Draw or Draw2 call then adds elapsed time,
 * advances whole frames, fires per-frame events and chains finished one-shot animations. Both draw
 * paths then map the current frame to a row of FourPanelFrameFramework, which gives the sheet cell
 * and pixel offset of every part. Draw2 is a variant with a shadow, a per-part overlay tinted from
 * TheyLiveAlpha and random jitter.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa {

    /// <summary>
    /// Being a struct, every field lives in the holder's copy, so the player must be called through
    /// the stored variable; calling it on a copy advances and chains only that copy.
    /// </summary>
    internal struct PersonAnimationPlayerTool
    {
        public enum AnimationType : int
        {
            Idle = 0,
            Walk = 1,
            RightPunch = 2,
            LeftPunch = 3,
        }

        /// <summary>
        /// Kept only so that a finished one-shot animation can hand it back to PlayAnimation when
        /// it chains to the next one.
        /// </summary>
        private Level level;

        /// <summary>
        /// The animation that is currently playing.
        /// </summary>
        private PersonAnimation animation;

        /// <summary>
        /// Gets the current animation.
        /// </summary>
        public PersonAnimation Animation
        {
            get { return animation; }
        }

        /// <summary>
        /// Read from AnimationLooping in PlayAnimation; it decides whether the last frame wraps to
        /// frame 0 or ends the animation and chains.
        /// </summary>
        private bool isLooping;
        public bool IsLooping
        {
            get { return isLooping; }
        }
        private bool replacelegs;
        public bool ReplaceLegs
        {
            get { return replacelegs; }
        }

        private float headrotateangle;

        /// <summary>
        /// Set by the draw methods when the frame reaches AnimationStrikeFrames; only PlayAnimation
        /// or the setter clears it, so the caller reads it and resets it after acting on the hit.
        /// </summary>
        private bool strikeframe;
        public bool StrikeFrame
        {
            get { return strikeframe; }
            set { strikeframe = value; }
        }

        /// <summary>
        /// Set whenever playback lands on frame 0, including every PlayAnimation call; like
        /// StrikeFrame it stays true until the caller clears it.
        /// </summary>
        private bool frameindexreset;
        public bool FrameIndexReset
        {
            get { return frameindexreset; }
            set { frameindexreset = value; }
        }

        /// <summary>
        /// Row index into every per-animation table of Global.AnimationManager (frames, looping,
        /// timing, Y offsets, sounds), so it must be a valid row in all of them.
        /// </summary>
        private int playing;
        public int Playing
        {
            get { return playing; }
        }

        private Rectangle headsource;
        private Rectangle bodysource;
        private Rectangle fleshsource;
        private Rectangle legsource;

        private Vector2 headdrawposition;
        private Vector2 bodydrawposition;

        /// <summary>
        /// Gets the index of the current frame in the animation.
        /// </summary>
        private int frameIndex;
        public int FrameIndex
        {
            get { return frameIndex; }
        }
        private int legframeIndex;
        public int LegFrameIndex
        {
            get { return legframeIndex; }
        }

        /// <summary>
        /// Cached length of the AnimationFrameArray row; that row must not be empty, because
        /// looping playback takes the frame index modulo this count.
        /// </summary>
        private int framecount;

        /// <summary>
        /// Kept in 0..7 and stepped once per frame advance while rotating, giving eight 45-degree
        /// positions.
        /// </summary>
        private int rotatestep;

        private float rotateangle;

        private int direction;

        /// <summary>
        /// Set to 1 by PlayAnimation and not changed anywhere else in this struct; it multiplies
        /// the scale of every part except the head.
        /// </summary>
        private float zoom;
        public float Zoom
        {
            get { return zoom; }
        }

        private float size;

        public Vector2 Origin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameWidth); }
        }

        /// <summary>
        /// Seconds built up since the last frame advance; the draw methods carry leftovers over
        /// between calls.
        /// </summary>
        private float time;
        private float legtime;

        private Color headcolor;
        private Color fleshcolor;
        private Color bodycolor;
        private Color legcolor;

        /// <summary>
        /// Pivots the legs at their horizontal centre, two pixels above the bottom of the leg cell.
        /// </summary>
        public Vector2 LegsOrigin
        {
            get { return new Vector2(Animation.LegSize.X / 2.0f, Animation.LegSize.Y - 2.0f); }
        }
        /// <summary>
        /// Centre of the head cell, so the per-frame head tilt turns the head about its middle.
        /// </summary>
        public Vector2 HeadOrigin
        {
            get { return new Vector2(Animation.HeadSize.X / 2.0f, Animation.HeadSize.Y / 2.0f); }
        }
        /// <summary>
        /// Pivots body and flesh at their horizontal centre, 2.5 pixels above the bottom of the
        /// body cell.
        /// </summary>
        public Vector2 BodyOrigin
        {
            get { return new Vector2(Animation.BodySize.X / 2.0f, Animation.BodySize.Y - 2.5f); }
        }
        
        public Vector2 ShadowOrigin
        {
            get { return new Vector2(10, 11); }
        }
        public Vector2 LegOrigin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, 30.0f); }
        }

        /// <summary>
        /// Centre of the whole frame; while spinning, the draw anchor is lifted by its Y value.
        /// </summary>
        public Vector2 RotateOrigin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight/ 2.0f); }
        }

        /// <summary>
        /// Begins or continues playback of an animation.
        /// </summary>
        public void PlayAnimation(Level level, PersonAnimation animation, int a)
        {
            // Restarts from a clean state, so frame 0, zero time and no strike; any time left over
            // from a chained animation is dropped.
            replacelegs = false;
            this.level = level;
            this.animation = animation;
            this.playing = a;
            this.frameIndex = 0;
            this.time = 0.0f;
            this.legtime = 0.0f;
            this.zoom = 1.0f;
            this.size = 0;
            // Frame count and looping come from the tables for the new row, so those tables must
            // have an entry for every index passed in.
            this.framecount = Global.AnimationManager.AnimationFrameArray[this.playing].Length;
            this.isLooping = Global.AnimationManager.AnimationLooping[this.playing];
            this.strikeframe = false;
            this.rotatestep = 0;
            this.rotateangle = 0f;
            this.frameindexreset = true;
        }

        /// <summary>
        /// Advances the animation by the elapsed game time and then draws legs, flesh, body and
        /// head. Non-negative freezeframe forces a frame row, and any positive rotate spins the
        /// figure in 45-degree steps.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe, bool replegs)
        {
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");
            Vector2 origin = this.Origin;
            // The Y offset is looked up with the frame index as it was before this call's time
            // advance.
            Vector2 vector2 = position + new Vector2(0f, Global.AnimationManager.YDrawOffset[this.playing][this.FrameIndex]);
            float num = 1f / 1000f;
            // A tint other than white recolours only head and flesh; body and legs always keep
            // their animation colours.
            if (color != Color.White)
            {
                this.headcolor = color;
                this.fleshcolor = color;
                this.bodycolor = this.Animation.BodyColor;
                this.legcolor = this.Animation.LegColor;
            }
            else
            {
                this.headcolor = this.Animation.HeadColor;
                this.fleshcolor = this.Animation.FleshColor;
                this.bodycolor = this.Animation.BodyColor;
                this.legcolor = this.Animation.LegColor;
            }
            this.time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Frame duration is AnimationQualities[0] times the animation's speed factor. With a
            // duration of 0.1 s, 0 s stored and 0.25 s elapsed, the loop runs twice (0.25, then
            // 0.15) and keeps 0.05 s.
            while (this.time > Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing])
            {
                this.time -= Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing];
                if (this.IsLooping)
                {
                    // Wraps around, so with 4 frames index 3 goes back to 0.
                    this.frameIndex = (this.frameIndex + 1) % this.framecount;
                }
                else
                {
                    // One-shot animations clamp at the last frame, and reaching it chains at once
                    // within the same step.
                    this.frameIndex = Math.Min(this.frameIndex + 1, this.framecount - 1);
                    if (this.frameIndex == this.framecount - 1)
                    {
                        // A non-zero AnimationPlayNext entry names the follow-up row; zero means
                        // none, so the person's idle animation plays. PlayAnimation sets time to
                        // 0, so this loop ends after the current pass.
                        if (Global.AnimationManager.AnimationPlayNext[this.playing] != 0)
                            this.PlayAnimation(this.level, this.animation, Global.AnimationManager.AnimationPlayNext[this.playing]);
                        else
                            this.PlayAnimation(this.level, this.animation, this.Animation.Person.IdleAnimation);
                    }
                }
                // The step direction follows the facing: unflipped sprites count up and flipped
                // ones count down, wrapping within 0..7.
                if (rotate > 0.0)
                {
                    if (spriteEffects == SpriteEffects.None)
                        ++this.rotatestep;
                    else
                        --this.rotatestep;
                    if (this.rotatestep > 7)
                        this.rotatestep = 0;
                    if (this.rotatestep < 0)
                        this.rotatestep = 7;
                    // Roughly 2π minus π/4 per step; step 2 gives 6.283 − 1.57075 = 4.71225
                    // radians. The angle only changes on a frame advance, so the spin rate follows
                    // the animation speed.
                    this.rotateangle = 6.283f - 0.785375f * (float)this.rotatestep;
                }
                else
                    this.rotateangle = 0.0f;
                // The frame index is compared after the advance (and after any chaining), so the
                // strike flag refers to the animation now playing.
                if (this.frameIndex == Global.AnimationManager.AnimationStrikeFrames[this.playing])
                    this.strikeframe = true;
                // The sound table holds a sound id for each frame; only positive ids are played,
                // once for each frame advance that lands there.
                if (Global.AnimationManager.PlaySound[this.playing][this.FrameIndex] > 0)
                    animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[this.playing][this.FrameIndex]);
                if (this.frameIndex == 0)
                    this.frameindexreset = true;
            }
            // While spinning, the anchor moves up by half the frame height and the per-frame Y
            // offset is no longer used.
            if (rotate > 0.0)
            {
                origin = this.RotateOrigin;
                float x = position.X;
                float y = position.Y;
                Vector2 rotateOrigin = this.RotateOrigin;
                double num2 = (double)rotateOrigin.Y;
                vector2 = new Vector2(x, y - (float)num2);
            }
            int framenumber;
            // A freeze frame is used directly as the FourPanelFrameFramework row and is never
            // mirrored.
            if (freezeframe > -1)
            {
                framenumber = freezeframe;
            }
            else
            {
                int animationFrame = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex];
                // A negative table entry is a mirrored frame: −5 draws row 5 with the facing
                // flipped.
                if (animationFrame < 0)
                {
                    framenumber = animationFrame * -1;
                    if (spriteEffects == SpriteEffects.None)
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    else
                        spriteEffects = SpriteEffects.None;
                }
                else
                    framenumber = animationFrame;
            }
            // Column 3 packs the body cell as row×20 + column, with rows 0 to 2; for example 27
            // gives row 1, column 7, and 45 gives row 2, column 5.
            int num3 = Global.AnimationManager.FourPanelFrameFramework[framenumber][3];
            int bodyLegMod = (num3 < 20) ? 0 : ((num3 < 40) ? 1 : 2);
            int num4 = Global.AnimationManager.FourPanelFrameFramework[framenumber][3] - bodyLegMod * 20;
            // The sign is taken after any mirroring and flips every horizontal offset and the head
            // tilt.
            if (spriteEffects == SpriteEffects.None)
                this.direction = 1;
            else
                this.direction = -1;
            // Each part's cell is its column times the cell size, offset by the part's top-left
            // corner on the sheet; flesh uses the same cell as the body but from fleshtopleft.
            this.headsource = new Rectangle((int)this.animation.headtopleft.X + Global.AnimationManager.FourPanelFrameFramework[framenumber][6] * (int)this.Animation.HeadSize.X, (int)this.animation.headtopleft.Y, (int)this.Animation.HeadSize.X, (int)this.Animation.HeadSize.Y);
            this.bodysource = new Rectangle((int)this.animation.bodytopleft.X + num4 * (int)this.Animation.BodySize.X, (int)this.animation.bodytopleft.Y + bodyLegMod * (int)this.Animation.BodySize.Y, (int)this.Animation.BodySize.X, (int)this.Animation.BodySize.Y);
            this.legsource = new Rectangle((int)this.animation.legtopleft.X + Global.AnimationManager.FourPanelFrameFramework[framenumber][0] * (int)this.Animation.LegSize.X, (int)this.animation.legtopleft.Y, (int)this.Animation.LegSize.X, (int)this.Animation.LegSize.Y);
            this.fleshsource = new Rectangle((int)this.animation.fleshtopleft.X + num4 * (int)this.Animation.BodySize.X, (int)this.animation.fleshtopleft.Y + bodyLegMod * (int)this.Animation.BodySize.Y, (int)this.Animation.BodySize.X, (int)this.Animation.BodySize.Y);
            // Column 9 holds the head tilt in degrees; 0.017452778 converts to radians, so 10
            // becomes about 0.1745, negated when facing left.
            this.headrotateangle = 0.017452778f * (float)Global.AnimationManager.FourPanelFrameFramework[framenumber][9] * (float)this.direction;
            // Head placement sums a size-type offset (columns 14 and 15, not mirrored), the
            // animation's own head offset and the per-frame offset (columns 7 and 8), which is
            // mirrored and scaled.
            this.headdrawposition = vector2 + (new Vector2(Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][15]) + this.Animation.HeadDrawOffset + new Vector2(Global.AnimationManager.FourPanelFrameFramework[framenumber][7] * (float)this.direction * this.Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[framenumber][8] * this.Animation.SizeFactorY));
            this.bodydrawposition = vector2 + new Vector2(Global.AnimationManager.FourPanelFrameFramework[framenumber][4] * (float)this.direction * this.Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[framenumber][5] * this.Animation.SizeFactorY);
            // Depths rise from legs through flesh and body to head, so under depth sorting their
            // order stays fixed; the leg X offset from column 1 is mirrored but not scaled.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[this.Animation.LegSheetNumber], vector2 + new Vector2(Global.AnimationManager.FourPanelFrameFramework[framenumber][1] * (float)this.direction, 0.0f), this.legsource, this.legcolor, this.rotateangle, this.LegsOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0003f + num);
            spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.FleshSheetNumber], this.bodydrawposition, this.fleshsource, this.fleshcolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0005f + num);
            spriteBatch.Draw(Global.ScreenManager.BodySheet[this.Animation.BodySheetNumber], this.bodydrawposition, this.bodysource, this.bodycolor, this.rotateangle, this.BodyOrigin, this.zoom * this.Animation.SizeFactorX, spriteEffects, layer + 0.0007f + num);
            // The head keeps scale 1 and its own tilt, so it neither grows with the size factor
            // nor spins with the body.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[this.Animation.HeadSheetNumber], this.headdrawposition, this.headsource, this.headcolor, this.headrotateangle, this.HeadOrigin, 1f, spriteEffects, layer + 0.0009f + num);
        }

        /// <summary>
        /// Same as the full Draw with legs replacement turned off.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            this.Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false);
        }

        /// <summary>
        /// Untinted, unrotated, at depth 0 and following the animation's own frames.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            this.Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0.0f, 0.0f, -1);
        }

        /// <summary>
        /// Same timing and frame lookup as Draw but without sounds, drawing a shadow, black flesh
        /// and pale jittered overlays. Body cells only use rows 0 and 1, and the sheets are read
        /// from their top-left corner.
        /// </summary>
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");
            Vector2 origin = this.Origin;
            Vector2 vector2 = position + new Vector2(0f, Global.AnimationManager.YDrawOffset[this.playing][this.FrameIndex]);
            // The unmodified position is kept for the shadow, so the shadow ignores the Y offset
            // and the spin lift.
            Vector2 position1 = position;
            if (color != Color.White)
            {
                this.headcolor = color;
                this.fleshcolor = color;
                this.bodycolor = this.Animation.BodyColor;
                this.legcolor = this.Animation.LegColor;
            }
            else
            {
                this.headcolor = this.Animation.HeadColor;
                this.fleshcolor = this.Animation.FleshColor;
                this.bodycolor = this.Animation.BodyColor;
                this.legcolor = this.Animation.LegColor;
            }
            // Same stepping as Draw, including chaining and strike flags, but frame sounds are
            // never played here.
            this.time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (this.time > Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing])
            {
                this.time -= Global.AnimationManager.AnimationQualities[0][this.playing] * this.Animation.AnimationSpeedVariation[this.playing];
                if (this.IsLooping)
                {
                    this.frameIndex = (this.frameIndex + 1) % this.framecount;
                }
                else
                {
                    this.frameIndex = Math.Min(this.frameIndex + 1, this.framecount - 1);
                    if (this.frameIndex == this.framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[this.playing] != 0)
                            this.PlayAnimation(this.level, this.animation, Global.AnimationManager.AnimationPlayNext[this.playing]);
                        else
                            this.PlayAnimation(this.level, this.animation, this.Animation.Person.IdleAnimation);
                    }
                }
                if (rotate > 0.0)
                {
                    if (spriteEffects == SpriteEffects.None)
                        ++this.rotatestep;
                    else
                        --this.rotatestep;
                    if (this.rotatestep > 7)
                        this.rotatestep = 0;
                    if (this.rotatestep < 0)
                        this.rotatestep = 7;
                    this.rotateangle = 6.283f - 0.785375f * (float)this.rotatestep;
                }
                else
                    this.rotateangle = 0.0f;
                if (this.frameIndex == Global.AnimationManager.AnimationStrikeFrames[this.playing])
                    this.strikeframe = true;
                if (this.frameIndex == 0)
                    this.frameindexreset = true;
            }
            if (rotate > 0.0)
            {
                origin = this.RotateOrigin;
                float x = position.X;
                float y = position.Y;
                Vector2 rotateOrigin = this.RotateOrigin;
                double num2 = (double)rotateOrigin.Y;
                vector2 = new Vector2(x, y - (float)num2);
            }
            int framenumber;

            if (freezeframe > -1)
            {
                framenumber = freezeframe;
            }
            else
            {
                int animationFrame = Global.AnimationManager.AnimationFrameArray[this.playing][this.FrameIndex];
                if (animationFrame < 0)
                {
                    framenumber = animationFrame*-1;
                    if (spriteEffects == SpriteEffects.None)
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    else
                        spriteEffects = SpriteEffects.None;
                }
                else
                    framenumber = animationFrame;
            }
            int num3 = Global.AnimationManager.FourPanelFrameFramework[framenumber][3];
            // Only two body rows here: 45 gives row 1, column 25.
            int bodyLegMod = (num3 < 20) ? 0 : 1;
            int num4 = Global.AnimationManager.FourPanelFrameFramework[framenumber][3] - bodyLegMod * 20;
            // The direction the person is facing.
            if (spriteEffects == SpriteEffects.None)
                direction = 1;
            else
                direction = -1;
            // Cells are measured from the sheet's origin instead of the animation's top-left
            // fields.
            this.headsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[framenumber][6] * (int) Animation.HeadSize.X, 0, (int) Animation.HeadSize.X, (int) Animation.HeadSize.Y);
            this.bodysource = new Rectangle(num4 * (int) Animation.BodySize.X, bodyLegMod * (int) Animation.BodySize.Y, (int) Animation.BodySize.X, (int) Animation.BodySize.Y);
            Rectangle legrectangle = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[framenumber][0] * (int) Animation.LegSize.X, 0, (int) Animation.LegSize.X, (int) Animation.LegSize.Y);
            this.headrotateangle = 0.017452778f * (float) Global.AnimationManager.FourPanelFrameFramework[framenumber][9] * (float) direction;
            this.headdrawposition = vector2 + (new Vector2((float) Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][14], (float) Global.AnimationManager.FourPanelTypeFramework[this.Animation.Size][15]) + Animation.HeadDrawOffset + new Vector2((float) Global.AnimationManager.FourPanelFrameFramework[framenumber][7]* (float) direction*Animation.SizeFactorX, (float) Global.AnimationManager.FourPanelFrameFramework[framenumber][8]*Animation.SizeFactorY));
            this.bodydrawposition = vector2 + new Vector2((float) Global.AnimationManager.FourPanelFrameFramework[framenumber][4]* (float) direction*Animation.SizeFactorX, (float) Global.AnimationManager.FourPanelFrameFramework[framenumber][5]*Animation.SizeFactorY);
            // The shadow is drawn flat at half zoom beneath the figure's other depths.
            spriteBatch.Draw(Animation.ShadowTexture, position1, Animation.ShadowSource, Color.White, 0.0f, ShadowOrigin, zoom/2f, SpriteEffects.None, layer + 0.0009f);
            // The legs use LegColor2 and skip the per-frame leg X offset used in Draw.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], vector2, legrectangle, Animation.LegColor2, rotateangle, LegsOrigin, zoom*Animation.SizeFactorX, spriteEffects, layer + 0.009f);
            // The grey level and alpha all follow TheyLiveAlpha, so 128 gives (128, 128, 128,
            // 128).
            Color paleness = new Color((byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha,(byte)Animation.Person.FightScene.TheyLiveAlpha);
            // Non-riot-cop persons get the flesh cell drawn in black followed by a pale, jittered
            // body overlay.
            if (!Animation.Person.IsRiotCop)
            {
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, this.bodysource, Color.Black, this.rotateangle, BodyOrigin, this.zoom*Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
                // The jitter is X = (75 − r)/50 and Y = (50 − r)/100, with a fresh random value r
                // for each axis; an r of 50 gives X 0.5 and Y 0.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((75 - Animation.Person.FightScene.GetRandom())/50f, (50 - Animation.Person.FightScene.GetRandom())/100f), this.bodysource, paleness, rotateangle, BodyOrigin, this.zoom*Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            }
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, this.bodysource, Animation.BodyColor2, this.rotateangle, BodyOrigin, this.zoom*Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            // The overlay head is scaled to 1.25 with its own jitter and sits at the highest depth
            // of this method.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumberTheyLive], this.headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom())/100f, (50 - Animation.Person.FightScene.GetRandom())/100f), this.headsource, paleness, this.headrotateangle, HeadOrigin, 1.25f, spriteEffects, layer + 0.02f);
            // For riot cops the flesh layer is drawn last in normal colours, scaled by zoom plus
            // size rather than by the size factor.
            if (Animation.Person.IsRiotCop)
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, this.bodysource, this.fleshcolor, this.rotateangle, BodyOrigin, this.zoom + this.size, spriteEffects, layer + 0.011f);
            // A second pale body overlay with fresh jitter is drawn for every person at the same
            // depth as the body.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], this.bodydrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom())/100f, (50 - Animation.Person.FightScene.GetRandom())/100f), this.bodysource, paleness, this.rotateangle, BodyOrigin, this.zoom*Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
        }
    }
}

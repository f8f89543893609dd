/*
 * Advances and draws a person's layered sprite animation. PlayAnimation picks a numeric animation
 * code and resets the playback state. The Draw methods add elapsed time, step the frame index, and
 * hand off to the next or idle animation when a non-looping one ends. They then draw shadow, legs,
 * flesh, body and head from separate sprite sheets. Per-frame data comes from
 * Global.AnimationManager tables indexed by the playing code and frame number, which give sheet
 * columns, panels, part offsets and a head angle. PlayAnimation must run before any draw, since
 * every draw method throws while no animation is set.
 */
using System;
using EasyStorage;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    /// <summary>
    /// A mutable struct: every method writes its own fields, so calling one on a copy, such as a
    /// value read through a property or copied into a local, changes that copy and not the stored
    /// player. Keep it in a field or array element and call methods there.
    /// </summary>
    internal struct PersonAnimationPlayer
    {
        #region PersonAnimationPlayer class members

        /// <summary>
        /// Set only by PlayAnimation. All draw methods read sheet numbers, sizes, colors and the
        /// owning Person through it, and throw NotSupportedException while it is null.
        /// </summary>
        private PersonAnimation animation;

        /// <summary>
        /// These rectangles and draw positions are recomputed from the frame tables on every draw
        /// call and only hold the last frame drawn.
        /// </summary>
        private Rectangle headsource;
        private Vector2 headdrawposition;

        private Vector2 bodydrawposition;
        private Rectangle bodysource;
        /// <summary>
        /// Source rectangle on the TheyLive body layout; only Draw2 fills it, for its second
        /// overlay pass.
        /// </summary>
        private Rectangle bodysourcetheylive;
        private Rectangle fleshsource;
        private Rectangle legsource;

        /// <summary>
        /// Copied from AnimationManager.AnimationLooping when PlayAnimation starts a code. A
        /// looping animation wraps its frame index, and a non-looping one hands off to another
        /// animation on its last frame.
        /// </summary>
        private bool isLooping;
        private bool replacelegs;
        /// <summary>
        /// Set true when the frame index reaches AnimationStrikeFrames for the playing code. Only
        /// PlayAnimation or the StrikeFrame setter clears it, so a caller can poll it and clear it
        /// after acting once.
        /// </summary>
        private bool strikeframe;
        /// <summary>
        /// Set true when an animation starts and each time the frame index lands on 0. Nothing in
        /// this struct clears it, so callers reset it through FrameIndexReset.
        /// </summary>
        private bool frameindexreset;

        /// <summary>
        /// Numeric animation code. It indexes every per-animation table in AnimationManager: frame
        /// arrays, timing, looping, strike frames, sounds, next animation and vertical offsets.
        /// </summary>
        private int playing;
        private int frameIndex;
        private int legframeIndex;
        /// <summary>
        /// Number of entries in AnimationFrameArray for the playing code; the stepping code keeps
        /// the frame index within 0 to framecount - 1.
        /// </summary>
        private int framecount;

        /// <summary>
        /// Eighth-turn counter, 0 to 7, from which rotateangle is derived while a draw call passes
        /// a positive rotate value.
        /// </summary>
        private int rotatestep;
        private float rotateangle;
        private float headrotateangle;
        /// <summary>
        /// 1 when drawn unflipped and -1 when flipped, recomputed on each draw after any mirroring.
        /// It multiplies every horizontal per-frame offset and the head angle, so these mirror with
        /// the sprite.
        /// </summary>
        private int direction;

        /// <summary>
        /// Subtracted, together with the person's PositionZ, from the shadow's Y in Draw and
        /// RenderFrame.
        /// </summary>
        private int heldshadowoffset;

        /// <summary>
        /// Taken from level.Zoom when an animation starts and used to scale parts and shadow.
        /// PlayAnimation compares it with the level's current zoom to decide whether a repeated
        /// call restarts playback.
        /// </summary>
        private float zoom;
        /// <summary>
        /// Reset to 0 on each start and added to zoom as the scale of the riot cop flesh overlay.
        /// </summary>
        private float size;

        /// <summary>
        /// Seconds gathered toward the next frame; each frame step subtracts one frame duration and
        /// keeps the remainder.
        /// </summary>
        private float time;
        private float legtime;

        /// <summary>
        /// Kept from the last PlayAnimation call so the draw loops can chain into the next
        /// animation without a level argument.
        /// </summary>
        private Level level;

        /// <summary>
        /// Tints chosen on each draw: a non-white color argument replaces the head and flesh tints,
        /// while body and leg tints always come from the animation.
        /// </summary>
        private Color headcolor;
        private Color fleshcolor;
        private Color bodycolor;
        private Color legcolor;

        /// <summary>
        /// Multiplied by 0.001 in Draw to give each person a separate depth band.
        /// </summary>
        private int personnumber;

        public PersonAnimation Animation
        {
            get { return animation; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        public bool ReplaceLegs
        {
            get { return replacelegs; }
        }

        public bool StrikeFrame
        {
            get { return strikeframe; }
            set { strikeframe = value; }
        }

        public bool FrameIndexReset
        {
            get { return frameindexreset; }
            set { frameindexreset = value; }
        }

        public int Playing
        {
            get { return playing; }
        }

        public int FrameIndex
        {
            get { return frameIndex; }
        }

        public int LegFrameIndex
        {
            get { return legframeIndex; }
        }

        public int heldShadowOffset
        {
            get { return heldshadowoffset; }
            set { heldshadowoffset = value; }
        }

        public float Zoom
        {
            get { return zoom; }
        }

        public Vector2 Origin
        {
            get
            {
                // X is half of FrameWidth and Y equals FrameWidth.
                return new Vector2(Animation.FrameWidth / 2f, Animation.FrameWidth);
            }
        }

        public Vector2 LegsOrigin
        {
            get
            {
                // Horizontal center, 2 pixels above the bottom of a leg cell. For a 20 by 30 leg
                // cell this gives (10, 28), so the draw position lands just above the lower edge
                // of the legs.
                return new Vector2
                {
                    X = Animation.LegSize.X / 2,
                    Y = Animation.LegSize.Y - 2
                };

            }
        }

        public Vector2 HeadOrigin
        {
            get
            {
                // Center of a head cell, so the per-frame head angle turns the head about its
                // middle.
                return new Vector2
                {
                    X = Animation.HeadSize.X / 2,
                    Y = Animation.HeadSize.Y / 2
                };

            }
        }

        public Vector2 BodyOrigin
        {
            get
            {
                // Horizontal center, 2.5 pixels above the bottom of a body cell, so bodies, like
                // legs, are placed by a point near their lower edge.
                return new Vector2
                {
                    X = Animation.BodySize.X / 2,
                    Y = Animation.BodySize.Y - 2.5f
                };

            }
        }

        public Vector2 ShadowOrigin
        {
            get
            {
                // Fixed pivot for the shadow sprite, independent of the animation's sizes.
                return new Vector2(10, 11);
            }
        }

        public Vector2 LegOrigin
        {
            get
            {
                // X is half of FrameWidth; Y is a fixed 30.
                return new Vector2(Animation.FrameWidth / 2f, 30);
            }
        }

        public Vector2 RotateOrigin
        {
            // Center of the full frame. When rotate is positive, the draw methods replace the draw
            // position with the base position raised by this Y.
            get { return new Vector2(Animation.FrameWidth / 2f, Animation.FrameHeight / 2f); }
        }

        /// <summary>
        /// Selects the depth band Draw uses for this person; see zorder in Draw.
        /// </summary>
        public int PersonNumber
        {
            get { return personnumber; }
            set { personnumber = value; }
        }
        #endregion
        #region PersonAnimationPlayer methods

        /// <summary>
        /// Begins or continues playback of an animation.
        /// </summary>
        public void PlayAnimation(Level level, PersonAnimation animation, int a)
        {
            //To prevent light from flickering.
            if (playing == a & zoom == level.Zoom)
            {
                // Replaying the animation already running, at the level's zoom, is ignored so its
                // frame and time are not reset. A reset every call would restart frame 0 each
                // tick, which shows as flicker. zoom takes the level's zoom on each start.
                return;
            }

            //If the person's number 1's weapon is a cocktail.
            if (playing == 55)
            {
                //Destroy it.
                Animation.Person.DestroyHeldCocktail();
            }

            //If playing arrest animation.
            if (playing == 73)
            {
                // Returning here leaves the arrest animation in place. No later call, including
                // the hand-off from the draw loops, can replace it, so it holds its last frame.
                return;
            }

            // Like the two checks above, this tests the outgoing code, so Solidify runs when code
            // 8 is being replaced, before any state is reset.
            if (playing == 8)
            {
                Animation.Person.Solidify();
            }

            // Leg replacement is off for every newly started animation.
            replacelegs = false;

            //Starts the new animation.
            this.level = level;
            this.animation = animation;
            this.playing = a;
            // Restarts from frame 0 with no carried time, so a partly elapsed frame of the old
            // animation does not shorten the first frame of the new one.
            frameIndex = 0;
            time = 0.0f;
            legtime = 0.0f;
            zoom = level.Zoom;
            size = 0.0f;
            // Read after playing is set, so the count and looping flag describe the new animation.
            framecount = Global.AnimationManager.AnimationFrameArray[playing].Length;
            isLooping = Global.AnimationManager.AnimationLooping[playing];
            // Strike flag and rotation restart, so a strike from the old animation does not carry
            // over and a spinning figure starts at step 0.
            strikeframe = false;
            rotatestep = 0;
            rotateangle = 0.0f;
            // Set here so callers see a fresh start even before the first frame step.
            frameindexreset = true;
        }

        public void PlayTauntDialog()
        {
            // Forwards to the owning person, which is reached through Animation, so an animation
            // must have been played first.
            Animation.Person.TauntDialog();
        }

        /// <summary>
        /// Draws the frame, with optional color for the head.
        /// </summary>
        public void RenderFrame(
            SpriteBatch spriteBatch,
            Vector2 position,
            SpriteEffects spriteEffects,
            Color color,
            float rotate,
            float layer,

        int framenumber)
        {

            // Draws one frame, given by framenumber as a FourPanelFrameFramework row. It does not
            // touch time, frame index, rotation step or strike flags, draws no shadow, and adds no
            // per-person depth.
            if (Animation == null)
            {
                throw new NotSupportedException("No animation is currently playing.");
            }

            //Do the drawing.
            Vector2 origin = Origin;
            Vector2 newposition = position;
            Vector2 shadowpos = new Vector2(position.X, position.Y - Animation.Person.PositionZ - heldshadowoffset);

            // Exact comparison with Color.White: any other tint, even a near-white one, overrides
            // the head and flesh colors for this call.
            if (color != Color.White)
            {
                //Create the color version of the head.
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                //Create the color version of the head.
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            // Only the draw position changes here. rotateangle keeps whatever the last Draw step
            // left, since this method never updates it.
            if (rotate > 0.0f)
            {
                origin = RotateOrigin;
                newposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int currentFrame = framenumber;

            // Column 3 packs panel and column: 0 to 19 is panel 0, 20 to 39 panel 1, and 40 and up
            // panel 2. For 27 the panel is 1 and the column 7, so the body source starts one body
            // height down and seven body widths across from bodytopleft.
            int useframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3];
            int whichpanel;
            if (useframe < 20)
            {
                whichpanel = 0;
            }
            else if (useframe < 40)
            {
                whichpanel = 1;
            }
            else
            {
                whichpanel = 2;
            }
            int whichframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3] - whichpanel * 20;

            if (spriteEffects == SpriteEffects.None)
            {
                // Set before the offsets below, which are all multiplied by it.
                direction = 1;
            }
            else
            {
                direction = -1;
            }


            // The head column comes from table column 6 and the leg column from column 0. Head and
            // leg strips use a single row, so only X moves; body and flesh share the panel and
            // column computed above.
            headsource = new Rectangle((int)Animation.headtopleft.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][6] * (int)Animation.HeadSize.X), (int)Animation.headtopleft.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle((int)Animation.bodytopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.bodytopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            // A local rectangle; this method leaves the legsource field unchanged.
            Rectangle legsource = new Rectangle((int)Animation.legtopleft.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][0] * (int)Animation.LegSize.X), (int)Animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            fleshsource = new Rectangle((int)Animation.fleshtopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.fleshtopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);

            // Column 9 holds a head angle in degrees, and 0.0174527777 is about pi/180. So 10
            // gives about 0.1745 radians, negated when the sprite is flipped.
            headrotateangle = 0.0174527777f * Global.AnimationManager.FourPanelFrameFramework[currentFrame][9] * direction;

            // Head position is the base position plus the size-type offset from
            // FourPanelTypeFramework columns 14 and 15, plus HeadDrawOffset, plus the per-frame
            // offset from columns 7 and 8 scaled by the size factors. Only that per-frame X is
            // mirrored by direction.
            headdrawposition = newposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset;
            headdrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][8] * Animation.SizeFactorY);

            bodydrawposition = newposition;
            // Body offset comes from columns 4 and 5, mirrored and scaled like the head's
            // per-frame offset.
            bodydrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][5] * Animation.SizeFactorY);

            if (Animation.Person.BlurryHead == true)
            {
                // Shakes the head on each draw using two separate random values. If GetRandom
                // returns 40, X moves by (50 - 40) / 20 = 0.5 and Y by 10 / 100 = 0.1, so the
                // shake is five times wider across than down.
                headdrawposition += new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 20f,(50 - Animation.Person.FightScene.GetRandom()) / 100f);
            }

            //Draw the legs.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], newposition + new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][1] * direction, 0), legsource, legcolor, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);

            //Draw the flesh.
            if (Animation.Person.IsRiotCop == false)
            {
                // Layer offsets rise from legs (0.009) through flesh (0.0095), body (0.0099) and
                // head (0.01) to the riot cop overlay (0.011). This keeps the parts in a fixed
                // depth order for a batch that sorts by depth.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
            }

            //Draw the body.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, bodycolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);

            //Draw the head.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumber], headdrawposition, headsource, headcolor, headrotateangle, HeadOrigin, 1, spriteEffects, layer + 0.01f);

            if (Animation.Person.IsRiotCop == true)
            {
                // For riot cops the flesh sheet is drawn with a higher depth than the head rather
                // than under the body. It is scaled by zoom + size instead of zoom times the size
                // factor.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size, spriteEffects, layer + 0.011f);
            }
        }

        /// <summary>
        /// Draws the playing animation.
        /// </summary>
        public void Draw(
        GameTime gameTime,
        SpriteBatch spriteBatch,
        Vector2 position,
        SpriteEffects spriteEffects,
        Color color,
        float rotate,

            float layer,
        int freezeframe,
        bool replegs)
        {
            // Per-tick path: advances the clock, steps frames and their side effects, then
            // resolves the table frame and draws shadow, legs, flesh, body and head. A freezeframe
            // of -1 or less plays normally; any other value is used directly as the table row
            // while the clock still runs.
            if (Animation == null)
            {
                throw new NotSupportedException("No animation is currently playing.");
            }

            //Do the drawing.
            Vector2 origin = Origin;
            // The vertical bob is read from YDrawOffset with the frame index as it stands before
            // this call steps the frame.
            Vector2 newposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            // The shadow sits at the base position raised by PositionZ and heldshadowoffset, and
            // ignores the YDrawOffset bob.
            Vector2 shadowpos = new Vector2(position.X, position.Y - Animation.Person.PositionZ - heldshadowoffset);

            // Person 3 gets 0.003. The part offsets below span 0.0002 to 0.00095, all under 0.001,
            // so with the same layer the parts of person 3 stay between those of persons 2 and 4
            // and never interleave.
            float zorder = personnumber * 0.001f;

            if (color != Color.White)
            {
                //Create the color version of the head.
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                //Create the color version of the head.
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            //Loop
            if (Global.ScreenManager.PauseMenuShowing == false && Global.ScreenManager.DojoPauseShowing == false)
            {
                // No time is added while either pause screen shows. The loop below then makes no
                // steps, and the figure holds its frame while still being drawn.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            }

            //Switches animation frames.
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                // Frame duration is the global base duration for this code times the animation's
                // own speed factor. With 0.1 seconds per frame and 0.25 seconds gathered, two
                // steps run and 0.05 carries over; a long stall can step several frames in one
                // call.
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                if (IsLooping)
                {
                    // Looping wraps; with 4 frames, index 3 goes to 0.
                    frameIndex = ((frameIndex + 1) % framecount);
                }
                else
                {
                    // Non-looping playback clamps at the last frame and, on reaching it, starts
                    // the code from AnimationPlayNext, or the person's idle animation when that
                    // entry is 0.
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);

                    if (frameIndex == framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0)
                        {
                            // When PlayAnimation does start the new code, it resets time to 0,
                            // which ends this loop. The checks below in this same pass already see
                            // the new code at frame 0, so its frame-0 sound and strike check can
                            // fire here.
                            PlayAnimation(level, Animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        }
                        else
                        {
                            PlayAnimation(level, Animation, Animation.Person.IdleAnimation);
                        }
                    }
                }

                if (rotate > 0.0f)
                {
                    // Rotation is updated inside the step loop, so the figure turns one eighth per
                    // animation frame: forward when unflipped, backward when flipped, wrapping
                    // within 0 to 7.
                    if (spriteEffects == SpriteEffects.None)
                    {
                        rotatestep = rotatestep + 1;
                    }
                    else
                    {
                        rotatestep = rotatestep - 1;
                    }

                    if (rotatestep > 7)
                    {
                        rotatestep = 0;
                    }

                    if (rotatestep < 0)
                    {
                        rotatestep = 7;
                    }

                    // 6.283 is about 2 pi and 0.785375 about pi/4. Step 0 gives a full turn, and
                    // step 2 gives 6.283 - 1.57075 = 4.71225, about three quarters of a turn.
                    rotateangle = 6.283000f - (0.785375f) * rotatestep;
                }
                else
                {
                    // A zero rotate argument on any step snaps the angle upright, while the step
                    // count is kept.
                    rotateangle = 0.0f;
                }

                // Compared after the step, so the flag is set on the step that reaches the strike
                // frame. A looping animation sets it again on each pass.
                if (FrameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                {
                    strikeframe = true;
                }

                // PlaySound holds a sound id per code and frame, and 0 or less means none. The
                // sound plays once per step that lands on the frame, not once per draw.
                if (Global.AnimationManager.PlaySound[playing][FrameIndex] > 0)
                {
                    Animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[playing][FrameIndex]);
                }

                if (FrameIndex == 0)
                {
                    // True on every wrap of a looping animation and after a new animation is
                    // started from this loop.
                    frameindexreset = true;
                }
            }

            if (rotate > 0.0f)
            {
                origin = RotateOrigin;
                // Rotating figures drop the YDrawOffset bob and are placed by the base position
                // raised by half the frame height.
                newposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int currentFrame;

            if (freezeframe > -1)
            {
                // A freeze frame is used as given, with no mirroring by sign.
                currentFrame = freezeframe;
            }
            else
            {
                if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
                {
                    // A negative table entry means a mirrored frame: -12 draws row 12 with the
                    // flip toggled, so None becomes FlipHorizontally and direction below becomes
                    // -1.
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;

                    if (spriteEffects == SpriteEffects.None)
                    {
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    }
                    else
                    {
                        spriteEffects = SpriteEffects.None;
                    }
                }
                else
                {
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];
                }
            }

            int useframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3];
            int whichpanel;
            if (useframe < 20)
            {
                whichpanel = 0;
            }
            else if (useframe < 40)
            {
                whichpanel = 1;
            }
            else
            {
                whichpanel = 2;
            }
            // Same panel split as RenderFrame; 45 gives panel 2, column 5.
            int whichframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3] - whichpanel * 20;

            if (spriteEffects == SpriteEffects.None)
            {
                // Computed after the flip toggle, so mirrored frames also mirror every offset and
                // the head angle.
                direction = 1;
            }
            else
            {
                direction = -1;
            }

            headsource = new Rectangle((int)Animation.headtopleft.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][6] * (int)Animation.HeadSize.X), (int)Animation.headtopleft.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle((int)Animation.bodytopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.bodytopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            // Here the legsource field itself is updated.
            legsource = new Rectangle((int)Animation.legtopleft.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][0] * (int)Animation.LegSize.X), (int)Animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            fleshsource = new Rectangle((int)Animation.fleshtopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.fleshtopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);

            headrotateangle = 0.0174527777f * Global.AnimationManager.FourPanelFrameFramework[currentFrame][9] * direction;

            headdrawposition = newposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset;
            headdrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][8] * Animation.SizeFactorY);

            bodydrawposition = newposition;
            bodydrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][5] * Animation.SizeFactorY);

            if (Animation.Person.BlurryHead == true)
            {
                // Same head shake as RenderFrame, drawn from two fresh random values.
                headdrawposition += new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 20f, (50 - Animation.Person.FightScene.GetRandom()) / 100f);
            }

            //Draws a shadow under the person.
            spriteBatch.Draw(Animation.ShadowTexture, shadowpos, Animation.ShadowSource, Color.White, 0, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0002f + zorder);

            //Draw the legs.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], newposition + new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][1] * direction, 0), legsource, legcolor, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0003f + zorder);

            //Draw the flesh.
            if (Animation.Person.IsRiotCop == false)
            {
                // Flesh is drawn only when the animation enables it; riot cops get it instead as
                // the overlay at the end.
                if (Animation.DrawFlesh == true)
                {
                    spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0005f + zorder);
                }
            }

            //Draw the body.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, bodycolor, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0007f + zorder);

            //Draw the head.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumber], headdrawposition, headsource, headcolor, headrotateangle, HeadOrigin, 1, spriteEffects, layer + 0.0009f + zorder);

            if (Animation.Person.IsRiotCop == true)
            {
                // Riot cop overlay at 0.00095, past the head's 0.0009 and still inside this
                // person's 0.001 band.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size, spriteEffects, layer + 0.00095f + zorder);
            }
        }

        public void Draw(
        GameTime gameTime,
        SpriteBatch spriteBatch,
        Vector2 position,
        SpriteEffects spriteEffects,
        Color color,
        float rotate,
            float layer,
        int freezeframe)
        {
            // Convenience overload that passes false for replegs.
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false);
        }

        public void Draw(
        GameTime gameTime,
        SpriteBatch spriteBatch,
        Vector2 position,
        SpriteEffects spriteEffects)
        {
            // Plain playback: white tint, so the animation's own colors, no rotation, layer 0 and
            // no freeze frame.
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0.0f, 0.0f, -1);
        }

        public void Draw2(
        GameTime gameTime,
        SpriteBatch spriteBatch,
        Vector2 position,
        SpriteEffects spriteEffects,
        Color color,
        float rotate,
            float layer,
        int freezeframe)
        {
            // Same clock, frame stepping and frame selection as Draw, then draws the TheyLive
            // variant: black flesh, alternate tints and sheets, an enlarged alpha-tinted head and,
            // for most types, a second body overlay. It adds no per-person depth and no
            // blurry-head shake.
            if (Animation == null)
            {
                throw new NotSupportedException("No animation is currently playing.");
            }

            //Do the drawing.
            Vector2 origin = Origin;
            Vector2 newposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            // Unlike Draw, the shadow stays at the raw base position, with no height or held
            // offset.
            Vector2 shadowpos = position;

            float zorder = personnumber * 0.001f;

            if (color != Color.White)
            {
                //Create the color version of the head.
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                //Create the color version of the head.
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            //Loop
            if (Global.ScreenManager.PauseMenuShowing == false && Global.ScreenManager.DojoPauseShowing == false)
            {
                // Same pause rule as Draw.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            }

            //Switches animation frames.
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                // Stepping, hand-off, rotation, strike, sound and frame-0 flags follow the same
                // rules as in Draw.
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                if (IsLooping)
                {
                    frameIndex = ((frameIndex + 1) % framecount);
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);

                    if (frameIndex == framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0)
                        {
                            PlayAnimation(level, Animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        }
                        else
                        {
                            PlayAnimation(level, Animation, Animation.Person.IdleAnimation);
                        }
                    }
                }

                if (rotate > 0.0f)
                {
                    if (spriteEffects == SpriteEffects.None)
                    {
                        rotatestep = rotatestep + 1;
                    }
                    else
                    {
                        rotatestep = rotatestep - 1;
                    }

                    if (rotatestep > 7)
                    {
                        rotatestep = 0;
                    }

                    if (rotatestep < 0)
                    {
                        rotatestep = 7;
                    }

                    rotateangle = 6.283000f - (0.785375f) * rotatestep;
                }
                else
                {
                    rotateangle = 0.0f;
                }

                if (FrameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                {
                    strikeframe = true;
                }

                if (Global.AnimationManager.PlaySound[playing][FrameIndex] > 0)
                {
                    Animation.Person.PlayAnimationSound(Global.AnimationManager.PlaySound[playing][FrameIndex]);
                }

                if (FrameIndex == 0)
                {
                    frameindexreset = true;
                }
            }

            if (rotate > 0.0f)
            {
                origin = RotateOrigin;
                newposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int currentFrame;

            if (freezeframe > -1)
            {
                currentFrame = freezeframe;
            }
            else
            {
                if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
                {
                    // Negative entries mirror the frame exactly as in Draw.
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;

                    if (spriteEffects == SpriteEffects.None)
                    {
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    }
                    else
                    {
                        spriteEffects = SpriteEffects.None;
                    }
                }
                else
                {
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];
                }
            }

            int useframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3];
            int whichpanel;
            if (useframe < 20)
            {
                whichpanel = 0;
            }
            else if (useframe < 40)
            {
                whichpanel = 1;
            }
            else
            {
                whichpanel = 2;
            }
            // Same three-panel split as Draw.
            int whichframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3] - whichpanel * 20;

            if (spriteEffects == SpriteEffects.None)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }

            // The head and the second body source use the TheyLive origins on the sheets; the main
            // body, legs and flesh use the normal ones.
            headsource = new Rectangle((int)Animation.headtopleftTheyLive.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][6] * (int)Animation.HeadSize.X), (int)Animation.headtopleftTheyLive.Y, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle((int)Animation.bodytopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.bodytopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            bodysourcetheylive = new Rectangle((int)Animation.bodytopleftTheyLive.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.bodytopleftTheyLive.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            // Local rectangle, as in RenderFrame.
            Rectangle legsource = new Rectangle((int)Animation.legtopleft.X + (Global.AnimationManager.FourPanelFrameFramework[currentFrame][0] * (int)Animation.LegSize.X), (int)Animation.legtopleft.Y, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            fleshsource = new Rectangle((int)Animation.fleshtopleft.X + (whichframe * (int)Animation.BodySize.X), (int)Animation.fleshtopleft.Y + (whichpanel * (int)Animation.BodySize.Y), (int)Animation.BodySize.X, (int)Animation.BodySize.Y);

            headrotateangle = 0.0174527777f * Global.AnimationManager.FourPanelFrameFramework[currentFrame][9] * direction;

            headdrawposition = newposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset;
            headdrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][8] * Animation.SizeFactorY);

            bodydrawposition = newposition;
            bodydrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][5] * Animation.SizeFactorY);

            //Draws a shadow under the person.
            spriteBatch.Draw(Animation.ShadowTexture, shadowpos, Animation.ShadowSource, Color.White, 0, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0009f);

            //Draw the legs.
            if (Animation.Person.BodySize != 3)
            {
                // Legs always come from the TheyLive leg sheet. BodySize 3 draws them untinted,
                // and any other size tints them with LegColor2.
                spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumberTheyLive], newposition, legsource, Animation.LegColor2, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumberTheyLive], newposition, legsource, Color.White, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);
            }

            // All four channels equal TheyLiveAlpha, so for 128 each channel is 128 and the tint
            // fades color and alpha together. The head and the second body overlay use it.
            Color borderColour = new Color((byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha);

            //Draw the flesh.
            if (Animation.Person.IsRiotCop == false)
            {
                // Flesh is drawn solid black.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, Color.Black, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
            }

            //Draw the body.
            if (Animation.Person.BodySize != 3)
            {
                // BodySize 3 uses the TheyLive body sheet untinted; other sizes use the normal
                // sheet tinted with BodyColor2.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, Animation.BodyColor2, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.00985f);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition, bodysource, Color.White, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.00985f);
            }

            //Draw the head.
            int offsetype = 0;

            //Burly robot has taller head.
            if (Animation.Person.Type == 168 || Animation.Person.Type == 162 || Animation.Person.Type == 161 || Animation.Person.Type == 163 || Animation.Person.Type == 165 ||
                Animation.Person.Type == 169 || Animation.Person.Type == 164 || Animation.Person.Type == 166 || Animation.Person.Type == 167 || Animation.Person.Type == 151 ||
                Animation.Person.Type == 158 || Animation.Person.Type == 49 || Animation.Person.Type == 52 || Animation.Person.Type == 50 || Animation.Person.Type == 176 || 
                Animation.Person.Type == 196 || Animation.Person.Type == 110 || Animation.Person.Type == 132 || Animation.Person.Type == 126)
            {
                // Moves the head 3 pixels down the screen for the listed types.
                offsetype = 3;
            }

            // The head is drawn at 1.25 scale with the alpha tint and the highest depth in this
            // method, 0.02. It shakes by (50 - r) / 100 on both axes.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumberTheyLive], headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 100f, (50 - Animation.Person.FightScene.GetRandom()) / 100f + offsetype), headsource, borderColour, headrotateangle, HeadOrigin, 1.25f, spriteEffects, layer + 0.02f);

            if (Animation.Person.IsRiotCop == true)
            {
                // Same riot cop overlay as Draw, without the per-person depth.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, fleshsource, fleshcolor, rotateangle, BodyOrigin, zoom + size, spriteEffects, layer + 0.011f);
            }

            //Draws two layers when it's not festering mob, normal robot or storm.
            if (Animation.Person.BodySize != 3)
            {
                // Second body pass: a TheyLive overlay cut with bodysourcetheylive and shaken like
                // the head. It is drawn only for BodySize other than 1 and 3 and types outside
                // this list, at depth 0.0099, between the body's 0.00985 and the riot overlay's
                // 0.011.
                if (Animation.Person.Type != 168 && Animation.Person.Type != 162 && Animation.Person.Type != 161 && Animation.Person.Type != 163 && Animation.Person.Type != 165 && 
                    Animation.Person.Type != 169 && Animation.Person.Type != 164 && Animation.Person.Type != 166 && Animation.Person.Type != 167 && Animation.Person.Type != 127 &&
                    Animation.Person.Type != 128 && Animation.Person.Type != 129 && Animation.Person.Type != 233 && Animation.Person.Type != 231 && Animation.Person.Type != 232 &&
                    Animation.Person.Type != 236 && Animation.Person.Type != 9 && Animation.Person.Type != 93 && Animation.Person.Type != 98 && Animation.Person.Type != 59 &&
                    Animation.Person.Type != 60 && Animation.Person.Type != 109 && Animation.Person.Type != 78 && Animation.Person.Type != 149 && Animation.Person.Type != 151 && 
                    Animation.Person.Type != 158 && Animation.Person.Type != 49 && Animation.Person.Type != 52 && Animation.Person.Type != 50 && Animation.Person.Type != 176 &&
                    Animation.Person.Type != 196 && Animation.Person.Type != 110 && Animation.Person.Type != 132 && Animation.Person.Type != 126 && Animation.Person.BodySize != 1)
                {
                    spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 100f, (50 - Animation.Person.FightScene.GetRandom()) / 100f), bodysourcetheylive, borderColour, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
                }
            }
        }

        public void Draw2Old(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            // Variant of Draw2 with the same frame stepping, except that time advances even while
            // a pause screen shows and no frame sounds play. Sources are cut from the sheet origin
            // instead of the topleft fields, and only two panels are used.
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            //Do the drawing.
            Vector2 origin = Origin;
            Vector2 newposition = position + new Vector2(0, Global.AnimationManager.YDrawOffset[playing][FrameIndex]);
            Vector2 shadowpos = position;

            if (color != Color.White)
            {
                //Create the color version of the head.
                headcolor = color;
                fleshcolor = color;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }
            else
            {
                //Create the color version of the head.
                headcolor = Animation.HeadColor;
                fleshcolor = Animation.FleshColor;
                bodycolor = Animation.BodyColor;
                legcolor = Animation.LegColor;
            }

            //Loop
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            //Switches animation frames.
            while (time > Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing])
            {
                // Same duration rule as Draw, but the time above is added during pause screens
                // too, so frames keep stepping then.
                time -= Global.AnimationManager.AnimationQualities[0][playing] * Animation.AnimationSpeedVariation[playing];

                if (IsLooping)
                {
                    frameIndex = ((frameIndex + 1) % framecount);
                }
                else
                {
                    frameIndex = Math.Min(frameIndex + 1, framecount - 1);

                    if (frameIndex == framecount - 1)
                    {
                        if (Global.AnimationManager.AnimationPlayNext[playing] != 0)
                        {
                            PlayAnimation(level, Animation, Global.AnimationManager.AnimationPlayNext[playing]);
                        }
                        else
                        {
                            PlayAnimation(level, Animation, Animation.Person.IdleAnimation);
                        }
                    }
                }

                if (rotate > 0.0f)
                {
                    if (spriteEffects == SpriteEffects.None)
                    {
                        rotatestep = rotatestep + 1;
                    }
                    else
                    {
                        rotatestep = rotatestep - 1;
                    }

                    if (rotatestep > 7)
                    {
                        rotatestep = 0;
                    }

                    if (rotatestep < 0)
                    {
                        rotatestep = 7;
                    }

                    rotateangle = 6.283000f - (0.785375f) * rotatestep;
                }
                else
                {
                    rotateangle = 0.0f;
                }

                // This loop has no PlaySound lookup, so frame sounds do not play on this path.
                if (FrameIndex == Global.AnimationManager.AnimationStrikeFrames[playing])
                {
                    strikeframe = true;
                }

                if (FrameIndex == 0)
                {
                    frameindexreset = true;
                }
            }

            if (rotate > 0.0f)
            {
                origin = RotateOrigin;
                newposition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }

            int currentFrame;

            if (freezeframe > -1)
            {
                currentFrame = freezeframe;
            }
            else
            {
                if (Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] < 0)
                {
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex] * -1;

                    if (spriteEffects == SpriteEffects.None)
                    {
                        spriteEffects = SpriteEffects.FlipHorizontally;
                    }
                    else
                    {
                        spriteEffects = SpriteEffects.None;
                    }
                }
                else
                {
                    currentFrame = Global.AnimationManager.AnimationFrameArray[playing][FrameIndex];
                }
            }

            int useframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3];
            int whichpanel;
            if (useframe < 20)
            {
                whichpanel = 0;
            }
            else
            {
                // Only two panels here: any value of 20 or more is panel 1, so 45 gives column 25
                // on panel 1, where Draw uses panel 2, column 5.
                whichpanel = 1;
            }
            int whichframe = Global.AnimationManager.FourPanelFrameFramework[currentFrame][3] - whichpanel * 20;

            if (spriteEffects == SpriteEffects.None)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }

            // Rectangles start at (0, 0) on each sheet; the animation's topleft fields are not
            // applied, and the legsource here is local.
            headsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[currentFrame][6] * (int)Animation.HeadSize.X, 0, (int)Animation.HeadSize.X, (int)Animation.HeadSize.Y);
            bodysource = new Rectangle(whichframe * (int)Animation.BodySize.X, whichpanel * (int)Animation.BodySize.Y, (int)Animation.BodySize.X, (int)Animation.BodySize.Y);
            Rectangle legsource = new Rectangle(Global.AnimationManager.FourPanelFrameFramework[currentFrame][0] * (int)Animation.LegSize.X, 0, (int)Animation.LegSize.X, (int)Animation.LegSize.Y);
            headrotateangle = 0.0174527777f * Global.AnimationManager.FourPanelFrameFramework[currentFrame][9] * direction;

            headdrawposition = newposition + new Vector2(Global.AnimationManager.FourPanelTypeFramework[Animation.Size][14], Global.AnimationManager.FourPanelTypeFramework[Animation.Size][15]) + Animation.HeadDrawOffset;
            headdrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][7] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][8] * Animation.SizeFactorY);

            bodydrawposition = newposition;
            bodydrawposition += new Vector2(Global.AnimationManager.FourPanelFrameFramework[currentFrame][4] * direction * Animation.SizeFactorX, Global.AnimationManager.FourPanelFrameFramework[currentFrame][5] * Animation.SizeFactorY);

            //Draws a shadow under the person.
            spriteBatch.Draw(Animation.ShadowTexture, shadowpos, Animation.ShadowSource, Color.White, 0, ShadowOrigin, zoom / Animation.ShadowSize, SpriteEffects.None, layer + 0.0009f);

            //Draw the legs.
            spriteBatch.Draw(Global.ScreenManager.LegSheet[Animation.LegSheetNumber], newposition, legsource, Animation.LegColor2, rotateangle, LegsOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.009f);

            //Draw the flesh.
            Color borderColour = new Color((byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha, (byte)Animation.Person.FightScene.TheyLiveAlpha);

            // Non-riot figures get black flesh, cut with the body rectangle, and a TheyLive body
            // overlay shaken by (75 - r) / 50 across and (50 - r) / 100 down. At r = 75 the X
            // shift is 0.
            if (Animation.Person.IsRiotCop == false)
            {
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, bodysource, Color.Black, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0095f);
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((75 - Animation.Person.FightScene.GetRandom()) / 50f, (50 - Animation.Person.FightScene.GetRandom()) / 100f), bodysource, borderColour, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
            }

            //Draw the body.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumber], bodydrawposition, bodysource, Animation.BodyColor2, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);

            //Draw the head.
            spriteBatch.Draw(Global.ScreenManager.HeadSheet[Animation.HeadSheetNumberTheyLive], headdrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 100f, (50 - Animation.Person.FightScene.GetRandom()) / 100f), headsource, borderColour, headrotateangle, HeadOrigin, 1.25f, spriteEffects, layer + 0.02f);

            if (Animation.Person.IsRiotCop == true)
            {
                // Riot cop overlay, cut with the body rectangle and scaled by zoom + size.
                spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.FleshSheetNumber], bodydrawposition, bodysource, fleshcolor, rotateangle, BodyOrigin, zoom + size, spriteEffects, layer + 0.011f);
            }

            // A further TheyLive body overlay, drawn for every figure at the same depth as the
            // body.
            spriteBatch.Draw(Global.ScreenManager.BodySheet[Animation.BodySheetNumberTheyLive], bodydrawposition + new Vector2((50 - Animation.Person.FightScene.GetRandom()) / 100f, (50 - Animation.Person.FightScene.GetRandom()) / 100f), bodysource, borderColour, rotateangle, BodyOrigin, zoom * Animation.SizeFactorX, spriteEffects, layer + 0.0099f);
        }

        /// <summary>
        /// Nested enum whose members take the default values 0 to 3 in the listed order.
        /// </summary>
        public enum AnimationType
        {
            Idle,
            Walk,
            RightPunch,
            LeftPunch
        }

        #endregion
    }
}

/*
 * A Player variant that always faces one way and rides a vehicle object, with its speed driven by
 * a turbo value instead of free running. The constructor creates that vehicle only for an active
 * player slot and adds it to the fight scene's objects. Each Update reads input, turns turbo into
 * RunSpeed, fires a dash once per press, applies physics, resolves strikes and trap hits, then
 * clears the per-frame movement values. Crash takes health on a hit and, once Health drops below
 * zero, destroys the vehicle and calls Death, which fails the level when no player is left alive.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    class AutoscrollPlayer : Player
    {
        /// <summary>
        /// Boost that TestTurbo copies into RunSpeed on every update; it rises while Sprite.Playing
        /// is 192 and decays otherwise.
        /// </summary>
        private float turbospeed = 0;
        /// <summary>
        /// True from the update a dash starts until every attack and simple special input is
        /// released, so holding a button dashes only once.
        /// </summary>
        private bool holdingdash = false;
        public AutoscrollPlayer(Level level, FightScene f, Vector2 position, ValtaRaMember t, LogicalGamerIndex playerindex)
            : base(level, f, position, t, playerindex)
        {
            this.FightScene = f;
            this.Position = position;
            this.IsEnemy = false;
            this.jumpanimation = 167;

            LoadContent();
            DefineCharacteristics(t);

            // Only an active player slot gets a vehicle and the riding animation.
            if (Global.playerisactive[(int)playerindex])
            {
                Vehicle = new Object(this.Level, this.FightScene, position, 195, this);
                this.FightScene.Objects.Add(Vehicle);
                SetRidingAnimation();
            }
            ShowPlayerIconTimer = 0;
        }
        public override void Crash()
        {
            if (this.FightScene.IsComplete)
                return;

            if (!IsHurtByTrap)
            {
                // Damage per hit is 30, or 80 when the fight scene's Type is 139.
                int dropamount = 30;
                if (this.FightScene.Type == 139)
                    dropamount = 80;
                if(Global.playerglobals[0].CampaignMode == CampaignMode.NORMAL)
                    this.Health -= dropamount;
                else
                    this.Health -= dropamount;
                hurtbytrapTime = 1;
                StartVibration(200, 1.0f, 0.0f);
                PlayHitSound();
            }
            // Only a strictly negative Health crashes the vehicle; at exactly 0 the player rides
            // on.
            if (Health < 0)
            {
                Vehicle.Destroy = true;
                this.FightScene.reuseObjectFromPool(ObjectType.explosion, this.Position + new Vector2(0, 40), false, null);
                StartVibration(1000, 1.0f, 0.0f);
                Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, .25f * Global.SoundEffectsVolume, 0, 0);
                // Crashed makes Update drift the player by (-3, +0.75) on each later update.
                this.Crashed = true;
                Death();
            }

        }
        public override void Death()
        {
            // Take a life
            IsAlive = false;
            WaitToContinueTime = 5;
            Global.playerglobals[(int)this.logicalGamerIndex].CharacterDied(this.Type);


            // Test for game over
            bool gameover = true;
            foreach (Player eachplayer in this.FightScene.Players)
            {
                if (eachplayer.IsAlive)
                    gameover = false;
            }
            if (gameover)
                this.FightScene.LevelFailed(true, this.FightScene.StandardLevelFailedTime);
            else
            {
                // With players left, enemies are re-targeted and the live list is rebuilt after
                // this player's IsAlive was cleared.
                this.FightScene.ChooseEnemyTargets();
                this.FightScene.UpdateLivePlayerList();
            }
        }
        public override void Update(GameTime gameTime)
        {
            
            UpdateDebugging(gameTime);
            if (VibrationOn)
            {
                VibrationTimeInMilliseconds -= gameTime.ElapsedGameTime.Milliseconds;
                if (VibrationTimeInMilliseconds <= 0)
                    StopVibration();
            }
            UpdateTimers(gameTime);


            // Input is read only while the current animation allows player control and the scene
            // is not permanently completed.
            if (ThisFightAnimation.AnimationPlayerControl[Sprite.Playing] && !this.FightScene.PermanentlyCompleted)
                GetInput(gameTime);
            TestTurbo();

            if (Crashed)
                Position -= new Vector2(3.0f, -.75f);

            Flip = SpriteEffects.FlipHorizontally;
            // A dash starts on the first update that any of these inputs is down; holdingdash
            // blocks repeats until the release test below clears it.
            if ((HoldingSpecial && kicking)
              || (HoldingSpecial && punching)
              || (HoldingSpecial && grabbing)
              || (pressingSimpleSpecial1 || pressingSimpleSpecial2 || pressingSimpleSpecial3))
            {
                if (!holdingdash)
                {
                    holdingdash = true;
                    MotorcycleDash();
                }
            }
            // Release needs kick, punch, grab and all simple specials up; HoldingSpecial plays no
            // part here.
            if (!kicking && !punching && !grabbing && !pressingSimpleSpecial1 && !pressingSimpleSpecial2 && !pressingSimpleSpecial3)
                holdingdash = false;

            if (IsActive)
                ApplyPhysics(gameTime);

            if ((IsAlive || Crashed) == true)
            {
                // The jump button flags just mirror Jumping, so the button counts as held for the
                // whole jump.
                if (Jumping)
                {
                    isholdingjumpbutton = true;
                    releaselastbutton = false;
                }
                else
                {
                    releaselastbutton = true;
                    isholdingjumpbutton = false;
                }
                if (Sprite.StrikeFrame)
                {
                    // FrameIndexReset together with ResetStrikeFrame makes the strike test run
                    // once per strike frame, not on every update.
                    if (Sprite.FrameIndexReset)
                    {
                        Sprite.ResetStrikeFrame();
                        TestStrikeCollision();
                    }
                }
                SetRidingAnimation();
            }
            if (IsAlive)
                TestTrapCollisions();


            // Cleared after physics so that the next update's input and TestTurbo start from zero.
            movement = 0;
            movementy = 0;
            IsRunning = false;
            

        }

        public void TestTurbo()
        {
            // While animation 192 plays, turbo grows by 55 per update, e.g. 0, 55, 110, 165, 220,
            // 275, then is capped at 300 on the sixth update, and movement is set to 10.
            if (this.Sprite.Playing == 192)
            {
                turbospeed += 55;
                if (turbospeed > 300)
                    turbospeed = 300;
                movement = 10;
            }
            else
            {
                // Afterwards it falls by 25 per update while positive, with movement -10; from 300
                // it reaches 0 in 12 updates, but from 55 it goes 30, 5, -20 and stops there, so
                // RunSpeed can be negative.
                if(turbospeed > 0)
                {
                    turbospeed -= 25;
                    movement = -10;
                }
            }
            RunSpeed = turbospeed;
        }

    }
}

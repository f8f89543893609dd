/*
 * Coordinates group enemy behaviour for a fight scene using countdowns that Update ticks every
 * frame. When a charge or defend timer reaches zero, its handler reloads it. If the matching
 * public flag is set, the handler orders a random share of the alert, live enemies in the scene's
 * Persons to attack or defend. For scene type 117 the one-second timer instead alternates every
 * eligible enemy between sniping and attacking. Enemies riding a motorcycle or waiting for range
 * are always skipped.
 */
namespace ValtaRa
{
    #region Using Statements
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using EasyStorage;
    #endregion

    class PersonManager
    {
        private Level level;
        private FightScene fightscene;
        /// <summary>
        /// Countdowns in seconds; Update clamps each at 0, and its handler reloads it in the same
        /// frame it reaches zero.
        /// </summary>
        private float timer1 = 1;
        private float timer2 = 5;
        private float timer3 = 10;

        private bool timer1IsActive = false;
        private bool timer2IsActive = false;
        private bool timer3IsActive = false;

        private bool sniping = false;

        /// <summary>
        /// Threshold compared with fightscene.GetRandom() for each enemy in StartCharge and
        /// StartDefend, so every eligible enemy joins or not independently.
        /// </summary>
        private int chargeSize = 25;
        private float chargeTimer = 10;
        private float maxChargeTimer = 10;
        public bool chargeTimerActive = false;

        /// <summary>
        /// Starts at 10 but reloads to maxDefendTimer 6, so the first defend check comes later than
        /// the ones after it.
        /// </summary>
        private float defendTimer = 10;
        private float maxDefendTimer = 6;
        public bool defendTimerActive = false;

        private float returnTimer = 10;
        /// <summary>
        /// Per-enemy threshold for StartReturn, used there in place of chargeSize.
        /// </summary>
        private float returnTimerRate = 25;
        private float maxReturnTimer = 5;
        public bool returnTimerActive = false;

        public PersonManager(Level level, FightScene fightscene)
        {
            this.fightscene = fightscene;
            this.level = level;


            switch (fightscene.Type)
            {
                case 117: //Ninja Training Timers Active
                    timer1IsActive = true;
                    break;
            }
        }

        /// <summary>
        /// Ticks every countdown first, then runs the due handlers in a fixed order; each handler
        /// reloads its own timer, so it fires once per period.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            timer1 = Math.Max(0, timer1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
            timer2 = Math.Max(0, timer2 - (float)gameTime.ElapsedGameTime.TotalSeconds);
            timer3 = Math.Max(0, timer3 - (float)gameTime.ElapsedGameTime.TotalSeconds);

            chargeTimer = Math.Max(0, chargeTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            returnTimer = Math.Max(0, returnTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            defendTimer = Math.Max(0, defendTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (timer1 == 0)
                Timer1();

            if (timer2 == 0)
                Timer2();

            if (timer3 == 0)
                Timer3();

            if (chargeTimer == 0)
                ChargeTimer();

            if (defendTimer == 0)
                DefendTimer();

        }

        private void Timer1()
        {
            timer1 = 1;






            // Each call flips sniping and gives every eligible enemy the matching order, so
            // successive calls alternate between sniping and attacking.
            if (fightscene.Type == 117) //Ninja Training
            {
                if (sniping == false)
                {
                    sniping = true; 
                    foreach (Person p in fightscene.Persons)
                    {
                        if (p.IsAlert && p.IsAlive && p.IsEnemy)
                        {
                            if (p.CurrentState != PersonState.ridingmotorcycle && p.CurrentState != PersonState.talk
                                && p.CurrentState != PersonState.waitforrange)
                                p.NinjaStartSnipe();
                        }
                    }
                }
                else
                {
                    sniping = false;

                    foreach (Person p in fightscene.Persons)
                    {
                        if (p.IsAlert && p.IsAlive && p.IsEnemy)
                        {
                            if (p.CurrentState != PersonState.ridingmotorcycle && p.CurrentState != PersonState.talk
                                && p.CurrentState != PersonState.waitforrange)
                                p.NinjaStartAttack();
                        }
                    }
                }

                // Reload is 3 s plus the roll divided by 25 in integer math; a roll of 74 gives 3
                // + 2 = 5 s.
                timer1 = 3 + (fightscene.GetRandom() / 25);
            }
        }

        private void Timer2()
        {
            timer2 = 5;
        }

        private void Timer3()
        {
            timer3 = 10;
        }
        //-----------Timers

        private void ChargeTimer()
        {
            chargeTimer = maxChargeTimer;
            if (chargeTimerActive == true)
            {
                StartCharge(1);
            }
        }
        private void DefendTimer()
        {
            defendTimer = maxDefendTimer;
            // Defend needs both the flag and a roll below 25, then StartDefend rolls again for
            // each enemy.
            if (defendTimerActive == true)
            {
                if (fightscene.GetRandom() < 25)
                    StartDefend(1);
            }
        }
        private void ReturnTimer()
        {
            returnTimer = maxReturnTimer;

            if (returnTimerActive == true)
            {
                StartReturn(1);
            }
        }

        //-----------Methods

        private void StartCharge(int howlong)
        {
            // Each eligible enemy rolls against chargeSize, and those below it get StartAttack.
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsAlert && p.IsAlive && p.IsEnemy)
                {
                    if (p.CurrentState != PersonState.ridingmotorcycle
                        && p.CurrentState != PersonState.waitforrange && fightscene.GetRandom() < chargeSize)
                        p.StartAttack();
                }
            }
        }
        private void StartDefend(int howlong)
        {
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsAlert && p.IsAlive && p.IsEnemy)
                {
                    if (p.CurrentState != PersonState.ridingmotorcycle
                        && p.CurrentState != PersonState.waitforrange && fightscene.GetRandom() < chargeSize)
                        p.StartDefend();
                }
            }
        }
        private void StartReturn(int howlong)
        {
            // Also skips enemies already waiting in line, and rolls against returnTimerRate
            // instead of chargeSize.
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsAlert && p.IsAlive && p.IsEnemy)
                {
                    if (p.CurrentState != PersonState.ridingmotorcycle
                        && p.CurrentState != PersonState.waitforrange && p.CurrentState != PersonState.waitinline
                        && fightscene.GetRandom() < returnTimerRate)
                        p.StartReturnToLine();
                }
            }
        }
    }
}

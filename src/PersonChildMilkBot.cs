/*
 * Runs a boss that cycles through normal, low battery and insane modes, paced by ModeTimer and
 * advanced by SwitchMode. Each frame it runs base Update, fires its laser when LaserTimer has run
 * out, and reloads it to 4 s. While alert, alive and outside a cut scene, it also ticks both
 * timers. SwitchMode steps screennumber through FightScene.Objects 0 to 5: it drains one screen
 * per second in normal mode, recharges one every half second in low battery, and recharges all six
 * when insane ends. WakeUp starts the cycle in insane mode at full charge.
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

    class PersonChildMilkBot : Person
    {
        private enum milkbotstate { insane, normal, lowbattery };
        private milkbotstate currentMilkBotState = milkbotstate.normal;


        private float LaserTimer = 10;
        private float ModeTimer = 5;
        private int screennumber = 0;
        private int holdframe = -1;

        public PersonChildMilkBot(Level level, FightScene f, Vector2 position, int type,
            float progressline, bool isboss, PersonState startstate)
            : base(level, f, position, type, progressline, isboss)
        {
        }

        public override void Update(GameTime gameTime)
        {
            // The three cases run identical code; the modes differ only through SwitchMode and the
            // LaserTimer and ModeTimer values it sets.
            switch (currentMilkBotState)
            {
                case milkbotstate.normal:
                    base.Update(gameTime);
                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();

                        LaserTimer = 4;
                    }
                    break;
                case milkbotstate.insane:
                    base.Update(gameTime);
                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();

                        LaserTimer = 4;
                    }
                    break;
                case milkbotstate.lowbattery:
                    base.Update(gameTime);
                    if (LaserTimer == 0)
                    {
                        StartFireMilkBotLaser();

                        LaserTimer = 4;
                    }
                    break;
                
            }


            // The laser check above runs even while not alert, dead or in a cut scene, but the
            // timers only count down past this point.
            if ((!IsAlert) || (!IsAlive))
                return;

            if (!FightScene.CutSceneOn)
            {
                //Update timers
                ModeTimer = Math.Max(0, ModeTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                if (ModeTimer == 0)
                    SwitchMode();

                //Extra timers
                LaserTimer = Math.Max(0, LaserTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
        }

        public void SwitchMode()
        {
            // A cut scene postpones the switch by one second.
            if (FightScene.CutSceneOn)
            {
                ModeTimer = 1;
                return; 
            }
	        
	        //Find health percent
	        float li = Health / MaxHealth;
	        // li is the health fraction; below 0.25 each normal step fires sky rockets, below 0.5
	        // plain rockets, otherwise neither.
	        switch(currentMilkBotState)
	        {
	            case milkbotstate.normal:
	                FightScene.Objects[screennumber].LowBattery();

	                if (li < 0.25f)
	                {
	                    StartFireSkyRockets();
	                }
                    else if (li < 0.5f)
                    {
                        StartFireRockets();
                    }
                    

	                ModeTimer = 1;

	                // Once the sixth screen (index 5) has drained, the boss enters low battery.
	                // LaserTimer 999 keeps the laser quiet through the 8 s wait and the six
	                // half-second recharge steps.
	                screennumber++;
	                if (screennumber > 5)
	                {

	                    screennumber = 0;
	                    currentMilkBotState = milkbotstate.lowbattery;
	                    MilkBotLowBattery();

	                    LaserTimer = 999;
	                    ModeTimer = 8;
	                }
	                break;

	            case milkbotstate.insane:
	                MilkBotNormalCharge();
	                currentMilkBotState = milkbotstate.normal;
	                // Normal mode shortens as health rises: full health gives 10 - 8 = 2 s, half
	                // health 6 s, and near death close to 10 s.
	                ModeTimer = 10 - (8 * li);
	                FightScene.Objects[0].NormalCharge();
	                FightScene.Objects[1].NormalCharge();
	                FightScene.Objects[2].NormalCharge();
	                FightScene.Objects[3].NormalCharge();
	                FightScene.Objects[4].NormalCharge();
	                FightScene.Objects[5].NormalCharge();
	                break;

	            case milkbotstate.lowbattery:
	                FightScene.Objects[screennumber].FullyCharged();
	                ModeTimer = 0.5f;
	                screennumber++;
	                if (screennumber > 5)
	                {
	                    screennumber = 0;
	                    currentMilkBotState = milkbotstate.insane;
	                    LaserTimer = 0.1f;
	                    ModeTimer = 10;
	                    MilkBotFullyCharged();

	                }
	                break;
	        }
        }

        /// <summary>
        /// After the base wake-up, it charges all six screens, enters insane mode, sets the barrage
        /// count to 10 and opens with sky rockets.
        /// </summary>
        public override void WakeUp(PersonState newstate, int time)
        {
            base.WakeUp(newstate, time);
            ForceFullPower();

            MilkBotFullyCharged();

            MilkBotMaxBarrageCount = 10;
            StartFireSkyRockets();
        }
        /// <summary>
        /// Puts screen objects 0..5 at full charge and jumps to insane mode, with the laser due in
        /// 0.1 s and 10 s until SwitchMode returns to normal.
        /// </summary>
        public void ForceFullPower()
        {
            FightScene.Objects[0].FullyCharged();
            FightScene.Objects[1].FullyCharged();
            FightScene.Objects[2].FullyCharged();
            FightScene.Objects[3].FullyCharged();
            FightScene.Objects[4].FullyCharged();
            FightScene.Objects[5].FullyCharged();
            screennumber = 0;
            currentMilkBotState = milkbotstate.insane;
            LaserTimer = 0.1f;
            ModeTimer = 10;
            MilkBotFullyCharged();
        }
    }
}

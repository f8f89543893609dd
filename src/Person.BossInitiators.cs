using System;
using System.Timers;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if WINDOWS
using SDL2;
#else
using Microsoft.Xna.Framework.Media;
#endif

namespace ValtaRa
{
    partial class Person
    {

        public void InitiateMutantBoss()
        {
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.SeaGreen * 0f, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.SeaGreen, this.shadow, this);
            this.loottype = 3;
            this.Strength = 40;
            this.maxhealth = 250;
            this.CounterAttack = 55;
            this.strengthrequiredtograb = 50f;
            this.grab_probabilty = 100;
            this.kodamagelimit = 90;
            this.name = "Subject 22";
            this.givesexperience = 75;
            this.talkanimation = 64;
            this.attack_jumpkick = 30;
            this.attack_flashkick = 70;
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
        }

        public void InitiateGreenCowl()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Green, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 30;
            this.StrikeDefense = 60;
            this.kodamagelimit = 40;
            this.maxhealth = 99;
            this.Strength = 7;
            this.attack_jumpkick = 10;
        }

        public void InitiateRedCowl()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Maroon, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Maroon, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 80;
            this.JumpKickDefense = 30;
            this.attack_jumpkick = 10;
            this.ProjectileDefense = 25;
        }

        public void InitiateBlueVestBoss()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 20;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 45;
            this.JumpKickDefense = 20;
            this.name = "Elroy";
        }

        public void InitiateGreenVestBoss()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightGreen, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 30;
            this.StrikeDefense = 10;
            this.kodamagelimit = 12;
            this.maxhealth = 70;
        }

        public void InitiateChemicalBoss()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Green, (int)randombody.X, (int)randombody.Y, Color.Orange, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Orange, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 50;
            this.StrikeDefense = 70;
            this.kodamagelimit = 144;
            this.JumpKickDefense = 80;
            this.maxhealth = 400;
            this.name = "The Foreman";
            this.attack_flashkick = 10;
            this.strengthrequiredtograb = 50f;
            this.knockbackopponent = 75;
            this.attack_jumpkick = 40;
            this.Strength = 35;
            this.StompDefense = 100;
            this.ChanceOfCombo = 100;
            this.givesexperience = 100;
            this.ProjectileKnockBack = 75;
            this.escapeholdTime = 0.2f;
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 5;
            this.maxsenseTime = 0.45f;
        }
        public void InitiateCyborgChemicalBoss()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Green, (int)randombody.X, (int)randombody.Y, Color.Orange, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Orange, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 50;
            this.StrikeDefense = 70;
            this.kodamagelimit = 144;
            this.JumpKickDefense = 80;
            this.maxhealth = 400;
            this.name = "The Foreman";
            this.attack_flashkick = 10;
            this.strengthrequiredtograb = 50f;
            this.knockbackopponent = 75;
            this.attack_jumpkick = 40;
            this.Strength = 35;
            this.StompDefense = 100;
            this.ChanceOfCombo = 100;
            this.givesexperience = 100;
            this.ProjectileKnockBack = 75;
            this.escapeholdTime = 0.2f;
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 5;
            this.maxsenseTime = 0.45f;
        }


        public void InitiateBeachGoer()
        {
            int Number = this.fightscene.GetRandom();
            while (Number > 5)
                Number -= 5;
            switch (Number)
            {
                case 1:
                    this.JumpKickDefense = 10;
                    break;
                case 2:
                    this.WalkSpeed = 40f;
                    this.StrikeDefense = 60;
                    this.snipetendancy = 100;
                    break;
                case 3:
                    int obtype = fightscene.GetRandom();
                    if (obtype < 33)
                    {
                        fightscene.AddObject(position, 9,null, this);
                    }
                    else if (obtype < 66)
                    {
                        fightscene.AddObject(position, 10,null, this);
                    }
                    else
                    {
                        fightscene.AddObject(position, 11,null,this);
                    }
                    this.WalkSpeed = 30f;
                    this.isHoldingObject = true;
                    this.idleanimation = 22;
                    this.walkanimation = 23;
                    this.runanimation = 23;
                    this.jumpanimation = 22;
                    this.maxsenseTime = 0.75f;
                    this.kodamagelimit = 11;
                    this.maxhealth = 33;
                    break;
                case 4:
                    this.JumpKickDefense = 60;
                    break;
                case 5:
                    this.WalkSpeed = 50f;
                    this.kodamagelimit = 12;
                    this.maxhealth = 38;
                    break;
                default:
                    break;
            }
            this.altbodyblack = true;

            int fleshtonenum = fightscene.GetRandom();
            while (fleshtonenum > 9)
                fleshtonenum -= 10;
            Color FleshColor = fleshColors[fleshtonenum];
            Color HairColor = FleshColor;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), FleshColor, (int)randomflesh.X, (int)randomflesh.Y, FleshColor, (int)randombody.X, (int)randombody.Y, HairColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), FleshColor, this.shadow, this);
            this.loottype = fightscene.GetRandom();
            while (this.loottype > 5)
                this.loottype -= 5;
            this.attack_jumpkick = 10;
        }

        public void InitiateBeachGoerNoWeapon()
        {
            int Number = this.fightscene.GetRandom();
            while (Number > 5)
                Number -= 5;
            switch (Number)
            {
                case 1:
                    this.JumpKickDefense = 10;
                    break;
                case 2:
                    this.WalkSpeed = 40f;
                    this.StrikeDefense = 60;
                    this.snipetendancy = 100;
                    break;

                case 3:                    
                case 4:
                    this.JumpKickDefense = 60;
                    break;
                case 5:
                    this.WalkSpeed = 50f;
                    this.kodamagelimit = 12;
                    this.maxhealth = 38;
                    break;
                default:
                    break;
            }
            this.altbodyblack = true;

            int fleshtonenum = fightscene.GetRandom();
            while (fleshtonenum > 9)
                fleshtonenum -= 10;
            Color FleshColor = fleshColors[fleshtonenum];
            Color HairColor = FleshColor;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), FleshColor, (int)randomflesh.X, (int)randomflesh.Y, FleshColor, (int)randombody.X, (int)randombody.Y, HairColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), FleshColor, this.shadow, this);
            this.loottype = fightscene.GetRandom();
            while (this.loottype > 5)
                this.loottype -= 5;
            this.attack_jumpkick = 10;
        }

        public void InitiateSuitBoss1()
        {
            Color TopColor = Color.White;
            Color BottomColor = Color.White;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), BottomColor, (int)randomflesh.X, (int)randomflesh.Y, TopColor, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
        }

        public void InitiateDerbyGirl()
        {
            Color TopColor = Color.White;
            Color BottomColor = Color.White;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), BottomColor, (int)randomflesh.X, (int)randomflesh.Y, TopColor, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 9999;
            this.isWoman = true;
        }

        public void InitiateDerbyGirlBlack()
        {
            Color TopColor = Color.White;
            Color BottomColor = Color.White;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            if (this.fightscene.Type != 77)
            {
                this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), BottomColor, (int)randomflesh.X, (int)randomflesh.Y, TopColor, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            }
            else
            {
                this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, 0, 40, Color.Yellow, 0, 31, Color.White, this.shadow, this);
            }
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 45;
            this.isWoman = true;
            this.attack_spindash = 10;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
        }
        public void InitiateNurse()
        {
            int Number = this.fightscene.GetRandom();
            Color TopColor = Color.DeepPink;
            if (Number < 25)
                TopColor = Color.DarkMagenta;
            else if (Number < 50)
                TopColor = Color.LightBlue;
            else if (Number < 75)
                TopColor = Color.SkyBlue;
            Color BottomColor = TopColor;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, TopColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 29;
            this.isWoman = true;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
            this.picksupobjects = 0;
        }

        public void InitiateNurseWithCocktails()
        {
            Color TopColor = Color.Red;
            Color BottomColor = TopColor;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, TopColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 29;
            this.isWoman = true;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
            this.throwscocktails = true;
            this.fightscene.AddObject(this.position, 29, null, this);
            this.HeldObject.IsActive = false;
            this.snipetendancy = 100;
            this.StrikeDefense = 45;
            this.ChargeRange = 12;
            this.picksupobjects = 0;
        }

        public void InitiateTeenGirl()
        {
            int Number = this.fightscene.GetRandom();
            Color TopColor = Color.DeepPink;
            if (Number < 25)
                TopColor = Color.DarkMagenta;
            else if (Number < 50)
                TopColor = Color.LightBlue;
            else if (Number < 75)
                TopColor = Color.SkyBlue;
            Color BottomColor = Color.White;
            if (Number < 25)
                BottomColor = Color.Blue;
            else if (Number < 50)
                BottomColor = Color.LightBlue;
            else if (Number < 75)
                BottomColor = Color.SkyBlue;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, TopColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 29;
            this.isWoman = true;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
        }

        public void InitiateRiotCopBoss()
        {
            Color BottomColor = Color.Yellow;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, BottomColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.idleanimation = 22;
            this.loottype = 3;
            this.ProjectileDefense = 25;
            this.WalkSpeed = 40f;
            this.name = "Brick";
            this.JumpKickDefense = 50;
            this.maxhealth = 120;
            this.kodamagelimit = 35;
            this.maxknockdowns = 5;
            this.maxsenseTime = 0.75f;
            this.StrikeDefense = 10;
            this.CounterAttack = 35;
            this.isRiotCop = true;
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
            this.Strength = 25;
            this.givesexperience = 60;
            this.idleanimation = 120;
            this.defaultidleanimation = 120;
            this.guardanimation = 120;
        }
        public void InitiateNurseKungFuBoss()
        {
            this.name = "Nurse Kung-Fu";
            this.throwsninjastars = true;
            Color BottomColor = Color.DeepPink;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, BottomColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 15;
            this.maxsenseTime = 0.45f;
            this.StrikeDefense = 80;
            this.kodamagelimit = 75;
            this.JumpKickDefense = 40;
            this.maxhealth = 300;
            this.MaxPain = 25;
            this.isWoman = true;
            this.attack_jumpkick = 100;
            this.attack_flashkick = 100;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
            this.KnockBackOpponent = 50;
            this.givesexperience = 100;
            this.maxsenseTime2 = 3f;
            this.Escapability = 30;
            this.strengthrequiredtograb = 128f;
            this.ProjectileKnockBack = 45;
            this.dashattackspeed = 200f;
            this.maxescapeholdTime = 0.2f;
            this.dropfruitbeforedeathchance = 3;
            this.Strength = 20;
            overridebossmultiplier = true;
        }

        public void InitiateCyborgNurseKungFu()
        {
            this.name = "Cyborg Nurse Kung-Fu";
            this.throwsninjastars = true;
            Color BottomColor = Color.White;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, BottomColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), BottomColor, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 15;
            this.maxsenseTime = 0.45f;
            this.StrikeDefense = 80;
            this.kodamagelimit = 75;
            this.JumpKickDefense = 40;
            this.maxhealth = 350;
            this.attack_jumpkick = 100;
            this.attack_flashkick = 100;
            this.KnockBackOpponent = 50;
            this.givesexperience = 100;
            this.maxsenseTime2 = 3f;
            this.Escapability = 30;
            this.strengthrequiredtograb = 128f;
            this.ProjectileKnockBack = 45;
            this.dashattackspeed = 200f;
            this.maxescapeholdTime = 0.2f;
            this.dropfruitbeforedeathchance = 3;
            this.Strength = 20;
            overridebossmultiplier = true;
            this.fightAnimation.HeadDrawOffset = new Vector2(0, -5);
            this.bloodtype = 1;
        }

        public void InitiateTweety()
        {
            name = "Tweety";
            altbodyblack = true;
                this.bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.overridebossmultiplier = true;
            this.dropfruitbeforedeathchance = 3;
            this.loottype = 3;
            this.Strength = 25;
            this.KnockBackOpponent = 31;
            this.attack_jumpkick = 20;
            this.grab_probabilty = 60;
            this.CounterAttack = 45;
            this.StrikeDefense = 35;
            this.JumpKickDefense = 30;
            this.DashDefense = 75;
            this.maxhealth = 140;
            this.strengthrequiredtograb = 150f;
        }
        public void InitiateStrongLuchador()
        {
                int Number = this.fightscene.GetRandom();
                while (Number > 18)
                    Number -= 18;
            Color color2 = this.luchadorlegcolors[Number];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);

            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Tan, (int)randombody.X, (int)randombody.Y, Color.Tan, 0, Global.AnimationManager.GetRandomLegs(this.Type), color2, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.spinkicks = true; 
            this.maxhealth = 100;
            this.altbodyblack = true;
            this.attack_jumpkick = 10;
            this.attack_flashkick = 10;
        }
        public void InitiateSuicideBomber()
        {
            this.suicidebombing = 100;
            int Number = this.fightscene.GetRandom();
            if (Number < 45)
                this.explodesclose = true;
            else if (Number < 90)
                this.explodesfar = true;
            else
            {
                this.explodesclose = true;
                this.explodesfar = true;
            }
            this.suicidebombingtriggersensitivity = this.fightscene.GetRandom() * 2;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 4;
            this.snipetendancy = 100;
            this.StrikeDefense = 40;
        }
        public void InitiateBikerBoss()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.DarkRed, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.SkyBlue, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 40;
            this.StrikeDefense = 20;
            this.kodamagelimit = 12;
            this.maxhealth = 50;
            this.givesexperience = 90;
        }
        public void InitiateBiker()
        {
            int Number = this.fightscene.GetRandom();
            while (Number > 30)
                Number -= 30;
            string switchbodyheadpath = this.bikerheadPaths[Number];
            Color BottomColor = Color.Black;
            Color TopColor = Color.SkyBlue;
            Number = this.fightscene.GetRandom();
            if (Number < 25)
                BottomColor = Color.DarkRed;
            else if (Number < 50)
                BottomColor = Color.Black;
            else if (Number < 75)
                TopColor = Color.DarkBlue;
            else
                TopColor = Color.DarkGray;
            string switchbodytopbodypath = "Graphics/FourPanel/Bodies/body40.birdman6";
            Number = this.fightscene.GetRandom();
            if (Number < 25)
                switchbodytopbodypath = "Graphics/FourPanel/Bodies/body40.tattoos";
            else if (Number < 50)
                switchbodytopbodypath = "Graphics/FourPanel/Bodies/flesh401";
            else if (Number < 75)
                switchbodytopbodypath = "Graphics/FourPanel/Bodies/body40.tattoos";
            else
                switchbodytopbodypath = "Graphics/FourPanel/Bodies/body40.birdman3";
            Color switchbodyheadcolor = Color.White;
            Number = this.fightscene.GetRandom();
            if (Number < 25)
                switchbodyheadcolor = Color.White;
            else if (Number < 50)
                switchbodyheadcolor = Color.Tan;
            else if (Number < 75)
                switchbodyheadcolor = Color.SaddleBrown;
            else
                switchbodyheadcolor = Color.White;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), switchbodyheadcolor, (int)randomflesh.X, (int)randomflesh.Y, switchbodyheadcolor, (int)randombody.X, (int)randombody.Y, BottomColor, 0, Global.AnimationManager.GetRandomLegs(this.Type), TopColor, this.shadow, this);
            this.loottype = 2;
            this.CounterAttack = 10;
            this.StrikeDefense = 5;
            this.kodamagelimit = 4;
            this.callingmotorcycles = 0;
            this.maxhealth = 15;
            if (this.fightscene.GetRandom() < 50)
            {
                this.fightscene.AddObject(this.position, 9,null,this);
                this.isHoldingObject = true;
                this.idleanimation = 22;
                this.walkanimation = 23;
                this.runanimation = 23;
                this.jumpanimation = 22;
            }
        }
        public void InitiateWarehouseWorker()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);
            this.loottype = 4;
            this.callingforklifts = 100;
        }

        public void InitiateSuperFat()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.kodamagelimit = 10;
            this.callingforklifts = 100;
        }
    }
}

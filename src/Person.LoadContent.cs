/*
 * Turns a Person's numeric type into a ready fighter. LoadContent sets shared defaults and
 * dispatches on type to one setup method. It then derives the collision box and size-dependent
 * offsets from the animation that method built. Setup methods build a PersonAnimation from head,
 * body, flesh and leg parts that Global.AnimationManager returns for this Type, tinted with fixed
 * or rolled colours, and adjust stats, animation ids and held objects on the same instance. The
 * rolls made directly here come from fightscene.GetRandom, reduced by repeated subtraction to
 * index colour tables or split by thresholds. RenderLuciteBlock separately bakes the current
 * sprite frame between two object-sheet slices into a small render target.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Must run once type, position, fightscene, isBoss and Level.Content are usable, since the
        /// switch and the setup methods read all of them. fightAnimation must hold an animation
        /// when the switch ends, because the collision box after it reads that animation's frame
        /// size.
        /// </summary>
        public void LoadContent()
        {
            // Defaults a setup method may overwrite. They are assigned first, so a branch that
            // never touches name, loottype or bodysize still ends with these values. bodysize 0 is
            // also what the setup methods pass to PersonAnimation unless they change it first.
            name = "Thug";
            loottype = 1;
            bodysize = 0;
            // Loaded before the switch because every setup method passes shadow into its
            // PersonAnimation constructor; moving this below the switch would hand them whatever
            // shadow held before.
            shadow = Level.Content.Load<Texture2D>("Graphics/Overlays/Shadow");
            // Starts this person targeting index 0; nothing else in this file changes it.
            currentplayertarget = 0;
                // Cases match exact values, so the order of ids in the list and the gaps between
                // them have no effect on matching. A type with no case keeps the defaults above
                // and runs no setup at all.
                switch (type)
                {
                    // Types 1 to 5 share InitiateRandomThug and differ only in the stats set
                    // around the call. InitiateRandomThug writes only fightAnimation, loottype and
                    // weight, so it does not matter whether these stats come before or after it.
                    case 1:
                        JumpKickDefense = 10;
                        InitiateRandomThug();
                        break;
                    case 2:
                        // Faster walker with strike defense 60 and snipetendancy 100, the same
                        // snipetendancy the cocktail thrower gets.
                        WalkSpeed = 40f;
                        StrikeDefense = 60;
                        snipetendancy = 100;
                        InitiateRandomThug();
                        break;
                    case 3:
                        InitiateRandomThug();
                        // One roll picks the carried object: below 60 gives object 9, 60 to 79
                        // gives 10, 80 and up gives 11. For example r = 72 fails the first test
                        // and passes the second, so object 10 is added at this person's position
                        // with this person passed in.
                        int r = fightscene.GetRandom();
                        if (r < 60)
                        {
                            fightscene.AddObject(position, 9, null, this);
                        }
                        else if (r < 80)
                        {
                            fightscene.AddObject(position, 10, null, this);
                        }
                        else
                        {
                            fightscene.AddObject(position, 11, null, this);
                        }
                        // Carrying an object slows the walk to 30 and moves idle and jump to
                        // animation 22 and walk and run to 23. InitiateAnarchist and
                        // InitiateRedBandanaTough apply the same animation, maxsenseTime,
                        // kodamagelimit and maxhealth values when their held-object roll succeeds.
                        WalkSpeed = 30f;
                        isHoldingObject = true;
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                        // Shorter maxsenseTime than the 1 InitiateGeneric uses, and kodamagelimit
                        // 11 with maxhealth 33, against 5 and 5 in that baseline.
                        maxsenseTime = 0.75f;
                        kodamagelimit = 11;
                        maxhealth = 33;
                        break;
                    // Thug variant that differs only by jump kick defense 60, set after the shared
                    // setup since that setup does not touch it.
                    case 4:
                        InitiateRandomThug();
                        JumpKickDefense = 60;
                        break;
                    // Fastest plain thug at walk speed 50, with kodamagelimit 12 and maxhealth 38,
                    // one and five above the held-object thug.
                    case 5:
                        InitiateRandomThug();
                        WalkSpeed = 50f;
                        kodamagelimit = 12;
                        maxhealth = 38;
                        break;
                    // From here each case hands the whole setup to one dedicated method, which
                    // builds the animation and sets that type's stats itself.
                    case 6:
                        InitiateBrownCultist();
                        break;
                    case 7:
                        InitiateHornedCultist();
                        break;
                    case 8:
                        InitiateBrownCultElder();
                        break;
                    case 105:
                        InitiateCultHighPriest();
                        break;
                    case 9:
                        InitiatePrisoner();
                        break;
                    case 10:
                        InitiateRiotCop();
                        break;
                    case 11:
                        InitiateGiant();
                        break;
                    case 189:
                        InitiateGiantAnarchist();
                        break;
                    case 190:
                        InitiateBillBoss();
                        break;
                    case 12:
                        InitiateExecutioner();
                        break;
                    case 13:
                        InitiateSuit();
                        break;
                    case 186:
                        InitiateSuingLawyer();
                        break;
                    case 14:
                        InitiateBlueJacket();
                        break;
                    case 15:
                        InitiateBigExecutioner();
                        break;
                    case 16:
                        InitiateBigSuit();
                        break;
                    case 17:
                        InitiateCocktailThrower();
                        break;
                    case 18:
                        InitiateBlueRadiationSuite();
                        break;
                    case 19:
                        InitiateYellowRadiationSuit();
                        break;
                    case 20:
                        InitiateFatWifeBeater();
                        break;
                    case 21:
                        InitiateWrestler();
                        break;
                    case 22:
                        InitiateLuchador();
                        break;
                    case 23:
                        InitiateDrugZombie();
                        break;
                    case 24:
                        InitiateNinja();
                        break;
                    case 27:
                        InitiateNinja2();
                        break;
                    case 175:
                        InitiateNinjaOnGolfCart();
                        break;
                    case 176:
                        InitiateStripperNun();
                        break;
                    case 196:
                        InitiateStripperWoman();
                        break;
                    case 187:
                        InitiateStripper1();
                        break;
                    case 195:
                        InitiateStripperOnMotorcycle();
                        break;
                    case 188:
                        InitiateLeatherDaddy();
                        break;
                    case 193:
                        InitiateConstructionWorker();
                        break;
                    case 194:
                        InitiateTeenGirl();
                        break;
                    case 25:
                        InitiateSumoBoss();
                        break;
                    case 26:
                        InitiateSunsetSuit();
                        break;
                    case 28:
                        InitiatePrisonerBoss();
                        break;
                    case 29:
                        InitiateBirdBoss();
                        break;
                    case 30:
                        InitiateFatBoss();
                        break;
                    case 31:
                        InitiateGorp();
                        break;
                    case 32:
                        InitiateShooter();
                        break;
                    case 33:
                        InitiateAssaultRifleShooter();
                        break;
                    case 34:
                        InitiateMiniGunShooter();
                        break;
                    case 232:
                        InitiateRobotWithMiniGun();
                        break;
                    case 35:
                        InitiateGiantZombie();
                        break;
                    case 197:
                        InitiateCemeteryBoss();
                        break;
                    case 199:
                        InitiateMutantBoss();
                        break;
                    case 36:
                        InitiateGreenCowl();
                        break;
                    case 37:
                        InitiateRedCowl();
                        break;
                    case 38:
                        InitiateBlueVestBoss();
                        break;
                    case 39:
                        InitiateGreenVestBoss();
                        break;
                    case 40:
                        InitiateChemicalBoss();
                        break;
                    case 41:
                        InitiateAnarchist();
                        break;
                    case 42:
                        InitiateAnarchistWithCocktail();
                        break;
                    case 43:
                        InitiateRedBandanaTough();
                        break;
                    case 44:
                        InitiateEvilDoctor();
                        break;
                    case 116:
                        InitiateSharkMan();
                        break;
                    case 230:
                        InitiateCyborgSharkMan();
                        break;
                    case 229:
                        InitiateCyborgRat();
                        break;
                    case 184:
                        InitiateRatMan();
                        break;
                    case 185:
                        InitiatePigMan();
                        break;
                    case 45:
                        InitiateBeachGoer();
                        break;
                    case 239:
                        InitiateBeachGoerNoWeapon();
                        break;
                    case 46:
                        InitiateSuitBoss1();
                        break;
                    case 47:
                        InitiateRedNinjaGeneric();
                        break;
                    case 48:
                        InitiateDerbyGirlBlack();
                        break;
                    case 49:
                        InitiateNurse();
                        break;
                    case 50:
                        InitiateNurseWithCocktails();
                        break;
                    case 51:
                        InitiateRiotCopBoss();
                        break;
                    case 52:
                        InitiateNurseKungFuBoss();
                        break;
                    case 227:
                        InitiateCyborgNurseKungFu();
                        break;
                    case 228:
                        InitiateCyborgChemicalBoss();
                        break;
                    case 53:
                        InitiateTweety();
                        break;
                    case 54:
                        InitiateStrongLuchador();
                        break;
                    case 55:
                        InitiateSuicideBomber();
                        break;
                    case 56:
                        InitiateBikerBoss();
                        break;
                    case 57:
                        InitiateBiker();
                        break;
                    case 58:
                        InitiateWarehouseWorker();
                        break;
                    case 59:
                        InitiateSuperFat();
                        break;
                    case 60:
                        InitiateSuperFatBusiness();
                        break;
                    case 61:
                        InitiateLuchadorSuit();
                        break;
                    case 191:
                        InitiateFashionableThug();
                        break;
                    case 62:
                        InitiateLuchadorOnMotorcycle();
                        break;
                    case 182:
                        InitiateForkLifter2();
                        break;
                    case 63:
                        InitiateBlurryMaster();
                        break;
                    case 64:
                        InitiateMasterChef1();
                        break;
                    case 65:
                        InitiateMasterChef2();
                        break;
                    case 66:
                        InitiateMasterChef3();
                        break;
                    case 67:
                        InitiateMilitary();
                        break;
                    case 68:
                        InitiateMilitaryWithAssaultRifle();
                        break;
                    case 69:
                        InitiateFlameThrower();
                        break;
                    case 231:
                        InitiateRobotFlameThrower();
                        break;
                    case 70:
                        InitiateKony();
                        break;
                    case 71:
                        InitiateGoggles();
                        break;
                    case 72:
                        InitiateGoggles2();
                        break;
                    case 73:
                        InitiateGoggles3();
                        break;
                    case 183:
                        InitiateCenturion();
                        break;
                    case 74:
                        InitiateGogglesInvincible();
                        break;
                    case 75:
                        InitiateGregMiller();
                        break;
                    case 76:
                        InitiateNudist();
                        break;
                    case 77:
                        InitiateGiantNudist();
                        break;
                    case 78:
                        InitiateSuperFatNazi();
                        break;
                    case 174:
                        InitiateNaziBoss();
                        break;
                    case 80:
                        InitiateSkinhead();
                        break;
                    case 172:
                        InitiateKKKMember();
                        break;
                    case 81:
                        InitiateKidnapperInSuit();
                        break;
                    case 82:
                        InitiateMaskedManInSuit();
                        break;
                    case 83:
                        InitiateGiantMaskedManInSuit();
                        break;
                    case 84:
                        InitiateIndustrialButcher();
                        break;
                    case 85:
                        InitiateGiantButcher();
                        break;
                    case 192:
                        InitiateButcherBoss();
                        break;
                    case 86:
                        InitiateSkunkMaster();
                        break;
                    case 87:
                        InitiateTallGiant();
                        break;
                    case 88:
                        InitiateHugeGiant();
                        break;
                    case 89:
                        InitiateHugeConstructionSiteBoss();
                        break;
                    case 90:
                        InitiateHugeGiantGreen();
                        break;
                    case 91:
                        InitiateHugeYachtBoss();
                        break;
                    case 198:
                        InitiateHugeSwami();
                        break;
                    case 92:
                        InitiateHugeBikerBoss();
                        break;
                    case 173:
                        InitiateHugeNakedBoss();
                        break;
                    case 181:
                        InitiateHammer();
                        break;
                    case 95:
                        InitiateHugePrisonBoss();
                        break;
                    case 93:
                        InitiateSkullMaskBiker();
                        break;
                    case 94:
                        InitiateBikerOnMotorcycle();
                        break;
                    case 106:
                        InitiateBikerOnMotorcycle2();
                        break;
                    case 107:
                        InitiateParanoidParker();
                        break;
                    case 108:
                        InitiateLeaker();
                        break;
                    case 109:
                        InitiateBobjuzz();
                        break;
                    case 110:
                        InitiateJill();
                        break;
                    case 111:
                        InitiateChetDoable();
                        break;
                    case 112:
                        InitiateHipHop();
                        break;
                    case 96:
                        InitiateHugeCultBoss();
                        break;
                    case 97:
                        InitiateBikerWithChain();
                        break;
                    case 98:
                        InitiateBikerWithKnife();
                        break;
                    case 99:
                        InitiateHugeAliAlsawaf();
                        break;
                    case 100:
                        InitiateCultWife1();
                        break;
                    case 101:
                        InitiateCultWife2();
                        break;
                    case 102:
                        InitiateBikerChick();
                        break;
                    case 103:
                        InitiateHans();
                        break;
                    case 113:
                        InitiateDarkAssaultRifleShooter();
                        break;
                    case 114:
                        InitiateHugeDarkGiant();
                        break;
                    case 115:
                        InitiateMilkmanDouble();
                        break;
                    case 179:
                        InitiateMilkman();
                        break;
                    case 180:
                        InitiateHugeMilkBot();
                        break;
                    case 117:
                        InitiateRedNinjaBoss();
                        break;
                    case 118:
                        InitiateZombie();
                        break;
                    case 119:
                        InitiateVampire();
                        break;
                    case 120:
                        InitiateGreenSkull();
                        break;
                    case 122:
                        InitiateZombieFemale();
                        break;
                    case 121:
                        InitiateZombieSoldier();
                        break;
                    case 123:
                        InitiateHugeWereWolf();
                        break;
                    case 124:
                        InitiateHugeDeadBoss();
                        break;
                    case 125:
                        InitiateTanSkull();
                        break;
                    case 126:
                        InitiateShadow();
                        break;
                    case 234:
                        InitiateSharkWithGun();
                        break;
                    case 235:
                        InitiateRatWithGun();
                        break;
                    case 236:
                        InitiateSuicideRobot();
                        break;
                    case 237:
                        InitiateCyborgGator();
                        break;
                    case 238:
                        InitiateHugeDoubleSpeed();
                        break;
                    case 233:
                        InitiateRobotOnMotorcycle();
                        break;
                    case 127:
                        InitiateRobot1();
                        break;
                    case 128:
                        InitiateRobot2();
                        break;
                    case 129:
                        InitiateRobot3();
                        break;
                    case 130:
                        InitiateBigRobot();
                        break;
                    case 177:
                        InitiateHugeRobotBoss();
                        break;
                    case 131:
                        InitiateJesseCox();
                        break;
                    case 132:
                        InitiateDodger();
                        break;
                    case 79:
                        InitiateLabTech();
                        break;
                    case 104:
                        InitiateEvilPageantContestant();
                        break;
                    case 133:
                        InitiateDojoMaster();
                        break;
                    case 134:
                        InitiateTrainer2();
                        break;
                    case 135:
                        InitiateFriendlyRiotCop();
                        break;
                    case 136:
                        InitiateCivilian();
                        break;
                    case 137:
                        InitiateDoctor();
                        break;
                    case 138:
                        InitiateMutant();
                        break;
                    case 139:
                        InitiateWhiteHelmetRiotCop();
                        break;
                    case 140:
                        InitiateFriendlyCultist();
                        break;
                    case 141:
                        InitiateSignCarryingCultist1();
                        break;
                    case 142:
                        InitiateSignCarryingCultist2();
                        break;
                    case 143:
                        InitiateSignCarryingCultist3();
                        break;
                    case 144:
                        InitiateFriendlyNurseKungFu();
                        break;
                    case 145:
                        InitiateNakedCivilian();
                        break;
                    case 147:
                        InitiateBillGildan();
                        break;
                    case 148:
                        InitiateTareanJones();
                        break;
                    case 150:
                        InitiateWinterKewl();
                        break;
                    case 149:
                        InitiateStenBaples();
                        break;
                    case 151:
                        InitiateCathy();
                        break;
                    case 152:
                        InitiatePhil();
                        break;
                    case 158:
                        InitiateLauraKate();
                        break;
                    case 153:
                        InitiateOrderlyKarate();
                        break;
                    case 154:
                        InitiateBenjaminSpanklin();
                        break;
                    case 157:
                        InitiateGlassPuncher();
                        break;
                    case 155:
                        InitiateCarThrower();
                        break;
                    case 156:
                        InitiateDogThrower();
                        break;
                    case 159:
                        InitiateBean();
                        break;
                    // Id 146 runs the same setup as id 81, so the two types end with the same
                    // stats and differ only where the setup reads Type.
                    case 146:
                        InitiateKidnapperInSuit();
                        break;
                    case 160:
                        InitiatePageantContestant();
                        break;
                    case 161:
                        InitiateMissChina();
                        break;
                    case 162:
                        InitiateMissCanada();
                        break;
                    case 163:
                        InitiateMissFrance();
                        break;
                    case 164:
                        InitiateMissRussia();
                        break;
                    case 165:
                        InitiateMissJapan();
                        break;
                    case 166:
                        InitiateMissUK();
                        break;
                    case 167:
                        InitiateMissUSA();
                        break;
                    case 168:
                        InitiateMissBrazil();
                        break;
                    case 169:
                        InitiateMissMexico();
                        break;
                    case 170:
                        InitiateDoorMan();
                        break;
                    case 171:
                        InitiateProtester();
                        break;
                    case 178:
                        InitiateVan();
                        break;
                    case 205:
                        InitiateHizbolliaRaider();
                        break;
                    case 218:
                        InitiateHizbolliaRaiderWithGun();
                        break;
                    case 219:
                        InitiateHizbolliaGiantRaider();
                        break;
                    case 209:
                        InitiateHizbolliaYouth();
                        break;
                    case 226:
                        InitiateHizbolliaZombieSheik();
                        break;
                    case 225:
                        InitiateHizbolliaZombieMotorcycleRider();
                        break;
                    case 222:
                        InitiateHizbolliaGhostWanderer();
                        break;
                    case 220:
                        InitiateHizbolliaZombieYouth();
                        break;
                    case 221:
                        InitiateHizbolliaZombieWithGun();
                        break;
                    case 224:
                        InitiateHizbolliaZombieSuicideBomber();
                        break;
                    case 223:
                        InitiateHizbolliaZombieCocktailThrower();
                        break;
                    case 212:
                        InitiateHizbolliaCocktailThrower();
                        break;
                    case 213:
                        InitiateHizbolliaGreenSheik();
                        break;
                    case 214:
                        InitiateHizbolliaWhiteSheik();
                        break;
                    case 211:
                        InitiateHizbolliaBeret();
                        break;
                    case 210:
                        InitiateHizbolliaWraith();
                        break;
                    case 215:
                        InitiateHizbolliaSkeletonHizbollian();
                        break;
                    case 207:
                        InitiateHizbolliaWanderer();
                        break;
                    case 217:
                        InitiateHizbolliaWandererDead();
                        break;
                    case 216:
                        InitiateHizbolliaBigWanderer();
                        break;
                    case 208:
                        InitiateHizbolliaCamelRider();
                        break;
                    case 206:
                        InitiateHizbolliaSuicideBomber();
                        break;
                    case 200:
                        InitiateHizbolliaDoomHam();
                        break;
                    case 201:
                        InitiateHizbolliaTrannyAli();
                        break;
                    case 202:
                        InitiateHizbolliaHasanNasrallah();
                        break;
                    case 203:
                        InitiateHizbolliaGrandHizbollian();
                        break;
                    case 204:
                        InitiateHizbolliaMullahDoom();
                        break;
                }

            // The box is 40 percent of the frame width wide and 80 percent of the frame width
            // tall, centred horizontally and resting on the frame's bottom edge. With FrameWidth
            // 100 and FrameHeight 120: width 40, xoffset (100 - 40) / 2 = 30, height 80, yoffset
            // 120 - 80 = 40, giving Rectangle(30, 40, 40, 80). The int casts truncate: FrameWidth
            // 33 gives width 13, xoffset 10, height 26.
            int toparmandlegscollwidth = (int)(fightAnimation.FrameWidth * 0.4);
            int xoffset = (fightAnimation.FrameWidth - toparmandlegscollwidth) / 2;

            int toparmandlegscollheight = (int)(fightAnimation.FrameWidth * 0.8);
            int yoffset = fightAnimation.FrameHeight - toparmandlegscollheight;

            // localBounds is relative to the animation frame, and it depends on whichever
            // animation the setup method created, so it can only be computed after the switch.
            localBounds = new Rectangle(xoffset, yoffset, toparmandlegscollwidth, toparmandlegscollheight);
            // altbodyblack and altlegsblack are read after setup so a setup method can set them;
            // they switch BodyColor2 and LegColor2 on the animation just built to black.
            if (altbodyblack)
            {
                fightAnimation.BodyColor2 = Color.Black;
            }
            if (altlegsblack)
            {
                fightAnimation.LegColor2 = Color.Black;
            }
            // Uses bodysize as the setup method left it, not the 0 default. InitiateSharkMan, for
            // example, sets 1 and so gets strikeheight 45 and heldobjectdrawoffset -10.
            // lifebaryextraoffset is added to, not assigned, so a value already there is kept: 5
            // becomes 17 for size 1, or 49 for size 3. Other sizes get no adjustment here.
            if (bodysize == 1)
            {
                strikeheight = 45;
                heldobjectdrawoffset = -10;
                lifebaryextraoffset += 12;
            }
            else if (bodysize == 3)
            {
                lifebaryextraoffset += 44;
            }
        }
        /// <summary>
        /// Bakes a 35 by 42 texture of this person frozen in a block and stores it in luciteblock.
        /// Persons of a non-zero size, bosses, spawned ones, and everyone when the scene has
        /// RenderLuciteOff set get no texture. Instead they are flagged cantBeFrozenInLucite, and
        /// the method returns before touching the graphics device.
        /// </summary>
        public void RenderLuciteBlock()
        {
            if (bodysize != 0 || isBoss || wasSpawned || fightscene.RenderLuciteOff)
            {
                cantBeFrozenInLucite = true;
                return;
            }
            // Picks the sprite frame shown inside the block: rolls below 20 give frame 18, 20 to
            // 39 frame 20, 40 to 59 frame 51, 60 to 79 frame 52, and 80 or more keep the default
            // 19. A roll of 45 fails the first two tests and lands on frame 51.
            int index = 19;
            int i = fightscene.GetRandom();
            if (i < 20)
            {
                index = 18;
            }
            else if (i < 40)
            {
                index = 20;
            }
            else if (i < 60)
            {
                index = 51;
            }
            else if (i < 80)
            {
                index = 52;
            }
            // A new render target is created on every call, sized exactly like the two sheet
            // slices drawn into it so each slice covers it fully.
            RenderTarget2D newluciteblock = new RenderTarget2D(Global.ScreenManager.GraphicsDevice, 35, 42);
            // Redirecting the device sends every draw until SetRenderTarget(null) below into the
            // block texture. Clearing to transparent first leaves pixels outside the drawn artwork
            // see-through instead of holding undefined contents.
            Global.ScreenManager.GraphicsDevice.SetRenderTarget(newluciteblock);
            Global.ScreenManager.GraphicsDevice.Clear(Color.Transparent);
            // Scale (1, 1, 0) with a zero translation leaves x and y unchanged, so the positions
            // below are plain pixels of the 35 by 42 target.
            Matrix transform = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0f, 0f, 0f);
            // PointClamp samples the nearest texel so the pixel art is not smoothed. With
            // FrontToBack sorting the draws are ordered by the layer depth values passed below, 1
            // and 3, not by call order alone.
            Global.ScreenManager.SpriteBatchRenderer.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);
            // First slice: the 35 by 42 region at x 418, y 1867 of ObjectSheet[2], drawn over the
            // whole target at depth 1.
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(0, 0, 35, 42), new Rectangle(418, 1867, 35, 42), Color.White, 0f, new Vector2(0f, 0f), SpriteEffects.None, 1f);
            // The chosen frame is drawn at (17, 41), about the horizontal middle of the 35-pixel
            // width and one row above the bottom of the 42-pixel height, honouring the person's
            // current flip.
            sprite.RenderFrame(Global.ScreenManager.SpriteBatchRenderer, new Vector2(17f, 41f), flip, Color.White, 0f, 2f, index);
            // Second slice: the 35 by 42 region directly right of the first (418 + 35 = 453),
            // drawn at depth 3.
            Global.ScreenManager.SpriteBatchRenderer.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(0, 0, 35, 42), new Rectangle(453, 1867, 35, 42), Color.White, 0f, new Vector2(0f, 0f), SpriteEffects.None, 3f);
            // End flushes the sorted batch into the render target; the texture is complete only
            // after this, which is why luciteblock is assigned afterwards.
            Global.ScreenManager.SpriteBatchRenderer.End();
            luciteblock = newluciteblock;
            // Restores the default back buffer so later frame drawing does not land in the block
            // texture.
            Global.ScreenManager.GraphicsDevice.SetRenderTarget(null);
        }
        /// <summary>
        /// Builds an untinted animation from Type's parts, then assigns each movement, animation
        /// and combat field it lists, leaving no values from earlier setup in those fields. The
        /// animation is constructed with bodysize as it was on entry. The assignment of 1 comes
        /// afterwards, so it reaches later readers of bodysize but not this animation.
        /// </summary>
        public void InitiateGeneric()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            bodysize = 1;
            collisionsize = 1;
            // idle, defaultidle and holdidle all start at 0 here; the held-object branches in this
            // file move idleanimation alone to 22.
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;
            pointanimation = 40;
            tauntanimation1 = 41;
            tauntanimation2 = 42;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;
            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;
            // Running is nearly three times walking (100 against 35), and dashattackspeed matches
            // the run speed.
            RunSpeed = 100f;
            WalkSpeed = 35f;
            dashattackspeed = 100f;
            maxsenseTime = 1f;
            maxsenseTime2 = 5f;
            maxescapeholdTime = 1f;
            // maxhealth 5 and kodamagelimit 5, against 33 and 11 for the held-object thugs and 40
            // for SharkMan and RatMan.
            maxhealth = 5;
            givesexperience = 30;
            kodamagelimit = 5;
            name = "Generic";
            PreferredAttackRange = 10;
            strengthrequiredtograb = 2f;
            standingjumpchance = 20f;
            // Every defense starts at 0 except StompDefense at 90.
            JumpKickDefense = 0;
            DashDefense = 0;
            BeeDefense = 0;
            StrikeDefense = 0;
            StompDefense = 90;
            ProjectileDefense = 0;
            ProjectileKnockBack = 0;
            knockbackopponent = 0;
            ChargeRange = 4;
            ChargeStrength = 25;
            CounterAttack = 0;
            wigglestoescape = 20;
            Strength = 5;
            ChanceOfCombo = 50;
            throwscocktails = false;
            spinkicks = false;
            // The attack_ fields, suicidebombing and the huge-grab fields start at -100, while the
            // probability fields start at 0 and the ability flags at false. Setup methods in this
            // file set attack_jumpkick and attack_flashkick to values between 0 and 60.
            attack_jumpkick = -100;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;
            weight = 5;
            snipetendancy = 0;
        }
        /// <summary>
        /// Gives a thug independent flesh, leg and torso tints from three separate rolls, builds
        /// the animation with them, then rolls a loot type. Each roll is brought into range by
        /// subtracting 10, or 20 for the torso, while it is too large. A flesh roll of 57 steps 47,
        /// 37, 27, 17, 7 and picks fleshColors[7]; a torso roll of 57 steps 37, 17 and picks
        /// bodyColors[17].
        /// </summary>
        private void InitiateRandomThug()
        {
            int r = fightscene.GetRandom();
            while (r > 9)
            {
                r -= 10;
            }
            Color fleshcolor = fleshColors[r];
            r = fightscene.GetRandom();
            while (r > 9)
            {
                r -= 10;
            }
            Color legcolor = legColors[r];
            r = fightscene.GetRandom();
            while (r > 19)
            {
                r -= 20;
            }
            Color torsocolor = bodyColors[r];

            // The body and flesh choices come back as Vector2 pairs whose X and Y are cast to int
            // for the constructor; the head and legs are fetched inline for the same Type.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // fleshcolor is passed twice, after the head and after the flesh coordinates, so both
            // parts share one tint, while the torso and legs get their own rolled colours.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), fleshcolor, (int)randomflesh.X, (int)randomflesh.Y, fleshcolor, (int)randombody.X, (int)randombody.Y, torsocolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            // Loot type is reduced by subtracting 5 while above 5: a roll of 13 becomes 8, then 3.
            // It replaces the loottype 1 default from LoadContent.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
            // Thugs from this path all get weight 1, against 5 in InitiateGeneric.
            weight = 1;
        }
        /// <summary>
        /// Sets base stats first, then may arm a non-boss with a weapon object, then tints with the
        /// red-bandana leg and torso palettes instead of the thug palettes. isBoss is read here, so
        /// it must already hold its final value when LoadContent runs.
        /// </summary>
        public void InitiateAnarchist()
        {
            JumpKickDefense = 10;
            WalkSpeed = 30f;
            StrikeDefense = 60;
            snipetendancy = 20;
            if (!isBoss)
            {
                // A roll below 25 arms the anarchist. A second roll then picks object 9 below 33,
                // object 10 from 33 to 65, or object 11 from 66 up. WalkSpeed is not changed in
                // this branch; it is already 30 from the top of the method.
                int r = fightscene.GetRandom();
                if (r < 25)
                {
                    int r2 = fightscene.GetRandom();
                    if (r2 < 33)
                    {
                        fightscene.AddObject(position, 9, null, this);
                    }
                    else if (r2 < 66)
                    {
                        fightscene.AddObject(position, 10, null, this);
                    }
                    else
                    {
                        fightscene.AddObject(position, 11, null, this);
                    }
                    isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                    maxsenseTime = 0.75f;
                    kodamagelimit = 11;
                    maxhealth = 33;
                }
            }
            int r3 = fightscene.GetRandom();
            while (r3 > 9)
            {
                r3 -= 10;
            }
            Color fleshcolor = fleshColors[r3];
            // Leg index is reduced by 8 while above 8: 20 becomes 12, then 4, and 16 becomes 8.
            int r4 = fightscene.GetRandom();
            while (r4 > 8)
            {
                r4 -= 8;
            }
            Color legcolor = RedBandanaLegColors[r4];
            // Torso index is reduced by 10 while above 10: 37 becomes 27, 17, 7, and 20 becomes
            // 10.
            int r5 = fightscene.GetRandom();
            while (r5 > 10)
            {
                r5 -= 10;
            }
            Color torsocolor = RedBandanaBodyColors[r5];

            // Animation construction matches InitiateRandomThug apart from the palettes, and loot
            // is rolled the same way afterwards.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), fleshcolor, (int)randomflesh.X, (int)randomflesh.Y, fleshcolor, (int)randombody.X, (int)randombody.Y, torsocolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
            // attack_jumpkick 0, against 50 for InitiateRedBandanaTough and 60 for RatMan.
            attack_jumpkick = 0;
            downdialog1 = "PAIN.";
            downdialog2 = "HURTS.";
        }
        /// <summary>
        /// Always attaches object 29 at setup, with no held-object roll and no isBoss check. Flesh,
        /// leg and torso use the same reductions and palettes as InitiateAnarchist, so equal roll
        /// values give equal tints.
        /// </summary>
        public void InitiateAnarchistWithCocktail()
        {
            JumpKickDefense = 20;
            WalkSpeed = 40f;
            throwscocktails = true;
            int r = fightscene.GetRandom();
            // maxsenseTime 0.55 is below the 0.75 of the held-object branches and the 1 of
            // InitiateGeneric.
            maxsenseTime = 0.55f;
            kodamagelimit = 11;
            maxhealth = 33;
            fightscene.AddObject(position, 29, null, this);
            // HeldObject is dereferenced straight after AddObject, so it must be non-null by this
            // point; the object is then switched inactive.
            HeldObject.IsActive = false;
            snipetendancy = 100;
            StrikeDefense = 45;
            // ChargeRange 12 is three times the 4 InitiateGeneric sets.
            ChargeRange = 12;
            int r2 = fightscene.GetRandom();
            while (r2 > 15)
            {
                r2 -= 15;
            }
            string redbandana = RedBandanaHeadPaths[r2];
            int r3 = fightscene.GetRandom();
            while (r3 > 9)
            {
                r3 -= 10;
            }
            Color fleshcolor = fleshColors[r3];
            int r4 = fightscene.GetRandom();
            while (r4 > 8)
            {
                r4 -= 8;
            }
            Color legcolor = RedBandanaLegColors[r4];
            int r5 = fightscene.GetRandom();
            while (r5 > 10)
            {
                r5 -= 10;
            }
            Color torsocolor = RedBandanaBodyColors[r5];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), fleshcolor, (int)randomflesh.X, (int)randomflesh.Y, fleshcolor, (int)randombody.X, (int)randombody.Y, torsocolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
        }
        /// <summary>
        /// Later assignments in this method win: CounterAttack ends at 10 and StrikeDefense at 4.
        /// maxhealth ends at 35 unless the held-object branch runs, which lowers it to 33. Spin
        /// kicks are enabled for every instance.
        /// </summary>
        public void InitiateRedBandanaTough()
        {
            JumpKickDefense = 50;
            WalkSpeed = 40f;
            StrikeDefense = 60;
            snipetendancy = 10;
            CounterAttack = 20;
            spinkicks = true;
            maxhealth = 35;
            CounterAttack = 10;
            StrikeDefense = 4;
            // Same held-object branch as InitiateAnarchist: skipped for bosses, taken on a roll
            // below 25, object chosen at 33 and 66.
            if (!isBoss)
            {
                int r = fightscene.GetRandom();
                if (r < 25)
                {
                    int r2 = fightscene.GetRandom();
                    if (r2 < 33)
                    {
                        fightscene.AddObject(position, 9, null, this);
                    }
                    else if (r2 < 66)
                    {
                        fightscene.AddObject(position, 10, null, this);
                    }
                    else
                    {
                        fightscene.AddObject(position, 11, null, this);
                    }
                    isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                    maxsenseTime = 0.75f;
                    kodamagelimit = 11;
                    maxhealth = 33;
                }
            }
            int r3 = fightscene.GetRandom();
            while (r3 > 9)
            {
                r3 -= 10;
            }
            Color fleshcolor = fleshColors[r3];
            int r4 = fightscene.GetRandom();
            while (r4 > 8)
            {
                r4 -= 8;
            }
            Color legcolor = RedBandanaLegColors[r4];
            int r5 = fightscene.GetRandom();
            while (r5 > 10)
            {
                r5 -= 10;
            }
            Color torsocolor = RedBandanaBodyColors[r5];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), fleshcolor, (int)randomflesh.X, (int)randomflesh.Y, fleshcolor, (int)randombody.X, (int)randombody.Y, torsocolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
            // attack_jumpkick 50 is set last, after the loot roll; the held-object branch does not
            // touch it.
            attack_jumpkick = 50;
        }
        /// <summary>
        /// Fixed look with no colour rolls: untinted head and flesh, teal torso and legs. There is
        /// no loot roll either, so loottype stays as it was on entry.
        /// </summary>
        public void InitiateEvilDoctor()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Teal, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);
            // talkanimation 64 is shared with SharkMan and RatMan; InitiateGeneric uses 40.
            talkanimation = 64;
            attack_jumpkick = 10;
        }
        /// <summary>
        /// bodysize is set to 1 before the animation is built, so the animation is constructed at
        /// size 1 and LoadContent's size-1 adjustments apply afterwards. The second constructor
        /// argument is 1 here, where the other setups in this file pass 0.
        /// </summary>
        public void InitiateSharkMan()
        {
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color bandanamask = new Color(33, 33, 33);
            // Untinted head, dark gray flesh, sea-green torso and legs.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), (Color.White), (int)randomflesh.X, (int)randomflesh.Y, Color.DarkGray, (int)randombody.X, (int)randombody.Y, Color.SeaGreen, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SeaGreen, shadow, this);
            talkanimation = 64;
            attack_jumpkick = 10;
            // 40 health, jump kick 10, flash kick 50, spin kicks and CounterAttack 20.
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 20;
        }
        /// <summary>
        /// Built at whatever bodysize it has on entry, 0 when reached from LoadContent, with gray
        /// flesh and untinted head, torso and legs. Against SharkMan it gets jump kick 60 instead
        /// of 10, CounterAttack 80 instead of 20, and snipetendancy 80.
        /// </summary>
        public void InitiateRatMan()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), (Color.White), (int)randomflesh.X, (int)randomflesh.Y, Color.Gray, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            talkanimation = 64;
            attack_jumpkick = 60;
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 80;
            snipetendancy = 80;
            // Applied after construction: the head is drawn offset by (0, -2), and walking uses
            // animation 109 instead of whatever walkanimation held before.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
            walkanimation = 109;
        }
    }
}

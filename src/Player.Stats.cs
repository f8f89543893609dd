/*
 * Sets up and maintains a fighter's per-character numbers: DefineCharacteristics fills animation
 * indices, health, special, attribute values and perk-driven limits from the per-gamer tables in
 * Global.playerglobals, and LoadContent then builds the sprite animation and collision box for the
 * current type. During a fight, CollectLoot, AddToComboChain and the AddExperience overloads feed
 * experience, special and health back into those same tables, and AddExperience calls LevelUp when
 * the stored experience passes experience_nextlevel. experienceNeededForLevel is the one
 * level-to-experience table that both the next-level target and Percent_To_NextLevel read.
 * AddHealth, FirstAid and SmallFirstAid cap health at maxhealth, while StartRageMode and
 * EndRageMode switch the rage multipliers on and off.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    partial class Player
    {

        /// <summary>
        /// Resets the fighter to its starting state for playertype in three stages: shared
        /// animation indices and stats, then perk-driven revive and phoenix limits, then a
        /// per-character switch that overrides some of those defaults. Values a case does not touch
        /// keep the shared defaults, and a type with no case keeps them all, because the switch has
        /// no default branch. Several fields are assigned only conditionally or added to rather
        /// than reset, so the order of steps inside this method decides the final values.
        /// </summary>
        public virtual void DefineCharacteristics(ValtaRaMember playertype)
        {
            // Shared animation indices that every character uses unless its case in the switch
            // below replaces them.
            holdingobjectanimation = 12;
            idleanimation = 0;
            storedidleanimation = 0;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            
            liftbluntanimation = 35;
            setdownbluntanimation = 37;
            swingbluntanimation = 24;
            swingandthrowbluntanimation = 195;

            liftknifeanimation = 85;
            setdownknifeanimation = 86;
            holdknifeanimation = 87;
            throwknifeanimation = 88;
            throwfromoverheadanimation = 21;
            hurtknifeanimation = 102;
            talkanimation = 79;
            talkknifeanimation = 79;

            // Default flash colour count; several cases raise or lower it.
            skillflashcolors = 4;


            defaultidleanimation = 0;

            flashkickcolor = 120;
            flashpunchcolor = 124;

            // The level lookup and the attributes below are indexed by the playertype parameter.
            int attval = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caLevel];
            // The target is the experience total for the level after the current one. For example,
            // level 3 gives experienceNeededForLevel(4) = 5000, which AddExperience compares
            // against and Percent_To_NextLevel uses as the upper bound.
            experience_nextlevel = this.experienceNeededForLevel(attval + 1);

            
            // The fighter starts alive, with health and special filled to the per-character maxima
            // read from the gamer's table.
            usedonlylife = false;
            isAlive = true;

            maxhealth = Global.playerglobals[(int)logicalgamerindex].CharacterMaxHealth[(int)playertype];
            maxskill = Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)playertype];
            health = maxhealth;
            skill = maxskill;
            // Base knockout damage limit, before the defense attribute is added a few lines below.
            kodamagelimit = 12;
            downTime = 0;
            knockbackTime = 0;


            // The five attribute values are cached in fields so the switch below can combine them
            // with per-character base values.
            strengthattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caStrength];
            speedattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caSpeed];
            defenseattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caDefense];
            specialattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caSpecial];
            uniqueattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)playertype, (int)CharacterAttribute.caUnique];



            // Defense raises the knockout limit; a defense attribute of 5 gives 12 + 5 = 17.
            kodamagelimit += defenseattributevalue;


            


                 // These perk lookups index by the type field rather than by playertype, and most
                 // cases of the switch below assign type. They therefore read whatever type held
                 // when this call began. RevivePushesNeeded changes only when the perk or debug
                 // mode applies; otherwise it keeps its earlier value.
                 if (Global.DebugMode || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.FULLHEARTREVIVE] == 1)
                    {
                    RevivePushesNeeded = 3;
                    }


                    // Debug mode or MOREPHOENIX gives two, EXTRAPHOENIX alone gives one, and with
                    // neither perk maxphoenix is left as it was.
                    if (Global.DebugMode || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.MOREPHOENIX] == 1)
                        maxphoenix = 2;
                    else
                        if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.EXTRAPHOENIX] == 1)
                        maxphoenix = 1;

            
     


            // Per-character overrides. Most cases set type, colour, speed, a base strength plus
            // the strength attribute, leglevel and defense, and add to skillrecoveryrate. Those
            // attribute-based parts are why the attribute fields must be read before the switch.
            switch (playertype)
            {
                // This case sets no type, speed, strength or defense, so those fields keep
                // whatever they already held; it only swaps animations and leglevel.
                case ValtaRaMember.robotunicorn:
                    {                        
                        kickanimation = 197;
                        leglevel = 16;

                        liftbluntanimation = 199;
                        setdownbluntanimation = 200;
                        idleanimation = 201;
                        ridinganimation = 202;
                    }
                    break;

                case ValtaRaMember.ogrady:
                    {
                        type = ValtaRaMember.ogrady;
                        uniformcolor = Color.White;
                        PlayerSpeed = 50;
                        strength = 6 + strengthattributevalue;
                        leglevel = 15;


                        defense = defenseattributevalue;
                        // The rate is added to rather than assigned, so it builds on whatever
                        // value the field holds on entry. The bonus is four percent of the special
                        // attribute; an attribute of 50 adds 200 / 100 = 2.
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;


                case ValtaRaMember.kid:
                    {
                        type = ValtaRaMember.kid;
                        uniformcolor = Color.White;
                        // Kid is faster than the 50 used by most cases and has its own lift,
                        // set-down and knife animation set, plus helicopter offsets set only here.
                        powerUpRunPower = 0.1f;
                        PlayerSpeed = 105;
                        liftbluntanimation = 80;
                        setdownbluntanimation = 81;

                        liftknifeanimation = 89;
                        setdownknifeanimation = 90;
                        holdknifeanimation = 91;
                        talkknifeanimation = 117;
                        throwknifeanimation = 92;
                        hurtknifeanimation = 103;

                        jumppitchbend = 0.8f;

                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);


                        helicopteryoffset = 0;
                        helicopterdepthoffset = 0;
                        catchhelicopterAnimation = 18;
                    }
                    break;


                case ValtaRaMember.steroid:
                    {
                        type = ValtaRaMember.steroid;
                        uniformcolor = Color.White;

                        liftknifeanimation = 97;
                        setdownknifeanimation = 98;
                        holdknifeanimation = 99;
                        throwknifeanimation = 100;
                        hurtknifeanimation = 105;
                        talkknifeanimation = 99;


                        PlayerSpeed = 40;
                        skillflashcolors = 6;
                        strength = 9 + strengthattributevalue;
                        jumppitchbend = 0.6f;

                        flashpunchcolor = 131;

                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;


                case ValtaRaMember.preston:
                    {
                        type = ValtaRaMember.preston;
                        uniformcolor = Color.White;
                        skillflashcolors = 6;
                        PlayerSpeed = 50;
                        strength = 8 + strengthattributevalue;
                        dashspinoutline = 135;
                        leglevel = 14;

                        defense = defenseattributevalue;
                        
                        
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.decapitan:
                    {
                        type = ValtaRaMember.decapitan;
                        uniformcolor = Color.White;
                        skillflashcolors = 6;
                        PlayerSpeed = 50;
                        strength = 7 + strengthattributevalue;
                        
                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.drkarate:
                    {
                        type = ValtaRaMember.drkarate;
                        uniformcolor = Color.White;

                        skillflashcolors = 5;
                        PlayerSpeed = 50;                        
                        strength = 5 + strengthattributevalue;
                        
                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += (((specialattributevalue * 4) / 100));

                        // Only this case assigns balance in this method; the other types keep the
                        // field's existing value.
                        balance = false;

                                              
                    }
                    break;

                case ValtaRaMember.hella:
                    {
                        type = ValtaRaMember.hella;
                        uniformcolor = Color.White;

                        liftbluntanimation = 82;
                        setdownbluntanimation = 83;

                        liftknifeanimation = 93;
                        setdownknifeanimation = 94;
                        holdknifeanimation = 95;
                        throwknifeanimation = 96;
                        talkknifeanimation = 118;
                        throwfromoverheadanimation = 101;
                        hurtknifeanimation = 104;


                        PlayerSpeed = 80;
                        skillflashcolors = 3;
                        strength = 4 + strengthattributevalue;
                        
                        jumppitchbend = 0.8f;
                        leglevel = 15;

                        dashsweepoutline = 127;


                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.beekeeper:
                    {
                        type = ValtaRaMember.beekeeper;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;

                        // Beekeeper assigns a base rate of 0.5 before adding the attribute bonus,
                        // so unlike the other cases it does not build on the previous rate.
                        skillrecoveryrate = 0.5f;
                        dashspinoutline = 137;
                        PlayerSpeed = 50;
                        strength = 4 + strengthattributevalue;
                        leglevel = 17;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.steve:
                    {
                        type = ValtaRaMember.steve;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 50;
                        strength = 5 + strengthattributevalue;
                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;



                case ValtaRaMember.ash:
                    {
                        type = ValtaRaMember.ash;
                        uniformcolor = Color.White;

                        skillflashcolors = 5;

                        // Uses the same lift, set-down and knife indices as the hella case.
                        liftbluntanimation = 82;
                        setdownbluntanimation = 83;

                        liftknifeanimation = 93;
                        setdownknifeanimation = 94;
                        holdknifeanimation = 95;
                        throwknifeanimation = 96;
                        talkknifeanimation = 118;
                        throwfromoverheadanimation = 101;
                        hurtknifeanimation = 104;



                        dashspinoutline = 139;
                        PlayerSpeed = 65;
                        skillflashcolors = 3;
                        strength = 4 + strengthattributevalue;
                        jumppitchbend = 0.8f;
                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;


                case ValtaRaMember.zotmeister:
                    {
                        type = ValtaRaMember.zotmeister;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 50;
                        strength = 5 + strengthattributevalue;
                        leglevel = 15;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);

                        dashsweepoutline = 129;
                    }
                    break;


                case ValtaRaMember.kodoshin:
                    {
                        type = ValtaRaMember.kodoshin;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 50;
                        strength = 5 + strengthattributevalue;
                        leglevel = 12;

                        // Shares its blunt-weapon animation indices with the lastboss case.
                        liftbluntanimation = 151;
                        setdownbluntanimation = 152;
                        swingbluntanimation = 153;
                        swingandthrowbluntanimation = 196;
                        kickanimation = 176;


                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                        
                    }
                    break;

                case ValtaRaMember.lastboss:
                    {
                        type = ValtaRaMember.lastboss;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 105;
                        strength = 15 + strengthattributevalue;
                        leglevel = 15;
                        
                        liftbluntanimation = 151;
                        setdownbluntanimation = 152;
                        swingbluntanimation = 153;
                        swingandthrowbluntanimation = 196;


                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);

                        


                        // The boss replaces both idleanimation and defaultidleanimation. Every
                        // other case that changes idle animation changes only idleanimation.
                        idleanimation = 155;
                        defaultidleanimation = 155;
                        kickanimation = 159;
                        backstrikeanimation = 160;
                        stompupanimation = 165;
                        stompdownanimation = 164;

                        
                        // Outside auto-scrolling scenes the boss starts already holding a newly
                        // created Object. That object is added to the scene's object list and
                        // stored in holdingthisobject and liftedobject, with isHoldingObject set
                        // to true.
                        if (fightscene.IsAutoScroll == false)
                        {
                            Object tempobject = new Object(level, fightscene, position, 47, this, null, -1, -1);
                            fightscene.Objects.Add(tempobject);
                            isHoldingObject = true;
                            holdingthisobject = tempobject;
                            liftedobject = tempobject;
                        }
                    }
                    break;


                case ValtaRaMember.milkman:
                    {
                        type = ValtaRaMember.milkman;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 75;
                        strength = 15 + strengthattributevalue;
                        leglevel = 14;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.wolfman:
                    {
                        type = ValtaRaMember.wolfman;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 100;
                        strength = 15 + strengthattributevalue;
                        leglevel = 14;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.greenmohamed:
                    {
                        // None of the four cases from here on sets leglevel, so it keeps its
                        // shared or previous value.
                        type = ValtaRaMember.greenmohamed;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 90;
                        strength = 10 + strengthattributevalue;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.redmohamed:
                    {
                        type = ValtaRaMember.redmohamed;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 50;
                        strength = 15 + strengthattributevalue;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.goldmohamed:
                    {
                        type = ValtaRaMember.goldmohamed;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 60;
                        strength = 12 + strengthattributevalue;

                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;

                case ValtaRaMember.alhazardous:
                    {
                        type = ValtaRaMember.alhazardous;
                        uniformcolor = Color.White;
                        skillflashcolors = 5;
                        PlayerSpeed = 80;
                        strength = 11 + strengthattributevalue;


                        defense = defenseattributevalue;
                        skillrecoveryrate += ((specialattributevalue * 4) / 100);
                    }
                    break;
            }








        }

        /// <summary>
        /// Re-reads the five attribute values for the current type field from the gamer's table. It
        /// only refreshes these fields. Strength, defense and kodamagelimit, which
        /// DefineCharacteristics derives from them, keep their old values until that method runs
        /// again.
        /// </summary>
        public void UpdateCharacteristics()
        {
            strengthattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caStrength];
            speedattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caSpeed];
            defenseattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caDefense];
            specialattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caSpecial];
            uniqueattributevalue = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caUnique];
        }

        /// <summary>
        /// Builds the fight animation from the sprite sheet at index type, derives the collision
        /// rectangle from its frame size, and starts animation 0. type must already be set, since
        /// it selects the sprite sheet; DefineCharacteristics sets it for every case except
        /// robotunicorn.
        /// </summary>
        public void LoadContent()

        {

            fightAnimation = new FightAnimation(this, Global.ScreenManager.CharacterSpriteSheets[(int)type], 0.10f, Global.ScreenManager.Shadow);


            // Calculate bounds within texture size.            
            float playerSize = fightAnimation.FrameWidth * 2.0f;
            // The box is 40% of the frame width, centred horizontally, and 80% of the frame width
            // tall, anchored to the frame bottom. A 200 by 250 frame gives width 80, left 60,
            // height 160 and top 90.
            int width = (int)(fightAnimation.FrameWidth * 0.40);
            int left = (fightAnimation.FrameWidth - width) / 2;
            int height = (int)(fightAnimation.FrameWidth * 0.80);
            int top = fightAnimation.FrameHeight - height;
            localBounds = new Rectangle(left, top, width, height);

            


            // Playback can start only once fightAnimation exists, because PlayAnimation is handed
            // that object.
            sprite.PlayAnimation(level, fightAnimation, 0);
        }

        /// <summary>
        /// Returns progress through the current level as a whole-number percentage. It returns 0
        /// when column 0 of the character's row is 50 or when the level span is not positive.
        /// </summary>
        public float Percent_To_NextLevel()
        {
        
            // Reads columns 0 and 1 of the character row by raw index; the method treats column 0
            // as the level and column 1 as the experience count.
            int attval = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type,0];
            if (attval == 50)
                return 0;

            int experience = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type,1];
        
            // Progress is measured from the current level's threshold up to experience_nextlevel.
            // At level 3 with 4000 experience, Before = 3000, r1 = 5000 - 3000 = 2000 and r2 =
            // 1000 * 100 = 100000, giving 50.
            int Before = experienceNeededForLevel(attval);
            int r1 = experience_nextlevel - Before;
            int r2 = experience - Before;
            r2 *= 100;
            // Guards the division against a zero or negative span, such as when
            // experience_nextlevel came back as -1.
            if(r1 > 0)
            {
                // Both operands are ints, so the division truncates before the conversion to
                // float; 99999 / 2000 gives 49, not 49.99.
                float per = r2 / r1;
                return per;
            }
            else
                return 0;
        }

        /// <summary>
        /// Handles picking up an item: it plays one of three pickup sounds, grants 25 experience,
        /// records the item in the gamer's collection and, for four item ids, may start rage mode.
        /// The int parameter type hides the field of the same name, so every type in this body is
        /// the item id. AddExperience and StartRageMode still use the field.
        /// </summary>
        public void CollectLoot(int type)
        {            
            // Counts living players so the message prefix can be dropped when only one is alive.
            int pc = 0;
            

            foreach (Player player in fightscene.Players)
            {
                if (player.IsAlive)
                {
                    pc++;
                }
            }

            // The prefix follows the gamer index; index One, and any index other than Two, Three
            // or Four, keeps P1.
            string printtext = "P1 ";

            if (this.logicalgamerindex == LogicalGamerIndex.Two)
            {
                printtext = "P2 ";
            }
            else
                if (this.logicalgamerindex == LogicalGamerIndex.Three)
            {
                printtext = "P3 ";
            }
            else
                if (this.logicalgamerindex == LogicalGamerIndex.Four)
            {
                printtext = "P4 ";
            }

            // With exactly one living player the prefix is removed; with none alive the prefix is
            // kept.
            if (pc == 1)
                printtext = "";



            // The random value picks one of the first three pickup sounds, split at 33 and 66.
            int rand = fightscene.GetRandom();


            if (rand < 33)
            {
                
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[0], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
            }
            else
                if (rand < 66)
                {

                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[1], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
                }
                else
                {
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[2], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
                }

            // Pickup experience goes through the single-argument AddExperience, so it is skipped
            // in the same cases that method skips, such as outside Arcade mode or for AI fighters.
            AddExperience(25);

            bool itemnew = false;
            // CollectItem reports whether this item id was new to the collection; the card message
            // is shown only in that case.
            itemnew = Global.playerglobals[(int)logicalgamerindex].CollectItem(type);

            if (itemnew)
            {
                // The message is centred horizontally in the title-safe area, 525 units below its
                // top; the rage message below is placed 75 units lower.
                Vector2 coords = new Vector2(Global.ForcedTitleSafeAreaX + (fightscene.TitleSafeArea.Width / 2), Global.ForcedTitleSafeAreaY + 525);
                level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, printtext + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);
            }


            bool itemrage = false;

            // Only these four item ids are passed to CollectRageModeItem. A true result shows the
            // rage message and calls StartRageMode.
            if (type == 30 || type == 31 || type == 27 || type == 88)
            {                
                itemrage = Global.playerglobals[(int)logicalgamerindex].CollectRageModeItem(type);
            }

            if (itemrage)
            {
                Vector2 coords = new Vector2(Global.ForcedTitleSafeAreaX + (fightscene.TitleSafeArea.Width / 2), Global.ForcedTitleSafeAreaY + 600);
                level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_RAGE_TEXT, coords, printtext + "RAGE MODE!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);
                StartRageMode();
            }

        }



        /// <summary>
        /// Adds quantity to health, capped at maxhealth. There is no lower bound, so a large enough
        /// negative quantity takes health below zero. Positive amounts also float the number above
        /// the fighter and flash the fighter. The flash is skipped in rage mode, which leaves the
        /// flash set by StartRageMode in place.
        /// </summary>
        public void AddHealth(int quantity)
        {
            health = (float)Math.Min(health + quantity, maxhealth);

            // only flash if its a first aid, potion
            // custom characteristics add health mid fight
            // and shouldn't count different
            if (quantity > 0)
            {
                if (ragemodeon == false)
                {
                    this.flashTime = 1;
                    this.flashType = 2;
                }

                // The floating number appears 40 units above Position.
                this.FightScene.AddHealthPoints(Position + new Vector2(0, -40), quantity);
            }
        }

        /// <summary>
        /// Adds quantity to skill, capped at maxskill, with no lower bound for a negative quantity.
        /// The burst particle appears only for gains, and only when Global.DISPLAY_ADDSPECIAL is
        /// set.
        /// </summary>
        public void AddSkill(int quantity)
        {


            if (quantity > 0 && Global.DISPLAY_ADDSPECIAL)
            {
                fightscene.AddTrackingParticle(ParticleType.collectburst1, Position - new Vector2(0, 0), new Vector2(0, 1), 1.0f, Color.White, 0.55f, 1.0f, this);
            }
    
            skill = System.Math.Min(skill + quantity, maxskill);

        }

        

        /// <summary>
        /// Like AddHealth, but the flash (type 1, flashTime 3) and the floating number appear for
        /// any quantity, including zero or negative. The flash is still skipped during rage mode.
        /// </summary>
        public void FirstAid(int quantity)
        {
            health = (float)Math.Min(health + quantity, maxhealth);
            if (ragemodeon == false)
            {
                this.flashTime = 3;
                this.flashType = 1;
            }
            this.FightScene.AddHealthPoints(Position + new Vector2(0, -40), quantity);
           
        }




        /// <summary>
        /// Plays the empty-special sound for human players only; enemies and AI characters return
        /// silently.
        /// </summary>
        private void NotEnoughSpecial()
        {
            if (isEnemy || IsAICharacter)
                return;


            Global.ScreenManager.PlaySound(Global.ScreenManager.specialempty, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
        }






        /// <summary>
        /// Turns rage mode on by setting the hit, speed and knockout-limit multipliers, with a
        /// flash of 14 under the MORERAGE perk and 8 otherwise. It also adds half of MaxSpecial to
        /// Special, capped at MaxSpecial: with MaxSpecial 100 and Special 70 the result is min(100,
        /// 120) = 100. The roar plays centred and without the multiplayer volume factor that other
        /// sounds in this file use.
        /// </summary>
        public void StartRageMode()
        {
            ragemodeon = true;

            ragehitmultiplier = 2.5f;
            ragespeedmultiplier = 1.5f;
            ragekodamagelimitmultipier = 10;

            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.MORERAGE] == 1 )
                flashTime = 14;
            else
                flashTime = 8;
            flashType = 3;

            // Add some extra special bar
           
           
            Special = System.Math.Min(MaxSpecial, Special + MaxSpecial / 2);
            Global.ScreenManager.PlaySound(Global.ScreenManager.rageroar, 0.75f * Global.SoundEffectsVolume, 0, 0);
        }

        /// <summary>
        /// Puts the three rage multipliers back to 1. The flash timer and the special gained in
        /// StartRageMode are left as they are.
        /// </summary>
        public void EndRageMode()
        {
            ragemodeon = false;

            ragehitmultiplier = 1f;
            ragespeedmultiplier = 1;
            ragekodamagelimitmultipier = 1;
        }

        /// <summary>
        /// Spends 30 special for a mid-fight heal. The CantHeal check and the canthealTime set
        /// right after it form a cooldown. The timer starts even when the call then returns because
        /// no heal perk is unlocked or special is short.
        /// </summary>
        public void SmallFirstAid(int quantity)
        {
            if (this.CantHeal)
                return;

            this.canthealTime = 0.5f;
            
            
            // FIRSTAID, debug mode or Global.HIZBOLLIAMODE allows the normal heal. Group and
            // midnight heals are further limited to the character whose type casts to 0.
            bool cannormalHeal = Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.FIRSTAID] == 1 || Global.DebugMode || Global.HIZBOLLIAMODE;
            bool cangroupHeal = ((int)type == 0 && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.GROUPHEAL] == 1 || Global.DebugMode));
            bool canMidnightHeal = ((int)type == 0 && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.MIDNIGHTHEAL] == 1 || Global.DebugMode));

            if (cannormalHeal == false && cangroupHeal == false && canMidnightHeal == false)
            {
                return;
            }
            

            int specialcost = 30;

            int health_mid_fight = quantity;
            
            // For type 0, greenmohamed and alhazardous, the unique attribute adds a bonus. It is
            // computed as (20 * unique) / 20.0f + 0.5 and then truncated, which rounds the
            // attribute half up. Quantity 10 with unique 3 heals 10 + 3 = 13.
            if ((int)type == 0 || type == ValtaRaMember.greenmohamed || type == ValtaRaMember.alhazardous)
            {
                health_mid_fight = quantity + (int)((20 * uniqueattributevalue) / 20.0f + 0.5);
            }

            
                    // Group and midnight heals go ahead even at full health, and play the empty
                    // sound when skill is under 30. The normal heal instead returns silently when
                    // health is already full or skill is short.
                    if ((cangroupHeal || canMidnightHeal))
                    {
                        specialcost = 30;

                        if (skill < specialcost)
                        {
                            NotEnoughSpecial();
                            return;
                        }
                    }
                    else
                        if (health == maxhealth || skill < specialcost)
                    {
                        return;
                    }
            

            // The cost is paid and the healer's own health is raised, capped at maxhealth, before
            // any allies are healed.
            skill -= specialcost;
            health = (float)Math.Min(health + health_mid_fight, maxhealth);


            // Other living players get half the heal through FirstAid, truncated; 13 gives 6.
            if (cangroupHeal)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player.IsAlive && player != this)
                        player.FirstAid((int)(health_mid_fight * 0.5f));
                }
            }

            // Living persons flagged MustSurvive also get half the heal.
            if (canMidnightHeal)
            {
                foreach (Person person in fightscene.Persons)
                {
                    if (person.IsAlive && person.MustSurvive == true)
                        person.FirstAid((int)(health_mid_fight * 0.5f));
                }
            }



            if (ragemodeon == false)
            {
                this.flashTime = 3;
                this.flashType = 1;
            }

            // The floating number shows the healer's full amount, not what was actually added
            // after the cap.
            this.FightScene.AddHealthPoints(Position + new Vector2(0, -40), health_mid_fight);
        }

        /// <summary>
        /// Counts one hit into the current chain and pays out rewards at exactly 10, 25 and 50
        /// hits, outside survival levels only. hitchain rises by at most one per call and each test
        /// is an equality, so each reward fires once for every climb past that count. Every call
        /// also refills chaintimer to maxchaintimer.
        /// </summary>
        public void AddToComboChain()
        {
            // Hits made while holding a person are counted in holdingPersonComboChain. Once that
            // counter passes 6, hitchain stops rising on any hit, held or not, until the counter
            // is lowered.
            if (this.IsHoldingPerson)
                holdingPersonComboChain++;

            if (holdingPersonComboChain <= 6)
                hitchain++;

            if (hitchain == 10 && fightscene.IsSurvivalLevel() == false)
            {
                // At 10 hits, a quarter of the character's table maximum special is added; a
                // maximum of 100 gives 25. Skill is then clamped to that table maximum, on top of
                // the maxskill cap inside AddSkill.
                AddSkill(Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type] / 4);
                if (skill > Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type])
                    skill = Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type];
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.5f, PlayerSoundPan());
            }

            if (hitchain == 25 && fightscene.IsSurvivalLevel() == false)
            {
              

                // At 25 hits, the KILLCTACTIVATED perk or debug mode adds the full table maximum
                // special.
                if ((Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.KILLCTACTIVATED] == 1 || Global.DebugMode))
                {
                    AddSkill(Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type]);
                    
                    Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan());
                }
            }

            if (hitchain == 50 && fightscene.IsSurvivalLevel() == false)
            {
                if ((Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)PerkType.PRESTIGEACTIVATED] == 1 || Global.DebugMode))
                {
                    // At 50 hits, the PRESTIGEACTIVATED perk or debug mode sets health straight to
                    // the table maximum. This bypasses AddHealth, so no flash or floating number
                    // appears.
                    health = Global.playerglobals[(int)logicalgamerindex].CharacterMaxHealth[(int)type];
                    Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan());
                }
            }

            // The chain timer restarts on every hit, including hits that no longer raise hitchain.
            chaintimer = maxchaintimer;
        }



        /// <summary>
        /// Adds kill experience and checks for a card drop. Nothing is recorded in HIZBOLLIAMODE,
        /// for enemies or AI characters, outside Arcade mode, or in fight scenes of Type 35.
        /// strikemethod and enemykilled are cast to StrikeMethod and PersonType for the EnemyKilled
        /// call.
        /// </summary>
        public void AddExperience(int exp, int strikemethod, int enemykilled)
        {
        if (Global.HIZBOLLIAMODE)
            return;
            
            
            // The level is read before experience is added, so the cap test below uses the level
            // on entry.
            int attval = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caLevel];
            

            if (this.isEnemy || IsAICharacter || Global.CurrentGameMode != GameMode.Arcade || this.fightscene.Type == 35)
                return;

            float expmult = 1.0f;
            // When column 8 of the character row is 1, gains rise by 10%. The cast truncates, so
            // 25 becomes 27 rather than 27.5.
            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, 8] == 1)
                expmult = 1.10f;

            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caExperience] += (int)(exp*expmult);

            // At level 50 the experience is still stored, but both the level-up check and the loot
            // roll below are skipped.
            if (attval == 50)
                return;
            // The total must be strictly above the target. It is checked once per call, so LevelUp
            // runs at most once here however large exp is.
            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caExperience] > experience_nextlevel)
            {
                LevelUp();
            }

            bool loot = false;

            // EnemyKilled decides whether this kill drops a card.
            loot = Global.playerglobals[(int)logicalgamerindex].EnemyKilled(type, (PersonType)enemykilled, (StrikeMethod)strikemethod);

            if (loot)
            {

                int pc = 0;
                foreach (Player player in fightscene.Players)
                {
                    if (player.IsAlive)
                    {
                        pc++;
                    }
                }

                Vector2 coords = new Vector2(Global.ForcedTitleSafeAreaX + (fightscene.TitleSafeArea.Width / 2), Global.ForcedTitleSafeAreaY + 525);
                // With more than one living player, the message names the gamer index. P1 is
                // matched by the raw index 0 rather than by the enum.
                if (pc > 1)
                {
                    
                    if ((int)logicalgamerindex == 0)
                        level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, "P1 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);

                    if (this.logicalgamerindex == LogicalGamerIndex.Two)
                        level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, "P2 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);
                    if (this.logicalgamerindex == LogicalGamerIndex.Three)
                        level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, "P3 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);
                    if (this.logicalgamerindex == LogicalGamerIndex.Four)
                        level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, "P4 NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);

                }
                else//singleplayer
                {
                    // Otherwise the prefix is built as in CollectLoot and dropped when exactly one
                    // player is alive.
                    string printtext = "P1 ";

                    if (this.logicalgamerindex == LogicalGamerIndex.Two)
                    {
                        printtext = "P2 ";
                    }
                    else
                        if (this.logicalgamerindex == LogicalGamerIndex.Three)
                        {
                        printtext = "P3 ";
                        }
                        else
                            if (this.logicalgamerindex == LogicalGamerIndex.Four)
                            {
                            printtext = "P4 ";
                            }

                    if (pc == 1)
                        printtext = "";


                    level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, coords, printtext + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0.0f);
                }

            }

        }

        /// <summary>
        /// Applies the same filters, multiplier and level-up check as the three-argument overload,
        /// without the kill bookkeeping or card drop; CollectLoot uses this form.
        /// </summary>
        public void AddExperience(int exp)
        {
        if (Global.HIZBOLLIAMODE)
            return;
        
            int attval = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caLevel];
            

            if (this.isEnemy || IsAICharacter || Global.CurrentGameMode != GameMode.Arcade || this.fightscene.Type == 35)
                return;

            float expmult = 1.0f;
            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, 8] == 1)
                expmult = 1.10f;

            Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caExperience] += (int)(exp * expmult);

            if (attval == 50)
                return;
            if (Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)CharacterAttribute.caExperience] > experience_nextlevel)
            {
                LevelUp();
            }

    
    
        }

        /// <summary>
        /// Maps a level number to the total experience that level starts at. 0 gives 0, levels 1 to
        /// 50 follow the table, and 51 gives 5000000, which becomes experience_nextlevel for a
        /// level-50 character. Any other value, negative or above 51, gives -1.
        /// </summary>
        public int experienceNeededForLevel(int levelnum)
        {
        
            // From level 21 to 50 each level adds a fixed 15000; the steps before that vary.
            if (levelnum == 0)
                return 0;
            if (levelnum == 1)
                return 100;
            if (levelnum == 2)
                return 1500;
            if (levelnum == 3)
                return 3000;
            if (levelnum == 4)
                return 5000;
            if (levelnum == 5)
                return 7000;
            if (levelnum == 6)
                return 10000;
            if (levelnum == 7)
                return 14000;
            if (levelnum == 8)
                return 15000;
            if (levelnum == 9)
                return 21000;

            if (levelnum == 10)
                return 28000;
            if (levelnum == 11)
                return 36000;
            if (levelnum == 12)
                return 45000;
            if (levelnum == 13)
                return 54000;
            if (levelnum == 14)
                return 64000;
            if (levelnum == 15)
                return 75000;
            if (levelnum == 16)
                return 86000;
            if (levelnum == 17)
                return 98000;
            if (levelnum == 18)
                return 110000;
            if (levelnum == 19)
                return 123000;
            
            if (levelnum == 20)
                return 137000;
            if (levelnum == 21)
                return 150000;
            if (levelnum == 22)
                return 165000;
            if (levelnum == 23)
                return 180000;
            if (levelnum == 24)
                return 195000;
            if (levelnum == 25)
                return 210000;
            if (levelnum == 26)
                return 225000;
            if (levelnum == 27)
                return 240000;
            if (levelnum == 28)
                return 255000;
            if (levelnum == 29)
                return 270000;
            
            if (levelnum == 30)
                return 285000;
            if (levelnum == 31)
                return 300000;
            if (levelnum == 32)
                return 315000;
            if (levelnum == 33)
                return 330000;
            if (levelnum == 34)
                return 345000;
            if (levelnum == 35)
                return 360000;
            if (levelnum == 36)
                return 375000;
            if (levelnum == 37)
                return 390000;
            if (levelnum == 38)
                return 405000;
            if (levelnum == 39)
                return 420000;
            
            
            if (levelnum == 40)
                return 435000;
            if (levelnum == 41)
                return 450000;
            if (levelnum == 42)
                return 465000;
            if (levelnum == 43)
                return 480000;
            if (levelnum == 44)
                return 495000;
            if (levelnum == 45)
                return 510000;
            if (levelnum == 46)
                return 525000;
            if (levelnum == 47)
                return 540000;
            if (levelnum == 48)
                return 555000;
            if (levelnum == 49)
                return 570000;
            if (levelnum == 50)
                return 585000;
            if (levelnum == 51)
                return 5000000;


            
            // Percent_To_NextLevel guards against the non-positive span this can produce; other
            // callers use the -1 as a plain number.
            return -1;
        }



    }
}

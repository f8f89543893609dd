using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
#if !WINDOWS
using Microsoft.Xna.Framework.Media;
#endif

namespace ValtaRa
{
    partial class PerksScreen : MenuScreen
    {
        public override void Draw(GameTime gameTime)
        {
            float transparency = 1;
            if (ShowTransition)
            {
                transparency = TransitionAlpha;
            }
            int xshift = 50;
            int yshift = 50;
            int xcalc = xshift;
            int ycalc = yshift;
            Vector2 drawvector = new Vector2(xcalc, ycalc);
            float shift = (float)Math.Pow(TransitionPosition, 2);
            drawvector.X -= (shift * 200);

            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix spriteTransform = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation((0f), (0f), 0f);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, spriteTransform);

            int titlesafeareayval = Global.ForcedTitleSafeAreaY * 2;
            if (titlesafeareayval == 0)
                titlesafeareayval = 144;


            int xdisp = 0;
            int ydisp = 0;

            int displaywidth = 0;
            int displayheight = 0;

            int borderwidth = 4;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), (Color.White) * transparency);



            xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            ydisp = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            displaywidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            displayheight = 60;

            spriteBatch.Draw(ScreenManager.titleFrameTexture, new Rectangle(xdisp, ydisp, displaywidth, displayheight), (Color.White) * (0.7f * transparency));

            string tempstr = "";
            tempstr = Global.playergamertagshort[(int)logicalGamerIndex];
            spriteBatch.DrawString(ScreenManager.SmallFont, tempstr, new Vector2(xdisp + 35, ydisp + 23), (Color.White) * transparency);

            bool unhiddencharacter = false;

            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] > 0)
                unhiddencharacter = true;

            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caPointsToAssign] > 0)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(ScreenManager.Font, mainText1 + "!", new Vector2(xdisp + 213 - (ScreenManager.Font.MeasureString(mainText1)).X / 2, ydisp + 22), Color.Yellow * transparency);
                }
            }
            else
            {
                spriteBatch.DrawString(ScreenManager.Font, mainText1, new Vector2(xdisp + 213 - (ScreenManager.Font.MeasureString(mainText1)).X / 2, ydisp + 22), (Color.White) * transparency);
            }
            if (unhiddencharacter == true)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(ScreenManager.Font, mainText2 + "!", new Vector2(xdisp + 383 - (ScreenManager.Font.MeasureString(mainText2)).X / 2, ydisp + 22), Color.Yellow * transparency);
                }
            }
            else
            {
                spriteBatch.DrawString(ScreenManager.Font, mainText2, new Vector2(xdisp + 383 - (ScreenManager.Font.MeasureString(mainText2)).X / 2, ydisp + 22), (Color.White) * transparency);
            }
            spriteBatch.DrawString(ScreenManager.Font, mainText3, new Vector2(xdisp + 553 - (ScreenManager.Font.MeasureString(mainText3)).X / 2, ydisp + 22), (Color.White) * transparency);
            spriteBatch.DrawString(ScreenManager.Font, mainText4, new Vector2(xdisp + 723 - (ScreenManager.Font.MeasureString(mainText4)).X / 2, ydisp + 22), (Color.White) * transparency);
            spriteBatch.DrawString(ScreenManager.Font, mainText5, new Vector2(xdisp + 893 - (ScreenManager.Font.MeasureString(mainText5)).X / 2, ydisp + 22), (Color.White) * transparency);


            int ytitlecoord = ydisp + 12;
            int xtitlecoord = (xdisp + 383) - 70;

            int titlebarwidth = 170;
            int titlebarheight = 30;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xtitlecoord, ytitlecoord, titlebarwidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xtitlecoord, ytitlecoord + titlebarheight, titlebarwidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xtitlecoord, ytitlecoord, 5, titlebarheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xtitlecoord + titlebarwidth - 5, ytitlecoord, 5, titlebarheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));


            ydisp = ydisp + displayheight + borderwidth;
            displaywidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            displayheight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8) - 64;

            int vertnumborderlines = (displayheight - 20) / 25;
            int horiznumborderlines = (displaywidth - 20) / 25;

            int vertcornerstartcord = (displayheight - 20) % 25 + 10;
            int horizcornerstartcord = (displaywidth - 20) % 25 + 10;

            int tempcounter;
            for (tempcounter = 0; tempcounter < vertnumborderlines; tempcounter++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp + vertcornerstartcord + (tempcounter * 25), displaywidth, 3), new Rectangle(1, 0, 1, 1), (Color.Lime * 0.4f) * transparency);
            }

            for (tempcounter = 0; tempcounter < horiznumborderlines; tempcounter++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp + horizcornerstartcord + (tempcounter * 25), ydisp, 3, displayheight), new Rectangle(1, 0, 1, 1), (Color.Lime * 0.4f) * transparency);
            }

            spriteBatch.Draw(ScreenManager.mainFrameTexture, new Rectangle(xdisp, ydisp, displaywidth, displayheight), (Color.White) * (0.7f * transparency));
            


            ydisp = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 140;


            Vector2 tempvec;
            if (KeyBoardOnly == true)
            {
                xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                int textdisplength = Global.KeyBindings.KeyboardKeyDisplayedLength("Z") + Global.KeyBindings.KeyboardKeyDisplayedLength("X") + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                int tempdisplength = textdisplength + 5 + 5;
                tempvec = ScreenManager.Font.MeasureString("CHANGE FIGHTER");
                tempdisplength = tempdisplength + (int)tempvec.X + 15 + 5;
                tempvec = ScreenManager.Font.MeasureString("PURCHASE PERK");
                textdisplength = tempdisplength + (int)tempvec.X;

                xdisp = xdisp - (int)(textdisplength / 2);
                Vector2 tempdispvec = new Vector2(xdisp, ydisp - 30);
                tempdispvec.Y = tempdispvec.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("Z", spriteBatch, (tempdispvec), transparency);
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("Z") + 5;
                Global.KeyBindings.DisplayAsKeyboardKey("X", spriteBatch, (tempdispvec), transparency);
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("X") + 5;
                tempdispvec.Y = tempdispvec.Y + 10;
                spriteBatch.DrawString(ScreenManager.Font, "CHANGE FIGHTER", (tempdispvec), Color.Yellow * transparency);

                tempdispvec.X = tempdispvec.X + (int)ScreenManager.Font.MeasureString("CHANGE FIGHTER").X + 15;
                tempdispvec.Y = tempdispvec.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, (tempdispvec), transparency);
                tempdispvec.Y = tempdispvec.Y + 10;
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "PURCHASE PERK", (tempdispvec), Color.Yellow * transparency);


                xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                textdisplength = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                tempdisplength = textdisplength + 5;
                tempvec = ScreenManager.Font.MeasureString("PREV");
                tempdisplength = tempdisplength + (int)tempvec.X + 15 + 5;
                tempvec = ScreenManager.Font.MeasureString("NEXT");
                tempdisplength = tempdisplength + (int)tempvec.X + 15 + 5;
                tempvec = ScreenManager.Font.MeasureString("EXIT");
                textdisplength = tempdisplength + (int)tempvec.X;

                xdisp = xdisp - (int)(textdisplength / 2);
                tempdispvec = new Vector2(xdisp, ydisp + 10);
                tempdispvec.Y = tempdispvec.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, (tempdispvec), transparency);
                tempdispvec.Y = tempdispvec.Y + 10;
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "PREV", (tempdispvec), Color.Yellow * transparency);

                tempdispvec.X = tempdispvec.X + (int)ScreenManager.Font.MeasureString("PREV").X + 15;
                tempdispvec.Y = tempdispvec.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, (tempdispvec), transparency);
                tempdispvec.Y = tempdispvec.Y + 10;
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", (tempdispvec), Color.Yellow * transparency);

                tempdispvec.X = tempdispvec.X + (int)ScreenManager.Font.MeasureString("NEXT").X + 15;
                tempdispvec.Y = tempdispvec.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, (tempdispvec), transparency);
                tempdispvec.Y = tempdispvec.Y + 10;
                tempdispvec.X = tempdispvec.X + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", (tempdispvec), Color.Yellow * transparency);
            }
            else
            {
                spriteBatch.Draw(ScreenManager.LBButtonImage, new Vector2(xdisp - 50, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                spriteBatch.Draw(ScreenManager.RBButtonImage, new Vector2(xdisp + 20, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 30;
                spriteBatch.DrawString(ScreenManager.Font, "CHANGE FIGHTER", new Vector2(xdisp, ydisp + 20), Color.Yellow * transparency);

                xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;
                spriteBatch.Draw(ScreenManager.LTButtonImage, new Vector2(xdisp - 100, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "PREV", new Vector2(xdisp - 100, ydisp + 20), Color.Yellow * transparency);
                spriteBatch.Draw(ScreenManager.RTButtonImage, new Vector2(xdisp, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(xdisp, ydisp + 20), Color.Yellow * transparency);

                spriteBatch.Draw(ScreenManager.AButtonImage, new Vector2(xdisp + 100, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "PURCHASE", new Vector2(xdisp + 100, ydisp + 20), Color.Yellow * transparency);

                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(xdisp + 270, ydisp + 10), new Rectangle(0, 0, 20, 20), Color.White * transparency, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(xdisp + 270, ydisp + 20), Color.Yellow * transparency);

            }
        


            int xdispcharead = 160;


            string outstrperkpoints = "POINTS:" + PerkPointsToAssign[(int)characternum].ToString();
            Vector2 displacementvector;
            displacementvector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 50 - (font.MeasureString(outstrperkpoints)).X / 2, (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + borderwidth + 40);
            if (PerkPointsToAssign[(int)characternum] > 0)
            {
                if (flashingshow == true)
                    spriteBatch.DrawString(ScreenManager.Font, outstrperkpoints, displacementvector, Color.Yellow * transparency);
            }
            else
                spriteBatch.DrawString(ScreenManager.Font, outstrperkpoints, displacementvector, Color.White * transparency);




            Vector2 CharDisplayVec = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 50, displacementvector.Y + xdispcharead + 30);


            animation.transparency = transparency;
            animation.Draw(gameTime, spriteBatch, CharDisplayVec);


            string firstnamestring = Global.characternames[(int)CharacterNum * 2];
            firstnamestring = firstnamestring.ToUpper();
            Vector2 finalscorevector;
            finalscorevector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) - (ScreenManager.Font.MeasureString(firstnamestring)).X / 2 + 50, CharDisplayVec.Y + 10);
            spriteBatch.DrawString(ScreenManager.Font, firstnamestring, finalscorevector, Color.White * transparency);

            string secondnamestring = Global.characternames[((int)CharacterNum * 2) + 1];
            secondnamestring = secondnamestring.ToUpper();
            Vector2 nextvec;
            nextvec = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) - (ScreenManager.Font.MeasureString(secondnamestring)).X / 2 + 50, finalscorevector.Y + 25);
            spriteBatch.DrawString(ScreenManager.Font, secondnamestring, nextvec, Color.White * transparency);

            string playerlevelstring = "LEVEL:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caLevel].ToString();
            Vector2 playerlevelvector;
            playerlevelvector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 15 - (ScreenManager.Font.MeasureString(playerlevelstring)).X / 2 + 50, nextvec.Y + 40);
            spriteBatch.DrawString(ScreenManager.SmallFont, playerlevelstring, playerlevelvector, Color.White * transparency);

            string playerexpstring = "EXP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caExperience].ToString();
            Vector2 playerexpvector;
            playerexpvector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 15 - (ScreenManager.Font.MeasureString(playerexpstring)).X / 2 + 50, playerlevelvector.Y + 25);
            spriteBatch.DrawString(ScreenManager.SmallFont, playerexpstring, playerexpvector, Color.White * transparency);

            //GAMERPROFILE MAXHP SPECIAL
            string playerhpstring = "MAX HP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum].ToString();
            Vector2 playerhpvector;
            playerhpvector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 15 - (ScreenManager.Font.MeasureString(playerhpstring)).X / 2 + 50, playerexpvector.Y + 25);
            spriteBatch.DrawString(ScreenManager.SmallFont, playerhpstring, playerhpvector, Color.White * transparency);

            string playermaxspecialstring = "MAX SP:" + Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum].ToString();
            Vector2 playermaxspecialvector;
            playermaxspecialvector = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + (xdispcharead / 2) + 15 - (ScreenManager.Font.MeasureString(playermaxspecialstring)).X / 2 + 50, playerhpvector.Y + 25);
            spriteBatch.DrawString(ScreenManager.SmallFont, playermaxspecialstring, playermaxspecialvector, Color.White * transparency);




            xdispcharead = 200;

            ydisp = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + borderwidth + 20 + (currHighlightedSlotNum * 45);
            xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + xdispcharead + 40;


            displaywidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200);
            displayheight = 45;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp, displaywidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp + displayheight, displaywidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp, 5, displayheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp + displaywidth - 5, ydisp, 5, displayheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));



            if (currFirstDisplayedPerkNum < 10)
            {
                //less than 10, let's draw the arrow
                ydisp = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + borderwidth + 20 + 315 + displayheight + 15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(xdisp + displaywidth / 2, ydisp, 26, 14), new Rectangle(416, 896, 13, 7), Color.Lime * TransitionAlpha);
            }




            xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            ydisp = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + borderwidth + 35;
            xdisp = xdisp + xdispcharead + 50;
            int tempcounter2 = 0;

            tempcounter2 = tempcounter2 - currFirstDisplayedPerkNum;

            int indextosort = 0;
            for (tempcounter = 0; tempcounter < totalPerksThatCanBeUnhidden; tempcounter++)
            {
                if (tempcounter2 >= 0)
                {
                    indextosort = SortedPerkOrder[tempcounter];
                    if (tempcounter < totalUnhiddenPerks)
                    {
                        if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, indextosort] == 1)
                        {
                            spriteBatch.DrawString(ScreenManager.Font, GetPerkName(indextosort), new Vector2(xdisp, ydisp), characterColors[(int)characternum] * transparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(ScreenManager.Font, GetPerkName(indextosort), new Vector2(xdisp, ydisp), Color.Gray * transparency);
                        }
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.Font, "?????", new Vector2(xdisp, ydisp), Color.Gray * transparency);
                    }

                    ydisp = ydisp + 45;

                    if (tempcounter2 == currHighlightedSlotNum)
                        currHighlightedPerkNumOutOfAllPerks = (tempcounter < totalUnhiddenPerks) ? indextosort : -1;
                }
                tempcounter2++;
                if (tempcounter2 >= TotalVisiblePerks)
                    break;
            }


            ydisp = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + borderwidth + 20;
            xdisp = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + xdispcharead + 50;
            xdisp = xdisp + (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200) + 10;
            displaywidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8) - (xdispcharead + 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 200)) - 40;
            displayheight = 45 * TotalVisiblePerks;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp, displaywidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp + displayheight, displaywidth, 5), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp, ydisp, 5, displayheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xdisp + displaywidth - 5, ydisp, 5, displayheight), new Rectangle(1, 0, 1, 1), (Color.Lime * transparency));




            Effect tempeffect = null;
            Color tempcolor = characterColors[(int)characternum];
            if (currHighlightedPerkNumOutOfAllPerks >= 0)
            {
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)CharacterNum, currHighlightedPerkNumOutOfAllPerks] == 0)
                {
                    tempeffect = ScreenManager.BlackAndWhiteEffect;
                    tempcolor = Color.Gray;
                }

                ydisp = ydisp + 25;
                spriteBatch.DrawString(ScreenManager.Font, GetPerkName(currHighlightedPerkNumOutOfAllPerks), new Vector2(xdisp + (int)(displaywidth * 0.5) - (int)ScreenManager.Font.MeasureString(GetPerkName(currHighlightedPerkNumOutOfAllPerks)).X / 2, ydisp), tempcolor * transparency);
                ydisp = ydisp + 150;
                spriteBatch.DrawString(ScreenManager.Font, ParseText(GetPerkDescription(currHighlightedPerkNumOutOfAllPerks), new Rectangle(xdisp + 15, ydisp + (int)(displayheight * 0.3) - 48 + 20, displaywidth - 30, (int)(displayheight * 0.7) - 96 - 20), ScreenManager.Font, 1), new Vector2(xdisp + 15, ydisp), tempcolor * transparency);
            }
            else
            {
                tempeffect = ScreenManager.BlackAndWhiteEffect;
                tempcolor = Color.Gray;
                ydisp = ydisp + 25;
                spriteBatch.DrawString(ScreenManager.Font, "?????", new Vector2(xdisp + (int)(displaywidth * 0.5) - (int)ScreenManager.Font.MeasureString("?????").X / 2, ydisp), tempcolor * transparency);
                ydisp = ydisp + 150;
                spriteBatch.DrawString(ScreenManager.Font, ParseText("You'll need to get a little further in the game to reveal this perk.", new Rectangle(xdisp + 15, ydisp + (int)(displayheight * 0.3) - 48 + 20, displaywidth - 30, (int)(displayheight * 0.7) - 96 - 20), ScreenManager.Font, 1), new Vector2(xdisp + 15, ydisp), tempcolor * transparency);
            }



            spriteBatch.End();



            if (currHighlightedPerkNumOutOfAllPerks >= 0)
            {
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, tempeffect, spriteTransform);

                ydisp = ydisp - 125;

                DrawPerkIcon(currHighlightedPerkNumOutOfAllPerks, spriteBatch, xdisp, displaywidth, ydisp, displayheight, transparency);

                spriteBatch.End();
            }


            base.Draw(gameTime);
        }
    }
}

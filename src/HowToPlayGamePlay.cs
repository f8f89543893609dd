/*
 * Draws a static help page of gameplay tips on top of the game, fading with the screen's
 * transition. The constructor checks the gamepads in logical gamer slots One to Four once, and the
 * KeyBoardOnly result then picks which exit prompt Draw shows. Draw opens its own sprite batch and
 * lays out, top to bottom, a tinted backdrop, a title built from letter tiles, a labelled sample
 * HUD, several centred tip lines with sprites beside them, and the exit prompt. It then closes the
 * batch and hands off to the base menu screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
		class HowToPlayGamePlay : MenuScreen
		{
			/// <summary>
			/// Set only in the constructor, so plugging in or removing a pad while this screen is
			/// open does not change the exit prompt.
			/// </summary>
			private bool KeyBoardOnly = false;

			/// <summary>
			/// The base screen gets an empty title, because this page draws its own heading from
			/// letter tiles.
			/// </summary>
			public HowToPlayGamePlay(PlayerIndex playerindex)
				: base("")
			{
                // Each logical slot is mapped to a physical PlayerIndex before its pad is queried.
                GamePadState gpState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                GamePadState gpState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                GamePadState gpState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                GamePadState gpState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

                // Keyboard-only mode applies only when all four queried pads report disconnected;
                // one connected pad is enough for the gamepad prompt.
                if (gpState.IsConnected == false && gpState2.IsConnected == false && gpState3.IsConnected == false && gpState4.IsConnected == false )
                {
                    KeyBoardOnly = true;
                }

                // The menu gets exactly one entry, with empty text, so the entry list is not
                // empty.
                MenuEntry backMenuEntry = new MenuEntry("");
                MenuEntries.Add(backMenuEntry);
			}

			 public override void Draw(GameTime gameTime)
			{
				// The starting value of 1 is overwritten at once; every colour below is scaled by
				// the transition alpha so the whole page fades in and out together.
				float alpha = 1;
				alpha = this.TransitionAlpha;

				GraphicsDevice graphics = ScreenManager.GraphicsDevice;
				SpriteBatch spriteBatch = ScreenManager.SpriteBatch;



                // With x and y scale 1 and zero translation, this matrix leaves screen positions
                // unchanged and only flattens z.
                Matrix spriteScale = Matrix.CreateScale(new Vector3(1f, 1f, 0.0f));
                Matrix spriteTranslation = Matrix.CreateTranslation(0f, 0f, 0f);

                // Immediate mode draws each sprite in call order, so later draws land on top and
                // the layer depths passed further down do not change ordering; PointClamp keeps
                // the scaled pixel art sharp.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, spriteScale * spriteTranslation);
			
				int driftX = 0;
				float driftY = 0f;
				// Stretches the single texel at (1,1) of PixelSheet over the whole viewport at 85
				// percent of the fade alpha, as a backdrop for the text.
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle(0,0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
							new Rectangle(1, 1, 1, 1),
							Color.White * alpha * 0.85f);


				// Title tiles are 22x20 in the alphabet sheet and drawn doubled at 44x40, stepped
				// 44 apart from centre minus 132; the eight tiles cover centre-132 to centre+220.
				// On a 720-high viewport the row sits at y = 36 + 40 = 76.
				driftX  = (int)(spriteBatch.GraphicsDevice.Viewport.Width  * 0.5);
				driftY =  (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);
				driftY += 40;
				int dW =  -132;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(132, 0, 22, 20),  //H
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(0, 0, 22, 20),  //O
								Color.White * alpha);

				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(264, 0, 22, 20),  //W
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(88, 0, 22, 20),  //T
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(330, 0, 22, 20),  //Y
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(242, 0, 22, 20),  //P
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(0, 0, 22, 20),  //O
								Color.White * alpha);
				dW +=  44;
				spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
								new Rectangle(driftX + dW, (int)driftY, 
								44, 40),
								new Rectangle(528, 0, 22, 20),  //L
								Color.White * alpha);
				// Body text starts 80 below the title row, which is twice the 40-pixel tile
				// height.
				driftY += 80;

				driftX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
				string text = "The player HUD displays health, special energy, experience, and other info";
				// Centring: half the measured string width is subtracted from the viewport centre;
				// the same pattern repeats for every tip line below.
				Vector2 v = ScreenManager.SmallFont.MeasureString(text);
					int w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);
				
				driftY += 40;

                // The sample HUD is anchored at 35 percent of the viewport width, left of the
                // labels that begin at centre plus 75.
                Vector2 pdLeft = new Vector2(
                    (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.35),
                    driftY
                    );

				// The 16x16 head icon is drawn at scale 4, so it fills 64x64 and the frame placed
				// 70 to the right clears it by 6 pixels.
				spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, 
							pdLeft,
							new Rectangle(0, 0, 16, 16), 
							Color.White* TransitionAlpha, 
							0, 
							new Vector2(0, 0), 
							4,
							SpriteEffects.None, 
							0.98f);

				//VISUAL HEALTH BAR
				Vector2 pos = pdLeft + new Vector2(70, 0);
				// The 106x44 frame is copied at its native size; the bars below are inset inside
				// it.
				spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], 
								new Rectangle((int)pos.X, (int)pos.Y, 106, 44), 
								new Rectangle(712, 962, 106, 44), 
								Color.White* TransitionAlpha);
				
				Vector2 pos2 = pos + new Vector2(3, 3);
				// A 1-pixel-wide, 10-high source column is stretched to 100x10 to make a solid
				// bar. The three bars sit at y offsets 3, 17 and 31, and the third is 50 wide,
				// starting 37 in.
				spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], 
								new Rectangle((int)pos2.X, (int)pos2.Y, 100, 10), 
								new Rectangle(416, 884,1,10), 
								Color.White* TransitionAlpha,
								0, 
							new Vector2(0, 0), 
							SpriteEffects.None, 
							0.98f);
				
				Vector2 pos3 = pos + new Vector2(3, 17);
				spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], 
								new Rectangle((int)pos3.X, (int)pos3.Y, 100, 10), 
								new Rectangle(428, 884, 1,10),
								Color.White* TransitionAlpha,
								
								0, 
							new Vector2(0, 0), 
							SpriteEffects.None, 
							0.98f);
				
				Vector2 pos4 = pos + new Vector2(37, 31);
				spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], 
								new Rectangle((int)pos4.X, (int)pos4.Y, 50, 10), 
								new Rectangle(404, 884, 1, 10), 
								Color.White* TransitionAlpha,
								0, 
							new Vector2(0, 0), 
							SpriteEffects.None, 
							0.98f);

				Color c = Color.White;

				// Four adjacent 8x8 tiles, with source x 3, 11, 19 and 27, are drawn at scale 3,
				// so each is 24 wide and the 24-pixel steps place them edge to edge, 50 below the
				// frame.
				Vector2 pos5 = pos + new Vector2(0, 50);
				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
							pos5,
							new Rectangle(3, 1223, 8, 8),
							c* TransitionAlpha,
								
							0,
							new Vector2(0, 0),
							3,
							SpriteEffects.None, 11);
				pos5.X += 24;

				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
							pos5,
							new Rectangle(11, 1223, 8, 8),
							c* TransitionAlpha,
								
							0,
							new Vector2(0, 0),
							3,
							SpriteEffects.None, 11);

				pos5.X += 24;

				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
							pos5,
							new Rectangle(19, 1223, 8, 8),
							c* TransitionAlpha,
								
							0,
							new Vector2(0, 0),
							3,
							SpriteEffects.None, 11);

				pos5.X += 24;

				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
							pos5,
							new Rectangle(27, 1223, 8, 8),
							c* TransitionAlpha,
								
							0,
							new Vector2(0, 0),
							3,
							SpriteEffects.None, 11);

				// The sample combo text goes 20 left of the frame and 25 below the tile row, using
				// a fixed count of 12.
				Vector2 comboMeasure = new Vector2(
					pos.X - 20,
					pos5.Y + 25
					);

				

				Color testC = new Color(0, 14, 25);
				
				spriteBatch.DrawString(ScreenManager.SmallFont, 
										"COMBOx" + 12, 
										comboMeasure, 
										Color.Yellow * alpha);

				// Labels are stacked 20 pixels apart, starting 5 above driftY, to the right of the
				// lime pointer lines drawn next.
				text = "Health";
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX + 75, driftY - 5), 
				Color.Yellow * alpha);
				
				text = "Special Energy";
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX + 75, driftY + 15), 
				Color.Yellow * alpha);
				
				
				text = "Experience to Next Level";
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX + 75, driftY + 35), 
				Color.Yellow * alpha);
				
				text = "Current Rage Letters";
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX + 75, driftY + 55), 
				Color.Yellow * alpha);
				
				
				text = "Current Hit Combo";
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX + 75, driftY + 75), 
				Color.Yellow * alpha);
				
				// Each pointer line stretches texel (1,0) to 75x3, from centre-10 to centre+65,
				// ending just left of the labels at centre+75; its y offsets (3, 19, 37, 60, 80)
				// are set by hand to line up with the label rows.
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle((int)driftX - 10, (int)driftY + 3, 75, 3),
							new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
				
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle((int)driftX - 10, (int)driftY + 19, 75, 3),
							new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
				
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle((int)driftX - 10, (int)driftY + 37, 75, 3),
							new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
				
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle((int)driftX - 10, (int)driftY + 60, 75, 3),
							new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
				
				spriteBatch.Draw(Global.ScreenManager.PixelSheet,
							new Rectangle((int)driftX - 10, (int)driftY + 80, 75, 3),
							new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

        		driftX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
				// The 120-pixel jump clears the sample HUD and the combo line before the next
				// block of tips.
				driftY += 120;

				text = "Special attacks do the most damage, but drain special energy";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);
				driftY += 30;

				text = "Special energy slowly restores over time";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);
				driftY += 30;

				text = "Some items (like healthy food) restore special energy";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);

			
				// The two 14x14 loot icons are scaled to 48x48 and placed right of the line just
				// drawn, using that line's half-width w: one at 20 and one at 80 past its right
				// edge, raised 24 so they straddle the text.
				spriteBatch.Draw(ScreenManager.LootSheet,
				             new Rectangle(driftX + w + 20, (int)driftY - 24, 48,48),
				             new Rectangle(28, 0, 14,14),
				              Color.White* alpha);

                spriteBatch.Draw(ScreenManager.LootSheet,
                             new Rectangle(driftX + w + 80, (int)driftY - 24, 48, 48),
                             new Rectangle(0, 0, 14, 14),
                              Color.White * alpha);




				driftY += 60;
				text = "Some moves are performed by pressing buttons in sequence";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);

				// A 40x40 character frame is tripled to 120x120, 10 right of this line's end, and
				// starts 10 above it so it hangs down beside the next line.
				spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1],
				             new Rectangle(driftX + w + 10, (int)driftY - 10, 120,120),
				             new Rectangle(280, 120, 40,40),
				              Color.White* alpha);


				driftY += 30;
				text = "For example, press JUMP twice to perform a jump kick";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);

				
				driftY += 60;
			text = "Use GRAB to pick up weapons and objects and to grab enemies";
				v = ScreenManager.SmallFont.MeasureString(text);
					w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);
				
				driftY += 30;
			text = "After grabbing an enemy, you can perform additional attacks";
				v = ScreenManager.SmallFont.MeasureString(text);
				w = (int)v.X / 2;
				spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(driftX - w, driftY), 
				Color.Yellow * alpha);
				
        		driftX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
				// The footer sits 10 percent of the height plus 50 above the bottom; on a 720-high
				// viewport that is 720 - 72 - 50 = 598.
				driftY = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

				if (KeyBoardOnly == true)
                {
                    // The combined width is the drawn key, a 5-pixel gap and the word EXIT, so the
                    // key and the word are centred as one group.
                    int textWidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                    textWidth += (int)base.ScreenManager.Font.MeasureString("EXIT").X;



                    Vector2 letterPlace = new Vector2(0, 0);
                    letterPlace.X = driftX - textWidth / 2;
                    letterPlace.Y = driftY + 10;

                    Global.KeyBindings.DisplayAsKeyboardKey(
                       "ESC",
                       spriteBatch,
                       letterPlace,
                       alpha);

                    // Moves past the key by the same width and gap used in the measurement, so the
                    // group stays centred.
                    letterPlace.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");


                    spriteBatch.DrawString(ScreenManager.Font,
                            "EXIT",
                            new Vector2(letterPlace.X,
                                driftY + 20), Color.Yellow * alpha);
                }
				else
				{
				    // The gamepad prompt sits 30 lower. The button image has origin (0,20) and
				    // scale 2, so it spans 40x40 ending at driftY+10, horizontally from centre-20
				    // to centre+20, with EXIT centred just beneath it.
				    driftY += 30;
				spriteBatch.Draw(this.ScreenManager.BButtonImage,
									new Vector2(driftX - 20, driftY + 10),
							     new Rectangle(0, 0, 20, 20), 
                                 Color.White * alpha, 0,
							     new Vector2(0, 20), 2, SpriteEffects.None, 2000);
				
				spriteBatch.DrawString(ScreenManager.Font, "EXIT", 
				                       new Vector2(driftX - ScreenManager.Font.MeasureString("EXIT").X / 2, driftY + 20), 
				                       Color.Yellow * alpha);
				}
		

				
				// The batch is ended before base.Draw runs, because XNA's SpriteBatch throws if
				// Begin is called again while a batch is still open.
				spriteBatch.End();

				base.Draw(gameTime);
			}
			
			
			/// <summary>
			/// Draws a black copy offset by (1,1) first, then the coloured text over it; it must be
			/// called between Begin and End of a sprite batch.
			/// </summary>
			private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
			{
				spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
				spriteBatch.DrawString(font, value, position, color);
			}
			
		}
}

/*
 * Draws one perk icon on the perks screen, chosen by two keys: the character held in the
 * characternum member and an integer stat index. An outer switch on characternum picks which
 * per-character enum the index is compared against. An inner switch then maps each listed value to
 * a 40 by 40 source cell of that character's own sheet in ScreenManager.CharacterSpriteSheets.
 * Every branch draws that cell scaled to 120 by 120, centred horizontally on the highlight,
 * aligned to its top, tinted white and faded by the given alpha. XNA requires calls to come
 * between Begin and End on the passed SpriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    partial class PerksScreen : MenuScreen
    {
        /// <summary>
        /// Produces no return value and changes no field; its only effect is a single
        /// SpriteBatch.Draw, or nothing when characternum has no section. Every branch computes the
        /// destination in the same way, so only the source rectangle differs. Example: highlight x
        /// 100, width 300, y 50 gives a destination of (190, 50, 120, 120). Its centre, 190 + 60 =
        /// 250, equals the highlight centre 100 + 150. An odd width such as 301 gives 150.5, which
        /// the int cast cuts to 150, so the icon sits half a pixel left of the true centre.
        /// </summary>
        void DrawPerkIcon(int statNum, SpriteBatch spriteBatch, int currentHighlightXpos, int currentHighlightWidth, int currentHighlightYpos, int
            currentHighlightHeight, float AdjustedTransitionAlpha)
        {
            // characternum is a member rather than a parameter, so the icon follows whichever
            // character the screen currently holds. This switch has no default section. A value of
            // characternum that is not listed below draws nothing and returns without error, and
            // no sprite sheet is looked up for it. A new ValtaRaMember needs its own section
            // here before any perk icon shows for it.
            switch (characternum)
            {
                // For this character, statNum is read as a Kyloobject value. Each label casts an
                // enum member to int, so matching uses the number behind the name. Reordering or
                // renumbering Kyloobject changes which icon a given statNum shows, even though
                // this code stays the same.
                case ValtaRaMember.drkarate:
                    // statNum arrives as a plain int, so a number that matches no named Kyloobject
                    // member is still accepted. It falls through to the default section below
                    // rather than raising an error.
                    switch (statNum)
                    {
                        // Busyness reads the cell whose top-left is (280, 40), which is column 7,
                        // row 1 on a 40-pixel grid. Every character's switch lists busyness at
                        // these same coordinates. Each character reads its own sheet, though, so
                        // the picture depends on that sheet's layout.
                        case (int)Kyloobject.busyness:
                            // Destination x is the highlight x plus half the highlight width,
                            // minus 60. With highlight x 0 and width 120, x = 0 + 60 - 60 = 0, so
                            // a 120-wide icon exactly covers a 120-wide highlight. The 40-pixel
                            // source cell is enlarged three times in each direction.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Power level reads (360, 240), column 9, row 6. This cell spans x 360 to
                        // 400 and y 240 to 280, the largest coordinates any label in this method
                        // reads.
                        case (int)Kyloobject.powerlevel:
                            // Color.White times the alpha scales all four colour channels
                            // together. At alpha 1 the texture's own colours pass through
                            // unchanged; at 0 every channel becomes zero and nothing visible is
                            // drawn.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical here reads (0, 240), column 0, row 6, at the left edge of the
                        // same row as the power level cell.
                        case (int)Kyloobject.critical:
                            // Destination y is the highlight y itself, with no offset, so the
                            // icon's top edge lines up with the highlight's top edge. The icon
                            // height is a fixed 120 pixels, whatever the highlight's size.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (280, 0), column 7, row 0, directly above the busyness cell
                        // at (280, 40).
                        case (int)Kyloobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (360, 240), the same cell as power level, so on this sheet
                        // the two stats show identical icons. Changing one source rectangle is
                        // enough to tell them apart.
                        case (int)Kyloobject.miss:
                            // When the highlight is narrower than 120 the icon overhangs it
                            // equally on both sides. Width 80 gives x = highlight x + 40 - 60,
                            // which is highlight x - 20, so the icon runs from 20 pixels left of
                            // the highlight to 20 pixels past its right edge.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Low reads (40, 160), column 1, row 4. Further down, slowkyle and
                        // toughness reuse the same cell.
                        case (int)Kyloobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // High reads (120, 160), column 3, row 4. The kicker section below uses
                        // the same rectangle, so both perks look alike on this sheet.
                        case (int)Kyloobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (360, 160), column 9, row 4, two rows above the shared
                        // power level and miss cell.
                        case (int)Kyloobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting is the third label in this switch mapped to (360, 240),
                        // after power level and miss. All three show one picture.
                        case (int)Kyloobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Three stacked labels run one body, which C# allows when only the last
                        // label carries statements. They draw (0, 0), the same cell as the default
                        // section, so these three and any unlisted value look alike. Editing only
                        // the default would make them differ.
                        case (int)Kyloobject.meathead:
                        case (int)Kyloobject.ultimateresistance:
                        case (int)Kyloobject.remainingAlive:
                            // The source rectangle (0, 0, 40, 40) is the top-left cell of the
                            // sheet. A 120-pixel destination makes each source pixel cover a 3 by
                            // 3 block on screen.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker repeats the high cell, (120, 160). Changing one without the other
                        // makes the two icons differ.
                        case (int)Kyloobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), column 9, row 2, at the right-hand end of the
                        // row that also holds the strongkyle cell.
                        case (int)Kyloobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share one section drawing (40, 160), the cell low
                        // also uses. Three perks therefore show one picture on this sheet.
                        case (int)Kyloobject.slowkyle:
                        case (int)Kyloobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80), column 8, row 2, immediately left of the
                        // recover cell at (360, 80).
                        case (int)Kyloobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), column 2, row 2.
                        case (int)Kyloobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Only this character's switch has a label for utilityobjectpickedup. Its
                        // cell (120, 80), column 3, row 2, sits just right of the tinyIdea cell.
                        case (int)Kyloobject.utilityobjectpickedup:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Default catches any statNum with no label above, including negative
                        // numbers and values past the last enum member. It draws the top-left
                        // cell, so every index of a listed character still puts something on
                        // screen.
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // This break ends the drkarate section of the outer switch. C# forbids control
                    // from running off the end of a non-empty switch section, so deleting it stops
                    // the file compiling; control would not drop into the beekeeper section.
                    break;
                // Here the same statNum is compared against Beeobject values. Kyloobject and
                // Beeobject are separate enums, so one integer can name different perks for the
                // two characters, and each mapping follows its own enum's numbering.
                case ValtaRaMember.beekeeper:
                    // C# requires the labels in one switch to be distinct constants. If two
                    // Beeobject members ever shared a number and both appeared here, this switch
                    // would no longer compile.
                    switch (statNum)
                    {
                        // Busyness again reads (280, 40), now taken from the beekeeper sheet,
                        // because the texture index comes from characternum.
                        case (int)Beeobject.busyness:
                            // For a highlight at x 400 with width 200, the destination x is 400 +
                            // 100 - 60 = 440. The icon then spans 440 to 560, centred on 500, the
                            // highlight's midpoint.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Beeobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical on this sheet reads (40, 120), column 1, row 3. Other
                        // characters' critical labels mostly point elsewhere.
                        case (int)Beeobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (280, 0), the same coordinates the drkarate section uses,
                        // but on this character's sheet.
                        case (int)Beeobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (160, 0), column 4, row 0. Fast shooting below points at the
                        // same cell.
                        case (int)Beeobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Low reads (40, 160), matching the slowkyle and toughness section further
                        // down.
                        case (int)Beeobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Beeobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (120, 40), column 3, row 1, a cell no other character's
                        // adrenaline label uses.
                        case (int)Beeobject.adrenaline:
                            // With alpha 0.5, each channel of white is scaled to about half, so
                            // the icon is drawn at roughly half strength. Values between 0 and 1
                            // give the fade between.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting shares (160, 0) with miss, so the two stats cannot be told
                        // apart by icon on this sheet.
                        case (int)Beeobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // meathead, ultimateresistance and remainingAlive draw (0, 0), the same
                        // cell as this switch's default.
                        case (int)Beeobject.meathead:
                        case (int)Beeobject.ultimateresistance:
                        case (int)Beeobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Only this switch has a label for aerialkingvulnerability. It reads (80,
                        // 160), column 2, row 4, between the low and high cells.
                        case (int)Beeobject.aerialkingvulnerability:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover here reads (120, 80), column 3, row 2, not the (360, 80) cell
                        // the drkarate section uses for recover.
                        case (int)Beeobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // aerialbeeassist reads (120, 160), the same cell as high in this switch.
                        case (int)Beeobject.aerialbeeassist:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // aerialbeeassistdown reads (360, 80), column 9, row 2, taken from the
                        // beekeeper sheet.
                        case (int)Beeobject.aerialbeeassistdown:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Beeobject.slowkyle:
                        case (int)Beeobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80). Most characters map strongkyle to this spot
                        // on their own sheets.
                        case (int)Beeobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), column 2, row 2.
                        case (int)Beeobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Any Beeobject number with no label above, or any other integer, draws
                        // the top-left cell (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Closes the beekeeper section. As with every section of the outer switch, the
                    // break keeps the end of the section unreachable, which C# requires.
                    break;
                // For this character the labels cast HellaObject members, whose type name is
                // capitalised differently from the other per-character enums. The numbering comes
                // from that enum alone.
                case ValtaRaMember.hella:
                    switch (statNum)
                    {
                        // Busyness reads (280, 40), as in every other character's switch.
                        case (int)HellaObject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Power level reads (360, 240), the bottom-right-most cell any label here
                        // uses.
                        case (int)HellaObject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (320, 120), column 8, row 3. Fast shooting below shares
                        // it.
                        case (int)HellaObject.critical:
                            // A highlight at x 0 with width 0 puts the icon at x -60, so it starts
                            // 60 pixels left of the highlight's left edge. The formula always
                            // centres the icon on x + width / 2.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (280, 200), column 7, row 5, lower on the sheet than the
                        // energy cells in the first two sections.
                        case (int)HellaObject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (80, 160), column 2, row 4, which lies between the low and
                        // high cells in the same row.
                        case (int)HellaObject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Low reads (40, 160). The slowkyle and toughness labels share it.
                        case (int)HellaObject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // High reads (120, 160). Reload below reuses it.
                        case (int)HellaObject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 120), column 5, row 3.
                        case (int)HellaObject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting draws (320, 120), the critical cell, so both perks show
                        // one picture.
                        case (int)HellaObject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Only this switch has a label for hippieFave. It reads (80, 200), column
                        // 2, row 5.
                        case (int)HellaObject.hippieFave:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // The three stacked labels produce the same (0, 0) draw as this switch's
                        // default.
                        case (int)HellaObject.meathead:
                        case (int)HellaObject.ultimateresistance:
                        case (int)HellaObject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80), column 3, row 2.
                        case (int)HellaObject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (120, 160), identical to high in this switch.
                        case (int)HellaObject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // reloadship reads (360, 80), column 9, row 2. Only this switch has a
                        // label for it.
                        case (int)HellaObject.reloadship:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness draw (40, 160), shared with low.
                        case (int)HellaObject.slowkyle:
                        case (int)HellaObject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80), column 8, row 2.
                        case (int)HellaObject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), column 2, row 2.
                        case (int)HellaObject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // An unlisted index draws (0, 0) here, as in every inner switch.
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the hella section of the outer switch.
                    break;
                // The steroid section compares statNum with Steroidobject values. Several of its
                // labels collapse onto one cell, as noted below.
                case ValtaRaMember.steroid:
                    switch (statNum)
                    {
                        case (int)Steroidobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Power level reads (360, 240), column 9, row 6.
                        case (int)Steroidobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (80, 80), column 2, row 2. Miss, fast shooting and
                        // tinyIdea also point here, so four perks share one icon on this sheet.
                        case (int)Steroidobject.critical:
                            // Negative widths also go through the cast. Width -301 gives -150.5,
                            // which the int cast truncates toward zero to -150, so the icon shifts
                            // left of the highlight's x.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (200, 0), column 5, row 0.
                        case (int)Steroidobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reuses the (80, 80) cell drawn for critical.
                        case (int)Steroidobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Low reads (40, 160), shared with slowkyle and toughness.
                        case (int)Steroidobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // High reads (120, 160). Recover below draws the same cell.
                        case (int)Steroidobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (40, 240), column 1, row 6, on the bottom row reached
                        // by any label here.
                        case (int)Steroidobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting is another label mapped to (80, 80).
                        case (int)Steroidobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels drawing (0, 0), matching the default section.
                        case (int)Steroidobject.meathead:
                        case (int)Steroidobject.ultimateresistance:
                        case (int)Steroidobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover here reads (120, 160), the high cell, rather than row 2 as in
                        // several other characters' switches.
                        case (int)Steroidobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Steroidobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness draw (40, 160), as low does.
                        case (int)Steroidobject.slowkyle:
                        case (int)Steroidobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80).
                        case (int)Steroidobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), the fourth label in this switch mapped to that
                        // cell.
                        case (int)Steroidobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Any statNum not named above draws (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the steroid section.
                    break;
                // The kid section compares statNum with Kidobject values. It is one of two inner
                // switches with a label named aerial, each against its own enum.
                case ValtaRaMember.kid:
                    switch (statNum)
                    {
                        case (int)Kidobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kidobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (40, 120), column 1, row 3. Fast shooting below shares
                        // it.
                        case (int)Kidobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Aerial reads (0, 120), column 0, row 3, immediately left of the critical
                        // cell.
                        case (int)Kidobject.aerial:
                            // Each draw queues one call on the passed SpriteBatch. Since exactly
                            // one section of the inner switch runs, each call of the method adds
                            // at most one sprite.
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (0, 200), column 0, row 5.
                        case (int)Kidobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (360, 160), column 9, row 4.
                        case (int)Kidobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kidobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kidobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (160, 120), column 4, row 3.
                        case (int)Kidobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting draws the (40, 120) cell used for critical.
                        case (int)Kidobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels giving the same (0, 0) draw as this switch's default.
                        case (int)Kidobject.meathead:
                        case (int)Kidobject.ultimateresistance:
                        case (int)Kidobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // aerialtough reads (120, 160), the high cell. The steve section maps its
                        // own aerialtough label to (120, 80) instead.
                        case (int)Kidobject.aerialtough:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), column 9, row 2.
                        case (int)Kidobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Kidobject.slowkyle:
                        case (int)Kidobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80).
                        case (int)Kidobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80).
                        case (int)Kidobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kidobject numbers with no label here fall back to (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the kid section.
                    break;
                // The ogrady section compares statNum with Ogradyobject values.
                case ValtaRaMember.ogrady:
                    switch (statNum)
                    {
                        // Busyness reads (280, 40), column 7, row 1.
                        case (int)Ogradyobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ogradyobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (0, 200), column 0, row 5. Miss below shares it.
                        case (int)Ogradyobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (120, 200), column 3, row 5.
                        case (int)Ogradyobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss repeats the (0, 200) critical cell.
                        case (int)Ogradyobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ogradyobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ogradyobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (360, 200), column 9, row 5. Only this character's
                        // adrenaline label points here.
                        case (int)Ogradyobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (80, 80), the tinyIdea cell, unlike the steroid and
                        // kid switches, where fast shooting follows critical.
                        case (int)Ogradyobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels drawing (0, 0), the default's cell.
                        case (int)Ogradyobject.meathead:
                        case (int)Ogradyobject.ultimateresistance:
                        case (int)Ogradyobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80), column 3, row 2.
                        case (int)Ogradyobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), the same cell as high.
                        case (int)Ogradyobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Ogradyobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Ogradyobject.slowkyle:
                        case (int)Ogradyobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80).
                        case (int)Ogradyobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), the cell fast shooting also uses here.
                        case (int)Ogradyobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted Ogradyobject values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the ogrady section.
                    break;
                // The decapitan section compares statNum with Decapitanobject values. Its labels
                // match the drkarate section in set, without utilityobjectpickedup.
                case ValtaRaMember.decapitan:
                    switch (statNum)
                    {
                        case (int)Decapitanobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Decapitanobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (120, 80), column 3, row 2. Miss and fast shooting below
                        // point at it as well.
                        case (int)Decapitanobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (0, 200), column 0, row 5, the coordinates kid's energy
                        // uses, though on this character's sheet.
                        case (int)Decapitanobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss repeats the (120, 80) critical cell.
                        case (int)Decapitanobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Decapitanobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Decapitanobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (360, 160), column 9, row 4.
                        case (int)Decapitanobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting is the third label here drawing (120, 80).
                        case (int)Decapitanobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels matching the default (0, 0) draw.
                        case (int)Decapitanobject.meathead:
                        case (int)Decapitanobject.ultimateresistance:
                        case (int)Decapitanobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), shared with high.
                        case (int)Decapitanobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), column 9, row 2.
                        case (int)Decapitanobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Decapitanobject.slowkyle:
                        case (int)Decapitanobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (320, 80), just left of the recover cell.
                        case (int)Decapitanobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Decapitanobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Anything unlisted draws (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the decapitan section.
                    break;
                // The preston section compares statNum with Prestonobject values.
                case ValtaRaMember.preston:
                    switch (statNum)
                    {
                        case (int)Prestonobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Prestonobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (80, 80), column 2, row 2. Miss, fast shooting and
                        // tinyIdea share this cell.
                        case (int)Prestonobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (80, 160), column 2, row 4, between the low and high cells
                        // of the same row.
                        case (int)Prestonobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss repeats (80, 80).
                        case (int)Prestonobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Prestonobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Prestonobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (80, 40), column 2, row 1, directly above the (80, 80)
                        // cell.
                        case (int)Prestonobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting also draws (80, 80).
                        case (int)Prestonobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels drawing (0, 0), as the default does.
                        case (int)Prestonobject.meathead:
                        case (int)Prestonobject.ultimateresistance:
                        case (int)Prestonobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80), column 3, row 2.
                        case (int)Prestonobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), shared with high.
                        case (int)Prestonobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Prestonobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Prestonobject.slowkyle:
                        case (int)Prestonobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Prestonobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea reads (80, 80), the fourth label in this switch mapped there.
                        case (int)Prestonobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the preston section.
                    break;
                // The steve section compares statNum with Steveobject values. From here on,
                // several sections reuse one set of coordinates, so a change meant for all of them
                // has to be repeated in each.
                case ValtaRaMember.steve:
                    switch (statNum)
                    {
                        case (int)Steveobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Steveobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), column 7, row 0, directly above busyness at
                        // (280, 40).
                        case (int)Steveobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (120, 0), column 3, row 0.
                        case (int)Steveobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (160, 80), column 4, row 2.
                        case (int)Steveobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Steveobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Steveobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0), column 5, row 0.
                        case (int)Steveobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120), column 7, row 3, two rows below
                        // busyness.
                        case (int)Steveobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels drawing (0, 0), the default's cell.
                        case (int)Steveobject.meathead:
                        case (int)Steveobject.ultimateresistance:
                        case (int)Steveobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // aerialtough reads (120, 80), column 3, row 2. The kid switch maps its
                        // aerialtough to (120, 160), and each reads from its own sheet.
                        case (int)Steveobject.aerialtough:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), shared with high.
                        case (int)Steveobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), column 9, row 2.
                        case (int)Steveobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Steveobject.slowkyle:
                        case (int)Steveobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Steveobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Steveobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the steve section.
                    break;
                // The ash section compares statNum with Ashobject values. Kodoshin, zotmeister and
                // milkman use exactly the same labels and coordinates, label for label.
                case ValtaRaMember.ash:
                    switch (statNum)
                    {
                        case (int)Ashobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ashobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), as in the steve section.
                        case (int)Ashobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (120, 0), column 3, row 0.
                        case (int)Ashobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (160, 80), column 4, row 2.
                        case (int)Ashobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ashobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ashobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0), column 5, row 0.
                        case (int)Ashobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120), column 7, row 3.
                        case (int)Ashobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels matching the default (0, 0) draw.
                        case (int)Ashobject.meathead:
                        case (int)Ashobject.ultimateresistance:
                        case (int)Ashobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80) here, while reload below takes (360, 80). The
                        // steve and lastboss sections put recover at (360, 80) instead.
                        case (int)Ashobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), the high cell.
                        case (int)Ashobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Ashobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Ashobject.slowkyle:
                        case (int)Ashobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ashobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Ashobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the ash section.
                    break;
                // The kodoshin section casts Kodoshinobject members. Its cells are the same as
                // ash's, but a given statNum selects them according to Kodoshinobject's own
                // numbering.
                case ValtaRaMember.kodoshin:
                    switch (statNum)
                    {
                        case (int)Kodoshinobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), column 7, row 0.
                        case (int)Kodoshinobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0), column 5, row 0.
                        case (int)Kodoshinobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120), column 7, row 3.
                        case (int)Kodoshinobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.meathead:
                        case (int)Kodoshinobject.ultimateresistance:
                        case (int)Kodoshinobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80); reload reads (360, 80).
                        case (int)Kodoshinobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Kodoshinobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.slowkyle:
                        case (int)Kodoshinobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Kodoshinobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted Kodoshinobject values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the kodoshin section.
                    break;
                // The zotmeister section casts Zotmeisterobject members and repeats the ash
                // coordinates for every label.
                case ValtaRaMember.zotmeister:
                    switch (statNum)
                    {
                        case (int)Zotmeisterobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0).
                        case (int)Zotmeisterobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (160, 80), column 4, row 2.
                        case (int)Zotmeisterobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120).
                        case (int)Zotmeisterobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.meathead:
                        case (int)Zotmeisterobject.ultimateresistance:
                        case (int)Zotmeisterobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80), and reload below reads (360, 80), as in the ash
                        // layout.
                        case (int)Zotmeisterobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.slowkyle:
                        case (int)Zotmeisterobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Zotmeisterobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the zotmeister section.
                    break;
                // The milkman section casts Milkmanobject members and again repeats the ash
                // coordinates.
                case ValtaRaMember.milkman:
                    switch (statNum)
                    {
                        case (int)Milkmanobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0).
                        case (int)Milkmanobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0).
                        case (int)Milkmanobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.meathead:
                        case (int)Milkmanobject.ultimateresistance:
                        case (int)Milkmanobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 80), while reload reads (360, 80).
                        case (int)Milkmanobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.slowkyle:
                        case (int)Milkmanobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Milkmanobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the milkman section.
                    break;
                // The lastboss section compares statNum with Lastbossobject values. Its
                // coordinates match the steve section, except that it has no aerialtough label.
                case ValtaRaMember.lastboss:
                    switch (statNum)
                    {
                        case (int)Lastbossobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), column 7, row 0.
                        case (int)Lastbossobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss reads (160, 80), column 4, row 2.
                        case (int)Lastbossobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120).
                        case (int)Lastbossobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.meathead:
                        case (int)Lastbossobject.ultimateresistance:
                        case (int)Lastbossobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Kicker reads (120, 160), shared with high.
                        case (int)Lastbossobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), as in the steve layout, rather than ash's (120,
                        // 80).
                        case (int)Lastbossobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.slowkyle:
                        case (int)Lastbossobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Lastbossobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the lastboss section.
                    break;
                // The wolfman section compares statNum with Wolfmanobject values. It is the first
                // section to list pissedOff, a label that also appears in the robotunicorn and the
                // four sections after it.
                case ValtaRaMember.wolfman:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), the cell miss also uses here. Because every
                        // label is a distinct constant, where it sits in the switch does not
                        // change which value matches it.
                        case (int)Wolfmanobject.pissedOff:
                            // With highlight x 50, width 250 and y 300, destination x = 50 + 125 -
                            // 60 = 115, giving (115, 300, 120, 120).
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), column 7, row 0.
                        case (int)Wolfmanobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss repeats (160, 80), so miss and pissedOff look the same on this
                        // sheet.
                        case (int)Wolfmanobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0), column 5, row 0.
                        case (int)Wolfmanobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120), column 7, row 3.
                        case (int)Wolfmanobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels matching the default (0, 0) draw.
                        case (int)Wolfmanobject.meathead:
                        case (int)Wolfmanobject.ultimateresistance:
                        case (int)Wolfmanobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.kicker:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), as in lastboss and steve.
                        case (int)Wolfmanobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Wolfmanobject.slowkyle:
                        case (int)Wolfmanobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Wolfmanobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the wolfman section.
                    break;
                // The robotunicorn section compares statNum with Robotunicornobject values. It
                // departs most from the shared pattern: low, high, strongkyle and tinyIdea change
                // cells, and slowkyle and toughness draw different cells.
                case ValtaRaMember.robotunicorn:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), column 4, row 2.
                        case (int)Robotunicornobject.pissedOff:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Robotunicornobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Robotunicornobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (200, 40), column 5, row 1. Fast shooting below shares
                        // it.
                        case (int)Robotunicornobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Energy reads (80, 80), column 2, row 2. Adrenaline below shares it.
                        case (int)Robotunicornobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Miss draws (0, 0), the same cell as the stacked labels and the default,
                        // so a miss icon looks like an unlisted index on this sheet.
                        case (int)Robotunicornobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Low reads (0, 80), column 0, row 2, not the (40, 160) cell the other
                        // sections use.
                        case (int)Robotunicornobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // High also reads (0, 80), so low and high show one picture for this
                        // character.
                        case (int)Robotunicornobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline repeats the energy cell (80, 80).
                        case (int)Robotunicornobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting repeats the critical cell (200, 40).
                        case (int)Robotunicornobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Stacked labels matching the default (0, 0) draw, as miss does here.
                        case (int)Robotunicornobject.meathead:
                        case (int)Robotunicornobject.ultimateresistance:
                        case (int)Robotunicornobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Aerial reads (40, 160), column 1, row 4. On this sheet no low or
                        // toughness label uses that cell.
                        case (int)Robotunicornobject.aerial:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (200, 0), column 5, row 0, directly above the critical
                        // cell.
                        case (int)Robotunicornobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // reload and toughness share one section drawing (120, 160), column 3, row
                        // 4. In this switch toughness is grouped with reload rather than slowkyle.
                        case (int)Robotunicornobject.reload:
                        case (int)Robotunicornobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Only this switch has a label for drone. It reads (160, 200), column 4,
                        // row 5.
                        case (int)Robotunicornobject.drone:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 200, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // dronegrenade reads (240, 240), column 6, row 6, on the bottom row
                        // reached by any label.
                        case (int)Robotunicornobject.dronegrenade:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(240, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle has its own section here, reading (40, 120), column 1, row 3,
                        // instead of sharing with toughness.
                        case (int)Robotunicornobject.slowkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // strongkyle reads (160, 0), column 4, row 0. tinyIdea below shares it.
                        case (int)Robotunicornobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // tinyIdea repeats (160, 0).
                        case (int)Robotunicornobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0), the cell miss and the stacked labels also
                        // use here.
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the robotunicorn section.
                    break;
                // The greenmohamed section compares statNum with Greenmohamedobject values. It
                // follows the ash layout except for recover and reload, whose cells are noted
                // below.
                case ValtaRaMember.greenmohamed:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), shared with miss.
                        case (int)Greenmohamedobject.pissedOff:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0), column 7, row 0.
                        case (int)Greenmohamedobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Fast shooting reads (280, 120), column 7, row 3.
                        case (int)Greenmohamedobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.meathead:
                        case (int)Greenmohamedobject.ultimateresistance:
                        case (int)Greenmohamedobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (360, 80), and reload below reads (120, 160). The red,
                        // gold and alhazardous sections swap these two to (120, 160) and (360,
                        // 80).
                        case (int)Greenmohamedobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (120, 160), the same cell as high in this switch.
                        case (int)Greenmohamedobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // slowkyle and toughness share (40, 160) with low.
                        case (int)Greenmohamedobject.slowkyle:
                        case (int)Greenmohamedobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Greenmohamedobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the greenmohamed section.
                    break;
                // The redmohamed section compares statNum with Redmohamedobject values. The
                // goldmohamed and alhazardous sections repeat its coordinates label for label.
                case ValtaRaMember.redmohamed:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), shared with miss.
                        case (int)Redmohamedobject.pissedOff:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Critical reads (280, 0).
                        case (int)Redmohamedobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Adrenaline reads (200, 0), column 5, row 0.
                        case (int)Redmohamedobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.meathead:
                        case (int)Redmohamedobject.ultimateresistance:
                        case (int)Redmohamedobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 160), the high cell, while reload below reads (360,
                        // 80).
                        case (int)Redmohamedobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Reload reads (360, 80), column 9, row 2.
                        case (int)Redmohamedobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.slowkyle:
                        case (int)Redmohamedobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Redmohamedobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the redmohamed section.
                    break;
                // The goldmohamed section casts Goldmohamedobject members and repeats the
                // redmohamed coordinates.
                case ValtaRaMember.goldmohamed:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), the same cell as miss.
                        case (int)Goldmohamedobject.pissedOff:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.meathead:
                        case (int)Goldmohamedobject.ultimateresistance:
                        case (int)Goldmohamedobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 160), while reload reads (360, 80), as in the
                        // redmohamed section.
                        case (int)Goldmohamedobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.slowkyle:
                        case (int)Goldmohamedobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Goldmohamedobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // Ends the goldmohamed section.
                    break;
                // The alhazardous section casts Alhazardousobject members and repeats the
                // redmohamed coordinates. Its cells still come from this character's own sheet,
                // since the texture index is characternum.
                case ValtaRaMember.alhazardous:
                    switch (statNum)
                    {
                        // pissedOff reads (160, 80), shared with miss.
                        case (int)Alhazardousobject.pissedOff:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.busyness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 40, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.powerlevel:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 240, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.critical:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.energy:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.miss:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(160, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.low:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.high:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.adrenaline:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(200, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.fastshooting:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(280, 120, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.meathead:
                        case (int)Alhazardousobject.ultimateresistance:
                        case (int)Alhazardousobject.remainingAlive:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Recover reads (120, 160), while reload below reads (360, 80).
                        case (int)Alhazardousobject.recover:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(120, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.reload:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(360, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.slowkyle:
                        case (int)Alhazardousobject.toughness:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(40, 160, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.strongkyle:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(320, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        case (int)Alhazardousobject.tinyIdea:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(80, 80, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                        // Unlisted Alhazardousobject values draw (0, 0).
                        default:
                            spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[(int)characternum], new Rectangle(currentHighlightXpos + (int)(
                                currentHighlightWidth * 0.5) - 60, currentHighlightYpos, 120, 120), new Rectangle(0, 0, 40, 40), Color.White *
                                AdjustedTransitionAlpha);
                            break;
                    }
                    // This break closes the last section. C# still requires it here, because the
                    // end of any switch section must be unreachable.
                    break;
            }
        }
    }
}

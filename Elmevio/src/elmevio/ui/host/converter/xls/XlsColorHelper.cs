/*
 * Maps a colour string to the palette index of the closest colour in a fixed table of POI HSSF
 * palette colours. The string's characters 1 to 6 are read as hexadecimal red, green and blue
 * pairs. The table is scanned in order, and the entry with the smallest sum of absolute channel
 * differences wins. The sheet renderer passes the returned index to the border colour setters.
 */
using System;
using ocean.common;

using org.apache.poi.hssf.util;

namespace elmevio.ui.host.converter.xls {
        public class XlsColorHelper {
                /// <summary>
                /// Candidate palette colours, scanned in this order. On equal distance the earlier
                /// entry wins because the comparison below is strict, so reordering entries can
                /// change results.
                /// </summary>
                static readonly HSSFColor[] colorTab = new HSSFColor[] {
				
                        new HSSFColor.AQUA(),

                        new HSSFColor.BLACK(),
                        new HSSFColor.BLUE(),
                        new HSSFColor.BLUE_GREY(),
                        new HSSFColor.BRIGHT_GREEN(),
                        new HSSFColor.BROWN(),

                        new HSSFColor.CORAL(),
                        new HSSFColor.CORNFLOWER_BLUE(),

                        new HSSFColor.DARK_BLUE(),
                        new HSSFColor.DARK_GREEN(),
                        new HSSFColor.DARK_RED(),
                        new HSSFColor.DARK_TEAL(),
                        new HSSFColor.DARK_YELLOW(),
                        new HSSFColor.GOLD(),
                        new HSSFColor.GREEN(),

                        new HSSFColor.GREY_25_PERCENT(),
                        new HSSFColor.GREY_40_PERCENT(),
                        new HSSFColor.GREY_50_PERCENT(),
                        new HSSFColor.GREY_80_PERCENT(),
                        new HSSFColor.INDIGO(),
                        new HSSFColor.LAVENDER(),
                
                        new HSSFColor.LEMON_CHIFFON(),
                        new HSSFColor.LIGHT_BLUE(),
                        new HSSFColor.LIGHT_CORNFLOWER_BLUE(),
                        new HSSFColor.LIGHT_GREEN(),

                        new HSSFColor.LIGHT_ORANGE(),
                        new HSSFColor.LIGHT_TURQUOISE(),
                        new HSSFColor.LIGHT_YELLOW(),

                        new HSSFColor.LIME(),
                        new HSSFColor.MAROON(),
                        new HSSFColor.OLIVE_GREEN(),
                        new HSSFColor.ORANGE(),
                        new HSSFColor.ORCHID(),
                        new HSSFColor.PALE_BLUE(),
                        new HSSFColor.PINK(),
                        new HSSFColor.PLUM(),
                        new HSSFColor.RED(),
                        new HSSFColor.ROSE(),
                        new HSSFColor.ROYAL_BLUE(),
                        new HSSFColor.SEA_GREEN(),
                        new HSSFColor.SKY_BLUE(),
                        new HSSFColor.TAN(),
                        new HSSFColor.TEAL(),
                        new HSSFColor.TURQUOISE(),
                        new HSSFColor.VIOLET(),
                        new HSSFColor.WHITE(),
                        new HSSFColor.YELLOW()
                };

                /// <summary>
                /// Expects at least seven characters. The first is skipped (for example a leading
                /// '#'), and the next six are read as two hex digits per channel. A shorter or
                /// non-hex string makes Substring or Convert.ToInt16 throw.
                /// </summary>
                public static short getNearestIndex(string elmevioColor) {
                        // extract RGB
                        short r=Convert.ToInt16(elmevioColor.Substring(1,2),16);
                        short g=Convert.ToInt16(elmevioColor.Substring(3,2),16);
                        short b=Convert.ToInt16(elmevioColor.Substring(5,2),16);

                        // closest in color-space
                        short minIndex = 0;
                        // Start value above any reachable distance: both sides of each channel lie
                        // in 0..255, so the largest sum is 3 × 255 = 765. The first table entry
                        // therefore always replaces the starting index 0.
                        int newDistance=1000;
                        for (int i=0;i<colorTab.Length;i++) {

                                HSSFColor current=colorTab[i];
                                Err.errN(current);
                                short[] currentColors=current.getTriplet();
                                Err.errN(currentColors);

                                // Manhattan distance in RGB space. Example: input (250, 10, 0)
                                // against a triplet (255, 0, 0) gives 5 + 10 + 0 = 15.
                                int distance=Math.Abs((currentColors[0]-r))
                                        +Math.Abs((currentColors[1]-g))
                                        +Math.Abs((currentColors[2]-b));
                                if (distance<newDistance) {
                // Stores the entry's palette index, not its position in colorTab.
                minIndex=current.getIndex();
                                        newDistance=distance;
                                }
                        }
            
                        return minIndex;
                }
        }
}

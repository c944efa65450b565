/*
 * Converts between lengths and text that may end in a unit suffix (pt, px, cm, mm, m) and uses a
 * decimal separator chosen by the caller. Parsing trims the text, finds and cuts the suffix with
 * tryParseUnit and cutUnit, and falls back to a default unit when there is none. It then reads the
 * number with tryParseDouble and builds the length with createLength. Printing converts a length
 * to the wanted unit, rounds it to at most two decimals, swaps '.' for the separator and appends
 * the unit name. Centimetres are the default unit for both parsing and printing.
 */
using System.Globalization;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.helpers.types;
using ocean.common;


namespace elmevio.ui.appLogic.helpers
{
   public partial class LengthInterpreter
   {
      private const System.String POINTS_UNIT = "pt";
      private const System.String PIXELS_UNIT = "px";
      private const System.String CENTIMETERS_UNIT = "cm";
      private const System.String MILIMETERS_UNIT = "mm";
      private const System.String METERS_UNIT = "m";

      private static readonly LengthUnit DEFAULT_UNIT = LengthUnit.createCentimiter();

      public static System.String print(Length length, char decimalPoint)
      {
         return print(length, DEFAULT_UNIT, decimalPoint );
      }

      /// <summary>
      /// Example with decimalPoint ',': "12,5 cm" ends with "cm" and is cut to "12,5 ", whose
      /// trailing blank tryParseDouble accepts, giving 12.5 cm. Text with no known suffix uses
      /// defUnit. An unreadable number gives null rather than an exception, but null data throws at
      /// Trim.
      /// </summary>
      public static Length tryParse(System.String data, LengthUnit defUnit, char decimalPoint)
      {
         data = data.Trim();

         /* Try parse units */
         LengthUnit unit = tryParseUnit(data);
         System.String dataReduced = data;
         if(unit == null )
         {
            unit = defUnit;
         }
         else
         {
            // tryParseUnit matched on lower-cased text, but every suffix keeps its length when
            // lower-cased, so cutting by length from the original text removes exactly the suffix.
            dataReduced = cutUnit(data, unit);
         }

         /* Try parse number */
         System.Double? ret = tryParseDouble(dataReduced, decimalPoint);

         /* Create length */
         return  ret == null ? null : createLength(ret.Value, unit);
      }

      /// <summary>
      /// Reads a plain decimal number written with decimalPoint as its separator (an optional
      /// sign, no thousands separators, blanks around it allowed). Returns null when the text is
      /// not such a number.
      /// </summary>
      private static System.Double? tryParseDouble(System.String data, char decimalPoint)
      {
         // With a separator other than '.', any '.' is rejected, so "1.5" under ',' gives null
         // instead of being read as 1.5 after the replace below.
         if (decimalPoint != '.' && data.IndexOf('.') != -1)
         {
            return null;
         }

         double value;
         if (!System.Double.TryParse(data.Replace(decimalPoint, '.'),
                 NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
                 | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                 CultureInfo.InvariantCulture, out value))
         {
            return null;
         }

         return value;
      }

      public static Length tryParse(System.String data, char decimalPoint)
      {
         return tryParse(data, DEFAULT_UNIT, decimalPoint);
      }

     
      
      public static Length tryParsePositive(System.String data, char decimalPoint)
      {
         Length len = tryParse(data,decimalPoint);
         if(len == null)
         {
            return null;
         }
         // Only a cmp result of 1 or more against zero lets the length through, so a length equal
         // to or below zero is returned as null.
         if(LengthHelper.cmp( len, LengthHelper.createZero()) < 1)
         {
            return null;
         }
         
         return len;
      }

      /// <summary>
      /// Rounds half up to two decimals, e.g. 2.346 → floor(234.6 + 0.5) / 100 = 2.35. It prints
      /// with the invariant culture, so the separator is '.'. Whole values such as 3 print as "3"
      /// and skip the trimming.
      /// </summary>
      private static System.String round(System.Double val)
      {
         System.Double ret =
                 System.Math.Floor(((System.Double) (val*100)) + 0.5)/100.0;

         System.String strV = ret.ToString(CultureInfo.InvariantCulture);
         int indexOf = strV.IndexOf('.');
         if (indexOf == -1)
         {
            return strV;
         }

         return strV.Substring(
                 0, getLastSignificant(strV) );
      }

      /// <summary>
      /// Returns how many leading characters to keep so that trailing zeros and a bare '.' are
      /// dropped. For "2.50" it skips the final '0', stops at '5' and returns 3, giving "2.5". For
      /// "2.0" it reaches the '.' and returns 1, giving "2". Max keeps at least one character.
      /// round passes only text that contains '.'.
      /// </summary>
      private static int getLastSignificant(System.String strV)
      {
         Err.ensure( strV.IndexOf('.') != -1 );

         int i;
         for (i = strV.Length; i >= 1; i--)
         {
            char c = strV[i - 1];
            if (c == '.')
            {
               return System.Math.Max(1, i - 1);
            }

            if (c == '0')
            {
               continue;
            }

            return i;
         } // for

         throw Err.err();
      }

      private static LengthUnit tryParseUnit(System.String data)
      {
         data = data.ToLower();
         // "cm" and "mm" are tested before "m" because both end in "m". In any other order, "5mm"
         // would be taken as metres and leave a stray 'm' that fails to parse.
         if (data.EndsWith(POINTS_UNIT))
         {
            return LengthUnit.createPoint();
         }

         if (data.EndsWith(PIXELS_UNIT))
         {
            return LengthUnit.createPixel();
         }

         if (data.EndsWith(CENTIMETERS_UNIT))
         {
            return LengthUnit.createCentimiter();
         }

         if(data.EndsWith(MILIMETERS_UNIT))
         {
            return LengthUnit.createMilimeter();
         }

         if(data.EndsWith(METERS_UNIT))
         {
            return LengthUnit.createMeter();
         }
         return null;
      }

      /// <summary>
      /// Millimetres and metres are stored as centimetres (25 mm → 2.5 cm, 0.3 m → 30 cm). Pixels
      /// are cast to Int64, which drops the fraction toward zero, so 12.9 px becomes 12 px.
      /// </summary>
      private static Length createLength(System.Double value,
                                         LengthUnit unit)
      {
         if (unit.isMilimeter())
         {
            return LengthHelper.createCm(value / 10.0);
         }

         if (unit.isCentimiter())
         {
            return LengthHelper.createCm(value);
         }

         if(unit.isMeter())
         {
            return LengthHelper.createCm(value * 100.0);
         }

         if (unit.isPixel())
         {
            return LengthHelper.createPx((System.Int64) value);
         }

         if(unit.isPoint())
         {
            return LengthHelper.createPt(value);
         }

         throw Err.errM(unit);
      }

      private static System.String cutUnit(System.String data,
                                    LengthUnit unit)
      {
         int counter;
         if (unit.isMilimeter())
         {
            counter = MILIMETERS_UNIT.Length;
         }
         else if (unit.isCentimiter())
         {
            counter = CENTIMETERS_UNIT.Length;
         }
         else if(unit.isMeter())
         {
            counter = METERS_UNIT.Length;
         }
         else if (unit.isPixel())
         {
            counter = PIXELS_UNIT.Length;
         }
         else if (unit.isPoint())
         {
            counter = POINTS_UNIT.Length;
         }
         else
         {
            throw Err.errM(unit);
         }

         return data.Substring(0,data.Length - counter);
      }
      
      public static System.String printUnit(LengthUnit unit)
      {
         if (unit.isMilimeter())
         {
            return MILIMETERS_UNIT;
         }

         if (unit.isCentimiter())
         {
            return CENTIMETERS_UNIT;
         }

         if (unit.isMeter())
         {
            return METERS_UNIT;
         }
         
         if (unit.isPixel())
         {
            return PIXELS_UNIT;
         }

         if(unit.isPoint())
         {
            return POINTS_UNIT;
         }

         throw Err.errM(unit);
      }

      public static System.String printWithoutUnit(Length length,
                                                   LengthUnit wantedUnit,
                                                   char decimalPoint)
      {
         System.String strV;
         if(wantedUnit.isMilimeter())
         {
            strV = "" + round(((System.Double) (LengthHelper.calcCm(length) * 10)));
         }
         else if (wantedUnit.isCentimiter())
         {
            strV = "" + round(((System.Double)LengthHelper.calcCm(length)));
         }
         else if (wantedUnit.isMeter())
         {
            strV = "" + round(((System.Double)LengthHelper.calcCm(length) / 100.0));
         }
         else if (wantedUnit.isPixel())
         {
            strV = "" + LengthHelper.calcPx(length);
         }
         else if (wantedUnit.isPoint())
         {
            strV = "" + round(((System.Double) LengthHelper.calcPt(length, 65536.0)));
         }
         else
         {
            throw Err.errM(wantedUnit);
         }

         // round and the pixel text both use '.', which is swapped here, so 2.5 cm with ',' prints
         // as "2,5".
         System.String str = strV.Replace('.', decimalPoint);
         return str;
      }
      
      public static System.String print(Length length, LengthUnit wantedUnit,
                                        char decimalPoint)
      {
         return printWithoutUnit(length, wantedUnit, decimalPoint) + " " +
                printUnit(wantedUnit);
      }
   }
}

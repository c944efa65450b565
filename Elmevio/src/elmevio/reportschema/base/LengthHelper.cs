/*
 * Creates Length values in the units pt, px, cm, mm, lpx and %, and converts between them. Most
 * conversions and all arithmetic go through logical pixels (lpx) at DPI logical pixels per inch,
 * with 72 points, 96 pixels and 2.54 cm to the inch. add, sub, mul and div return lpx lengths.
 * Percent lengths are resolved only by calcLogPxRelative and calcRelative, against a whole; the
 * unit converters throw on "%" as an invalid unit.
 */
using System;

using elmevio.sybelia.sybelia_doc;
using Math = java.lang.Math;
using com.ms.vjsharp.util;

using ocean.common;
using zalvoza.ocean.util;

namespace elmevio.reportschema.@base {
	public class LengthHelper 
	{
		public static Length createZero() {
			return Length.create(0, POINTS_UNIT);
		}
		
		public static Length createCm(double cm) {
			return Length.create(cm, CENTIMETERS_UNIT);
		}
		public static Length createMm(double mm) {
			return Length.create(mm, MILIMETERS_UNIT);
		}
		public static Length createPt(double pt) {
			return Length.create(pt, POINTS_UNIT);
		}
		public static Length createLogPx(long lpx) {
			return Length.create(lpx, LOGPIX_UNIT);
		}
		
		
		public static Length createPx(long px) {
			return Length.create(px, PIXELS_UNIT);
		}

        public static bool isPercentage(Length length)
        {
            // Unit strings are compared by value, so any Length whose unit text is "%" counts.
            if (length.getUnit() == PERCENT_UNIT)
            {
                return true;
            }
            else
            {
                return false; 
            }
        }
 
        public static Length createPct(double pct)
        {
            return Length.create(pct, PERCENT_UNIT);
        }

        private const string PERCENT_UNIT = "%";
		private const string POINTS_UNIT = "pt";
		private const string PIXELS_UNIT = "px";
		private const string CENTIMETERS_UNIT = "cm";
		private const string MILIMETERS_UNIT = "mm";
		private const string LOGPIX_UNIT = "lpx";
		
		/// <summary>
		/// Logical pixels per inch: 1 pt is 65536/72, about 910.2 lpx, and 1 px is 65536/96, about
		/// 682.7 lpx.
		/// </summary>
		public const double DPI = 65536;
		
		public static long calcLogPx(Length length) {
			return LengthHelper.calcLogPx(length, DPI);
		}
		
		/// <summary>
		/// The dpi argument scales the px and pt branches only; cm and mm always use DPI. For
		/// example, 1 cm gives round(1 / 2.54 × 65536) = 25802.
		/// </summary>
		public static long calcLogPx(Length length, double dpi) {
			double value = length.getValue();
			String unit = length.getUnit();
			if (unit == LOGPIX_UNIT) {
				// Java Math.round rounds halves up, so 2.5 lpx becomes 3.
				return Math.round(value);
			}
			else if (unit == PIXELS_UNIT) {
				return px2logpx(value, dpi);
			}
			else if (unit == POINTS_UNIT) {
				return pt2logpx(value, dpi);
			}
			else if (unit == CENTIMETERS_UNIT) {
				return Math.round(value/2.54 * DPI);
			}
			else if (unit == MILIMETERS_UNIT) {
				return Math.round(value/25.4 * DPI);
			}
			else {
				throw ocean.common.Err.err("invalid length unit "+unit);
			}
		}
		
		public static double calcCm(Length length) {
			double value = length.getValue();
			String unit = length.getUnit();
			
			if (unit == CENTIMETERS_UNIT) {
				return value;
			}
			else if (unit == LOGPIX_UNIT) {
				// 65536 lpx is one inch, so it gives 2.54 cm.
				return value * 2.54/DPI;
			}
			else if (unit == PIXELS_UNIT) {
				return px2cm(value);
			}
			else if (unit == POINTS_UNIT) {
				return value * 2.54/72;
			}
			else if (unit == MILIMETERS_UNIT) {
				return (value * 0.1);
			}
			else {
				throw ocean.common.Err.err("invalid length unit "+unit);
			}
		}
		
		public static double calcMm(Length length) {
			return 10d * calcCm(length);
		}
		
		/** 
		*Returns length in log px with scale relative percent of whole if length unit is %, 
		*otherwise just returns scaled length in logpx. 
		*/
		public static long calcLogPxRelative(Length length, long whole) {
			// 50% of a whole of 20000 lpx gives 10000; a non-percent length ignores whole.
			if (length.getUnit() == PERCENT_UNIT) {
				double v = length.getValue();
				return Utilities.doubleToLong(v*whole/100); 
			}
			else {
				return calcLogPx(length);
			}
		}

	    public static Length calcRelative(Length length, Length whole)
	    {
            // The whole is converted to lpx first, so it cannot itself be a percentage; the result
            // is always in lpx.
            return createLogPx(calcLogPxRelative(length, calcLogPx(whole)));
	    }

	    /** 
		*Converts logPx to points
		*/ 
		public static double calcPt(long logPx) {
			// 65536 lpx is one inch, so it gives 72 pt.
			return logPx/DPI * 72;
		}
		
		public static long calcPx(Length length) {
            double pt = calcPt(length, DPI);
            // Pixels are 4/3 of points (96/72), so 12 pt becomes 16 px.
            long res = Math.round(4 * pt / 3);

			return res;
		}
		
		public static double calcPt(Length length, double dpi) {
			double value = length.getValue();
			String unit = length.getUnit();
			
			if (unit == LOGPIX_UNIT) {
				return value / dpi * 72;
			}
			else if (unit == PIXELS_UNIT) {
				return value * 72 / 96;
			}
			else if (unit == POINTS_UNIT) {
				return value;
			}
			else if (unit == CENTIMETERS_UNIT) {
				return value / 2.54 * 72;
			}
			else if (unit == MILIMETERS_UNIT) {
				return value / 25.4 * 72;
			}
			else {
				throw ocean.common.Err.err("invalid length unit "+unit);
			}
		} 
	   
		public static long calcPt(Length length) {
			return Math.round(calcPt(length, DPI)); 
		}

		public static Length sub(Length arg1, Length arg2) {
			return createLogPx(calcLogPx(arg1)-calcLogPx(arg2));
		}
		
		public static Length add(Length arg1, Length arg2) {
			return createLogPx(calcLogPx(arg1)+calcLogPx(arg2));
		}
		
		public static Length div(Length arg1, int arg2) {
			// Integer division truncates toward zero, and an arg2 of 0 throws
			// DivideByZeroException.
			return createLogPx( (calcLogPx(arg1)/arg2) );
		}
		
		public static Length mul(Length arg1, int arg2) {
			return createLogPx( (calcLogPx(arg1)*arg2) );
		}
		
		/** 
		*Returns less 0 if pos<pos2, 0 if pos=pos2 or greater 0 if pos>pos2
		*/
		public static int cmp(Length pos, Length pos2) {
			// Each side is rounded to whole lpx before subtracting, so lengths in different units
			// compare correctly, but very close lengths can compare as 0.
			double d = sub(pos, pos2).getValue();
			return d < 0 ? -1 : d > 0 ? 1 : 0;
		}

	    /// <summary>
	    /// Subtracts b and c, each taken relative to a, from a.
	    /// </summary>
	    public static Length aSubBSubC(Length a, Length b, Length c)
	    {
            // With a = 10 cm, and b = 10% and c = 1 cm each resolving to 1 cm, the result is about
            // 8 cm, expressed in lpx.
            Length lb = calcRelative(b, a);
            Length lc = calcRelative(c, a);
            a = sub(a, lb);
            a = sub(a, lc);
            return a;
	    }

	    public static Length round(Length l)
	    {
	        return Length.create(roundNumber(l.getValue()), l.getUnit());
	    }

	    private static double roundNumber(double n)
	    {
	        // Keeps two decimals: 1.2345 becomes 123.45, rounds to 123, then becomes 1.23.
	        return Math.round(n*100)/ 100d;
	    }

		public static double px2cm(double px) {
			return px*2.54/96;
		}
		
		/** 
		*Convert logical units to pixels
		*/
		public static int logpx2px(long logpx, double dpi) {
			// At DPI, 65536 lpx gives 96 px.
			int res = (int) Math.round( logpx * 96 / dpi );
			return res;
		}
		
		public static int logpx2px(long logpx, double dpi, double zoom) {
			// zoom scales the result, so a zoom of 2.0 doubles it.
			int res = (int) Math.round( logpx * 96 * zoom / dpi );
			return res;
		}

		/** 
		*Convert length in pixels to logical units 
		*/
		public static long px2logpx(double px, double dpi) {
			// At DPI, 96 px gives 65536 lpx.
			return Math.round( dpi * px /96 );
		}

		/**
		 * log --> pt
		 */
		public static double logpx2pt(double logPx, double dpi) {
			return logPx * 72 / dpi;
		}
		
		/** 
		*Convert length in points to logical units
		*/
		public static long pt2logpx(double pt, double dpi) {
			// At DPI, 72 pt gives 65536 lpx.
			return Math.round( pt * dpi / 72);
		}
		
		/** 
		*Scale from logical units to pixels
		*/
		public static double scaleLogpx(double scale, double dpi) {
			return  scale*96/dpi;
		}

		public static int getHashCode(Length l) {
			return l.GetHashCode();
		}
	}
}

/*
 * Names one-byte message codes, warning bit flags and debug switches as compile-time constants.
 */
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.jdbc.ttc7
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface TTCcodes
	{
		/// <summary>
		/// The message codes run from 1 to 15 with 5 and 10 unused, and TTINTY also has the value
		/// 1, the same as TTIPRO.
		/// </summary>
		public const sbyte TTIPRO = (sbyte) (1);
		public const sbyte TTIDTY = (sbyte) (2);
		public const sbyte TTIFUN = (sbyte) (3);
		public const sbyte TTIOER = (sbyte) (4);
		public const sbyte TTIRXH = (sbyte) (6);
		public const sbyte TTIRXD = (sbyte) (7);
		public const sbyte TTIRPA = (sbyte) (8);
		public const sbyte TTISTA = (sbyte) (9);
		public const sbyte TTIIOV = (sbyte) (11);
		public const sbyte TTIUDS = (sbyte) (12);
		public const sbyte TTIOAC = (sbyte) (13);
		public const sbyte TTILOBD = (sbyte) (14);
		public const sbyte TTIWRN = (sbyte) (15);
		public const sbyte TTINTY = (sbyte) (1);
		/// <summary>
		/// The warning flags are powers of two from 1 to 64, so they can be combined in one byte
		/// mask. OERwTRUN and OERwLICM share the value 2, so a mask test for either one matches
		/// both.
		/// </summary>
		public const sbyte OERwANY = (sbyte) (1);
		public const sbyte OERwTRUN = (sbyte) (2);
		public const sbyte OERwLICM = (sbyte) (2);
		public const sbyte OERwNVIC = (sbyte) (4);
		public const sbyte OERwITCE = (sbyte) (8);
		public const sbyte OERwUDnW = (sbyte) (16);
		public const sbyte OERwCPER = (sbyte) (32);
		public const sbyte OERwPLEX = (sbyte) (64);
		/// <summary>
		/// Every debug switch is a constant false, so any branch guarded by one of them never runs.
		/// </summary>
		public const bool DEBUG_TTIoer = false;
		public const bool DEBUG_O3log = false;
		public const bool DEBUG_Oversion = false;
		public const bool DEBUG_Ocommoncall = false;
		public const bool DEBUG_Oopen = false;
		public const bool DEBUG_Oclose = false;
		public const bool DEBUG_Odscrarr = false;
		public const bool DEBUG_v8Odscrarr = false;
		public const bool DEBUG_TTIuds = false;
		public const bool DEBUG_v8TTIuds = false;
		public const bool DEBUG_TTIdty = false;
		public const bool DEBUG2_TTIdty = false;
		public const bool DEBUG_Oall7 = false;
		public const bool DEBUG_TTIiov = false;
		public const bool DEBUG_TTIrxd = false;
		public const bool DEBUG_TTILob = false;
	}
}

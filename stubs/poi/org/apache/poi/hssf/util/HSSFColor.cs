// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.util.HSSFColor, written from the project's callers; hands each call on to NPOI.
// Each nested class is one colour of the .xls palette, named as the callers name it.
using N = NPOI.HSSF.Util.HSSFColor;

namespace org.apache.poi.hssf.util
{
	public class HSSFColor
	{
		private readonly N color;

		protected HSSFColor(N color) { this.color = color; }

		/// <summary>The colour's index in the workbook palette.</summary>
		public virtual short getIndex() { return color.Indexed; }

		/// <summary>Red, green and blue, each 0..255.</summary>
		public virtual short[] getTriplet()
		{
			byte[] rgb = color.GetTriplet();
			return new short[] { rgb[0], rgb[1], rgb[2] };
		}

		/// <summary>
		/// POI's colour classes also carry static index and triplet fields, but these do not, so
		/// callers reach the index and triplet only through getIndex and getTriplet on an instance.
		/// </summary>
		public class AQUA : HSSFColor { public AQUA() : base(new N.Aqua()) { } }
		public class BLACK : HSSFColor { public BLACK() : base(new N.Black()) { } }
		public class BLUE : HSSFColor { public BLUE() : base(new N.Blue()) { } }
		public class BLUE_GREY : HSSFColor { public BLUE_GREY() : base(new N.BlueGrey()) { } }
		public class BRIGHT_GREEN : HSSFColor { public BRIGHT_GREEN() : base(new N.BrightGreen()) { } }
		public class BROWN : HSSFColor { public BROWN() : base(new N.Brown()) { } }
		public class CORAL : HSSFColor { public CORAL() : base(new N.Coral()) { } }
		public class CORNFLOWER_BLUE : HSSFColor { public CORNFLOWER_BLUE() : base(new N.CornflowerBlue()) { } }
		public class DARK_BLUE : HSSFColor { public DARK_BLUE() : base(new N.DarkBlue()) { } }
		public class DARK_GREEN : HSSFColor { public DARK_GREEN() : base(new N.DarkGreen()) { } }
		public class DARK_RED : HSSFColor { public DARK_RED() : base(new N.DarkRed()) { } }
		public class DARK_TEAL : HSSFColor { public DARK_TEAL() : base(new N.DarkTeal()) { } }
		public class DARK_YELLOW : HSSFColor { public DARK_YELLOW() : base(new N.DarkYellow()) { } }
		public class GOLD : HSSFColor { public GOLD() : base(new N.Gold()) { } }
		public class GREEN : HSSFColor { public GREEN() : base(new N.Green()) { } }
		public class GREY_25_PERCENT : HSSFColor { public GREY_25_PERCENT() : base(new N.Grey25Percent()) { } }
		public class GREY_40_PERCENT : HSSFColor { public GREY_40_PERCENT() : base(new N.Grey40Percent()) { } }
		public class GREY_50_PERCENT : HSSFColor { public GREY_50_PERCENT() : base(new N.Grey50Percent()) { } }
		public class GREY_80_PERCENT : HSSFColor { public GREY_80_PERCENT() : base(new N.Grey80Percent()) { } }
		public class INDIGO : HSSFColor { public INDIGO() : base(new N.Indigo()) { } }
		public class LAVENDER : HSSFColor { public LAVENDER() : base(new N.Lavender()) { } }
		public class LEMON_CHIFFON : HSSFColor { public LEMON_CHIFFON() : base(new N.LemonChiffon()) { } }
		public class LIGHT_BLUE : HSSFColor { public LIGHT_BLUE() : base(new N.LightBlue()) { } }
		public class LIGHT_CORNFLOWER_BLUE : HSSFColor { public LIGHT_CORNFLOWER_BLUE() : base(new N.LightCornflowerBlue()) { } }
		public class LIGHT_GREEN : HSSFColor { public LIGHT_GREEN() : base(new N.LightGreen()) { } }
		public class LIGHT_ORANGE : HSSFColor { public LIGHT_ORANGE() : base(new N.LightOrange()) { } }
		public class LIGHT_TURQUOISE : HSSFColor { public LIGHT_TURQUOISE() : base(new N.LightTurquoise()) { } }
		public class LIGHT_YELLOW : HSSFColor { public LIGHT_YELLOW() : base(new N.LightYellow()) { } }
		public class LIME : HSSFColor { public LIME() : base(new N.Lime()) { } }
		public class MAROON : HSSFColor { public MAROON() : base(new N.Maroon()) { } }
		public class OLIVE_GREEN : HSSFColor { public OLIVE_GREEN() : base(new N.OliveGreen()) { } }
		public class ORANGE : HSSFColor { public ORANGE() : base(new N.Orange()) { } }
		public class ORCHID : HSSFColor { public ORCHID() : base(new N.Orchid()) { } }
		public class PALE_BLUE : HSSFColor { public PALE_BLUE() : base(new N.PaleBlue()) { } }
		public class PINK : HSSFColor { public PINK() : base(new N.Pink()) { } }
		public class PLUM : HSSFColor { public PLUM() : base(new N.Plum()) { } }
		public class RED : HSSFColor { public RED() : base(new N.Red()) { } }
		public class ROSE : HSSFColor { public ROSE() : base(new N.Rose()) { } }
		public class ROYAL_BLUE : HSSFColor { public ROYAL_BLUE() : base(new N.RoyalBlue()) { } }
		public class SEA_GREEN : HSSFColor { public SEA_GREEN() : base(new N.SeaGreen()) { } }
		public class SKY_BLUE : HSSFColor { public SKY_BLUE() : base(new N.SkyBlue()) { } }
		public class TAN : HSSFColor { public TAN() : base(new N.Tan()) { } }
		public class TEAL : HSSFColor { public TEAL() : base(new N.Teal()) { } }
		public class TURQUOISE : HSSFColor { public TURQUOISE() : base(new N.Turquoise()) { } }
		public class VIOLET : HSSFColor { public VIOLET() : base(new N.Violet()) { } }
		public class WHITE : HSSFColor { public WHITE() : base(new N.White()) { } }
		public class YELLOW : HSSFColor { public YELLOW() : base(new N.Yellow()) { } }
	}
}

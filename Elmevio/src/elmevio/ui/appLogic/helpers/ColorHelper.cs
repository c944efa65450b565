/*
 * Converts colors between the UI component types (Color, RGB, RGBColor, ChoosedColor), the logic
 * layer's RGBColors lists and the report schema's Color, with a "#rrggbb" string as the bridge to
 * the report side. The two toString overloads build that string with two lowercase hex digits per
 * channel. toColor and the report-side convertColorToChoosedColor parse it back by fixed character
 * positions. A ChoosedColor is either Default or an explicit RGB: toReportColor resolves Default
 * against a caller-supplied RGBColorOption, while convertColor turns Default into an empty string.
 * Variants that the methods don't test end in throw Err.errM.
 */
using java.lang;
using ocean.common;
using elmevio.ui.compLib.types;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.ui.appLogic.helpers
{
	
	public class ColorHelper
	{
		
		public static readonly Color RED = Color.createColor(RGB.create(255, 0, 0));
		
		public static readonly Color BLACK = Color.createColor(RGB.create(0, 0, 0));
		
		public static readonly RGBColorOption DEFAULT_BG_COLOR_OPT = RGBColorOption.createNone(); // a default background is transparent
		
		/// <summary>
		/// Border and foreground defaults are a concrete RGB, unlike the background. Passed as
		/// toReportColor's defaultColor, they turn a Default choice into "#000000" rather than
		/// transparent.
		/// </summary>
		public static readonly RGBColorOption DEFAULT_BORDER_COLOR_OPT = RGBColorOption.mkRgb(0, 0, 0);
		
		public static readonly RGBColorOption DEFAULT_FG_COLOR_OPT = RGBColorOption.mkRgb(0, 0, 0);
		
		/// <summary>
		/// Accepts only the exact "#rrggbb" shape. Only the length and the leading '#' are checked
		/// here; the hex digits themselves are left to Integer.parseInt with radix 16.
		/// </summary>
		public static Color toColor(System.String s)
		{
			int r;
			int g;
			int b;
			Color color;
			if ((StringImpl.length(s) == 7 && StringImpl.charAt(s, 0) == '#')) 
			{
				// Each channel is a fixed two-character slice after the '#'. For example,
				// "#1A2B3C" gives r = 0x1A = 26, g = 0x2B = 43 and b = 0x3C = 60.
				r = Integer.parseInt(StringImpl.substring(s, 1, 3), 16);
				g = Integer.parseInt(StringImpl.substring(s, 3, 5), 16);
				b = Integer.parseInt(StringImpl.substring(s, 5, 7), 16);
				color = Color.createColor(RGB.create(r, g, b));
			}
			else
			{
				// Any other length or first character, such as "1A2B3C" or "#FFF", is passed to
				// Err.err with an "Invalid color" message, and the result becomes a transparent
				// Color.
				Err.err(new StringBuffer().append("Invalid color ").append(s).ToString());
				color = Color.createTransparent();
			}
			return color;
		}
		
		/// <summary>
		/// Produces the "#rrggbb" form that toColor reads. Integer.toHexString gives lowercase
		/// digits without padding. For example, (255, 0, 10) yields "ff", "0" and "a", which
		/// becomes "#ff000a" after padding. Channels are expected in 0–255; other values give more
		/// than two digits, and the result is then not seven characters long.
		/// </summary>
		public static System.String toString(RGB rgb)
		{
			System.String R;
			System.String G;
			System.String B;
			R = Integer.toHexString(rgb.getR());
			G = Integer.toHexString(rgb.getG());
			B = Integer.toHexString(rgb.getB());
			// Pads a single hex digit with a leading zero so that each channel takes exactly two
			// characters. The fixed-position parsers rely on this width.
			if (StringImpl.length(R) == 1) 
			{
				R = new StringBuffer().append("0").append(R).ToString();
			}
			if (StringImpl.length(G) == 1) 
			{
				G = new StringBuffer().append("0").append(G).ToString();
			}
			if (StringImpl.length(B) == 1) 
			{
				B = new StringBuffer().append("0").append(B).ToString();
			}
			System.String stringColor = new StringBuffer().append(
				new StringBuffer().append(
				new StringBuffer().append("#").append(R).ToString()).append(G).ToString()).append(B).ToString();
			return stringColor;
		}
		
		/// <summary>
		/// Copies each logic-layer color into a compLib RGBColor in index order, one channel at a
		/// time. An empty input returns RGBColors.EMPTY.
		/// </summary>
		public static RGBColors convertUserColor(elmevio.logic.intf.types.RGBColors logicUserColors)
		{
			RGBColors userColors = RGBColors.EMPTY;
			for (int i = 0; i < logicUserColors.size(); i++)
			{
				elmevio.logic.intf.types.RGBColor logicRGBColor = logicUserColors.get(i);
				elmevio.ui.compLib.types.RGBColor RGBColor = elmevio.ui.compLib.types.RGBColor.create(logicRGBColor.getR(), logicRGBColor.getG(), logicRGBColor.getB());
				userColors = userColors.add(RGBColor);
			}
			RGBColors tmpRGBColors = userColors;
			return tmpRGBColors;
		}
		
		/// <summary>
		/// The reverse of the overload above: compLib colors become logic-layer colors, in the same
		/// order, starting from the logic type's EMPTY.
		/// </summary>
		public static elmevio.logic.intf.types.RGBColors convertUserColor(RGBColors userColors)
		{
			elmevio.logic.intf.types.RGBColors logicUserColors = elmevio.logic.intf.types.RGBColors.EMPTY;
			for (int i = 0; i < userColors.size(); i++)
			{
				elmevio.ui.compLib.types.RGBColor RGBColor = userColors.get(i);
				elmevio.logic.intf.types.RGBColor logicRGBColor = elmevio.logic.intf.types.RGBColor.create(RGBColor.getR(), RGBColor.getG(), RGBColor.getB());
				logicUserColors = logicUserColors.add(logicRGBColor);
			}
			elmevio.logic.intf.types.RGBColors tmpRGBColors = logicUserColors;
			return tmpRGBColors;
		}
		
		/// <summary>
		/// Resolves a chosen color into the report schema's Color. A Default choice falls back to
		/// defaultColor, where None means transparent and Rgb means its "#rrggbb" string. An
		/// explicit Rgb choice is always written as a string. For example, Default with
		/// DEFAULT_BG_COLOR_OPT gives transparent, and Default with DEFAULT_FG_COLOR_OPT gives
		/// "#000000".
		/// </summary>
		[JavaThrownExceptions("1;java/lang/Error;")]
		public static elmevio.reportschema.@base.Color toReportColor(ChoosedColor chosenColor, RGBColorOption defaultColor)
		{
			elmevio.reportschema.@base.Color color;
			if (chosenColor.isDefault())
			{
				if (defaultColor.isNone())
				{
					color = elmevio.reportschema.@base.Color.createTransparent();
				}
				else if (defaultColor.isRgb())
				{
					System.String stringColor = toString(defaultColor.asRgb());
					color = elmevio.reportschema.@base.Color.createColor(stringColor);
				}
				else
				{
					throw Err.errM(defaultColor);
				}
			}
			else if (chosenColor.isRgb())
			{
				System.String stringColor = toString(chosenColor.asRgb());
				color = elmevio.reportschema.@base.Color.createColor(stringColor);
			}
			else
			{
				throw Err.errM(chosenColor);
			}
			elmevio.reportschema.@base.Color tmpColor = color;
			return tmpColor;
		}
		
		/// <summary>
		/// Reads a report color back into a ChoosedColor. Transparent becomes Default. A resolved
		/// default such as "#000000" comes back as an explicit Rgb, not as Default, so the result
		/// is not always the choice that was passed to toReportColor.
		/// </summary>
		public static ChoosedColor convertColorToChoosedColor(elmevio.reportschema.@base.Color color)
		{
			ChoosedColor choosedColor;
			if (color.isTransparent())
			{
				choosedColor = ChoosedColor.createDefault();
			}
			else if (color.isColor())
			{
				System.String colorToMap = color.asColor();
				// Uses the same "#rrggbb" check and fixed slices as toColor. A string in any other
				// shape goes to Err.err, and the result falls back to Default.
				if ((StringImpl.length(colorToMap) == 7 && StringImpl.charAt(colorToMap, 0) == '#')) 
				{
					int r = Integer.parseInt(StringImpl.substring(colorToMap, 1, 3), 16);
					int g = Integer.parseInt(StringImpl.substring(colorToMap, 3, 5), 16);
					int b = Integer.parseInt(StringImpl.substring(colorToMap, 5, 7), 16);
					choosedColor = ChoosedColor.createRgb(RGBColor.create(r, g, b));
				}
				else
				{
					Err.err(new StringBuffer().append("Invalid color ").append(colorToMap).ToString());
					choosedColor = ChoosedColor.createDefault();
				}
			}
			else
			{
				throw Err.errM(color);
			}
			return choosedColor;
		}
		
		/// <summary>
		/// A UI Color maps to Rgb with the same three channels, or to Default when it is
		/// transparent. Other variants throw.
		/// </summary>
		public static ChoosedColor convertColorToChoosedColor(Color c)
		{
			ChoosedColor choosedColor;
			if (c.isColor())
			{
				RGB rgb = c.asColor();
				choosedColor = ChoosedColor.createRgb(RGBColor.create(rgb.getR(), rgb.getG(), rgb.getB()));
			}
			else if (c.isTransparent())
			{
				choosedColor = ChoosedColor.createDefault();
			}
			else
			{
				throw Err.errM(c);
			}
			return choosedColor;
		}
		
		/// <summary>
		/// Same padding and "#rrggbb" output as toString(RGB), but for the compLib RGBColor type.
		/// It feeds convertColor and the explicit-color branch of toReportColor.
		/// </summary>
		public static System.String toString(RGBColor rgb)
		{
			System.String R;
			System.String G;
			System.String B;
			R = Integer.toHexString(rgb.getR());
			G = Integer.toHexString(rgb.getG());
			B = Integer.toHexString(rgb.getB());
			Err.errN(R, G, B);
			if (StringImpl.length(R) == 1) 
			{
				R = new StringBuffer().append("0").append(R).ToString();
			}
			if (StringImpl.length(G) == 1) 
			{
				G = new StringBuffer().append("0").append(G).ToString();
			}
			if (StringImpl.length(B) == 1) 
			{
				B = new StringBuffer().append("0").append(B).ToString();
			}
			System.String stringColor = new StringBuffer().append(
				new StringBuffer().append(
				new StringBuffer().append("#").append(R).ToString()).append(G).ToString()).append(B).ToString();
			return stringColor;
		}
		
		/// <summary>
		/// An empty string stands for Default here, so callers must treat "" as "no color" rather
		/// than passing it to toColor. toColor would reject it as invalid and return transparent.
		/// </summary>
		public static System.String convertColor(ChoosedColor color)
		{
			System.String result;
			if (color.isDefault())
			{
				result = "";
			}
			else if (color.isRgb())
			{
				result = toString(color.asRgb());
			}
			else
			{
				throw Err.errM(color);
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new forty-entry palette on each call, with entries in the listed order,
		/// starting from RGBColors.EMPTY.
		/// </summary>
		public static RGBColors getBaseRGBColors()
		{
			RGBColors colors = RGBColors.EMPTY;
			colors = colors.add(RGBColor.create(0, 0, 0));
			colors = colors.add(RGBColor.create(153, 51, 0));
			colors = colors.add(RGBColor.create(51, 51, 0));
			colors = colors.add(RGBColor.create(0, 51, 0));
			colors = colors.add(RGBColor.create(0, 51, 102));
			colors = colors.add(RGBColor.create(0, 0, 128));
			colors = colors.add(RGBColor.create(51, 51, 153));
			colors = colors.add(RGBColor.create(51, 51, 51));
			colors = colors.add(RGBColor.create(128, 0, 0));
			colors = colors.add(RGBColor.create(255, 102, 0));
			colors = colors.add(RGBColor.create(128, 128, 0));
			colors = colors.add(RGBColor.create(0, 128, 0));
			colors = colors.add(RGBColor.create(0, 128, 128));
			colors = colors.add(RGBColor.create(0, 0, 255));
			colors = colors.add(RGBColor.create(102, 102, 153));
			colors = colors.add(RGBColor.create(128, 128, 128));
			colors = colors.add(RGBColor.create(255, 0, 0));
			colors = colors.add(RGBColor.create(255, 153, 0));
			colors = colors.add(RGBColor.create(153, 204, 0));
			colors = colors.add(RGBColor.create(51, 153, 102));
			colors = colors.add(RGBColor.create(51, 204, 204));
			colors = colors.add(RGBColor.create(51, 102, 255));
			colors = colors.add(RGBColor.create(128, 0, 128));
			colors = colors.add(RGBColor.create(153, 153, 153));
			colors = colors.add(RGBColor.create(255, 0, 255));
			colors = colors.add(RGBColor.create(255, 204, 0));
			colors = colors.add(RGBColor.create(255, 255, 0));
			colors = colors.add(RGBColor.create(0, 255, 0));
			colors = colors.add(RGBColor.create(0, 255, 255));
			colors = colors.add(RGBColor.create(0, 204, 255));
			colors = colors.add(RGBColor.create(153, 51, 102));
			colors = colors.add(RGBColor.create(192, 192, 192));
			colors = colors.add(RGBColor.create(253, 153, 204));
			colors = colors.add(RGBColor.create(255, 204, 153));
			colors = colors.add(RGBColor.create(255, 255, 153));
			colors = colors.add(RGBColor.create(204, 255, 204));
			colors = colors.add(RGBColor.create(204, 255, 255));
			colors = colors.add(RGBColor.create(153, 204, 255));
			colors = colors.add(RGBColor.create(204, 153, 255));
			colors = colors.add(RGBColor.create(255, 255, 255));
			RGBColors tmpRGBColors = colors;
			return tmpRGBColors;
		}
	}
}

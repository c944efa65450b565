/*
 * Lists installed font families and creates cached system-font metrics for a given scale. getFonts
 * drops names found in NOT_USED by exact, case-sensitive match and keeps the order that
 * FontFamily.Families gives. DEFAULT_FONT is the name SystemFontMetrics falls back to when a font
 * cannot be created.
 */
using System;
using System.Collections;
using System.Drawing;
using FontMS = elmevio.logic.intf.FontMS;
using FontsMetrics = elmevio.ui.appLogic.fmtr.FontsMetrics;

namespace elmevio.ui.host.dotnet.fmtr.impl
{
	public class FontsMetricsImpl : FontsMetrics
	{
		public static readonly string[] NOT_USED = new string[] {
				"Estrangelo Edessa", "Gautami", 
				"Latha", "Mangal", "MS Outlook",
				"MV Boli", "Raavi", "Shruti",
				"Tunga", "Monotype Corsiva"};
		
		public static readonly string DEFAULT_FONT = "Arial";
		
		public FontMS getFontMS(int scale)
		{
			// Each call creates a new cache, so metrics are shared only among users of the same
			// returned FontMS.
			return new FontMetricsCache(new SystemFontMetrics(scale));
		}

		public string[] getFonts()
		{
			FontFamily[] fonts = FontFamily.Families;
			string[] notUsed = NOT_USED;
			ArrayList result = new ArrayList(fonts.Length);
			for (int i = 0; i < fonts.Length; i = checked(i + 1))
			{
				String name = fonts[i].Name;
				if (!contain(notUsed, name))
				{
					result.Add(name);
				}
			}
			return (string[]) result.ToArray(typeof (String));
		}
				
		private static bool contain(String[] arr, String elem)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				if (arr[i].Equals(elem))
				{
					return true;
				}
			}
			return false;
		}
	}
}

/*
 * Defines sixteen fixed colors as static readonly fields, each built once through RGB.create from
 * three 8-bit components in red, green, blue order and exposed under the Color type. The fields
 * hold no other state and the class has no methods, so nothing needs to be called first.
 */
using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.importHtml.helpers
{
	/// <summary>
	/// The sixteen basic named colors, given as 8-bit RGB components. 0x80 is the half-intensity
	/// level and 0xC0 is used for silver.
	/// </summary>
	public class ColorResources
	{
		/// <summary>
		/// Shared instances that callers should compare against and reuse, never change.
		/// </summary>
		public static readonly elmevio.reportschema.@base.Color BLACK = elmevio.reportschema.@base.RGB.create(0, 0, 0);
		/// <summary>
		/// At 0xC0, which is 192 of 255 on each channel, SILVER is lighter than GRAY's 128 and
		/// darker than WHITE.
		/// </summary>
		public static readonly elmevio.reportschema.@base.Color SILVER = elmevio.reportschema.@base.RGB.create(0xC0, 0xC0, 0xC0);
		public static readonly elmevio.reportschema.@base.Color GRAY = elmevio.reportschema.@base.RGB.create(0x80, 0x80, 0x80);
		public static readonly elmevio.reportschema.@base.Color WHITE = elmevio.reportschema.@base.RGB.create(0xFF, 0xFF, 0xFF);
		/// <summary>
		/// Each dark color pairs with a bright one of the same hue: MAROON uses 0x80 where RED uses
		/// 0xFF.
		/// </summary>
		public static readonly elmevio.reportschema.@base.Color MAROON = elmevio.reportschema.@base.RGB.create(0x80, 0, 0);
		public static readonly elmevio.reportschema.@base.Color RED = elmevio.reportschema.@base.RGB.create(0xFF, 0, 0);
		public static readonly elmevio.reportschema.@base.Color PURPLE = elmevio.reportschema.@base.RGB.create(0x80, 0, 0x80);
		public static readonly elmevio.reportschema.@base.Color FUCHSIA = elmevio.reportschema.@base.RGB.create(0xFF, 0, 0xFF);
		/// <summary>
		/// GREEN is only 0x80 on the green channel, so full-intensity green is LIME, not GREEN.
		/// </summary>
		public static readonly elmevio.reportschema.@base.Color GREEN = elmevio.reportschema.@base.RGB.create(0, 0x80, 0);
		public static readonly elmevio.reportschema.@base.Color LIME = elmevio.reportschema.@base.RGB.create(0, 0xFF, 0);
		/// <summary>
		/// OLIVE mixes red and green at 0x80, making it the dark partner of YELLOW, just as TEAL is
		/// to AQUA.
		/// </summary>
		public static readonly elmevio.reportschema.@base.Color OLIVE = elmevio.reportschema.@base.RGB.create(0x80, 0x80, 0);
		public static readonly elmevio.reportschema.@base.Color YELLOW = elmevio.reportschema.@base.RGB.create(0xFF, 0xFF, 0);
		public static readonly elmevio.reportschema.@base.Color NAVY = elmevio.reportschema.@base.RGB.create(0, 0, 0x80);
		public static readonly elmevio.reportschema.@base.Color BLUE = elmevio.reportschema.@base.RGB.create(0, 0, 0xFF);
		public static readonly elmevio.reportschema.@base.Color TEAL = elmevio.reportschema.@base.RGB.create(0, 0x80, 0x80);
		public static readonly elmevio.reportschema.@base.Color AQUA = elmevio.reportschema.@base.RGB.create(0, 0xFF, 0xFF);
	}
}

namespace elmevio.reportschema.@base
{
	/// <summary>
	/// Hand-written helper: a report colour from its red, green and blue channels (0..255), as the
	/// lowercase "#rrggbb" text that Color.createColor holds.
	/// </summary>
	public class RGB
	{
		public static elmevio.reportschema.@base.Color create(int r, int g, int b)
		{
			return elmevio.reportschema.@base.Color.createColor("#" + hex(r) + hex(g) + hex(b));
		}

		private static string hex(int c)
		{
			ocean.common.Err.ensure(c >= 0 && c <= 255);
			return c.ToString("x2");
		}
	}
}

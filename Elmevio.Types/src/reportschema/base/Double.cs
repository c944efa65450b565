namespace elmevio.reportschema.@base
{
	/// <summary>
	/// Hand-written helper: the boxing and text form of a double as the report code calls them
	/// (Double.valueOf, Double.toString), kept as a plain double.
	/// </summary>
	public class Double
	{
		public static double valueOf(double d)
		{
			return d;
		}

		public static string toString(double d)
		{
			return java.lang.Double.toString(d);
		}
	}
}

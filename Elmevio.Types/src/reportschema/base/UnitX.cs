namespace elmevio.reportschema.@base
{
	/// <summary>
	/// Hand-written helper: unit names of a Length, as LengthHelper and the file format write them.
	/// </summary>
	public class UnitX
	{
		public const string PT = "pt";
	}
}

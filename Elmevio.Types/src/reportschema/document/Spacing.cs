namespace elmevio.reportschema.document
{
	/// <summary>
	/// Hand-written constant holder: line spacing factors, as its callers name them (SINGLE: one
	/// line, the factor RSLineSpacing.createMultiple takes).
	/// </summary>
	public class Spacing
	{
		public const double SINGLE = 1.0;
	}
}

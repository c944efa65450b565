namespace elmevio.reportschema.document
{
	/// <summary>
	/// Hand-written constant holder: the block direction of chart text, as its callers name it
	/// (TB: top to bottom).
	/// </summary>
	public class RSBDirection
	{
		public const int TB = 0;
	}
}

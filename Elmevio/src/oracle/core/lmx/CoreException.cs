namespace oracle.core.lmx
{
	/// <summary>
	/// Messages of the number library's errors, by code. The callers give the meaning of three
	/// codes (2 a value too small for a NUMBER, 3 one too large, 11 a NaN); the text of the others
	/// is not in the code, so they are reported by their number.
	/// </summary>
	public class CoreException
	{
		public const sbyte UNDERFLOW = 2;
		public const sbyte OVERFLOW = 3;
		public const sbyte NAN = 11;

		public static string getMessage(sbyte ecode)
		{
			switch (ecode)
			{
				case UNDERFLOW:
					return "Underflow";
				case OVERFLOW:
					return "Overflow";
				case NAN:
					return "NaN";
				default:
					return "Number error " + ecode;
			}
		}
	}
}

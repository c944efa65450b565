// Stand-in for the W3C SAC API: org.w3c.css.sac.LexicalUnit, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>One value of a property, linked to the next one; a function's arguments are its parameters.</summary>
	public interface LexicalUnit
	{
		public const short SAC_URI = 0;
		public const short SAC_RGBCOLOR = 1;
		public const short SAC_PIXEL = 2;
		public const short SAC_CENTIMETER = 3;
		public const short SAC_MILLIMETER = 4;
		public const short SAC_POINT = 5;
		public const short SAC_PICA = 6;
		public const short SAC_INCH = 7;

		short getLexicalUnitType();
		LexicalUnit getNextLexicalUnit();
		LexicalUnit getParameters();
		int getIntegerValue();
		float getFloatValue();
		string getStringValue();
	}
}

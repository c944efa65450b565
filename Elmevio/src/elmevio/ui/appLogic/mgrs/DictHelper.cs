/*
 * Reads the dictionary's decimal-point string and returns its first character as a char.
 */
namespace elmevio.ui.appLogic.mgrs
{
    public class DictHelper
    {
        public static char decimalPoint(elmevio.ui.lang.Dictionary dict)
		{
			char r = ((string)(object)dict.getDecimalPoint().get())[0];
			return r;
		}

		public DictHelper()
		{
		}
	}
}

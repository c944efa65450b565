namespace elmevio.ui.appLogic.mgrs.types
{
	/// <summary>
	/// String operations used by the hand-written eq and GetHashCode of the chart types: Java
	/// string equality and Java String.hashCode, as the generated types use for strings.
	/// </summary>
	public class OperationMethods
	{
		public static bool eq(string s1, string s2)
		{
			return com.ms.vjsharp.lang.StringImpl.equals(s1, s2);
		}

		public static int hashCode(string s)
		{
			return com.ms.vjsharp.lang.StringImpl.hashCode(s);
		}
	}
}

// Stand-in for the Visual J# runtime (vjslib): com.ms.util.NetExceptionMapper, written from the project's callers.
namespace com.ms.util
{
	public sealed class NetExceptionMapper
	{
		private NetExceptionMapper() { }

		/// <summary>The Java form of a .NET exception: a COM failure becomes a ComFailException, Java exceptions pass as they are.</summary>
		public static global::System.Exception GetJavaException(global::System.Exception e)
		{
			if (e is global::System.Runtime.InteropServices.COMException || e is global::System.Runtime.InteropServices.ExternalException)
				return new global::com.ms.com.ComFailException(e.Message);
			return e;
		}
	}
}

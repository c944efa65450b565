using ocean.common;
using ocean.models;

namespace ocean.@base
{
	/// <summary>
	/// Shared constants: a proc that does nothing and a model that is always true.
	/// </summary>
	public class Util
	{
		public static readonly Proc EMPTY_PROC = new EmptyProc();

		public static readonly Model TRUE_M = new ConstModel(java.lang.Boolean.TRUE);

		private class EmptyProc : Proc
		{
			public virtual void run()
			{
			}
		}
	}
}

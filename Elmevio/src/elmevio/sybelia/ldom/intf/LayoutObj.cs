namespace elmevio.sybelia.ldom.intf
{
	/// <summary>
	/// Summary description for LayoutObj.
	/// </summary>
	public class LayoutObj: object
	{
		#region Constructors
		/// <summary>
		/// Holds no state of its own.
		/// </summary>
		public LayoutObj()
		{
		}
		#endregion
	}
}

namespace elmevio.manip.impl.shape.intf
{
	/// <summary>
	/// maps page break pointers
	/// </summary>
	public interface PBreakToplevelMapper
	{
		/// <summary>
		/// Returns null when the break does not map to a top-level content element.
		/// </summary>
		elmevio.reportschema.RSLinePtr tryMap(elmevio.reportschema.RSLinePtr pbreak);
	}
}

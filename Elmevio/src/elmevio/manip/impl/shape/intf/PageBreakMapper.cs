namespace elmevio.manip.impl.shape.intf
{
	/// <summary>
	/// like PBreakToplevelMapper, but doesn't check that
	/// the pagebreak points only to a toplevel content element
	/// </summary>
	public interface PageBreakMapper
	{
		/// <summary>
		/// Accepts null; the OrNull name allows it, and the "try" prefix allows a null result.
		/// </summary>
		elmevio.reportschema.RSLinePtr tryMap(elmevio.reportschema.RSLinePtr pBrOrNull);
	}
}

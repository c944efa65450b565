namespace elmevio.manip.impl.shape.intf
{
	/// <summary>
	/// Maps a caret in a working copy back to the original schema.
	/// </summary>
	public interface CaretMapper
	{
		/// <summary>
		/// NOTE: can't be applied to everything - particularly for context
		/// menu and other views and operations the caret won't get
		/// mapped to original report, but to working copy
		/// </summary>
		/// <param name="caret"></param>
		/// <returns>from given caret tell me the one in original schema</returns>
		elmevio.reportschema.selAndPtrs.RSCaret map(elmevio.reportschema.selAndPtrs.RSCaret caret);
	}
}

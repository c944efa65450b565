namespace elmevio.manip.impl.structmanip.intf
{
	/// <summary>
	/// Maps conditional selections from an old form to a new one.
	/// </summary>
	public interface CondSelMapper
	{
		/// <returns>null if selOrNull == null or old == null or new == null</returns>
		elmevio.reportschema.document.RSCondSel tryMap(elmevio.reportschema.document.RSCondSel selOrNull);
	}
}

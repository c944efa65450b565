namespace elmevio.manip.impl.shape.intf
{
	/// <summary>
	/// The mapper of one manipulation action: maps both the page breaks and the carets of the
	/// report before the action onto the report after it.
	/// </summary>
	public interface AllMapper : PageBreakMapper, CaretMapper
	{
	}
}

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// Generic immutable object conversion, whether the conversion
	/// is efficient, an optimized one, or an inefficient one.
	/// </summary>

	public interface ImmConv
	{
		/// <summary>
		/// Yields an immutable form of this object.
		/// </summary>
		ImmObj toImm();
	}
}

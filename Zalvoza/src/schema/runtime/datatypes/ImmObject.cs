namespace schema.runtime.datatypes
{
	/// <summary>
	/// Marks the immutable generated value types. It only tags them: nothing is called through it.
	/// </summary>
	public interface ImmObject
	{
	}
}

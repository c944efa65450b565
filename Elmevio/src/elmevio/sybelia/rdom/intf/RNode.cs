namespace elmevio.sybelia.rdom.intf
{
	/// <summary>
	/// Common interface for all nodes in RDOM tree
	/// </summary>
	public interface RNode
	{
		/// <summary>
		/// Gives the typed-view wrapper, letting callers branch on the node kind without casting.
		/// </summary>
		RDOM.RNodeVariant asVariant();
		RNode parent();
	}
}

namespace zalvoza.ocean.tree
{
	/// <summary>
	/// Must specify how to update persistent object.
	/// 
	/// In the context of a list, this is expected to remain stateless.
	/// However, for other purposes, the notion of persistence can be state-based,
	/// e.g., a persistent counter.
	/// </summary>

	public interface BalancedTreeObject
	{
	    /// <summary>
	    /// Returns a node with this content and the given children.
	    /// </summary>
	    BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight);
	    object getContent();
	}
}

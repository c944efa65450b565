namespace schema.runtime.@internal.tree
{
	/// <summary>
	/// Generic interface for Objects that are to be used as elements in a
	/// persistent binary balanced tree.
	/// </summary>
	public interface BalancedTreeObject
	{
		/// <summary>
		/// This method returns a new object of type <code>BalancedTreeObject</code>, which
		/// has the same content as this object, except that its left and right children nodes
		/// are as specified by <code>newLeft</code> and <code>newRight</code>, repectively.
		/// </summary>
		/// <param name="newLeft">the new left child node for the <code>BalancedTreeObject</code> to be returned</param>
		/// <param name="newRight">the new right child node for the <code>BalancedTreeObject</code> to be returned</param>
		/// <returns>a new object of type <code>BalancedTreeObject</code> with a different state as specified by <code>newLeft</code> and <code>newRight</code></returns>
		BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight);
			
		/// <summary>
		/// This method returns the content of this object.
		/// </summary>
		/// <returns>the content of this object</returns>
		object getContent();
	}
}

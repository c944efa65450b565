namespace ocean.reflect
{
	/// <summary>
	/// Named method that can be invoked reflectively.
	/// </summary>
	public interface OceanMethod
	{
		/// <summary>
		/// Returns the Ocean name of this method.
		/// </summary>
		string getName();

		/// <summary>
		/// Invokes this method on an instance of the class represented by this OceanMethod.
		/// </summary>
		/// <param name="o">the class instance on which to invoke this method</param>
		/// <param name="args">the method invocation actual arguments, in the order they appear in the Ocean source</param>
		void invoke(object o, object[] args);
	}
}

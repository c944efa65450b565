namespace oracle.net.TNSAddress
{
	/// <summary>
	/// "name=descriptor": a named address whose child is the descriptor's node (a description,
	/// description list, address or address list).
	/// </summary>
	public class ServiceAlias : SchemaObjectBase
	{
		public string name;
		public SchemaObject child;

		public ServiceAlias(SchemaObjectFactoryInterface factory) : base(factory)
		{
		}

		public override int isA()
		{
			return SchemaObjectFactoryInterface.ALIAS;
		}

		/// <summary>
		/// Takes "name=(DESCRIPTION=...)"; NLException when the descriptor does not parse,
		/// SOException when it is no address node.
		/// </summary>
		public override void initFromString(string text)
		{
			int eq = text.IndexOf('=');
			if (eq < 0)
				throw new SOException("alias=descriptor expected");
			name = text.Substring(0, eq).Trim();
			initFromNVPair(new oracle.net.nl.NVFactory().createNVPair(text.Substring(eq + 1)));
		}

		public override void initFromNVPair(oracle.net.nl.NVPair pair)
		{
			child = createChild(pair);
			if (child == null)
				throw new SOException("Address descriptor expected: " + pair);
		}

		public override string ToString()
		{
			return name + "=" + child;
		}
	}
}

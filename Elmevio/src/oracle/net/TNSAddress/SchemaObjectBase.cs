namespace oracle.net.TNSAddress
{
	/// <summary>
	/// What the address nodes share: the factory that makes their children, parsing from text,
	/// and reading the yes/no options of a list.
	/// </summary>
	public abstract class SchemaObjectBase : SchemaObject
	{
		public SchemaObjectFactoryInterface f;

		public SchemaObjectBase(SchemaObjectFactoryInterface factory)
		{
			f = factory;
		}

		public abstract int isA();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/TNSAddress/SOException;")]
		public abstract void initFromNVPair(oracle.net.nl.NVPair pair);

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/nl/NLException;oracle/net/TNSAddress/SOException;")]
		public virtual void initFromString(string text)
		{
			initFromNVPair(new oracle.net.nl.NVFactory().createNVPair(text));
		}

		/// <summary>
		/// The child node for pair, made by the factory from the pair's name; null for a name
		/// that is no address node.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/TNSAddress/SOException;")]
		public virtual SchemaObject createChild(oracle.net.nl.NVPair pair)
		{
			int kind;
			string name = pair.getName().ToUpper();
			if (name == "ADDRESS")
				kind = SchemaObjectFactoryInterface.ADDR;
			else if (name == "ADDRESS_LIST")
				kind = SchemaObjectFactoryInterface.ADDR_LIST;
			else if (name == "DESCRIPTION")
				kind = SchemaObjectFactoryInterface.DESC;
			else if (name == "DESCRIPTION_LIST")
				kind = SchemaObjectFactoryInterface.DESC_LIST;
			else
				return null;
			SchemaObject child = f.create(kind);
			child.initFromNVPair(pair);
			return child;
		}

		/// <summary>
		/// True for "yes", "on" and "true" in any case.
		/// </summary>
		public static bool isYes(oracle.net.nl.NVPair pair)
		{
			string value = pair.getAtom() == null ? "" : pair.getAtom().ToLower();
			return value == "yes" || value == "on" || value == "true";
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/TNSAddress/SOException;")]
		public static void checkName(oracle.net.nl.NVPair pair, string name)
		{
			if (pair == null || string.Compare(pair.getName(), name, System.StringComparison.OrdinalIgnoreCase) != 0)
				throw new SOException(name + " expected");
		}
	}
}

namespace oracle.net.TNSAddress
{
	/// <summary>
	/// A node of a TNS address: address, address list, description, description list or service
	/// alias. isA gives its kind as a SchemaObjectFactoryInterface code; ToString writes it back
	/// as a descriptor.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SchemaObject
	{
		int isA();

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/nl/NLException;oracle/net/TNSAddress/SOException;")]
		void initFromString(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/TNSAddress/SOException;")]
		void initFromNVPair(oracle.net.nl.NVPair param0);
	}
}

/*
 * Builds an ADDRESS node from a parsed name-value pair, rejecting any pair of another name and any
 * address without a PROTOCOL.
 */
namespace oracle.net.TNSAddress
{
	/// <summary>
	/// One (ADDRESS=(PROTOCOL=..)...) entry; addr keeps its text, prot its protocol.
	/// </summary>
	public class Address : SchemaObjectBase
	{
		public string addr;
		public string prot;

		public Address(SchemaObjectFactoryInterface factory) : base(factory)
		{
		}

		public override int isA()
		{
			return SchemaObjectFactoryInterface.ADDR;
		}

		public override void initFromNVPair(oracle.net.nl.NVPair pair)
		{
			checkName(pair, "ADDRESS");
			// Searches direct children only, ignoring case, so a PROTOCOL nested deeper is not
			// found and the address fails.
			oracle.net.nl.NVPair protocol = new oracle.net.nl.NVNavigator().findNVPair(pair, "PROTOCOL");
			if (protocol == null)
				throw new SOException("PROTOCOL expected in " + pair);
			prot = protocol.getAtom();
			// Rewritten by NVPair.ToString rather than taken from the input text.
			addr = pair.ToString();
		}

		public override string ToString()
		{
			return addr;
		}
	}
}

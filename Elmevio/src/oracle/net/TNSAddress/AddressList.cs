namespace oracle.net.TNSAddress
{
	/// <summary>
	/// (ADDRESS_LIST=...): addresses and nested lists with the SOURCE_ROUTE, LOAD_BALANCE and
	/// FAILOVER options; failover is on unless the list turns it off.
	/// </summary>
	public class AddressList : SchemaObjectBase
	{
		public java.util.Vector children = new java.util.Vector(1, 10);
		public bool sourceRoute;
		public bool loadBalance;
		public bool failover = true;

		public AddressList(SchemaObjectFactoryInterface factory) : base(factory)
		{
		}

		public override int isA()
		{
			return SchemaObjectFactoryInterface.ADDR_LIST;
		}

		public override void initFromNVPair(oracle.net.nl.NVPair pair)
		{
			checkName(pair, "ADDRESS_LIST");
			for (int i = 0; i < pair.getListSize(); i++)
			{
				oracle.net.nl.NVPair element = pair.getListElement(i);
				string name = element.getName().ToUpper();
				if (name == "SOURCE_ROUTE")
					sourceRoute = isYes(element);
				else if (name == "LOAD_BALANCE")
					loadBalance = isYes(element);
				else if (name == "FAILOVER")
					failover = isYes(element);
				else if (name == "ADDRESS" || name == "ADDRESS_LIST")
					children.addElement(createChild(element));
			}
			if (children.size() == 0)
				throw new SOException("ADDRESS expected in " + pair);
		}
	}
}

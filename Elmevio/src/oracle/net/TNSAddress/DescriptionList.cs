namespace oracle.net.TNSAddress
{
	/// <summary>
	/// (DESCRIPTION_LIST=...): descriptions tried in turn, with the LOAD_BALANCE and FAILOVER
	/// options; failover is on unless the list turns it off.
	/// </summary>
	public class DescriptionList : SchemaObjectBase
	{
		public java.util.Vector children = new java.util.Vector(1, 10);
		public bool sourceRoute;
		public bool loadBalance;
		public bool failover = true;

		public DescriptionList(SchemaObjectFactoryInterface factory) : base(factory)
		{
		}

		public override int isA()
		{
			return SchemaObjectFactoryInterface.DESC_LIST;
		}

		public override void initFromNVPair(oracle.net.nl.NVPair pair)
		{
			checkName(pair, "DESCRIPTION_LIST");
			for (int i = 0; i < pair.getListSize(); i++)
			{
				oracle.net.nl.NVPair element = pair.getListElement(i);
				string name = element.getName().ToUpper();
				if (name == "LOAD_BALANCE")
					loadBalance = isYes(element);
				else if (name == "FAILOVER")
					failover = isYes(element);
				else if (name == "DESCRIPTION")
					children.addElement(createChild(element));
			}
			if (children.size() == 0)
				throw new SOException("DESCRIPTION expected in " + pair);
		}
	}
}

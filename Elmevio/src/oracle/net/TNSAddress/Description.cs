/*
 * Builds a DESCRIPTION node from a parsed pair. Each ADDRESS or ADDRESS_LIST child becomes a node
 * through createChild, the list options are read with isYes, and CONNECT_DATA goes through
 * readConnectData.
 */
namespace oracle.net.TNSAddress
{
	/// <summary>
	/// (DESCRIPTION=...): addresses or address lists, the list options, and CONNECT_DATA, whose
	/// entries other than CID are kept as text in connectData with SID, SERVICE_NAME and
	/// INSTANCE_NAME picked out.
	/// </summary>
	public class Description : SchemaObjectBase
	{
		public java.util.Vector children = new java.util.Vector(1, 10);
		public bool sourceRoute;
		public bool loadBalance;
		/// <summary>
		/// Starts true, so only a FAILOVER entry that isYes does not accept turns it off.
		/// </summary>
		public bool failover = true;
		public string connectData = "";
		public string SID;
		public string serviceName;
		public string instanceName;

		public Description(SchemaObjectFactoryInterface factory) : base(factory)
		{
		}

		public override int isA()
		{
			return SchemaObjectFactoryInterface.DESC;
		}

		public override void initFromNVPair(oracle.net.nl.NVPair pair)
		{
			checkName(pair, "DESCRIPTION");
			// Unknown names are skipped, and a repeated option overwrites the earlier one.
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
				else if (name == "CONNECT_DATA")
					readConnectData(element);
			}
			// A description with CONNECT_DATA but no address is rejected.
			if (children.size() == 0)
				throw new SOException("ADDRESS expected in " + pair);
		}

		private void readConnectData(oracle.net.nl.NVPair pair)
		{
			java.lang.StringBuffer data = new java.lang.StringBuffer();
			for (int i = 0; i < pair.getListSize(); i++)
			{
				oracle.net.nl.NVPair element = pair.getListElement(i);
				string name = element.getName().ToUpper();
				// CID is dropped entirely: it is neither recorded nor copied into connectData.
				if (name == "CID")
					continue;
				if (name == "SID")
					SID = element.getAtom();
				else if (name == "SERVICE_NAME")
					serviceName = element.getAtom();
				else if (name == "INSTANCE_NAME")
					instanceName = element.getAtom();
				// The picked-out entries are copied too, so (SID=x)(SERVER=y) gives connectData
				// "(SID=x)(SERVER=y)" and SID "x".
				data.append(element.ToString());
			}
			connectData = data.ToString();
		}
	}
}

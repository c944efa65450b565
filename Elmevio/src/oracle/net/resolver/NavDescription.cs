using com.ms.vjsharp.cor;
using oracle.net.TNSAddress;
using oracle.net.nt;

namespace oracle.net.resolver
{
	[JavaInterfaces("1;oracle/net/resolver/NavSchemaObject;")]
	public class NavDescription:Description, NavSchemaObject
	{
		private java.util.Vector activeChildren;
		private int descProcessed;
		private bool done;

		public NavDescription(SchemaObjectFactoryInterface factory):base(factory)
		{
			this.activeChildren = new java.util.Vector(1, 10);
			this.done = false;
		}

		public virtual void closeNVPair(ConnStrategy strategy)
		{
			for(int i = strategy.cOpts.size() - 1; i >= 0 && !((ConnOption)strategy.cOpts.elementAt(i)).done; i--)
			{
				ConnOption option = (ConnOption)strategy.cOpts.elementAt(i);
				if(this.sourceRoute)
				{
					option.conn_data.append("(SOURCE_ROUTE=yes)");
				}

				option.conn_data.append("(CONNECT_DATA=");
				// Each open option gets the CONNECT_DATA section and is marked done, so later
				// appends stop there.
				option.conn_data.append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=))");
				option.conn_data.append(this.connectData);
				option.conn_data.append(")");
				if(this.SID != null)
				{
					option.sid = this.SID;
				}

				if(this.serviceName != null)
				{
					option.service_name = this.serviceName;
				}

				if(this.instanceName != null)
				{
					option.instance_name = this.instanceName;
				}

				option.conn_data.append(")");
				option.done = true;
			}
		}

		/// <summary>
		/// Adds one option per address reached, each starting with the DESCRIPTION text and ending
		/// with this description's CONNECT_DATA. A description holding one plain list of addresses
		/// gives a single option carrying all of them; with source routing the first child makes
		/// the option and the others are added to it as text; otherwise the children are chosen
		/// and ordered by failover and load balance.
		/// </summary>
		public virtual void navigate(ConnStrategy strategy, java.lang.StringBuffer prefix)
		{
			int length = prefix.length();
			prefix.append("(DESCRIPTION=");
			if(this.backwardCompatibilityCase(this.children, strategy))
			{
				this.setConnectionOption(strategy, prefix);
			}
			else if(this.sourceRoute)
			{
				this.activeChildren = this.children;
				((NavSchemaObject)this.activeChildren.elementAt(0)).navigate(strategy, prefix);
				for(int i = 1; i < this.activeChildren.size(); i++)
				{
					((NavSchemaObject)this.activeChildren.elementAt(i)).addToString(strategy);
				}
			}
			else
			{
				this.activeChildren = NavDescriptionList.setActiveChildren(this.children, this.failover, this.loadBalance);
				for(int i = 0; i < this.activeChildren.size(); i++)
				{
					((NavSchemaObject)this.activeChildren.elementAt(i)).navigate(strategy, prefix);
				}
			}
			this.closeNVPair(strategy);
			prefix.setLength(length);
		}
		public virtual void addToString(ConnStrategy strategy)
		{
		}

		private bool backwardCompatibilityCase(java.util.Vector children, ConnStrategy strategy)
		{
			// True only for a single list without source routing that holds one or more children,
			// all of type 0.
			if(children.size() == 1 && ((SchemaObject)(NavSchemaObject)children.elementAt(0)).isA() == 1 && !((NavAddressList)children.elementAt(0)).sourceRoute)
			{
				NavAddressList addressList = (NavAddressList)children.elementAt(0);
				int childCount = addressList.getChildrenSize();
				if(childCount == 0)
				{
					return false;
				}

				for(int i = 0; i < childCount; i++)
				{
					if(addressList.getChildrenType(i) != 0)
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}

		private void setConnectionOption(ConnStrategy strategy, java.lang.StringBuffer prefix)
		{
			prefix.append("(ADDRESS_LIST=");
			NavAddressList addressList = (NavAddressList)this.children.elementAt(0);
			NavAddress firstAddress = addressList.getChild(0);
			int childCount = addressList.getChildrenSize();
			firstAddress.navigate(strategy, prefix);
			for(int i = 1; i < childCount; i++)
			{
				addressList.getChild(i).addToString(strategy);
			}

			((ConnOption)strategy.cOpts.elementAt(0)).conn_data.append(")");
		}
	} //end of class NavDescription

} //end of namespace oracle.net.resolver

/*
 * Walks an address list while connection options are built. navigate adds this list's opening text
 * to the shared prefix, lets its children create or extend options, then closes every open option
 * and restores the prefix. ToString gives the list's full text for when it is appended whole to
 * open options instead of navigated.
 */
using com.ms.vjsharp.cor;
using oracle.net.TNSAddress;
using oracle.net.nt;

namespace oracle.net.resolver
{
	[JavaInterfaces("1;oracle/net/resolver/NavSchemaObject;")]
	public class NavAddressList:AddressList, NavSchemaObject
	{
		private java.util.Vector activeChildren;
		private int sBuflength;

		public NavAddressList(SchemaObjectFactoryInterface factory):base(factory)
		{
			this.activeChildren = new java.util.Vector(1, 10);
		}

		public virtual void navigate(ConnStrategy strategy, java.lang.StringBuffer prefix)
		{
			// The saved length lets prefix be cut back at the end, so sibling nodes navigated
			// later see the prefix without this list's text.
			this.sBuflength = prefix.length();
			prefix.append("(ADDRESS_LIST=");
			int i;
			// With source routing, only the first child creates options; the others are appended
			// to them as text, so all hops travel in one option.
			if(this.sourceRoute)
			{
				this.activeChildren = this.children;
				((NavSchemaObject)this.activeChildren.elementAt(0)).navigate(strategy, prefix);
				for(i = 1; i < this.activeChildren.size(); i++)
				{
					((NavSchemaObject)this.activeChildren.elementAt(i)).addToString(strategy);
				}
			}
			else
			{
				this.activeChildren = NavDescriptionList.setActiveChildren(this.children, this.failover, this.loadBalance);
				for(i = 0; i < this.activeChildren.size(); i++)
				{
					((NavSchemaObject)this.activeChildren.elementAt(i)).navigate(strategy, prefix);
				}
			}

			this.closeNVPair(strategy);
			prefix.setLength(this.sBuflength);
		}

		public virtual void addToString(ConnStrategy strategy)
		{
			string text = this.ToString();
			for(int i = strategy.cOpts.size() - 1; i >= 0 && !((ConnOption)strategy.cOpts.elementAt(i)).done; i--)
			{
				((ConnOption)strategy.cOpts.elementAt(i)).conn_data.append(text);
			}
		}

		public override string ToString()
		{
			string text = "";
			text = text + "(ADDRESS_LIST=";
			for(int i = 0; i < this.children.size(); i++)
			{
				text = text + ((SchemaObject)(NavSchemaObject)this.children.elementAt(i)).ToString();
			}

			if(this.sourceRoute)
			{
				text = text + "(SOURCE_ROUTE=yes)(HOP_COUNT=0)";
			}

			if(this.loadBalance)
			{
				text = text + "(LOAD_BALANCE=yes)";
			}

			// Failover is written only when it is turned off, and load balance only when it is on.
			if(!this.failover)
			{
				text = text + "(FAILOVER=false)";
			}

			text = text + ")";
			return text;
		}

		public virtual int getChildrenSize()
		{
			return this.children.size();
		}

		public virtual int getChildrenType(int index)
		{
			return ((SchemaObject)(NavSchemaObject)this.children.elementAt(index)).isA();
		}

		public virtual NavAddress getChild(int index)
		{
			return (NavAddress)this.children.elementAt(index);
		}

		private void closeNVPair(ConnStrategy strategy)
		{
			// Example: with source routing, an open option gets (SOURCE_ROUTE=yes)(HOP_COUNT=0)
			// and then the closing parenthesis; without it, the option gets just the parenthesis.
			for(int i = strategy.cOpts.size() - 1; i >= 0 && !((ConnOption)strategy.cOpts.elementAt(i)).done; i--)
			{
				if(this.sourceRoute)
				{
					((ConnOption)strategy.cOpts.elementAt(i)).conn_data.append("(SOURCE_ROUTE=yes)");
					((ConnOption)strategy.cOpts.elementAt(i)).conn_data.append("(HOP_COUNT=0)");
				}

				((ConnOption)strategy.cOpts.elementAt(i)).conn_data.append(")");
			}
		}
	} //end of class NavAddressList

} //end of namespace oracle.net.resolver

/*
 * Chooses which descriptions in a list are tried and in what order, then drives connection
 * attempts through the strategy. setActiveChildren is shared with the description and address-list
 * navigators, which use it to order their own children.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.net.TNSAddress;
using oracle.net.ns;
using oracle.net.nt;

namespace oracle.net.resolver
{
	[JavaInterfaces("1;oracle/net/resolver/NavSchemaObject;")]
	public class NavDescriptionList:DescriptionList, NavSchemaObject
	{
		private java.util.Vector activeChildren;
		private int descProcessed;
		private bool done;

		public NavDescriptionList(SchemaObjectFactoryInterface factory):base(factory)
		{
			this.activeChildren = new java.util.Vector(1, 10);
		}

		public virtual void navigate(ConnStrategy strategy, java.lang.StringBuffer prefix)
		{
			prefix.append("(DESCRIPTION_LIST=");
			// Tries descriptions in turn; a NetException moves on to the next one and clears the
			// gathered options. The order is drawn once, so each description is tried at most once.
			this.activeChildren = setActiveChildren(this.children, this.failover, this.loadBalance);
			do
			{
				((NavSchemaObject)this.activeChildren.elementAt(this.descProcessed)).navigate(strategy, prefix);
				try
				{
					strategy.execute();
				}
				catch(NetException)
				{
					this.descProcessed++;
					strategy.clearElements();
				}
			}
			while(this.descProcessed < this.activeChildren.size() && !strategy.optAvailable());
		}

		public virtual void addToString(ConnStrategy strategy)
		{
		}

		public static java.util.Vector setActiveChildren(java.util.Vector children, bool failover, bool loadBalance)
		{
			int count = children.size();
			java.util.Vector result = new java.util.Vector(1, 10);
			java.util.Random random = new java.util.Random();
			java.util.BitSet used = new java.util.BitSet(count);
			int index;
			// Failover with load balance yields every child in random order, redrawing an index
			// until an unused one comes up. Failover alone returns the same vector, load balance
			// alone picks one random child, and neither flag keeps only the first child.
			if(failover)
			{
				if(loadBalance)
				{
					for(int i = 0; i < count; i++)
					{
						do
						{
							index = java.lang.Math.abs(random.nextInt()) % count;
						}
						while(used.get(index));

						used.set(index);
						result.addElement(children.elementAt(index));
					}
				}
				else
				{
					result = children;
				}
			}
			else if(loadBalance)
			{
				index = java.lang.Math.abs(random.nextInt()) % count;
				result.addElement(children.elementAt(index));
			}
			else
			{
				// Example: three children with both flags off give a vector holding only the first
				// child; with failover alone, all three come back in their own order.
				result.addElement(children.elementAt(0));
			}

			return result;
		}
	} //end of class NavDescriptionList

} //end of namespace oracle.net.resolver

/*
 * Turns one address into connection options. navigate adds a new option holding the prefix text
 * plus this address, while addToString appends the address text to the options still open.
 */
using com.ms.vjsharp.cor;
using oracle.net.TNSAddress;
using oracle.net.nt;

namespace oracle.net.resolver
{
	[JavaInterfaces("1;oracle/net/resolver/NavSchemaObject;")]
	public class NavAddress:Address, NavSchemaObject
	{
		public NavAddress(SchemaObjectFactoryInterface factory):base(factory)
		{
		}

		public virtual void navigate(ConnStrategy strategy, java.lang.StringBuffer prefix)
		{
			ConnOption option = new ConnOption();
			option.addr = this.addr;
			option.conn_data.append(prefix.ToString());
			option.conn_data.append(this.ToString());
			strategy.addOption(option);
		}

		public virtual void addToString(ConnStrategy strategy)
		{
			string text = this.ToString();
			// Walks back from the newest option and stops at the first one marked done, so options
			// already closed are left untouched.
			for(int i = strategy.cOpts.size() - 1; i >= 0 && !((ConnOption)strategy.cOpts.elementAt(i)).done; i--)
			{
				((ConnOption)strategy.cOpts.elementAt(i)).conn_data.append(text);
			}
		}
	} //end of class NavAddress

} //end of namespace oracle.net.resolver

/*
 * Holds one candidate connect address with its settings, and opens it by building a TcpNTAdapter
 * from addr and the given socket options and then calling connect. An NLException from the adapter
 * constructor is rethrown as NetException NL_EXCEPTION; since NetException is an IOException,
 * ConnStrategy.execute treats both failures alike.
 */
namespace oracle.net.nt
{
	using oracle.net.ns;
	public class ConnOption
	{
		public NTAdapter nt;
		public int port;
		public int tdu;
		public int sdu;
		public string protocol;
		public string host;
		public string sid;
		public string addr;
		public string service_name;
		public string instance_name;
		public java.lang.StringBuffer conn_data;
		public bool done;
		
		public ConnOption()
		{
			conn_data = new java.lang.StringBuffer();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private NTAdapter getNT(java.util.Properties properties)
		{
			try
			{
				nt = new TcpNTAdapter(addr, properties);
			}
			catch (oracle.net.nl.NLException)
			{
				NetException ne = new NetException(NetException.NL_EXCEPTION);
				throw ne;
			}
			return nt;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  connect(java.util.Properties properties)
		{
			nt = getNT(properties);
			nt.connect();
		}
	}
	// ConnOption
}

/*
 * Keeps an ordered list of connection candidates and tries them one at a time, passing each the
 * same socket option table built from the caller's properties. execute resumes at nextOptToTry and
 * skips each candidate whose connect throws an IOException. It copies sdu and tdu onto the first
 * candidate that succeeds and returns it, so sdu and tdu need setting before execute. When the
 * list runs out it throws NetException NT_CONNECTION_FAILED.
 */
namespace oracle.net.nt
{
	using oracle.net.ns;
	public class ConnStrategy
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		
		private bool optFound;
		private ConnOption copt;
		public int sdu;
		public int tdu;
		public int nextOptToTry;
		private java.util.Properties socketOptions;
		public java.util.Vector cOpts;
		
		public ConnStrategy(java.util.Properties properties)
		{
			optFound = false;
			socketOptions = new java.util.Properties();
			cOpts = new java.util.Vector(10, 10);
			nextOptToTry = 0;
			createSocketOptions(properties);
		}
		
		public virtual void addSocketOptions(bool keepAlive)
		{
			if (keepAlive)
				socketOptions.put(new java.lang.Integer(1), "YES");
			else
				socketOptions.put(new java.lang.Integer(1), "NO");
		}
		
		public virtual void createSocketOptions(java.util.Properties properties)
		{
			bool noDelayFound = false;
			java.util.Enumeration keys = properties.keys();
			while (keys.hasMoreElements())
			{
				string key = (string) keys.nextElement();
				if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(key, "TCP.NODELAY"))
				{
					noDelayFound = true;
					string value = com.ms.vjsharp.lang.StringImpl.toUpperCase(properties.getProperty(key));
					// Key 0 holds the no-delay setting. The value is upper-cased first, so "no" or
					// "No" gives "NO" and any other text gives "YES"; a missing key also gives
					// "YES" below.
					if ("NO".Equals(value))
						socketOptions.put(new java.lang.Integer(0), "NO");
					else
						socketOptions.put(new java.lang.Integer(0), "YES");
					break;
				}
			}
			if (!noDelayFound)
				socketOptions.put(new java.lang.Integer(0), "YES");
		}
		
		public virtual void  addOption(ConnOption opt)
		{
			cOpts.addElement(opt);
		}
		
		public virtual bool hasMoreOptions()
		{
			if (nextOptToTry < cOpts.size())
				return true;
			else
				return false;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual ConnOption execute()
		{
			ConnOption result;
			while (nextOptToTry < cOpts.size())
			{
				try
				{
					copt = (ConnOption) cOpts.elementAt(nextOptToTry);
					copt.connect(socketOptions);
					copt.sdu = sdu;
					copt.tdu = tdu;
					optFound = true;
					// Moving past the winning candidate lets a later call to execute go on to the
					// next candidate instead of repeating this one.
					nextOptToTry++;
					result = copt;
				}
                catch (java.io.IOException)
				{
					nextOptToTry++;
					continue;
				}
				
				return result;
			}
			NetException ne = new NetException(NetException.NT_CONNECTION_FAILED);
			throw ne;
		}
		
		
		public virtual bool optAvailable()
		{
			return optFound;
		}
		
		public virtual void clearElements()
		{
			cOpts.removeAllElements();
			nextOptToTry = 0;
		}
		
		public virtual ConnOption getOption()
		{
			return copt;
		}
	}
}

/*
 * Races two socket factories: the first is started and given the timeout alone, then the second is
 * started, and the first connection to pass the Greetings handshake wins. Each ConnectTask reports
 * through setRet and bumps cnt under the shared monitor, notifying connect, which returns the
 * winner or null once both attempts have ended. The chosen connection is cached in ret, so later
 * connect calls return it without dialing again.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	
	
	/// <summary>
	/// Returns Returns a connection established by one of two ScmSocketFactories
	/// </summary>
	public class SmartSocketChooser
	{
		
		private const int DEFAULT_TIMEOUT = 1000;
		private readonly Monitor @lock = new Monitor();
		/// <summary>
		/// Set once by setRet and never cleared in this class, so the first greeted socket is kept
		/// for the object's lifetime.
		/// </summary>
		private SmartSocketChoice ret = null;
		
		private readonly ScmSocketFactory ssf1, ssf2;
		private readonly System.String protocol1, protocol2;
		private readonly int timeout;
		private readonly Greetings greetings;
		private int cnt;
		
		public class SmartSocketChoice
		{
			public readonly ScmSocket socket;
			
			public readonly System.String protocol;

			public SmartSocketChoice(ScmSocket s, System.String protocol)
			{
				socket = s;
				this.protocol = protocol;
			}
		}
		
		public SmartSocketChooser(ScmSocketFactory ssf1, System.String protocol1, ScmSocketFactory ssf2, System.String protocol2, int timeout, Greetings greetings)
		{
			this.ssf1 = ssf1;
			this.ssf2 = ssf2;
			this.protocol1 = protocol1;
			this.protocol2 = protocol2;
			this.timeout = timeout;
			this.greetings = greetings;
		}
		
		public SmartSocketChooser(ScmSocketFactory ssf1, System.String protocol1, ScmSocketFactory ssf2, System.String protocol2, Greetings greetings)
			: this(ssf1, protocol1, ssf2, protocol2, DEFAULT_TIMEOUT, greetings)
		{
		}
		
		public virtual SmartSocketChoice connect()
		{
			
			lock (@lock)
			{
				if (ret != null)
					return ret;
				cnt = 0;
				startConnect(ssf1, protocol1);
				// Each task takes this same lock to report, so the wait must give it up; a report
				// before the timeout ends the wait early.
				@lock.waitFully(timeout);
				if (ret != null)
					return ret;
				startConnect(ssf2, protocol2);
				// Both tasks must report before giving up: if the first fails after the timeout
				// while the second is still dialing, cnt is 1 and the loop waits again.
				while (cnt < 2)
				{
					@lock.waitFully();
					if (ret != null)
						return ret;
				}
				return null;
			}
		}
		
		public class ConnectTask : java.lang.Runnable
		{
			private void  InitBlock(SmartSocketChooser chooser)
			{
				this.chooser = chooser;
			}
			private SmartSocketChooser chooser;

			public ConnectTask(SmartSocketChooser chooser, ScmSocketFactory ssf, System.String protocol)
			{
				InitBlock(chooser);
				this.ssf = ssf;
				this.protocol = protocol;
			}
			
			public readonly System.String protocol;
			
			public readonly ScmSocketFactory ssf;
			
			public virtual void  run(){
					System.Console.Error.WriteLine("Trying to connect by " + ssf + " protocol=" + protocol);
					try {
						ScmSocket s = ssf.connect();
						if (s == null) {
							
							return;
						}
						
						// A socket that fails the handshake is closed, so only greeted sockets can
						// become ret.
						if (Greetings.greet(s, chooser.greetings)) {
							chooser.setRet(s, protocol);
						}	else {
							s.close();
						}
						
					} catch (OceanException e) {
						Err.info(e, "exception while trying to connect by " + ssf);
					}	finally {
							// The finally runs on every exit from the try, including a null socket
							// and a caught exception, so connect's count loop can reach 2.
							lock (chooser.@lock) {
								chooser.cnt++;
								com.ms.vjsharp.lang.ObjectImpl.notifyAll(chooser.@lock);
							}
					}
				} // end of method
		} // end of nested class
		
		private void  startConnect(ScmSocketFactory ssf, System.String protocol)
		{
			ThreadPool.start(new ConnectTask(this, ssf, protocol));
		}
		
		private void  setRet(ScmSocket s, System.String protocol)
		{
			lock (@lock)
			{
				// If both tasks greet successfully, the later one's socket is closed here so only
				// one connection stays open.
				if (ret != null)
				{
					System.Console.Error.WriteLine("socket already choosen, closing socket " + s);
					s.close();
				}
				else
				{
					ret = new SmartSocketChoice(s, protocol);
				}
			}
		}
	}
}

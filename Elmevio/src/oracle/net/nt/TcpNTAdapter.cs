/*
 * Opens a TCP connection described by a name-value address string and gives access to its streams.
 * The constructor parses the address once and keeps protocol, host and port. It rejects the
 * address unless all three are present and the protocol is TCP. connect opens the socket and then
 * applies the caller's option table, which needs that socket to exist. The stream getters use the
 * socket from the last connect, and disconnect closes it and clears the field, so they work only
 * between connect and disconnect.
 */
using System;
#pragma warning disable 626
#pragma warning restore 109
namespace oracle.net.nt
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/net/nt/NTAdapter;")]
	public class TcpNTAdapter : oracle.net.nt.NTAdapter
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int port;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string host;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string prot;
		/// <summary>
		/// Null until connect and again after disconnect.
		/// </summary>
		private java.net.Socket socket;
		/// <summary>
		/// Option table keyed by java.lang.Integer codes: 0 for TCP no-delay and 1 for keep-alive.
		/// Each takes YES to enable it, and other keys are ignored.
		/// </summary>
		private java.util.Properties socketOptions;
		/// <summary>
		/// Class object for java.net.Socket, filled by the first setSocketOptions call and shared
		/// by every instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(8)]
		public static java.lang.Class socketClass;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/nl/NLException;")]
		public TcpNTAdapter(string address, java.util.Properties options)
		{
			socketOptions = options;
			oracle.net.nl.NVNavigator navigator;
			navigator = new oracle.net.nl.NVNavigator();
			oracle.net.nl.NVFactory factory;
			factory = new oracle.net.nl.NVFactory();
			oracle.net.nl.NVPair root;
			root = factory.createNVPair(address);
			oracle.net.nl.NLException error;
			if (root == null)
			{
				error = new oracle.net.nl.NLException((short)100);
				throw error;
			}
			oracle.net.nl.NVPair protocolPair;
			protocolPair = navigator.findNVPair(root, "PROTOCOL");
			oracle.net.nl.NVPair hostPair;
			hostPair = navigator.findNVPair(root, "HOST");
			oracle.net.nl.NVPair portPair;
			portPair = navigator.findNVPair(root, "PORT");
			if (protocolPair == null || hostPair == null || portPair == null)
			{
				error = new oracle.net.nl.NLException((short)100);
				throw error;
			}
			prot = protocolPair.getAtom();
			host = hostPair.getAtom();
			port = java.lang.Integer.parseInt(portPair.getAtom());
			if (!com.ms.vjsharp.lang.StringImpl.equals(prot, "TCP") && !com.ms.vjsharp.lang.StringImpl.equals(prot, "tcp"))
			{
				error = new oracle.net.nl.NLException((short)100);
				throw error;
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  connect()
		{
			socket = new java.net.Socket(host, port);
			setSocketOptions();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  setSocketOptions()
		{
			int option = 0;
			java.lang.Class socketType;
			if (socketClass != null)
			{
				socketType = socketClass;
			}
			else
			{
				socketType = loadClass("java.net.Socket");
				socketClass = socketType;
			}
			java.lang.Class[] keepAliveTypes = new java.lang.Class[1];
			keepAliveTypes[0] = java.lang.Boolean.TYPE;
			object[] keepAliveArgs = new object[1];
			keepAliveArgs[0] = java.lang.Boolean.TRUE;
			java.util.Enumeration keys;
			keys = ((java.util.Hashtable) (socketOptions)).keys();
			while (keys.hasMoreElements())
			{
				option = ((java.lang.Integer) (keys.nextElement())).intValue();
				string value;
				java.io.IOException error;
				switch (option)
				{
					
					case 0: 
						value = (string) (((java.util.Hashtable) (socketOptions)).get(new java.lang.Integer(0)));
						try
						{
							// Only the exact string YES turns no-delay on, and any other value
							// turns it off. The break leaves the switch before the false setting
							// runs.
							if (com.ms.vjsharp.lang.StringImpl.equals(value, "YES"))
							{
								socket.setTcpNoDelay(true);
								break;
							}
							socket.setTcpNoDelay(false);
						}
						catch (java.net.SocketException socketError)
						{
							// The SocketException is rethrown as an IOException with the same
							// message, which fits the declared IOException.
							error = new java.io.IOException(socketError.getMessage());
							throw error;
						}
						break;
					
					case 1: 
						value = (string) (((java.util.Hashtable) (socketOptions)).get(new java.lang.Integer(1)));
						// Keep-alive is only ever switched on; any value other than YES leaves the
						// socket as it is.
						if (com.ms.vjsharp.lang.StringImpl.equals(value, "YES"))
						{
							try
							{
								java.lang.reflect.Method setKeepAlive;
								// setKeepAlive is found by reflection as a method taking one
								// boolean. If the runtime's Socket lacks it, the
								// NoSuchMethodException below is swallowed and the option is
								// skipped.
								setKeepAlive = socketType.getMethod("setKeepAlive", keepAliveTypes);
								if (((object) setKeepAlive) != null)
								{
									setKeepAlive.invoke((object) socket, keepAliveArgs);
								}
							}
							catch (java.lang.reflect.InvocationTargetException invocationError)
							{
								error = new java.io.IOException(invocationError.getMessage());
								throw error;
							}
							catch (java.lang.IllegalAccessException accessError)
							{
								error = new java.io.IOException(accessError.getMessage());
								throw error;
							}
							catch (java.lang.NoSuchMethodException)
							{
							}
						}
						break;
					}
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  disconnect()
		{
			// The field is cleared after close, so any later stream request needs a new connect.
			socket.close();
			socket = (java.net.Socket) null;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual java.io.InputStream getInputStream()
		{
			return socket.getInputStream();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual java.io.OutputStream getOutputStream()
		{
			return socket.getOutputStream();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(8)]
		public static java.lang.Class loadClass(string className)
		{
			try
			{
				// The checked ClassNotFoundException is rethrown as NoClassDefFoundError with the
				// same message, so callers need not catch it.
				return java.lang.Class.forName(className);
			}
			catch (java.lang.ClassNotFoundException notFound)
			{
				java.lang.NoClassDefFoundError error;
				error = new java.lang.NoClassDefFoundError(notFound.getMessage());
				throw error;
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

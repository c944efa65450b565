/*
 * Turns a connect string into connection options held by a ConnStrategy and returns an option to
 * use. The constructor may first replace the string with a descriptor read over JNDI, and it reads
 * the old-syntax switch. resolveAndExecute picks a parser by the string's shape: a URL containing
 * //, a host:port:sid triple, or a descriptor. A descriptor is parsed as a tree, or by direct
 * name-value lookup when the old syntax is set. Every parser adds to the shared cs field, and a
 * later call with a null address lets the strategy try its remaining options.
 */
using System;
#pragma warning disable 626
#pragma warning restore 109
namespace oracle.net.resolver
{
	public partial class AddrResolution
	{
		/// <summary>
		/// Recreated on each non-null resolveAndExecute call, so options from an earlier address
		/// are dropped.
		/// </summary>
		private oracle.net.nt.ConnStrategy cs;
		/// <summary>
		/// This is the caller's own Properties object, and the constructor may write the provider
		/// URL into it.
		/// </summary>
		private java.util.Properties up;
		/// <summary>
		/// Host value placed in the CID of descriptors that addTcpOption builds; it matches the
		/// text insertCID writes.
		/// </summary>
		private static readonly System.String default_proxy_rules;
		private static readonly System.String service_alias_name;
		private static readonly System.String service_attr_name;
		private const int length_of_alias_prefix = 6;
		private oracle.net.jndi.JndiAttrs ja;
		/// <summary>
		/// True unless oracle.net.oldSyntax is YES; it chooses resolveAddrTree over resolveAddr for
		/// descriptors.
		/// </summary>
		private bool newSyntax;
		public bool jndi;
		public bool connection_revised;
		/// <summary>
		/// Holds the address as given, then the LDAP name, and finally the descriptor read from the
		/// directory.
		/// </summary>
		private System.String TNSAddress;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public AddrResolution(string address, java.util.Properties properties)
		{
			newSyntax = true;
			this.jndi = false;
			connection_revised = false;
			string[] attributeNames = new string[1];
			up = properties;
			this.TNSAddress = address;
			// The directory path is taken when a provider URL is already set or when the address
			// itself is an ldap: URL.
			if (((java.util.Hashtable) (up)).containsKey("java.naming.provider.url") || com.ms.vjsharp.lang.StringImpl.startsWith(address, "ldap:"))
			{
				if (com.ms.vjsharp.lang.StringImpl.startsWith(address, "ldap:"))
				{
					((java.util.Hashtable) (up)).put("java.naming.provider.url", com.ms.vjsharp.lang.StringImpl.substring(address, com.ms.vjsharp.lang.StringImpl.indexOf(address, "ldap:"), com.ms.vjsharp.lang.StringImpl.lastIndexOf(address, '/')));
					this.TNSAddress = com.ms.vjsharp.lang.StringImpl.substring(address, com.ms.vjsharp.lang.StringImpl.lastIndexOf(address, '/') + 1, com.ms.vjsharp.lang.StringImpl.length(address));
				}
				ja = new oracle.net.jndi.JndiAttrs(up);
				this.jndi = true;
				attributeNames[0] = "orclnetdescstring";
				java.util.Vector values;
				// The first value of the orclnetdescstring attribute for that name replaces the
				// address, and both flags record that it came from the directory.
				values = ja.getAttrs(this.TNSAddress, attributeNames);
				this.TNSAddress = (string) (values.firstElement());
				connection_revised = true;
			}
			// A missing property gives null, which does not equal YES, so the new syntax stays on.
			if ("YES".Equals(up.getProperty("oracle.net.oldSyntax")))
			{
				newSyntax = false;
			}
		}
		
		public virtual System.String getTNSAddress()
		{
			return com.ms.vjsharp.lang.StringImpl.toUpperCase(this.TNSAddress);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
		public virtual oracle.net.nt.ConnOption resolveAndExecute(System.String address)
		{
			// A non-null address builds and fills a fresh strategy. A ready option is returned
			// directly; otherwise the strategy runs. A null address reuses the previous strategy
			// and returns null when there is none or it has no options left.
			if (((System.Object) address) != null)
			{
				cs = new oracle.net.nt.ConnStrategy(up);
				// The // test comes first, so //db1:1521/svc goes to resolveUrl despite its
				// colons. db1:1521:orcl has colons and no parenthesis, so it goes to
				// resolveSimple. Any string with a parenthesis is treated as a descriptor.
				if (com.ms.vjsharp.lang.StringImpl.indexOf(address, "//") != -1)
				{
					resolveUrl(address);
				}
				else if (com.ms.vjsharp.lang.StringImpl.indexOf(address, ':') != -1 && com.ms.vjsharp.lang.StringImpl.indexOf(address, ')') == -1)
				{
					resolveSimple(address);
				}
				else if (newSyntax)
				{
					resolveAddrTree(address);
				}
				else
				{
					resolveAddr(address);
				}
				if (cs.optAvailable())
				{
					return cs.getOption();
				}
			}
			else if (cs == null || !cs.hasMoreOptions())
			{
				return null;
			}
			return cs.execute();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private void resolveAddr(string address)
		{
			// An alias= prefix of six characters is dropped, and the rest must be a name-value
			// descriptor.
			if (com.ms.vjsharp.lang.StringImpl.startsWith(address, "alias="))
			{
				address = com.ms.vjsharp.lang.StringImpl.substring(address, com.ms.vjsharp.lang.StringImpl.indexOf(address, "alias=") + 6, com.ms.vjsharp.lang.StringImpl.length(address));
			}
			oracle.net.nt.ConnOption option;
			option = new oracle.net.nt.ConnOption();
			oracle.net.nl.NVFactory factory;
			factory = new oracle.net.nl.NVFactory();
			oracle.net.nl.NVNavigator navigator;
			navigator = new oracle.net.nl.NVNavigator();
			navigator.findNVPairRecurse(factory.createNVPair(address), "CID");
			oracle.net.nl.NVPair addressPair;
			addressPair = navigator.findNVPairRecurse(factory.createNVPair(address), "address");
			oracle.net.nl.NVPair pair;
			pair = navigator.findNVPair(addressPair, "protocol");
			oracle.net.ns.NetException error;
			if (pair == null)
			{
				error = new oracle.net.ns.NetException(100);
				throw error;
			}
			option.protocol = pair.getAtom();
			// The protocol must be TCP, SSL or ANO written wholly in upper or lower case, so a
			// mixed-case value such as Tcp fails with 102.
			if (!com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "TCP") && !com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "tcp") && !com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "SSL") && !com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "ssl") && !com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "ANO") && !com.ms.vjsharp.lang.StringImpl.equals(option.protocol, "ano"))
			{
				error = new oracle.net.ns.NetException(102);
				throw error;
			}
			pair = navigator.findNVPair(addressPair, "Host");
			if (pair == null)
			{
				error = new oracle.net.ns.NetException(103);
				throw error;
			}
			option.host = pair.getAtom();
			pair = navigator.findNVPair(addressPair, "Port");
			if (pair == null)
			{
				error = new oracle.net.ns.NetException(104);
				throw error;
			}
			option.port = java.lang.Integer.parseInt(pair.getAtom());
			pair = navigator.findNVPair(addressPair, "sduSize");
			if (pair != null)
			{
				option.sdu = java.lang.Integer.parseInt(pair.getAtom());
			}
			pair = navigator.findNVPair(addressPair, "tduSize");
			if (pair != null)
			{
				option.tdu = java.lang.Integer.parseInt(pair.getAtom());
			}
			oracle.net.nl.NVPair connectData;
			connectData = navigator.findNVPairRecurse(factory.createNVPair(address), "connect_data");
			java.lang.StringBuffer plainData;
			plainData = new java.lang.StringBuffer(address);
			// Without a connect_data section the original string is kept as the connect data; with
			// one, insertCID rebuilds the descriptor around a fixed CID.
			option.conn_data = connectData == null ? plainData : insertCID(address);
			java.lang.StringBuffer addrBuffer;
			addrBuffer = new java.lang.StringBuffer("(ADDRESS=(PROTOCOL=tcp)(HOST=");
			option.addr = addrBuffer.append(option.host).append(")(PORT=").append(option.port).append("))").ToString();
			cs.addOption(option);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private void resolveAddrTree(string address)
		{
			oracle.net.resolver.NavSchemaObjectFactory factory;
			factory = new oracle.net.resolver.NavSchemaObjectFactory();
			oracle.net.resolver.NavServiceAlias alias;
			alias = (oracle.net.resolver.NavServiceAlias) (factory.create(4));
			java.lang.StringBuffer aliasBuffer;
			System.String aliasText;
			oracle.net.ns.NetException error;
			try
			{
				// The alias= prefix is added when missing, so initFromString always receives text
				// in that form.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(address, "alias="))
				{
					aliasText = address;
				}
				else
				{
					aliasBuffer = new java.lang.StringBuffer("alias=");
					aliasText = aliasBuffer.append(address).ToString();
				}
				((oracle.net.TNSAddress.ServiceAlias) alias).initFromString(aliasText);
			}
			catch (oracle.net.nl.NLException)
			{
				// Parse failures map to 501, and schema errors map to 502 with their message.
				error = new oracle.net.ns.NetException(501);
				throw error;
			}
			catch (oracle.net.TNSAddress.SOException schemaError)
			{
				error = new oracle.net.ns.NetException(502, schemaError.getMessage());
				throw error;
			}
			// navigate is handed the shared strategy cs and a null buffer; this method adds no
			// option itself.
			alias.navigate(cs, (java.lang.StringBuffer) null);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private java.lang.StringBuffer insertCID(string address)
		{
			oracle.net.nl.NVFactory factory;
			factory = new oracle.net.nl.NVFactory();
			oracle.net.nl.NVNavigator navigator;
			navigator = new oracle.net.nl.NVNavigator();
			java.lang.StringBuffer result;
			result = new java.lang.StringBuffer(2048);
			java.lang.StringBuffer connectBuffer;
			navigator.findNVPairRecurse(factory.createNVPair(address), "description");
			oracle.net.nl.NVPair addressList;
			addressList = navigator.findNVPairRecurse(factory.createNVPair(address), "address_list");
			oracle.net.nl.NVPair addressPair;
			addressPair = navigator.findNVPairRecurse(factory.createNVPair(address), "address");
			oracle.net.nl.NVPair connectData;
			connectData = navigator.findNVPairRecurse(factory.createNVPair(address), "connect_data");
			oracle.net.nl.NVPair sourceRoute;
			sourceRoute = navigator.findNVPairRecurse(factory.createNVPair(address), "source_route");
			oracle.net.nl.NVPair sid;
			oracle.net.nl.NVPair cid;
			oracle.net.nl.NVPair serviceName;
			oracle.net.ns.NetException error;
			if (connectData != null)
			{
				sid = navigator.findNVPair(connectData, "SID");
				cid = navigator.findNVPair(connectData, "CID");
				serviceName = navigator.findNVPair(connectData, "SERVICE_NAME");
			}
			else
			{
				error = new oracle.net.ns.NetException(105);
				throw error;
			}
			// Gives 105 when connect_data is missing and 106 when it names neither SID nor
			// SERVICE_NAME.
			if (sid == null && serviceName == null)
			{
				error = new oracle.net.ns.NetException(106);
				throw error;
			}
			result.append("(DESCRIPTION=");
			// Every element of a non-empty address_list is copied. Otherwise a single address pair
			// is used, and with neither the call fails with 107.
			if (addressList != null && addressList.getListSize() > 0)
			{
				for (int index = 0; index < addressList.getListSize(); index++)
				{
					oracle.net.nl.NVPair element;
					element = addressList.getListElement(index);
					result.append(element.ToString());
				}
			}
			else if (addressPair != null)
			{
				result.append(addressPair.ToString());
			}
			else
			{
				error = new oracle.net.ns.NetException(107);
				throw error;
			}
			// SERVICE_NAME wins when both it and SID are present.
			if (serviceName != null)
			{
				connectBuffer = new java.lang.StringBuffer("(CONNECT_DATA=");
				result.append(connectBuffer.append(serviceName.ToString()).append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").ToString());
			}
			else
			{
				connectBuffer = new java.lang.StringBuffer("(CONNECT_DATA=");
				result.append(connectBuffer.append(sid.ToString()).append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").ToString());
			}
			if (sourceRoute != null)
			{
				result.append(sourceRoute.ToString());
			}
			result.append(")");
			return result;
		}
		
		/// <summary>
		/// The URL form "//host:port/service": one TCP option whose connect data names the
		/// service. Codes: 103 no host, 104 no port, 116 a port that is not a number, 117 host,
		/// port or service missing.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private void resolveUrl(string address)
		{
			// Example: for @//db1:1521/sales, rest is db1:1521/sales. The first slash splits off
			// the service sales, and the last colon of db1:1521 splits host db1 from port 1521.
			// Any later slashes stay in the service name.
			string rest = com.ms.vjsharp.lang.StringImpl.substring(address, com.ms.vjsharp.lang.StringImpl.indexOf(address, "//") + 2);
			int slash = com.ms.vjsharp.lang.StringImpl.indexOf(rest, '/');
			if (slash == -1)
				throw new oracle.net.ns.NetException(117);
			string service = com.ms.vjsharp.lang.StringImpl.substring(rest, slash + 1);
			string hostPort = com.ms.vjsharp.lang.StringImpl.substring(rest, 0, slash);
			int colon = com.ms.vjsharp.lang.StringImpl.lastIndexOf(hostPort, ':');
			if (colon == -1)
				throw new oracle.net.ns.NetException(104);
			if (colon == 0)
				throw new oracle.net.ns.NetException(103);
			// A trailing slash leaves an empty service and gives 117. An empty port after the
			// colon fails later in parseInt with 116.
			if (com.ms.vjsharp.lang.StringImpl.length(service) == 0)
				throw new oracle.net.ns.NetException(117);
			addTcpOption(com.ms.vjsharp.lang.StringImpl.substring(hostPort, 0, colon), com.ms.vjsharp.lang.StringImpl.substring(hostPort, colon + 1), "SERVICE_NAME", service);
		}

		/// <summary>
		/// The simple form "host:port:sid": one TCP option whose connect data names the SID.
		/// Code 115 when one of the three parts is missing, 116 when the port is not a number.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private void resolveSimple(string address)
		{
			// Example: db1:1521:orcl gives first 3 and second 8 in a 13-character string and
			// passes every check, so the host is db1, the port 1521 and the SID orcl. A leading
			// colon, an empty port or a trailing colon gives 115, and a third colon stays inside
			// the SID.
			int first = com.ms.vjsharp.lang.StringImpl.indexOf(address, ':');
			int second = com.ms.vjsharp.lang.StringImpl.indexOf(address, ':', first + 1);
			if (first <= 0 || second == -1 || second == first + 1 || second == com.ms.vjsharp.lang.StringImpl.length(address) - 1)
				throw new oracle.net.ns.NetException(115);
			addTcpOption(com.ms.vjsharp.lang.StringImpl.substring(address, 0, first), com.ms.vjsharp.lang.StringImpl.substring(address, first + 1, second), "SID", com.ms.vjsharp.lang.StringImpl.substring(address, second + 1));
		}

		/// <summary>
		/// Adds a TCP option for host and port whose descriptor carries the client CID, in the
		/// form that insertCID writes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private void addTcpOption(string host, string port, string dataName, string dataValue)
		{
			oracle.net.nt.ConnOption option = new oracle.net.nt.ConnOption();
			option.protocol = "TCP";
			option.host = host;
			try
			{
				option.port = java.lang.Integer.parseInt(port);
			}
			catch (java.lang.NumberFormatException)
			{
				throw new oracle.net.ns.NetException(116);
			}
			// Any dataName other than SID is stored as a service name, while the descriptor text
			// uses dataName as written.
			if (com.ms.vjsharp.lang.StringImpl.equals(dataName, "SID"))
				option.sid = dataValue;
			else
				option.service_name = dataValue;
			option.addr = new java.lang.StringBuffer("(ADDRESS=(PROTOCOL=tcp)(HOST=").append(host).append(")(PORT=").append(option.port).append("))").ToString();
			// Example: host db1, port 1521 and SID orcl give
			// (DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=db1)(PORT=1521))(CONNECT_DATA=(SID=orcl)(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))).
			option.conn_data = new java.lang.StringBuffer("(DESCRIPTION=").append(option.addr).append("(CONNECT_DATA=(").append(dataName).append("=").append(dataValue).append(")(CID=(PROGRAM=)(HOST=").append(default_proxy_rules).append(")(USER=))))");
			cs.addOption(option);
		}

		public virtual java.util.Properties getUp()
		{
			// Returns the Properties object the caller passed, including any provider URL the
			// constructor wrote into it.
			return up;
		}
		
		public virtual oracle.net.jndi.JndiAttrs getJndi()
		{
			return ja;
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
		static AddrResolution()
		{
			default_proxy_rules = "__jdbc__";
			service_alias_name = "ora-net-service-alias";
			service_attr_name = "orclnetdescstring";
		}
	}
}

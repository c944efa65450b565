namespace oracle.net.jndi
{
	/// <summary>
	/// Looks a net service name up in a directory (LDAP, through JNDI) and returns the requested
	/// attributes. The settings must name the naming factory (java.naming.factory.initial, else
	/// error 112) and the provider (java.naming.provider.url, else 113). The J# runtime carries no
	/// directory classes, so a lookup fails with JNDI_CLASSES_NOT_FOUND (110).
	/// </summary>
	public class JndiAttrs
	{
		private java.util.Properties properties;

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public JndiAttrs(java.util.Properties properties)
		{
			if (properties.getProperty("java.naming.factory.initial") == null)
				throw new oracle.net.ns.NetException(oracle.net.ns.NetException.NAMING_FACTORY_NOT_DEFINED);
			if (properties.getProperty("java.naming.provider.url") == null)
				throw new oracle.net.ns.NetException(oracle.net.ns.NetException.NAMING_PROVIDER_NOT_DEFINED);
			this.properties = properties;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual java.util.Vector getAttrs(string name, string[] attributeNames)
		{
			throw new oracle.net.ns.NetException(oracle.net.ns.NetException.JNDI_CLASSES_NOT_FOUND, name);
		}
	}
}

using System;
using JNDIAttrs = oracle.net.jndi.JndiAttrs;
namespace oracle.net.ns
{
	
	/// <summary> This is a utility class and not to be used by the application</summary>
	
	public class ClientProfile:java.util.Properties
	{
		private static readonly System.String profile_name;
		private static readonly System.String shared_profile_name;
		static ClientProfile()
		{
			profile_name = "ora-net-profile";
			shared_profile_name = "ora-shared-profile";
		}
		
		/// <summary> Constructors for ClientProfile Object
		/// </summary>
		public ClientProfile():base()
		{
		}
		
		/// <summary> Constructors for ClientProfile Object
		/// Default profile is overlayed by the paramater given
		/// </summary>
		public ClientProfile(java.util.Properties p):this()
		{
			// The profile name is copied only when supplied, so no default entry is created for
			// it.
			if (p.containsKey("oracle.net.profile") == true)
				this.put("oracle.net.profile", p.getProperty("oracle.net.profile"));
			
            // Service lists default to "()", which parses to an empty array, and levels default to
            // ACCEPTED, so every getter finds a value.
            this.put("oracle.net.authentication_services", p.getProperty("oracle.net.authentication_services", "()")); 
			this.put("oracle.net.encryption_client", p.getProperty("oracle.net.encryption_client", "ACCEPTED")); 
			this.put("oracle.net.encryption_types_client", p.getProperty("oracle.net.encryption_types_client", "()")); 
			this.put("oracle.net.crypto_checksum_client", p.getProperty(
				"oracle.net.crypto_checksum_client", "ACCEPTED"));
			this.put("oracle.net.crypto_checksum_types_client", p.getProperty(
				"oracle.net.crypto_checksum_types_client", "()"));
			// The seed defaults to an empty string rather than being absent.
			this.put("oracle.net.crypto_seed", p.getProperty("oracle.net.crypto_seed", ""));
		}

		/// <summary> Constructors for ClientProfile Object
		/// Default profile is overlayed by the paramaters given
		/// </summary>
		public ClientProfile(java.util.Properties p, JNDIAttrs j):this(p)
		{
			// This repeats the copy already made by the chained constructor and leaves the result
			// unchanged.
			if (p.containsKey("oracle.net.profile") == true)
				this.put("oracle.net.profile", p.getProperty("oracle.net.profile"));
			
			// The provider URL is copied only when supplied, so it may be absent.
			if (p.containsKey("java.naming.provider.url") == true)
				this.put("java.naming.provider.url", p.getProperty("java.naming.provider.url"));
			
			// The factory is copied when supplied; otherwise it falls back to the fixed class shown
			// here.
			if (p.containsKey("java.naming.factory.initial") == true)
				this.put("java.naming.factory.initial", p.getProperty("java.naming.factory.initial"));
			else
				this.put("java.naming.factory.initial", "com.sun.jndi.ldap.LdapCtxFactory");
		}
		
		public virtual System.String[] getAuthenticationServices()
		{
			return getServices((System.String) this.get("oracle.net.authentication_services"));
		}
		
		public virtual System.String[] getEncryptionServices()
		{
			return getServices((System.String) this.get("oracle.net.encryption_types_client"));
		}
		
		public virtual System.String[] getDataIntegrityServices()
		{
			return getServices((System.String) this.get("oracle.net.crypto_checksum_types_client"));
		}
		
		public virtual System.String getEncryptionLevel()
		{
			return (System.String) this.get("oracle.net.encryption_client");
		}
		
		public virtual int getEncryptionLevelNum()
		{
			return translateAnoValue(getEncryptionLevel());
		}
		
		public virtual System.String getDataIntegrityLevel()
		{
			return (System.String) this.get("oracle.net.crypto_checksum_client");
		}
		
		public virtual int getDataIntegrityLevelNum()
		{
			return translateAnoValue(getDataIntegrityLevel());
		}
		
		public virtual void  print()
		{
			java.lang.System.@out.println(" ----------------------------------------");
			java.lang.System.@out.println(" Displaying the content of ClientProfile ");
			java.lang.System.@out.println(" List:");
			list(java.lang.System.@out);
			java.util.Enumeration s = propertyNames();
			java.lang.System.@out.println("Enumeration has elements ? " + (s.hasMoreElements() ? "true" : "false"));
			// The enumeration was already tested above without consuming any element, so this loop
			// still visits every key.
			for (int i = 0; s.hasMoreElements(); i++)
			{
				System.String key = (System.String) (s.nextElement());
				java.lang.System.@out.println("Key " + i + " = " + key);
				java.lang.System.@out.println("Value = " + getProperty(key));
			}
			java.lang.System.@out.println(" ----------------------------------------");
		}
		
		/// <summary> This method will take the value of that service and parse it 
		/// to find the service required. 
		/// 
		/// Example : getService("ACCEPTED",...) will return array {"ACCEPTED"};
		/// 		  getService((DES,RDES,3DES),..)  will return array {"DES","RDES","3DES"}
		/// </summary>
		private System.String[] getServices(System.String param)
		{
			// Parentheses are stripped before splitting; "(DES, RDES)" yields {"DES","RDES"} once
			// each part is trimmed.
			System.String newparam = removeParenths(param);
            // Empty entries are dropped, so "()" or ",," yields an empty array rather than blank
            // names.
            String[] temp = newparam.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			System.String[] services = new System.String[temp.Length];
			for (int i = 0; i < temp.Length; i++)
			{
				services[i] = temp[i].Trim();
			}
			return services;
		}
		
		/// <summary> This method will remove the opening/closing parentheses on the passed in
		/// parameter.
		/// 
		/// Examples : parameter = (RDES,DES) -> returns RDES,DES
		/// 		   parameter = A,B -> returns A,B
		/// 
		/// </summary>
		private System.String removeParenths(System.String param)
		{
			// Only the first '(' and the last ')' count; when either is missing the string's own
			// start or end is used, so "A,B" passes through.
			int beginindex = param.IndexOf((System.Char) '(');
			beginindex = beginindex != -1 ? (beginindex + 1) : 0;
			
			int endindex = param.LastIndexOf(')');
			endindex = endindex != - 1 ? endindex : param.Length;
			
			// A ')' placed before the '(' makes the length negative and Substring throws.
			System.String sp = param.Substring(beginindex, (endindex) - (beginindex));
			sp = sp.Trim();
			
			return sp;
		}
		
		/// <summary>
		/// Matching ignores case; any value other than the four listed maps to 0, the same as
		/// ACCEPTED.
		/// </summary>
		private int translateAnoValue(System.String param)
		{
			int returnVal = 0;
			if (param.Equals("ACCEPTED", StringComparison.OrdinalIgnoreCase))
				returnVal = 0;
			else if (param.Equals("REJECTED", StringComparison.OrdinalIgnoreCase))
				returnVal = 1;
			else if (param.Equals("REQUESTED", StringComparison.OrdinalIgnoreCase))
				returnVal = 2;
			else if (param.Equals("REQUIRED", StringComparison.OrdinalIgnoreCase))
				returnVal = 3;
			return returnVal;
		}
	}
}

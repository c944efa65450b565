/*
 * Maps locale, language, territory and character-set names between the NLS, Java and IANA naming
 * schemes. Subclasses supply the thirteen raw tables through the create* methods. Each get*Table
 * method builds its table on first use and caches it per instance. The public lookup methods
 * upper-case some keys, try a specific table and then fall back to composing or splitting names.
 * getInstance finds a versioned subclass by class name via reflection and caches one instance per
 * version in a static table.
 */
namespace oracle.gss.util
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using java.util;

	public abstract class NLSLocale
	{
		[JavaFlags(24)]
		public const int JDK_1_1_4 = 1;

		[JavaFlags(24)]
		public const int JDK_1_1_6 = 2;

		[JavaFlags(24)]
		public const int JDK_1_1_7 = 3;

		[JavaFlags(24)]
		public const int JDK_1_1_8 = 4;

		[JavaFlags(24)]
		public const int JDK_1_2_1 = 5;

		/// <summary>
		/// Kind codes telling getJavaCharset, getNLSCharset and getIANACharset which naming scheme
		/// their string argument uses.
		/// </summary>
		public const int NLSCHARSET = 0;

		public const int JAVACHARSET = 1;

		public const int IANACHARSET = 2;

		private const int JDK_LATEST_VERSION = 5;

		// Value lost; no caller determines it.
		private static readonly string CLASSNAME_PREFIX;

		// Value lost; no caller determines it.
		private static readonly string CLASSNAME_SUFFIX;

		private const int JDK_VERSION_MAX_LENGTH = 5;

		private int m_jdkVersion;

		/// <summary>
		/// Each table field below stays null until its get*Table method first calls the matching
		/// create* method.
		/// </summary>
		private Hashtable m_NLSLang2JavaLang;

		private Hashtable m_NLSTerr2JavaTerr;

		private Hashtable m_NLSLocale2JavaLocale;

		private Hashtable m_NLSCharset2JavaCharset;

		private Hashtable m_JavaCharset2NLSCharset;

		private Hashtable m_JavaLocale2NLSLocale;

		private Hashtable m_JavaLocale2NLSLang;

		private Hashtable m_JavaLang2NLSLang;

		private Hashtable m_JavaTerr2NLSTerr;

		private Hashtable m_JavaCharset2IANACharset;

		private Hashtable m_IANACharset2JavaCharset;

		private Hashtable m_NLSCharset2IANACharset;

		private Hashtable m_IANACharset2NLSCharset;

		/// <summary>
		/// Union caches for the enum*Charsets methods. They are built once, so later changes to the
		/// source tables do not show up in them.
		/// </summary>
		private Hashtable m_IANACharset;

		private Hashtable m_JavaCharset;

		private Hashtable m_NLSCharset;

		// The entries (Java version to NLS version) were lost and no caller determines them; the
		// table is empty, so getInstance() falls back to version 5 for every Java version.
		private static Hashtable m_jdk2NlsVersion = new Hashtable();

		/// <summary>
		/// One NLSLocale per version number, keyed by Integer. It is created on the first
		/// getInstance(int) call.
		/// </summary>
		private static Hashtable m_NLSLocaleInstances;

		[JavaFlags(1024)]
		public abstract Hashtable createNLSLang2JavaLang();

		[JavaFlags(1024)]
		public abstract Hashtable createNLSTerr2JavaTerr();

		[JavaFlags(1024)]
		public abstract Hashtable createNLSLocale2JavaLocale();

		[JavaFlags(1024)]
		public abstract Hashtable createNLSCharset2JavaCharset();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaCharset2NLSCharset();

		[JavaFlags(1024)]
		public abstract Hashtable createIANACharset2NLSCharset();

		[JavaFlags(1024)]
		public abstract Hashtable createNLSCharset2IANACharset();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaLocale2NLSLocale();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaLocale2NLSLang();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaLang2NLSLang();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaTerr2NLSTerr();

		[JavaFlags(1024)]
		public abstract Hashtable createJavaCharset2IANACharset();

		[JavaFlags(1024)]
		public abstract Hashtable createIANACharset2JavaCharset();

		[JavaFlags(0)]
		public NLSLocale() : base()
		{
		}

		/// <summary>
		/// Builds the class name from the hex version padded to three digits: version 5 gives hex
		/// "5", padding "00", so "oracle.gss.util.NLSLocale005". Reflection errors are printed and
		/// null is returned. A failed version is not cached, so a later call tries again.
		/// </summary>
		public static NLSLocale getInstance(int version)
		{
			NLSLocale nLSLocale = null;
			Integer integer = new Integer(version);
			if (version > 5)
			{
				return null;
			}
			// The first call only creates the cache. It skips the lookup because the new table is
			// empty.
			if (NLSLocale.m_NLSLocaleInstances == null)
			{
				Hashtable hashtable = new Hashtable();
				NLSLocale.m_NLSLocaleInstances = hashtable;
			}
			else
			{
				nLSLocale = (NLSLocale)NLSLocale.m_NLSLocaleInstances.get(integer);
				if (nLSLocale != null)
				{
					return nLSLocale;
				}
			}
			string str = "oracle.gss.util.NLSLocale";
			string hexString = Integer.toHexString(version);
			str = new StringBuffer(StringImpl.valueOf(str)).append(StringImpl.substring("000", 0, StringImpl.length("000") - StringImpl.length(hexString))).append(hexString).ToString();
			try
			{
				nLSLocale = (NLSLocale)Class.forName(str).newInstance();
			}
			catch (ClassNotFoundException classNotFoundException)
			{
				classNotFoundException.printStackTrace();
			}
			catch (InstantiationException instantiationException)
			{
				instantiationException.printStackTrace();
			}
			catch (IllegalAccessException illegalAccessException)
			{
				illegalAccessException.printStackTrace();
			}
			if (nLSLocale != null)
			{
				NLSLocale.m_NLSLocaleInstances.put(integer, nLSLocale);
			}
			return nLSLocale;
		}

		/// <summary>
		/// Truncates the java.version property to five characters, for example "1.1.8_09" becomes
		/// "1.1.8", before looking it up in the version table.
		/// </summary>
		public static NLSLocale getInstance()
		{
			string str = java.lang.System.getProperty("java.version");
			if (StringImpl.length(str) > 5)
			{
				str = StringImpl.substring(str, 0, 5);
			}
			Integer integer = (Integer)NLSLocale.m_jdk2NlsVersion.get(str);
			int num = 5;
			if (integer != null)
			{
				num = integer.intValue();
			}
			return NLSLocale.getInstance(num);
		}

		/// <summary>
		/// Tries the full NLS locale table first, with the key upper-cased. On a miss it splits at
		/// the first underscore: "AMERICAN_AMERICA" becomes language "AMERICAN" and territory
		/// "AMERICA". A name with no underscore gets an empty territory.
		/// </summary>
		public virtual java.util.Locale getJavaLocale(string param0)
		{
			string str = StringImpl.toUpperCase(param0, Locale.US);
			java.util.Locale locale = (java.util.Locale)this.getNLSLoc2JavaLocTable().get(str);
			if (locale == null)
			{
				int num = StringImpl.indexOf(str, "_");
				string str1 = null;
				string str2 = null;
				if (num <= -1)
				{
					str1 = str;
					str2 = "";
				}
				else
				{
					str1 = StringImpl.substring(str, 0, num);
					str2 = StringImpl.substring(str, num + 1);
				}
				locale = this.getJavaLocale(str1, str2);
			}
			return locale;
		}

		/// <summary>
		/// An empty language maps to an empty Java language instead of being looked up. An empty
		/// territory yields a language-only Locale. An unmapped language, or an unmapped non-empty
		/// territory, makes the result null.
		/// </summary>
		public virtual java.util.Locale getJavaLocale(string param0, string param1)
		{
			java.util.Locale locale = null;
			string str = StringImpl.toUpperCase(param0, Locale.US);
			string str1 = StringImpl.toUpperCase(param1, Locale.US);
			string javaLanguage = null;
			if (StringImpl.compareTo(str, "") == 0)
			{
				javaLanguage = "";
			}
			else
			{
				javaLanguage = this.getJavaLanguage(str);
			}
			if (javaLanguage != null)
			{
				if (StringImpl.compareTo(str1, "") == 0)
				{
					locale = new java.util.Locale(javaLanguage, "");
				}
				else
				{
					string javaTerritory = this.getJavaTerritory(str1);
					if (javaTerritory != null)
					{
						locale = new java.util.Locale(javaLanguage, javaTerritory);
					}
				}
			}
			return locale;
		}

		public virtual string getJavaLanguage(string param0)
		{
			return (string)this.getNLSLang2JavaLangTable().get(StringImpl.toUpperCase(param0, Locale.US));
		}

		public virtual string getJavaTerritory(string param0)
		{
			return (string)this.getNLSTerr2JavaTerrTable().get(StringImpl.toUpperCase(param0, Locale.US));
		}

		public virtual Enumeration enumNLSLocales()
		{
			return this.getNLSLoc2JavaLocTable().keys();
		}

		public virtual Enumeration enumJavaLocales()
		{
			return this.getJavaLoc2NLSLocTable().keys();
		}

		/// <summary>
		/// An empty string stored in the table counts as unmapped, so the caller gets null rather
		/// than "".
		/// </summary>
		public virtual string getJavaCharset(string param0)
		{
			string str = (string)(object)this.getNLSCS2JavaCSTable().get(StringImpl.toUpperCase(param0, java.util.Locale.US));
			if (str == null || StringImpl.equals(str, (object)""))
			{
				return null;
			}
			return str;
		}

		/// <summary>
		/// NLS and IANA names are upper-cased and looked up. A Java name, and any unrecognised
		/// kind, is returned unchanged.
		/// </summary>
		public virtual string getJavaCharset(int param0, string param1)
		{
			if (param1 == null)
			{
				return null;
			}

			string str = null;

            switch (param0)
			{
                    case NLSCHARSET:
				{
					str = (string)(object)this.getNLSCS2JavaCSTable().get(StringImpl.toUpperCase(param1, java.util.Locale.US));
                    break;
				}
                    case IANACHARSET:
				{
					str = (string)(object)this.getIANACS2JavaCSTable().get(StringImpl.toUpperCase(param1, java.util.Locale.US));
					break;
				}
                    case JAVACHARSET:
                    default:
				{
					return param1;
				}
			}
			if (str == null || StringImpl.equals(str, (object)""))
			{
				return null;
			}
			return str;
		}

		/// <summary>
		/// Unlike getJavaCharset, these keys are not upper-cased, so lookups are case-sensitive. A
		/// Java name is tried in the Java table and then in the IANA table. An NLS name or an
		/// unknown kind is returned as given.
		/// </summary>
		public virtual string getNLSCharset(int param0, string param1)
		{
			if (param1 == null)
			{
				return null;
			}
			string str = null;
			switch (param0)
			{
                    case 1:
				{
					str = (string)(object)this.getJavaCS2NLSCSTable().get(param1);
					if (str == null || StringImpl.equals(str, (object)""))
					{
						str = (string)(object)this.getIANACS2NLSCSTable().get(param1);
					}
					if (str == null || StringImpl.equals(str, (object)""))
					{
						return null;
					}
					return str;
				}
                    case 2:
				{
					str = (string)(object)this.getIANACS2NLSCSTable().get(param1);
					if (str == null || StringImpl.equals(str, (object)""))
					{
						return null;
					}
					return str;
				}
			}
			return param1;
		}

		/// <summary>
		/// The NLS key is used as given, while the Java key is upper-cased. An IANA name or an
		/// unknown kind is returned unchanged.
		/// </summary>
		public virtual string getIANACharset(int param0, string param1)
		{
			if (param1 == null)
			{
				return null;
			}
			string str = null;
			switch (param0)
			{
                    case NLSCHARSET:
				{
					str = (string)(object)this.getNLSCS2IANACSTable().get(param1);
					break;
				}
                    case JAVACHARSET:
				{
					str = (string)(object)this.getJavaCS2IANACSTable().get(StringImpl.toUpperCase(param1, java.util.Locale.US));
					break;
				}
                    default:
				{
					return param1;
				}
			}
			if (str == null || StringImpl.equals(str, (object)""))
			{
				return null;
			}
			return str;
		}

		public virtual string getNLSCharset(string param0)
		{
			string str = (string)(object)this.getJavaCS2NLSCSTable().get(param0);
			if (str == null || StringImpl.equals(str, (object)""))
			{
				return null;
			}
			return str;
		}

		/// <summary>
		/// Clones the NLS-to-Java table so the cached source table is not altered. It then adds
		/// every NLS-to-IANA key with an empty value, so the result lists the names known to either
		/// table once each.
		/// </summary>
		public virtual Enumeration enumNLSCharsets()
		{

            if (this.m_NLSCharset == null)
			{
                this.m_NLSCharset = (Hashtable)this.getNLSCS2JavaCSTable().clone();
				Enumeration enumeration = this.getNLSCS2IANACSTable().keys();
				while (enumeration.hasMoreElements())
				{
					object obj = enumeration.nextElement();
                    this.m_NLSCharset.put(obj, "");
				}
			}
            return this.m_NLSCharset.keys();

		}

		/// <summary>
		/// Same union as enumNLSCharsets, built from the Java-to-NLS and Java-to-IANA keys.
		/// </summary>
		public virtual Enumeration enumJavaCharsets()
		{

            if (this.m_JavaCharset == null)
			{
                this.m_JavaCharset = (Hashtable)this.getJavaCS2NLSCSTable().clone();
				Enumeration enumeration = this.getJavaCS2IANACSTable().keys();
				while (enumeration.hasMoreElements())
				{
					object obj = enumeration.nextElement();
                    this.m_JavaCharset.put(obj, "");
				}
			}
            return this.m_JavaCharset.keys();

		}

		/// <summary>
		/// Same union, built from the IANA-to-Java and IANA-to-NLS keys.
		/// </summary>
		public virtual Enumeration enumIANACharsets()
		{

            if (this.m_IANACharset == null)
			{
                this.m_IANACharset = (Hashtable)this.getIANACS2JavaCSTable().clone();
				Enumeration enumeration = this.getIANACS2NLSCSTable().keys();
				while (enumeration.hasMoreElements())
				{
					object obj = enumeration.nextElement();
                    this.m_IANACharset.put(obj, "");
				}
			}
            return this.m_IANACharset.keys();

		}

		public virtual string getNLSLocale()
		{
			return this.getNLSLocale(Locale.getDefault());
		}

		/// <summary>
		/// On a table miss the name is composed as language, underscore, territory. With an empty
		/// country the language alone is returned, and that may be null. If either part is unmapped
		/// the result is null.
		/// </summary>
		public virtual string getNLSLocale(java.util.Locale param0)
		{
			string str = (string)this.getJavaLoc2NLSLocTable().get(param0);
			if (str == null)
			{
				string nLSLanguage = this.getNLSLanguage(param0);
				string country = param0.getCountry();
				if (StringImpl.compareTo(country, "") == 0)
				{
					return nLSLanguage;
				}
				string nLSTerritory = this.getNLSTerritory(country);
				if (nLSLanguage != null && nLSTerritory != null)
				{
					str = new StringBuffer(StringImpl.valueOf(nLSLanguage)).append("_").append(nLSTerritory).ToString();
				}
			}
			return str;
		}

		/// <summary>
		/// Falls back to looking up the Locale's language code when the Locale itself is not in the
		/// table.
		/// </summary>
		public virtual string getNLSLanguage(java.util.Locale param0)
		{
			string str = (string)this.getJavaLoc2NLSLangTable().get(param0);
			if (str == null)
			{
				str = this.getNLSLanguage(param0.getLanguage());
			}
			return str;
		}

		/// <summary>
		/// With an empty country, takes the text after the first underscore of the full NLS locale.
		/// That text exists only when the Java-locale table returned an underscored name. Otherwise
		/// it looks up the country code, which may be empty.
		/// </summary>
		public virtual string getNLSTerritory(java.util.Locale param0)
		{
			string country = param0.getCountry();

            if (StringImpl.compareTo(country, "") == 0)
			{
				string nLSLocale = this.getNLSLocale(param0);
				if (nLSLocale != null)
				{
					int num = StringImpl.indexOf(nLSLocale, '_');
					if (num != -1)
					{
						return StringImpl.substring(nLSLocale, num + 1);
					}

				}
			}

            return this.getNLSTerritory(param0.getCountry());
		}

		public virtual string getNLSLanguage(string param0)
		{
			return (string)this.getJavaLang2NLSLangTable().get(param0);
		}

		public virtual string getNLSTerritory(string param0)
		{
			return (string)this.getJavaTerr2NLSTerrTable().get(param0);
		}

		/// <summary>
		/// Lazy per-instance cache: the first call asks the subclass for the table, and later calls
		/// return the same object. Every get*Table method below works the same way.
		/// </summary>
		[JavaFlags(0)]
		public virtual Hashtable getNLSLang2JavaLangTable()
		{
            if (this.m_NLSLang2JavaLang == null)
            {
                this.m_NLSLang2JavaLang = this.createNLSLang2JavaLang();
            }
            return this.m_NLSLang2JavaLang;
		}

		[JavaFlags(0)]
		public virtual Hashtable getNLSTerr2JavaTerrTable()
		{
            if (this.m_NLSTerr2JavaTerr == null)
            {
                this.m_NLSTerr2JavaTerr = this.createNLSTerr2JavaTerr();
            }
            return this.m_NLSTerr2JavaTerr;
		}

		[JavaFlags(0)]
		public virtual Hashtable getNLSLoc2JavaLocTable()
		{
            if (this.m_NLSLocale2JavaLocale == null)
            {
                this.m_NLSLocale2JavaLocale = this.createNLSLocale2JavaLocale();
            }
            return this.m_NLSLocale2JavaLocale;
		}

		/// <summary>
		/// Shared by getJavaCharset and enumNLSCharsets. Both expect upper-case NLS keys.
		/// </summary>
		[JavaFlags(0)]
		public virtual Hashtable getNLSCS2JavaCSTable()
		{
            if (this.m_NLSCharset2JavaCharset == null)
            {
                this.m_NLSCharset2JavaCharset = this.createNLSCharset2JavaCharset();
            }
            return this.m_NLSCharset2JavaCharset;
		}

		[JavaFlags(0)]
		public virtual Hashtable getJavaCS2NLSCSTable()
		{
            if (this.m_JavaCharset2NLSCharset == null)
            {
                this.m_JavaCharset2NLSCharset = this.createJavaCharset2NLSCharset();
            }
            return this.m_JavaCharset2NLSCharset;

		}

		[JavaFlags(0)]
		public virtual Hashtable getNLSCS2IANACSTable()
		{
            if (this.m_NLSCharset2IANACharset == null)
            {
                this.m_NLSCharset2IANACharset = this.createNLSCharset2IANACharset();
            }
            return this.m_NLSCharset2IANACharset;

		}

		[JavaFlags(0)]
		public virtual Hashtable getIANACS2NLSCSTable()
		{
            if (this.m_IANACharset2NLSCharset == null)
            {
                this.m_IANACharset2NLSCharset = this.createIANACharset2NLSCharset();
            }
            return this.m_IANACharset2NLSCharset;

		}

		[JavaFlags(0)]
		public virtual Hashtable getJavaLoc2NLSLocTable()
		{
            if (this.m_JavaLocale2NLSLocale == null)
            {
                this.m_JavaLocale2NLSLocale = this.createJavaLocale2NLSLocale();
            }
            return this.m_JavaLocale2NLSLocale;

		}

		[JavaFlags(0)]
		public virtual Hashtable getJavaLoc2NLSLangTable()
		{
            if (this.m_JavaLocale2NLSLang == null)
            {
                this.m_JavaLocale2NLSLang = this.createJavaLocale2NLSLang();
            }
            return this.m_JavaLocale2NLSLang;

		}

		[JavaFlags(0)]
		public virtual Hashtable getJavaLang2NLSLangTable()
		{
            if (this.m_JavaLang2NLSLang == null)
            {
                this.m_JavaLang2NLSLang = this.createJavaLang2NLSLang();
            }
            return this.m_JavaLang2NLSLang;

		}

		[JavaFlags(0)]
		public virtual Hashtable getJavaTerr2NLSTerrTable()
		{
            if (this.m_JavaTerr2NLSTerr == null)
            {
                this.m_JavaTerr2NLSTerr = this.createJavaTerr2NLSTerr();
            }
            return this.m_JavaTerr2NLSTerr;

		}

		/// <summary>
		/// Looked up with upper-cased Java names by getIANACharset, and its keys feed
		/// enumJavaCharsets.
		/// </summary>
		[JavaFlags(0)]
		public virtual Hashtable getJavaCS2IANACSTable()
		{
            if (this.m_JavaCharset2IANACharset == null)
            {
                this.m_JavaCharset2IANACharset = this.createJavaCharset2IANACharset();
            }
            return this.m_JavaCharset2IANACharset;

		}

		/// <summary>
		/// Source of the clone taken by enumIANACharsets, and of IANA lookups in getJavaCharset.
		/// </summary>
		[JavaFlags(0)]
		public virtual Hashtable getIANACS2JavaCSTable()
		{
            if (this.m_IANACharset2JavaCharset == null)
            {
                this.m_IANACharset2JavaCharset = this.createIANACharset2JavaCharset();
            }
            return this.m_IANACharset2JavaCharset;
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}

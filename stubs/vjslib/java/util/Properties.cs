// Stand-in for the Visual J# runtime (vjslib): java.util.Properties, written from the project's callers.
namespace java.util
{
	public class Properties : Hashtable
	{
		protected Properties defaults;

		public Properties() { }

		public Properties(Properties defaults) { this.defaults = defaults; }

		/// <summary>The string value of key, else the defaults', else null.</summary>
		public virtual string getProperty(string key)
		{
			string v = base.get(key) as string;
			return v == null && defaults != null ? defaults.getProperty(key) : v;
		}

		public virtual string getProperty(string key, string defaultValue) { return getProperty(key) ?? defaultValue; }

		/// <summary>The keys, the defaults' included.</summary>
		public virtual Enumeration propertyNames()
		{
			Hashtable all = new Hashtable();
			collect(all);
			return all.keys();
		}

		private void collect(Hashtable all)
		{
			if (defaults != null) defaults.collect(all);
			for (Enumeration e = keys(); e.hasMoreElements();) { object k = e.nextElement(); all.put(k, get(k)); }
		}

		/// <summary>Prints "key=value" lines, values cut to 37 chars and "..." when longer than 40.</summary>
		public virtual void list(java.io.PrintStream @out)
		{
			@out.println("-- listing properties --");
			Hashtable all = new Hashtable();
			collect(all);
			for (Enumeration e = all.keys(); e.hasMoreElements();)
			{
				string k = (string)e.nextElement();
				string v = com.ms.vjsharp.lang.StringImpl.valueOf(all.get(k));
				if (v.Length > 40) v = v.Substring(0, 37) + "...";
				@out.println(k + "=" + v);
			}
		}
	}
}

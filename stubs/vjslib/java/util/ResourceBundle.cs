// Stand-in for the Visual J# runtime (vjslib): java.util.ResourceBundle, written from the project's callers.
namespace java.util
{
	public abstract class ResourceBundle
	{
		protected ResourceBundle parent;

		protected abstract object handleGetObject(string key);

		public static ResourceBundle getBundle(string baseName) { return getBundle(baseName, Locale.getDefault()); }

		/// <summary>The bundle classes baseName_language_COUNTRY, baseName_language and baseName that exist,
		/// each the parent of the one before; the most specific is returned. MissingResourceException when none does.</summary>
		public static ResourceBundle getBundle(string baseName, Locale locale)
		{
			if (baseName == null || locale == null) throw new java.lang.NullPointerException();
			string[] names = {
				baseName + "_" + locale.getLanguage() + "_" + locale.getCountry(),
				baseName + "_" + locale.getLanguage(),
				baseName };
			ResourceBundle first = null, last = null;
			foreach (string n in names)
			{
				if (n.EndsWith("_")) continue;
				ResourceBundle b = load(n);
				if (b == null) continue;
				if (last != null) last.parent = b;
				else first = b;
				last = b;
			}
			if (first == null) throw new MissingResourceException("Can't find bundle for base name " + baseName + ", locale " + locale, baseName + "_" + locale, "");
			return first;
		}

		private static ResourceBundle load(string className)
		{
			try { return java.lang.Class.forName(className).newInstance() as ResourceBundle; }
			catch (java.lang.ClassNotFoundException) { return null; }
			catch (java.lang.InstantiationException) { return null; }
			catch (java.lang.IllegalAccessException) { return null; }
		}

		public object getObject(string key)
		{
			object o = handleGetObject(key);
			if (o == null && parent != null) o = parent.getObject(key);
			if (o == null) throw new MissingResourceException("Can't find resource for key " + key, GetType().FullName, key);
			return o;
		}

		public string getString(string key) { return (string)getObject(key); }
	}
}

// Stand-in for the Visual J# runtime (vjslib): java.util.ResourceBundle, written from the project's callers.
namespace java.util
{
	public abstract class ResourceBundle
	{
		protected ResourceBundle parent;

		protected abstract object handleGetObject(string key);

		public object getObject(string key)
		{
			object o = handleGetObject(key);
			if (o == null && parent != null) o = parent.getObject(key);
			if (o == null) throw new MissingResourceException("Can't find resource for key " + key, GetType().FullName, key);
			return o;
		}

		public string getString(string key) { return (string)getObject(key); }

		/// <summary>The bundle class named baseName; MissingResourceException when there is none.</summary>
		public static ResourceBundle getBundle(string baseName)
		{
			try
			{
				object o = java.lang.Class.forName(baseName).newInstance();
				if (o is ResourceBundle) return (ResourceBundle)o;
			}
			catch (java.lang.Exception) { }
			throw new MissingResourceException("Can't find bundle for base name " + baseName, baseName, "");
		}
	}
}

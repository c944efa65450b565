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
	}
}

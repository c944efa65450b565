// Stand-in for the Visual J# runtime (vjslib): java.util.MissingResourceException, written from the project's callers.
namespace java.util
{
	public class MissingResourceException : java.lang.RuntimeException
	{
		private readonly string className, key;

		public MissingResourceException(string message, string className, string key) : base(message)
		{
			this.className = className;
			this.key = key;
		}

		public virtual string getClassName() { return className; }
		public virtual string getKey() { return key; }
	}
}

// Stand-in for HTMLParser: org.htmlparser.Attribute, written from the project's callers.
namespace org.htmlparser
{
	public class Attribute
	{
		private readonly string name;
		private readonly string value;

		public Attribute(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		/// <summary>The name as the page writes it.</summary>
		public virtual string getName() { return name; }

		/// <summary>The value without its quotes; null for an attribute given without one.</summary>
		public virtual string getValue() { return value; }
	}
}

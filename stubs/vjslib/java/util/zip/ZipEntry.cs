// Stand-in for the Visual J# runtime (vjslib): java.util.zip.ZipEntry, written from the project's callers.
namespace java.util.zip
{
	public class ZipEntry
	{
		private readonly string name;

		public ZipEntry(string name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			if (name.Length > 0xffff) throw new java.lang.IllegalArgumentException("entry name too long");
			this.name = name;
		}

		public virtual string getName() { return name; }

		public virtual bool isDirectory() { return name.EndsWith("/"); }

		public override string ToString() { return name; }
	}
}

/*
 * Wraps a single non-null file-system path string. create and setPath reject null and return a
 * fresh instance, equality compares the path strings, and the hash is cached after the first
 * GetHashCode call.
 */
using schema.runtime.err;

namespace elmevio.config {

public class FSPath
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = 2083173010;
	private 	int hash;
	
	private readonly string path;
	
	public override bool Equals(object obj) {
		return (obj is FSPath && eq((FSPath)obj));
	}
	
	public virtual bool eq(FSPath obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		return (eqPath(this, obj));
	}
	
	private static bool eqPath(FSPath o1, FSPath o2) {
		string l1 = o1.getPath();
		string l2 = o2.getPath();
		// string.Equals(string) is an ordinal, case-sensitive comparison, so "a.txt" and "A.txt"
		// are different paths.
		bool b = (l1 == null ? l2 == null : l2 != null && l1.Equals(l2));
		return b;
	}
	
	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("path=");
		buf.append(this.getPath());
		buf.append("}");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			int res = TYPE_HASH;
			// The hash is TYPE_HASH XOR (path hash - 605765259), and a zero result is swapped for
			// TYPE_HASH below.
			res = res ^ (path.GetHashCode() + -605765259);
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private FSPath(string path) {
		this.path = path;
	}
	
	public static FSPath create(string path) {
		SchemaException.ensure(path != null);
		
		FSPath obj = new FSPath(path);
		return obj;
	}
	
	public virtual string getPath() {
		string res = path;
		return res;
	}
	
	/// <summary>
	/// Ignores the receiver's own path, so this gives the same result as create(path).
	/// </summary>
	public virtual FSPath setPath(string path) {
		SchemaException.ensure(path != null);
		
		FSPath obj = new FSPath(path);
		return obj;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

/*
 * Pairs a file path with the data limit that applies to it, and create and each setter require
 * both to be non-null. Each setter returns a new GrsWithLimit that keeps the other field. Equality
 * compares the path with FSPath.eq and the limit with DataLimit.eq. The hash XORs both into
 * TYPE_HASH and is cached, and ToString nests the text of both values.
 */
using schema.runtime.err;

namespace elmevio.config {

public class GrsWithLimit
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = -639459667;
	/// <summary>
	/// Lazy hash cache, where zero means GetHashCode has not run yet.
	/// </summary>
	private 	int hash;
	
	private readonly FSPath fileName;
	private readonly DataLimit dataLimit;
	
	public override bool Equals(object obj) {
		return (obj is GrsWithLimit && eq((GrsWithLimit)obj));
	}
	
	public virtual bool eq(GrsWithLimit obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		// Two entries with the same path but different limits, such as fetchAll and rowLimit(100),
		// are not equal.
		return (eqFileName(this, obj) && eqDataLimit(this, obj));
	}
	
	private static bool eqFileName(GrsWithLimit o1, GrsWithLimit o2) {
		FSPath l1 = o1.getFileName();
		FSPath l2 = o2.getFileName();
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	private static bool eqDataLimit(GrsWithLimit o1, GrsWithLimit o2) {
		DataLimit l1 = o1.getDataLimit();
		DataLimit l2 = o2.getDataLimit();
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("fileName=");
		buf.append((object)this.getFileName());
		buf.append(", ");
		buf.append("dataLimit=");
		// Example output: {fileName={path=data.grs}, dataLimit=rowLimit(100)}.
		buf.append((object)this.getDataLimit());
		buf.append("}");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			int res = TYPE_HASH;
			res = res ^ (fileName.GetHashCode() + 2059860855);
			res = res ^ (dataLimit.GetHashCode() + 382474977);
			// A zero XOR result is stored as TYPE_HASH, so the lazy cache check above stays
			// meaningful.
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private GrsWithLimit(FSPath fileName, DataLimit dataLimit) {
		this.fileName = fileName;
		this.dataLimit = dataLimit;
	}
	
	/// <summary>
	/// The private constructor checks nothing, so create and the setters are what hold the non-null
	/// rule for both fields.
	/// </summary>
	public static GrsWithLimit create(FSPath fileName, DataLimit dataLimit) {
		SchemaException.ensure(fileName != null);
		SchemaException.ensure(dataLimit != null);
		
		GrsWithLimit obj = new GrsWithLimit(fileName, dataLimit);
		return obj;
	}
	
	public virtual FSPath getFileName() {
		FSPath res = fileName;
		return res;
	}
	
	public virtual DataLimit getDataLimit() {
		DataLimit res = dataLimit;
		return res;
	}
	
	public virtual GrsWithLimit setFileName(FSPath fileName) {
		SchemaException.ensure(fileName != null);
		
		GrsWithLimit obj = new GrsWithLimit(fileName, this.dataLimit);
		return obj;
	}
	
	public virtual GrsWithLimit setDataLimit(DataLimit dataLimit) {
		SchemaException.ensure(dataLimit != null);
		
		GrsWithLimit obj = new GrsWithLimit(this.fileName, dataLimit);
		return obj;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

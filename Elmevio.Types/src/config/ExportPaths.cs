/*
 * Pairs two path histories, one for exports and one for images, and create and each setter require
 * both to be non-null. The fields are readonly, so the set* methods build a new instance that
 * keeps the other history and leave the receiver unchanged. Equality compares both histories with
 * FSPathHistory.eq. The hash XORs both history hashes into TYPE_HASH with fixed offsets and is
 * cached after first use, and ToString renders both histories in braces.
 */
using schema.runtime.err;

namespace elmevio.config {

public class ExportPaths
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = -441322118;
	/// <summary>
	/// Filled lazily by GetHashCode, where zero marks "not computed".
	/// </summary>
	private 	int hash;
	
	private readonly FSPathHistory exportPathHistory;
	private readonly FSPathHistory imagesPathHistory;
	
	public override bool Equals(object obj) {
		return (obj is ExportPaths && eq((ExportPaths)obj));
	}
	
	public virtual bool eq(ExportPaths obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		// Both fields must match, and the && stops at the first mismatch, so the images history is
		// not compared when the export histories differ.
		return (eqExportPathHistory(this, obj) && eqImagesPathHistory(this, obj));
	}
	
	private static bool eqExportPathHistory(ExportPaths o1, ExportPaths o2) {
		FSPathHistory l1 = o1.getExportPathHistory();
		FSPathHistory l2 = o2.getExportPathHistory();
		// Every constructor call goes through create or a setter, which reject null, so both
		// values are non-null here and only the l1.eq(l2) branch is reached.
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	private static bool eqImagesPathHistory(ExportPaths o1, ExportPaths o2) {
		FSPathHistory l1 = o1.getImagesPathHistory();
		FSPathHistory l2 = o2.getImagesPathHistory();
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("exportPathHistory=");
		buf.append((object)this.getExportPathHistory());
		buf.append(", ");
		buf.append("imagesPathHistory=");
		buf.append((object)this.getImagesPathHistory());
		buf.append("}");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			int res = TYPE_HASH;
			res = res ^ (exportPathHistory.GetHashCode() + 1602475275);
			res = res ^ (imagesPathHistory.GetHashCode() + 2042905543);
			// If the XOR result is exactly 0, TYPE_HASH is stored instead, so the cache is not
			// treated as empty and recomputed on every call.
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private ExportPaths(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory) {
		this.exportPathHistory = exportPathHistory;
		this.imagesPathHistory = imagesPathHistory;
	}
	
	public static ExportPaths create(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory) {
		SchemaException.ensure(exportPathHistory != null);
		SchemaException.ensure(imagesPathHistory != null);
		
		ExportPaths obj = new ExportPaths(exportPathHistory, imagesPathHistory);
		return obj;
	}
	
	public virtual FSPathHistory getExportPathHistory() {
		FSPathHistory res = exportPathHistory;
		return res;
	}
	
	public virtual FSPathHistory getImagesPathHistory() {
		FSPathHistory res = imagesPathHistory;
		return res;
	}
	
	public virtual ExportPaths setExportPathHistory(FSPathHistory exportPathHistory) {
		SchemaException.ensure(exportPathHistory != null);
		
		ExportPaths obj = new ExportPaths(exportPathHistory, this.imagesPathHistory);
		return obj;
	}
	
	public virtual ExportPaths setImagesPathHistory(FSPathHistory imagesPathHistory) {
		SchemaException.ensure(imagesPathHistory != null);
		
		ExportPaths obj = new ExportPaths(this.exportPathHistory, imagesPathHistory);
		return obj;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

/*
 * Bundles a Configuration, an optional config-file path and a quiet-mode flag into one value.
 * create, setConfig and setConfigFile require the object fields to be non-null, while the flag has
 * no constraint and so its check is ensure(true). Each setter returns a new FullConfig that copies
 * the other two fields. Equality checks all three fields, the hash mixes all three into TYPE_HASH
 * and is cached, and ToString lists them in braces.
 */
using schema.runtime.err;

namespace elmevio.config {

public class FullConfig
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = 740296401;
	private 	int hash;
	
	private readonly Configuration config;
	private readonly FSPathOption configFile;
	private readonly bool quietMode;
	
	public override bool Equals(object obj) {
		return (obj is FullConfig && eq((FullConfig)obj));
	}
	
	public virtual bool eq(FullConfig obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		// Short-circuits, so configFile and quietMode are compared only when the configurations
		// match.
		return (eqConfig(this, obj) && eqConfigFile(this, obj)
			&& eqQuietMode(this, obj));
	}
	
	private static bool eqConfig(FullConfig o1, FullConfig o2) {
		Configuration l1 = o1.getConfig();
		Configuration l2 = o2.getConfig();
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	private static bool eqConfigFile(FullConfig o1, FullConfig o2) {
		FSPathOption l1 = o1.getConfigFile();
		FSPathOption l2 = o2.getConfigFile();
		// Uses FSPathOption.eq, so two none options are equal, and two path options are equal when
		// their FSPath strings match.
		bool b = (l1 == null ? l2 == null : l2 != null && l1.eq(l2));
		return b;
	}
	
	private static bool eqQuietMode(FullConfig o1, FullConfig o2) {
		bool l1 = o1.getQuietMode();
		bool l2 = o2.getQuietMode();
		bool b = l1 == l2;
		return b;
	}
	
	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("config=");
		buf.append((object)this.getConfig());
		buf.append(", ");
		buf.append("configFile=");
		buf.append((object)this.getConfigFile());
		buf.append(", ");
		buf.append("quietMode=");
		buf.append(this.getQuietMode());
		buf.append("}");
		string res = buf.ToString();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			int res = TYPE_HASH;
			res = res ^ (this.config.GetHashCode() + 1615711378);
			res = res ^ (configFile.GetHashCode() + -1263362770);
			// The two constants are bitwise complements (~2129858215 = -2129858216), so toggling
			// quietMode flips every bit of the result.
			res = res ^ (quietMode ? 2129858215 : -2129858216);
			// A zero result is replaced by TYPE_HASH, so after this runs the cache field never
			// holds its "not computed" value.
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private FullConfig(Configuration config, FSPathOption configFile, bool quietMode) {
		this.config = config;
		this.configFile = configFile;
		this.quietMode = quietMode;
	}
	
	public static FullConfig create(Configuration config, FSPathOption configFile, bool quietMode) {
		SchemaException.ensure(config != null);
		SchemaException.ensure(configFile != null);
		SchemaException.ensure(true);
		
		FullConfig obj = new FullConfig(config, configFile, quietMode);
		return obj;
	}
	
	public virtual Configuration getConfig() {
		Configuration res = config;
		return res;
	}
	
	public virtual FSPathOption getConfigFile() {
		FSPathOption res = configFile;
		return res;
	}
	
	public virtual bool getQuietMode() {
		bool res = quietMode;
		return res;
	}
	
	public virtual FullConfig setConfig(Configuration config) {
		SchemaException.ensure(config != null);
		
		FullConfig obj = new FullConfig(config, this.configFile, this.quietMode);
		return obj;
	}
	
	public virtual FullConfig setConfigFile(FSPathOption configFile) {
		SchemaException.ensure(configFile != null);
		
		FullConfig obj = new FullConfig(this.config, configFile, this.quietMode);
		return obj;
	}
	
	/// <summary>
	/// quietMode is a value type and cannot be null, so this checks no real precondition.
	/// </summary>
	public virtual FullConfig setQuietMode(bool quietMode) {
		SchemaException.ensure(true);
		
		FullConfig obj = new FullConfig(this.config, this.configFile, quietMode);
		return obj;
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

/*
 * Represents an optional path: variant 0 is a payload-free "none" shared by every createNone call,
 * and variant 1 carries an FSPath. createPath wraps an existing FSPath, and mkPath first builds
 * one from a string. The is*, asPath and match methods branch on variant, while equality, hash and
 * ToString read the same variant/value pair.
 */
using schema.runtime.err;
using ocean.common;

namespace elmevio.config {

public class FSPathOption
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = 39481767;
	private 	int hash;
	
	private static readonly FSPathOption CONST_NONE = new FSPathOption(0);
	private readonly int variant;
	private readonly object value;
	
	public override bool Equals(object obj) {
		return (obj is FSPathOption && eq((FSPathOption)obj));
	}
	
	public virtual bool eq(FSPathOption obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}
	
	public override string ToString() {
		string res;
		if (isNone())
			res = "none";
		else if (isPath())
			res = "path(" + this.asPath() + ")";
		else
			throw SchemaException.err();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			// Worked: none gives 1601 XOR TYPE_HASH, and path gives 1*(1-79)+1601 = 1523 XOR the
			// FSPath's hash.
			int res = variant * (variant - 79) + 1601;
			if (value != null)
				res ^= (value is string ? ((string)value).GetHashCode() : value.GetHashCode());
			else
				res ^= TYPE_HASH;
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private FSPathOption(int variant) {
		this.variant = variant;
		this.value = null;
	}
	private FSPathOption(int variant, object value) {
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static FSPathOption createNone() {
		FSPathOption res = CONST_NONE;
		return res;
	}
	
	public static FSPathOption createPath(FSPath value) {
		// A null FSPath is rejected by the ensure in the two-argument constructor.
		FSPathOption res = new FSPathOption(1, value);
		return res;
	}
	
	public static FSPathOption mkPath(string path) {
		// A null string fails inside FSPath.create before any FSPathOption is made.
		FSPathOption res = FSPathOption.createPath(FSPath.create(path));
		return res;
	}
	
	public virtual bool isNone() {
		bool b = variant == 0;
		return b;
	}
	
	public virtual bool isPath() {
		bool b = variant == 1;
		return b;
	}
	
	public virtual FSPath asPath() {
		SchemaException.ensure(this.isPath());
		FSPath res = (FSPath) value;
		return res;
	}
	
	public virtual void match() {
		if (isNone())
		{
		}
		else if (isPath())
		{
		}
		else
			throw Err.errM(this);
	}
	
	/// <summary>
	/// Unlike match, the path branch calls asPath, so a path variant's payload is cast to FSPath
	/// here.
	/// </summary>
	public virtual void matchUnpack() {
		if (isNone())
		{
		}
		else if (isPath())
		{
			asPath();
		}
		else
			throw Err.errM(this);
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

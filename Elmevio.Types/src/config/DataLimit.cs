/*
 * Holds one of two cases: a fetch-all marker with no payload (variant 0) or a row limit carrying
 * an int boxed as java.lang.Integer (variant 1). Instances come only from the static factories,
 * and every fetch-all is the same shared instance. The is*, as* and match methods branch on
 * variant, and equality, hashing and ToString all read the same variant/value pair.
 */
using schema.runtime.err;
using ocean.common;

namespace elmevio.config {

public class DataLimit
	: schema.runtime.datatypes.ImmObject {
	private const int	TYPE_HASH = 1622722065;
	/// <summary>
	/// Cached hash, where 0 means not yet computed, so GetHashCode never stores 0.
	/// </summary>
	private 	int hash;
	
	private static readonly DataLimit CONST_FETCHALL = new DataLimit(0);
	private readonly int variant;
	private readonly object value;
	
	public override bool Equals(object obj) {
		return (obj is DataLimit && eq((DataLimit)obj));
	}
	
	public virtual bool eq(DataLimit obj) {
		if (obj == null)
			return false;
		if ((object)this == (object)obj)
			return true;
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}
	
	public override string ToString() {
		string res;
		if (isFetchAll())
			res = "fetchAll";
		else if (isRowLimit())
			res = "rowLimit(" + this.asRowLimit() + ")";
		else
			throw SchemaException.err();
		return res;
	}
	
	public override int GetHashCode() {
		if (hash == 0)
		{
			// Worked: fetchAll gives 0*(0-79)+1601 = 1601, then XOR TYPE_HASH because value is
			// null; rowLimit gives 1*(1-79)+1601 = 1523, then XOR the boxed Integer's hash.
			int res = variant * (variant - 79) + 1601;
			if (value != null)
				res ^= (value is string ? ((string)value).GetHashCode() : value.GetHashCode());
			else
				res ^= TYPE_HASH;
			hash = (res == 0 ? TYPE_HASH : res);
		}
		return hash;
	}
	
	private DataLimit(int variant) {
		this.variant = variant;
		this.value = null;
	}
	private DataLimit(int variant, object value) {
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static DataLimit createFetchAll() {
		DataLimit res = CONST_FETCHALL;
		return res;
	}
	
	public static DataLimit createRowLimit(int value) {
		DataLimit res = new DataLimit(1, new java.lang.Integer(value));
		return res;
	}
	
	public virtual bool isFetchAll() {
		bool b = variant == 0;
		return b;
	}
	
	public virtual bool isRowLimit() {
		bool b = variant == 1;
		return b;
	}
	
	public virtual int asRowLimit() {
		SchemaException.ensure(this.isRowLimit());
		// The ensure above rejects fetch-all, so value is non-null when it is unboxed here.
		int res = ((java.lang.Integer) value).intValue();
		return res;
	}
	
	public virtual void match() {
		if (isFetchAll())
		{
		}
		else if (isRowLimit())
		{
		}
		else
			throw Err.errM(this);
	}
	
	public virtual void matchUnpack() {
		if (isFetchAll())
		{
		}
		else if (isRowLimit())
		{
			asRowLimit();
		}
		else
			throw Err.errM(this);
	}
	
	public new virtual object MemberwiseClone() {
		return base.MemberwiseClone();
	}
}

}

/*
 * Holds, as an immutable value, seven inputs: a user id, an ERSchema, a CondSelModifierInfo, an
 * RSSel, two integers ix and ixx, and a UFNames value. create and each set method check any
 * object-valued argument for null and then build a new instance. As a result, userId and the four
 * reference fields are never null once constructed, while the integers may take any value. eq
 * walks the fields in declaration order and stops at the first mismatch. GetHashCode mixes all
 * seven into one value the first time it is called and reuses it afterwards.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types {
public class ChangeCondSelCmd : ImmObject {
	
	/// <summary>
	/// constructors:
	/// </summary>
	
	private ChangeCondSelCmd(System.String userId, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.CondSelModifierInfo mod, elmevio.reportschema.selAndPtrs.RSSel sel, System.Int32 ix, System.Int32 ixx, elmevio.ufn.intf.types.UFNames ufn)
	{
		this.userId = userId;
		this.schema = schema;
		this.mod = mod;
		this.sel = sel;
		this.ix = ix;
		this.ixx = ixx;
		this.ufn = ufn;
	}
	
	/// <summary>
	/// instance creation methods:
	/// </summary>
	
	public static ChangeCondSelCmd create(System.String userId, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.CondSelModifierInfo mod, elmevio.reportschema.selAndPtrs.RSSel sel, System.Int32 ix, System.Int32 ixx, elmevio.ufn.intf.types.UFNames ufn)
	{
		SchemaException.ensure(userId != null);
		SchemaException.ensure(schema != null);
		SchemaException.ensure(mod != null);
		SchemaException.ensure(sel != null);
		// The two integer parameters cannot be null, so these checks pass on every call; any ix
		// and ixx, negative or zero included, are accepted unchanged.
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(ufn != null);
		return new ChangeCondSelCmd(userId, schema, mod, sel, ix, ixx, ufn);
	}
	
	/// <summary>
	/// attribute access methods:
	/// </summary>
	
	public virtual System.String getUserId()
	{
		return this.userId;
	}
	
	public virtual elmevio.odl.intf.types.erschema.ERSchema getSchema()
	{
		return this.schema;
	}
	
	public virtual elmevio.reportschema.CondSelModifierInfo getMod()
	{
		return this.mod;
	}
	
	public virtual elmevio.reportschema.selAndPtrs.RSSel getSel()
	{
		return this.sel;
	}
	
	public virtual System.Int32 getIx()
	{
		return this.ix;
	}
	
	public virtual System.Int32 getIxx()
	{
		return this.ixx;
	}
	
	public virtual elmevio.ufn.intf.types.UFNames getUfn()
	{
		return this.ufn;
	}
	
	public virtual ChangeCondSelCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId != null);
		return new ChangeCondSelCmd(userId, this.schema, this.mod, this.sel, this.ix, this.ixx, this.ufn);
	}
	
	public virtual ChangeCondSelCmd setSchema(elmevio.odl.intf.types.erschema.ERSchema schema)
	{
		SchemaException.ensure(schema != null);
		return new ChangeCondSelCmd(this.userId, schema, this.mod, this.sel, this.ix, this.ixx, this.ufn);
	}
	
	public virtual ChangeCondSelCmd setMod(elmevio.reportschema.CondSelModifierInfo mod)
	{
		SchemaException.ensure(mod != null);
		return new ChangeCondSelCmd(this.userId, this.schema, mod, this.sel, this.ix, this.ixx, this.ufn);
	}
	
	public virtual ChangeCondSelCmd setSel(elmevio.reportschema.selAndPtrs.RSSel sel)
	{
		SchemaException.ensure(sel != null);
		return new ChangeCondSelCmd(this.userId, this.schema, this.mod, sel, this.ix, this.ixx, this.ufn);
	}
	
	/// <summary>
	/// As in create, the integer setters reject nothing; setIx(-1) returns a copy whose ix is -1,
	/// with every other field referring to the same objects as this instance.
	/// </summary>
	public virtual ChangeCondSelCmd setIx(System.Int32 ix)
	{
		SchemaException.ensure(true);
		return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, ix, this.ixx, this.ufn);
	}
	
	public virtual ChangeCondSelCmd setIxx(System.Int32 ixx)
	{
		SchemaException.ensure(true);
		return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, this.ix, ixx, this.ufn);
	}
	
	public virtual ChangeCondSelCmd setUfn(elmevio.ufn.intf.types.UFNames ufn)
	{
		SchemaException.ensure(ufn != null);
		return new ChangeCondSelCmd(this.userId, this.schema, this.mod, this.sel, this.ix, this.ixx, ufn);
	}
	
	/// <summary>
	/// object comparison methods:
	/// </summary>
	
	public override System.Boolean Equals(System.Object obj)
	{
		return obj is ChangeCondSelCmd && eq((ChangeCondSelCmd)obj);
	}
	
	public virtual System.Boolean eq(ChangeCondSelCmd obj)
	{
		// Comparison follows declaration order, so two commands that differ only in ixx still run
		// eq on schema, mod and sel before eqIxx returns false.
		return this == obj || obj != null && eqUserId(this, obj) && eqSchema(this, obj) && eqMod(this, obj) && eqSel(this, obj) && eqIx(this, obj) && eqIxx(this, obj) && eqUfn(this, obj);
	}
	
	private static System.Boolean eqUserId(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		System.String id1 = o1.getUserId();
		System.String id2 = o2.getUserId();
		return id1 == null ? id2 == null : id2 != null && StringImpl.equals(id1, id2);
	}
	
	private static System.Boolean eqSchema(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		elmevio.odl.intf.types.erschema.ERSchema schema1 = o1.getSchema();
		elmevio.odl.intf.types.erschema.ERSchema schema2 = o2.getSchema();
		// The null branches are not reached for instances built by this class, since every
		// reference field is checked non-null at construction; a non-null schema is compared
		// through its own eq, not Equals.
		return schema1 == null ? schema2 == null : schema2 != null && schema1.eq(schema2);
	}
	
	private static System.Boolean eqMod(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		elmevio.reportschema.CondSelModifierInfo mod1 = o1.getMod();
		elmevio.reportschema.CondSelModifierInfo mod2 = o2.getMod();
		return mod1 == null ? mod2 == null : mod2 != null && mod1.eq(mod2);
	}
	
	private static System.Boolean eqSel(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		elmevio.reportschema.selAndPtrs.RSSel sel1 = o1.getSel();
		elmevio.reportschema.selAndPtrs.RSSel sel2 = o2.getSel();
		return sel1 == null ? sel2 == null : sel2 != null && sel1.eq(sel2);
	}
	
	private static System.Boolean eqIx(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		System.Int32 ix1 = o1.getIx();
		System.Int32 ix2 = o2.getIx();
		// System.Int32 values compare by value, so no null branch is needed here.
		return ix1 == ix2;
	}
	
	private static System.Boolean eqIxx(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		System.Int32 ixx1 = o1.getIxx();
		System.Int32 ixx2 = o2.getIxx();
		return ixx1 == ixx2;
	}
	
	private static System.Boolean eqUfn(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
	{
		elmevio.ufn.intf.types.UFNames ufn1 = o1.getUfn();
		elmevio.ufn.intf.types.UFNames ufn2 = o2.getUfn();
		return ufn1 == null ? ufn2 == null : ufn2 != null && ufn1.eq(ufn2);
	}
	
	/// <summary>
	/// stringification methods:
	/// </summary>
	
	public override System.String ToString()
	{
		StringBuffer s = new StringBuffer();
		s.append("{");
		s.append("userId="); s.append(getUserId()); s.append(", ");
		s.append("schema="); s.append(getSchema()); s.append(", ");
		s.append("mod="); s.append(getMod()); s.append(", ");
		s.append("sel="); s.append(getSel()); s.append(", ");
		// The integers are appended as numbers, giving output such as ix=2, ixx=0 between the
		// other fields.
		s.append("ix="); s.append(getIx()); s.append(", ");
		s.append("ixx="); s.append(getIxx()); s.append(", ");
		s.append("ufn="); s.append(getUfn());
		s.append("}");
		return s.ToString();
	}
	
	/// <summary>
	/// hash-coding methods:
	/// </summary>
	
	private const int TYPE_HASH = -1957476302;
	
	private int hash = 0;
	
	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hashCode = TYPE_HASH;
			hashCode ^= StringImpl.hashCode(this.userId) + 2134472598;
			hashCode ^= this.schema.GetHashCode() + 2062515953;
			hashCode ^= this.mod.GetHashCode() + 1227382706;
			hashCode ^= this.sel.GetHashCode() + 1227388170;
			// The integers enter the hash directly plus an offset: with ix = 0 the term is just
			// -1345880449, and ix = 1 gives -1345880448, so ix and ixx still change the hash.
			hashCode ^= this.ix + -1345880449;
			hashCode ^= this.ixx + 1227379161;
			hashCode ^= this.ufn.GetHashCode() + 1227390125;
			// Storing TYPE_HASH when the XOR comes out 0 keeps the cached field nonzero, so the
			// check at the top skips recomputation on later calls.
			this.hash = hashCode != 0 ? hashCode : TYPE_HASH; // make sure we don't hash to 0.
		}
		return this.hash;
	}
	
	
	/// <summary>
	/// attributes declarations:
	/// </summary>
	
	private readonly System.String userId;
	private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
	private readonly elmevio.reportschema.CondSelModifierInfo mod;
	private readonly elmevio.reportschema.selAndPtrs.RSSel sel;
	/// <summary>
	/// No range is enforced for ix or ixx anywhere in this class.
	/// </summary>
	private readonly System.Int32 ix;
	private readonly System.Int32 ixx;
	private readonly elmevio.ufn.intf.types.UFNames ufn;
}
}

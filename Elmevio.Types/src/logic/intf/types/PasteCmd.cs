/*
 * Holds an immutable paste command with a user id, an ER schema, clipboard contents, a remapper
 * array and a new-element style. It has the same structure as PasteAtPlaceCmd but has no place
 * field, and its TYPE_HASH differs. Every instance is built through create or a setX copy, both of
 * which check their arguments against null. Equality and the cached hash both use the same five
 * fields. A PasteCmd never equals a PasteAtPlaceCmd, because Equals needs the argument to be a
 * PasteCmd.
 */
#pragma warning disable 109, 1591


namespace elmevio.logic.intf.types
{
	
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PasteCmd : schema.runtime.datatypes.ImmObject
{
	public override bool Equals(System.Object obj)
	{
		bool result = (obj is PasteCmd) && eq((PasteCmd) obj);
		return result;
	}
	
	/// <summary>
	/// Null gives false and the same reference gives true at once; otherwise the fields are
	/// compared in the order userId, eRSchema, clipboard, remappers, style, and the chain stops at
	/// the first mismatch.
	/// </summary>
	public  virtual bool eq(PasteCmd obj)
	{
		bool result;
		if (obj == null)
		{
			result = false;
		}
		else if ((System.Object) this == (System.Object) obj)
		{
			result = true;
		}
		else
		{
			result = eqUserId(this, obj) && eqERSchema(this, obj) && eqClipboard(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj);
		}
		return result;
	}
	
	/// <summary>
	/// Both ids null counts as equal and one null as unequal; non-null ids are compared by ordinal
	/// string value through String.Equals.
	/// </summary>
	private static  bool eqUserId(PasteCmd o1, PasteCmd o2)
	{
		System.String v1 = o1.getUserId();
		System.String v2 = o2.getUserId();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!System.String.Equals(v1, v2)) { result = false; } else
            result = true;
		return result;
	}
	
	/// <summary>
	/// For schema, clipboard, remappers and style, the helpers use the same null handling and then
	/// defer to each field type's own eq method.
	/// </summary>
	private static  bool eqERSchema(PasteCmd o1, PasteCmd o2)
	{
		elmevio.odl.intf.types.erschema.ERSchema v1 = o1.getERSchema();
		elmevio.odl.intf.types.erschema.ERSchema v2 = o2.getERSchema();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	private static  bool eqClipboard(PasteCmd o1, PasteCmd o2)
	{
		elmevio.reportschema.clipboard.RSClipboard v1 = o1.getClipboard();
		elmevio.reportschema.clipboard.RSClipboard v2 = o2.getClipboard();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	private static  bool eqRemappers(PasteCmd o1, PasteCmd o2)
	{
		elmevio.reportschema.SelectedRemapperArray v1 = o1.getRemappers();
		elmevio.reportschema.SelectedRemapperArray v2 = o2.getRemappers();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	private static  bool eqStyle(PasteCmd o1, PasteCmd o2)
	{
		elmevio.manip.intf.types.NewElemStyle v1 = o1.getStyle();
		elmevio.manip.intf.types.NewElemStyle v2 = o2.getStyle();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	/// <summary>
	/// Writes the five fields as {userId=..., eRSchema=..., clipboard=..., remappers=...,
	/// style=...}, with the object casts choosing the append overload for objects.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("userId=").append(getUserId());
		buf.append(", ").append("eRSchema=").append((System.Object) getERSchema());
		buf.append(", ").append("clipboard=").append((System.Object) getClipboard());
		buf.append(", ").append("remappers=").append((System.Object) getRemappers());
		buf.append(", ").append("style=").append((System.Object) getStyle());
		buf.append("}");
		System.String result = buf.ToString();
		return result;
	}
	
	/// <summary>
	/// The hash is computed once and cached, with 0 meaning not yet computed. Each field's hash,
	/// offset by the same per-field constant that PasteAtPlaceCmd uses for that field, is XORed
	/// into TYPE_HASH. The fields' GetHashCode methods are called without null checks, which
	/// depends on the non-null checks in create and the setters.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
			h ^= eRSchema.GetHashCode() + 662504926;
			h ^= clipboard.GetHashCode() + -836677050;
			h ^= remappers.GetHashCode() + 1640079727;
			h ^= style.GetHashCode() + -1595512223;
			// Stores TYPE_HASH when the XOR comes out 0, so the cache never keeps a value that
			// reads as not yet computed.
			hash = (h == 0?TYPE_HASH:h);
		}
		return hash;
	}
	
	
	public  virtual System.String getUserId()
	{
		System.String result = userId;
		return result;
	}
	
	public  virtual elmevio.odl.intf.types.erschema.ERSchema getERSchema()
	{
		elmevio.odl.intf.types.erschema.ERSchema result = eRSchema;
		return result;
	}
	
	public  virtual elmevio.reportschema.clipboard.RSClipboard getClipboard()
	{
		elmevio.reportschema.clipboard.RSClipboard result = clipboard;
		return result;
	}
	
	public  virtual elmevio.reportschema.SelectedRemapperArray getRemappers()
	{
		elmevio.reportschema.SelectedRemapperArray result = remappers;
		return result;
	}
	
	public  virtual elmevio.manip.intf.types.NewElemStyle getStyle()
	{
		elmevio.manip.intf.types.NewElemStyle result = style;
		return result;
	}
	
	/// <summary>
	/// Returns a new command that differs only in the field passed; the object it is called on
	/// keeps its old value. The parameter shadows the field, so the argument goes into its own
	/// position in the constructor.
	/// </summary>
	public  virtual PasteCmd setUserId(System.String userId)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteCmd setERSchema(elmevio.odl.intf.types.erschema.ERSchema eRSchema)
	{
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteCmd setClipboard(elmevio.reportschema.clipboard.RSClipboard clipboard)
	{
		schema.runtime.err.SchemaException.ensure(clipboard != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteCmd setRemappers(elmevio.reportschema.SelectedRemapperArray remappers)
	{
		schema.runtime.err.SchemaException.ensure(remappers != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteCmd setStyle(elmevio.manip.intf.types.NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(style != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	
	/// <summary>
	/// Each of the five arguments is checked against null through SchemaException.ensure before the
	/// private constructor is called.
	/// </summary>
	public static  PasteCmd create(System.String userId, elmevio.odl.intf.types.erschema.ERSchema eRSchema, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray remappers, elmevio.manip.intf.types.NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		schema.runtime.err.SchemaException.ensure(clipboard != null);
		schema.runtime.err.SchemaException.ensure(remappers != null);
		schema.runtime.err.SchemaException.ensure(style != null);
		PasteCmd result = new PasteCmd(userId, eRSchema, clipboard, remappers, style);
		return result;
	}
	
	/// <summary>
	/// Readonly fields keep the value fixed after construction, which is what keeps the cached hash
	/// valid.
	/// </summary>
	private readonly  System.String userId;
	private readonly  elmevio.odl.intf.types.erschema.ERSchema eRSchema;
	private readonly  elmevio.reportschema.clipboard.RSClipboard clipboard;
	private readonly  elmevio.reportschema.SelectedRemapperArray remappers;
	private readonly  elmevio.manip.intf.types.NewElemStyle style;
	
	private PasteCmd(System.String userId, elmevio.odl.intf.types.erschema.ERSchema eRSchema, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray remappers, elmevio.manip.intf.types.NewElemStyle style)
	{
		hash = 0;
		this.userId = userId;
		this.eRSchema = eRSchema;
		this.clipboard = clipboard;
		this.remappers = remappers;
		this.style = style;
	}
	
	/// <summary>
	/// Calls ObjectImpl.clone(this) before taking the base-class copy. The listed .NET and COM
	/// exception types are mapped to Java exceptions through NetExceptionMapper, and all others
	/// propagate unchanged.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public  virtual System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);

		System.Object result = null;

		try
		{
			result = base.MemberwiseClone();
		}
		catch (System.Exception __exception)
		{
			if (__exception is System.Runtime.InteropServices.COMException || __exception is System.ArithmeticException || __exception is System.NullReferenceException || __exception is System.IndexOutOfRangeException || __exception is com.ms.com.ComFailException)
				throw com.ms.util.NetExceptionMapper.GetJavaException(__exception);
			else
				throw __exception;
		}

		return result;
	}
	
	/// <summary>
	/// Cached hash, where 0 means not yet computed.
	/// </summary>
	private int hash;
	private const int TYPE_HASH = 1281974727;
}
}

/*
 * Holds an immutable paste command made of a user id, a target place, an ER schema, clipboard
 * contents, a remapper array and a new-element style. Instances come only from create or from the
 * setX methods, which check each argument against null and build a fresh object instead of
 * changing the receiver. Equality compares all six fields in a fixed order, and the hash is built
 * from the same six fields and cached after the first call. Since every field is readonly, an
 * object's value and its cached hash stay fixed for its lifetime.
 */
#pragma warning disable 109, 1591


namespace elmevio.logic.intf.types
{
	
	
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PasteAtPlaceCmd : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// The is test rejects both null and objects of any other type before the cast, so eq only ever
	/// receives a PasteAtPlaceCmd.
	/// </summary>
	public override bool Equals(System.Object obj)
	{
		bool result = (obj is PasteAtPlaceCmd) && eq((PasteAtPlaceCmd) obj);
		return result;
	}
	
	/// <summary>
	/// A null argument gives false and the same reference gives true without reading any fields;
	/// otherwise the six field checks run in order and &amp;&amp; stops at the first one that
	/// differs.
	/// </summary>
	public  virtual bool eq(PasteAtPlaceCmd obj)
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
			result = eqUserId(this, obj) && eqPlace(this, obj) && eqERSchema(this, obj) && eqClipboard(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj);
		}
		return result;
	}
	
	/// <summary>
	/// Two null ids count as equal and exactly one null as unequal; otherwise the static
	/// String.Equals compares values ordinally, so "Ab" and "ab" are different users.
	/// </summary>
	private static  bool eqUserId(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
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
	/// The null rule here matches eqUserId, and non-null values are compared with RSPlace.eq rather
	/// than Equals; the ERSchema, clipboard, remapper and style helpers below follow the same
	/// pattern with their own eq.
	/// </summary>
	private static  bool eqPlace(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
	{
		elmevio.reportschema.selAndPtrs.RSPlace v1 = o1.getPlace();
		elmevio.reportschema.selAndPtrs.RSPlace v2 = o2.getPlace();
		bool result;
        if (v1 == null) { result = (v2 == null); } else
        if (v2 == null) { result = false; } else
        if (!v1.eq(v2)) { result = false; } else
            result = true;
		return result;
	}
	
	private static  bool eqERSchema(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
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
	
	private static  bool eqClipboard(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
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
	
	private static  bool eqRemappers(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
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
	
	private static  bool eqStyle(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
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
	/// Produces text such as {userId=u1, place=..., eRSchema=..., clipboard=..., remappers=...,
	/// style=...}; the casts to Object pick the append overload that takes an object, so each field
	/// is written with its own string form.
	/// </summary>
	public override System.String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("userId=").append(getUserId());
		buf.append(", ").append("place=").append((System.Object) getPlace());
		buf.append(", ").append("eRSchema=").append((System.Object) getERSchema());
		buf.append(", ").append("clipboard=").append((System.Object) getClipboard());
		buf.append(", ").append("remappers=").append((System.Object) getRemappers());
		buf.append(", ").append("style=").append((System.Object) getStyle());
		buf.append("}");
		System.String result = buf.ToString();
		return result;
	}
	
	/// <summary>
	/// The value is computed on first use and cached in hash, with 0 meaning not yet computed.
	/// Starting from TYPE_HASH, each field's hash plus a fixed constant for that field is XORed in.
	/// GetHashCode is called on each field directly, so this relies on every field being non-null,
	/// which create and the setters check.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
			h ^= place.GetHashCode() + -1598544457;
			h ^= eRSchema.GetHashCode() + 662504926;
			h ^= clipboard.GetHashCode() + -836677050;
			h ^= remappers.GetHashCode() + 1640079727;
			h ^= style.GetHashCode() + -1595512223;
			// A combined value of 0 would look like an empty cache and be recomputed on every
			// call, so TYPE_HASH is stored in its place.
			hash = (h == 0?TYPE_HASH:h);
		}
		return hash;
	}
	
	
	public  virtual System.String getUserId()
	{
		System.String result = userId;
		return result;
	}
	
	public  virtual elmevio.reportschema.selAndPtrs.RSPlace getPlace()
	{
		elmevio.reportschema.selAndPtrs.RSPlace result = place;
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
	/// Each setter returns a new object that copies the other five fields and swaps in the one
	/// passed, leaving the receiver unchanged. The parameter shadows the field of the same name, so
	/// the new value goes into the matching constructor slot. The copy starts with hash 0.
	/// </summary>
	public  virtual PasteAtPlaceCmd setUserId(System.String userId)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteAtPlaceCmd setPlace(elmevio.reportschema.selAndPtrs.RSPlace place)
	{
		schema.runtime.err.SchemaException.ensure(place != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteAtPlaceCmd setERSchema(elmevio.odl.intf.types.erschema.ERSchema eRSchema)
	{
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteAtPlaceCmd setClipboard(elmevio.reportschema.clipboard.RSClipboard clipboard)
	{
		schema.runtime.err.SchemaException.ensure(clipboard != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteAtPlaceCmd setRemappers(elmevio.reportschema.SelectedRemapperArray remappers)
	{
		schema.runtime.err.SchemaException.ensure(remappers != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	public  virtual PasteAtPlaceCmd setStyle(elmevio.manip.intf.types.NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(style != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	
	/// <summary>
	/// Apart from the setters, this is the only way to get an instance; all six arguments are
	/// passed to SchemaException.ensure against null before the private constructor runs.
	/// </summary>
	public static  PasteAtPlaceCmd create(System.String userId, elmevio.reportschema.selAndPtrs.RSPlace place, elmevio.odl.intf.types.erschema.ERSchema eRSchema, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray remappers, elmevio.manip.intf.types.NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		schema.runtime.err.SchemaException.ensure(place != null);
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		schema.runtime.err.SchemaException.ensure(clipboard != null);
		schema.runtime.err.SchemaException.ensure(remappers != null);
		schema.runtime.err.SchemaException.ensure(style != null);
		PasteAtPlaceCmd result = new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
		return result;
	}
	
	private readonly  System.String userId;
	private readonly  elmevio.reportschema.selAndPtrs.RSPlace place;
	private readonly  elmevio.odl.intf.types.erschema.ERSchema eRSchema;
	private readonly  elmevio.reportschema.clipboard.RSClipboard clipboard;
	private readonly  elmevio.reportschema.SelectedRemapperArray remappers;
	private readonly  elmevio.manip.intf.types.NewElemStyle style;
	
	/// <summary>
	/// Performs no checks of its own; create and the setters do that before calling it.
	/// </summary>
	private PasteAtPlaceCmd(System.String userId, elmevio.reportschema.selAndPtrs.RSPlace place, elmevio.odl.intf.types.erschema.ERSchema eRSchema, elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.reportschema.SelectedRemapperArray remappers, elmevio.manip.intf.types.NewElemStyle style)
	{
		hash = 0;
		this.userId = userId;
		this.place = place;
		this.eRSchema = eRSchema;
		this.clipboard = clipboard;
		this.remappers = remappers;
		this.style = style;
	}
	
	/// <summary>
	/// Hides the inherited MemberwiseClone. It calls ObjectImpl.clone(this) first, then returns the
	/// base class's copy. COM, arithmetic, null-reference, index-range and ComFail exceptions are
	/// turned into Java exceptions through NetExceptionMapper, and any other exception is rethrown
	/// unchanged.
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
	/// Cache for GetHashCode; the constructor sets it to 0, meaning not yet computed.
	/// </summary>
	private int hash;
	/// <summary>
	/// Seeds the hash and also replaces a computed hash of 0.
	/// </summary>
	private const int TYPE_HASH = - 1317068071;
}
}

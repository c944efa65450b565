/*
 * Describes a request from a user to move something within a selection from one index to another,
 * with an extra index ixx, held as an immutable value. It is built through create, which requires
 * a non-null userId and sel, and it is changed only through the set methods, each of which returns
 * a new instance and leaves the original untouched. Equality compares all five fields, delegating
 * sel to RSSel.eq, and the hash combines the same five fields and is cached after first use.
 */
using System;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
public class MoveCondSelCmd : ImmObject
{
	/// <summary>
	/// Seed for the XOR chain in GetHashCode, and the fallback stored when that chain yields 0.
	/// </summary>
	private const int TYPE_HASH = -1113914605;

	/// <summary>
	/// Lazily cached hash code, where 0 means not yet computed; each new instance, including those
	/// returned by the set methods, starts at 0.
	/// </summary>
	private int hash;

	private readonly System.String userId;

	private readonly RSSel sel;

	private readonly int fromIx;

	private readonly int toIx;

	private readonly int ixx;

	/// <summary>
	/// Performs no checks itself; the only callers are create and the set methods, which validate
	/// first.
	/// </summary>
	private MoveCondSelCmd(System.String userId, RSSel sel, int fromIx, int toIx, int ixx)
	{
		this.hash = 0;
		this.userId = userId;
		this.sel = sel;
		this.fromIx = fromIx;
		this.toIx = toIx;
		this.ixx = ixx;
	}

	/// <summary>
	/// Only userId and sel are checked for null; the three index arguments accept any int value,
	/// including negative ones.
	/// </summary>
	public static MoveCondSelCmd create(System.String userId, RSSel sel, int fromIx, int toIx, int ixx)
	{
		SchemaException.ensure(userId!=null);
		SchemaException.ensure(sel!=null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		MoveCondSelCmd result = new MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
		return result;
	}

	public virtual System.String getUserId()
	{
		System.String result = this.userId;
		return result;
	}

	public virtual RSSel getSel()
	{
		RSSel result = this.sel;
		return result;
	}

	public virtual int getFromIx()
	{
		int result = this.fromIx;
		return result;
	}

	public virtual int getToIx()
	{
		int result = this.toIx;
		return result;
	}

	public virtual int getIxx()
	{
		int result = this.ixx;
		return result;
	}

	/// <summary>
	/// Returns a copy with only userId replaced, which keeps the non-null rule for userId true on
	/// every instance.
	/// </summary>
	public virtual MoveCondSelCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId!=null);
		MoveCondSelCmd result = new MoveCondSelCmd(userId, this.sel, this.fromIx, this.toIx, this.ixx);
		return result;
	}

	public virtual MoveCondSelCmd setSel(RSSel sel)
	{
		SchemaException.ensure(sel!=null);
		MoveCondSelCmd result = new MoveCondSelCmd(this.userId, sel, this.fromIx, this.toIx, this.ixx);
		return result;
	}

	/// <summary>
	/// Like the other index setters, this accepts any value and copies the remaining four fields
	/// unchanged.
	/// </summary>
	public virtual MoveCondSelCmd setFromIx(int fromIx)
	{
		SchemaException.ensure(true);
		MoveCondSelCmd result = new MoveCondSelCmd(this.userId, this.sel, fromIx, this.toIx, this.ixx);
		return result;
	}

	public virtual MoveCondSelCmd setToIx(int toIx)
	{
		SchemaException.ensure(true);
		MoveCondSelCmd result = new MoveCondSelCmd(this.userId, this.sel, this.fromIx, toIx, this.ixx);
		return result;
	}

	public virtual MoveCondSelCmd setIxx(int ixx)
	{
		SchemaException.ensure(true);
		MoveCondSelCmd result = new MoveCondSelCmd(this.userId, this.sel, this.fromIx, this.toIx, ixx);
		return result;
	}

	public  override System.Boolean Equals(System.Object obj)
	{
		bool result = (obj is MoveCondSelCmd) && this.eq((MoveCondSelCmd) obj);
		return result;
	}

	/// <summary>
	/// Compares the fields in declaration order and stops at the first one that differs, so when
	/// userId differs sel.eq is never called.
	/// </summary>
	public virtual bool eq(MoveCondSelCmd obj)
	{
		bool result = false;
		if(obj==null)
		{
			result = false;
		}
		else
		{
			if((System.Object) this==(System.Object) obj)
			{
				result = true;
			}
			else
			{
				result = MoveCondSelCmd.eqUserId(this, obj) && MoveCondSelCmd.eqSel(this, obj) && MoveCondSelCmd.eqFromIx(this, obj) && MoveCondSelCmd.eqToIx(this, obj) && MoveCondSelCmd.eqIxx(this, obj);
			}
		}
		return result;
	}

	private static bool eqUserId(MoveCondSelCmd o1, MoveCondSelCmd o2)
	{
		System.String first = o1.getUserId();
		System.String second = o2.getUserId();
		bool result = first==null?second==null:first.Equals(second);
		return result;
	}

	private static bool eqSel(MoveCondSelCmd o1, MoveCondSelCmd o2)
	{
		RSSel first = o1.getSel();
		RSSel second = o2.getSel();
		// A null on only one side counts as unequal; otherwise RSSel.eq decides.
		bool result = first==null?second==null:second!=null && first.eq(second);
		return result;
	}

	private static bool eqFromIx(MoveCondSelCmd o1, MoveCondSelCmd o2)
	{
		int first = o1.getFromIx();
		int second = o2.getFromIx();
		bool result = first==second;
		return result;
	}

	private static bool eqToIx(MoveCondSelCmd o1, MoveCondSelCmd o2)
	{
		int first = o1.getToIx();
		int second = o2.getToIx();
		bool result = first==second;
		return result;
	}

	private static bool eqIxx(MoveCondSelCmd o1, MoveCondSelCmd o2)
	{
		int first = o1.getIxx();
		int second = o2.getIxx();
		bool result = first==second;
		return result;
	}

	/// <summary>
	/// Produces text such as "{userId=u1, sel=..., fromIx=0, toIx=3, ixx=1}", with sel printed
	/// through its own ToString.
	/// </summary>
	public  override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("userId=");
		buffer.append(this.getUserId());
		buffer.append(", ");
		buffer.append("sel=");
		buffer.append((System.Object) this.getSel());
		buffer.append(", ");
		buffer.append("fromIx=");
		buffer.append(this.getFromIx());
		buffer.append(", ");
		buffer.append("toIx=");
		buffer.append(this.getToIx());
		buffer.append(", ");
		buffer.append("ixx=");
		buffer.append(this.getIxx());
		buffer.append("}");
		System.String result = buffer.ToString();
		return result;
	}

	public  override int GetHashCode()
	{
		int code = 0;
		if(this.hash==0)
		{
			code = TYPE_HASH;
			// This dereferences userId and sel without a null check, which relies on the non-null
			// rule that create and the setters enforce; each field's hash is offset by its own
			// constant before being XORed in.
			code ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598;
			code ^= this.sel.GetHashCode() + 1227388170;
			code ^= this.fromIx + 1704404937;
			code ^= this.toIx + -605633958;
			code ^= this.ixx + 1227379161;
			// A computed 0 is stored as TYPE_HASH, because 0 would be read as an empty cache.
			this.hash = code!=0 ? code : TYPE_HASH;
		}
		int result = this.hash;
		return result;
	}

	/// <summary>
	/// The clone keeps the cached hash, which still matches since all fields are copied.
	/// </summary>
	public virtual new System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}

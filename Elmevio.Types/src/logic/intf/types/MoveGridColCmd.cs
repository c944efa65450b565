/*
 * Describes a request from a user to move a grid column from fromCol to toCol inside the report
 * container that ptr points to, with a further position pos, held as an immutable value. It is
 * built through create, which requires a non-null userId and ptr, and every set method returns a
 * new instance with one field replaced. Equality checks all five fields, delegating ptr to
 * RSReportContPtr.eq, and GetHashCode XORs offset field hashes into TYPE_HASH and caches the
 * result.
 */
using System;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
public class MoveGridColCmd : ImmObject
{
	/// <summary>
	/// Seed for the hash XOR chain, and the fallback stored when that chain yields 0.
	/// </summary>
	private const int TYPE_HASH = 694654289;

	/// <summary>
	/// Lazily cached hash code, where 0 means not yet computed; it is filled on the first call to
	/// GetHashCode.
	/// </summary>
	private int hash;

	private readonly System.String userId;

	private readonly RSReportContPtr ptr;

	private readonly int pos;

	private readonly int fromCol;

	private readonly int toCol;

	/// <summary>
	/// Performs no validation; create and the set methods check userId and ptr before they call it.
	/// </summary>
	private MoveGridColCmd(System.String userId, RSReportContPtr ptr, int pos, int fromCol, int toCol)
	{
		this.hash = 0;
		this.userId = userId;
		this.ptr = ptr;
		this.pos = pos;
		this.fromCol = fromCol;
		this.toCol = toCol;
	}

	/// <summary>
	/// userId and ptr must be non-null, while pos, fromCol and toCol are not range checked, so
	/// fromCol equal to toCol is accepted.
	/// </summary>
	public static MoveGridColCmd create(System.String userId, RSReportContPtr ptr, int pos, int fromCol, int toCol)
	{
		SchemaException.ensure(userId!=null);
		SchemaException.ensure(ptr!=null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		MoveGridColCmd result = new MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
		return result;
	}

	public virtual System.String getUserId()
	{
		System.String result = this.userId;
		return result;
	}

	public virtual RSReportContPtr getPtr()
	{
		RSReportContPtr result = this.ptr;
		return result;
	}

	public virtual int getPos()
	{
		int result = this.pos;
		return result;
	}

	public virtual int getFromCol()
	{
		int result = this.fromCol;
		return result;
	}

	public virtual int getToCol()
	{
		int result = this.toCol;
		return result;
	}

	/// <summary>
	/// Returns a new instance and leaves this one unchanged; the copy starts with an empty hash
	/// cache.
	/// </summary>
	public virtual MoveGridColCmd setUserId(System.String userId)
	{
		SchemaException.ensure(userId!=null);
		MoveGridColCmd result = new MoveGridColCmd(userId, this.ptr, this.pos, this.fromCol, this.toCol);
		return result;
	}

	/// <summary>
	/// Keeps the non-null rule for ptr that GetHashCode relies on.
	/// </summary>
	public virtual MoveGridColCmd setPtr(RSReportContPtr ptr)
	{
		SchemaException.ensure(ptr!=null);
		MoveGridColCmd result = new MoveGridColCmd(this.userId, ptr, this.pos, this.fromCol, this.toCol);
		return result;
	}

	/// <summary>
	/// The int setters accept any value and check nothing.
	/// </summary>
	public virtual MoveGridColCmd setPos(int pos)
	{
		SchemaException.ensure(true);
		MoveGridColCmd result = new MoveGridColCmd(this.userId, this.ptr, pos, this.fromCol, this.toCol);
		return result;
	}

	public virtual MoveGridColCmd setFromCol(int fromCol)
	{
		SchemaException.ensure(true);
		MoveGridColCmd result = new MoveGridColCmd(this.userId, this.ptr, this.pos, fromCol, this.toCol);
		return result;
	}

	public virtual MoveGridColCmd setToCol(int toCol)
	{
		SchemaException.ensure(true);
		MoveGridColCmd result = new MoveGridColCmd(this.userId, this.ptr, this.pos, this.fromCol, toCol);
		return result;
	}

	public  override System.Boolean Equals(System.Object obj)
	{
		bool result = (obj is MoveGridColCmd) && this.eq((MoveGridColCmd) obj);
		return result;
	}

	/// <summary>
	/// Checks fields in declaration order and stops at the first mismatch, so a differing userId
	/// skips the ptr comparison.
	/// </summary>
	public virtual bool eq(MoveGridColCmd obj)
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
				result = MoveGridColCmd.eqUserId(this, obj) && MoveGridColCmd.eqPtr(this, obj) && MoveGridColCmd.eqPos(this, obj) && MoveGridColCmd.eqFromCol(this, obj) && MoveGridColCmd.eqToCol(this, obj);
			}
		}
		return result;
	}

	private static bool eqUserId(MoveGridColCmd o1, MoveGridColCmd o2)
	{
		System.String first = o1.getUserId();
		System.String second = o2.getUserId();
		bool result = first==null?second==null:first.Equals(second);
		return result;
	}

	private static bool eqPtr(MoveGridColCmd o1, MoveGridColCmd o2)
	{
		RSReportContPtr first = o1.getPtr();
		RSReportContPtr second = o2.getPtr();
		// A null on only one side means unequal; two non-null pointers are compared with
		// RSReportContPtr.eq.
		bool result = first==null?second==null:second!=null && first.eq(second);
		return result;
	}

	private static bool eqPos(MoveGridColCmd o1, MoveGridColCmd o2)
	{
		int first = o1.getPos();
		int second = o2.getPos();
		bool result = first==second;
		return result;
	}

	private static bool eqFromCol(MoveGridColCmd o1, MoveGridColCmd o2)
	{
		int first = o1.getFromCol();
		int second = o2.getFromCol();
		bool result = first==second;
		return result;
	}

	private static bool eqToCol(MoveGridColCmd o1, MoveGridColCmd o2)
	{
		int first = o1.getToCol();
		int second = o2.getToCol();
		bool result = first==second;
		return result;
	}

	/// <summary>
	/// Produces text such as "{userId=u1, ptr=..., pos=2, fromCol=1, toCol=4}".
	/// </summary>
	public  override System.String ToString()
	{
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("{");
		buffer.append("userId=");
		buffer.append(this.getUserId());
		buffer.append(", ");
		buffer.append("ptr=");
		buffer.append((System.Object) this.getPtr());
		buffer.append(", ");
		buffer.append("pos=");
		buffer.append(this.getPos());
		buffer.append(", ");
		buffer.append("fromCol=");
		buffer.append(this.getFromCol());
		buffer.append(", ");
		buffer.append("toCol=");
		buffer.append(this.getToCol());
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
			// Each field is offset by its own constant before the XOR, so swapping fromCol and
			// toCol changes the result; userId and ptr are dereferenced without a null check.
			code ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598;
			code ^= this.ptr.GetHashCode() + 1227385758;
			code ^= this.pos + 1227385604;
			code ^= this.fromCol + 1296939558;
			code ^= this.toCol + -1594789451;
			// A computed 0 is stored as TYPE_HASH so that 0 keeps meaning not yet computed.
			this.hash = code!=0 ? code : TYPE_HASH;
		}
		int result = this.hash;
		return result;
	}

	/// <summary>
	/// The clone carries the cached hash, which remains correct because no field changes.
	/// </summary>
	public virtual new System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}

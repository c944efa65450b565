/*
 * Immutable command value holding a user id, a Size, an integer position and an RSReportContPtr.
 * create and the setters require userId, size and contPtr to be non-null, while pos accepts any
 * int. Each setter returns a fresh instance with one field replaced and the others copied. eq
 * checks the fields in the order userId, size, pos, contPtr and stops at the first mismatch.
 * GetHashCode mixes all four fields with per-field offsets and caches the result, reserving 0 to
 * mean not yet computed.
 */
using java.lang;
using elmevio.reportschema.document;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.datatypes;
using elmevio.logic.intf;
using java.util;
using System.Runtime.CompilerServices;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ResizeChartCmd : ImmObject
	{
		private const int TYPE_HASH = 1020237168;
		/// <summary>
		/// Lazily filled hash cache. 0 means empty, and GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private readonly System.String userId;
		private readonly Size size;
		/// <summary>
		/// Any int is accepted. No range is checked anywhere in this type.
		/// </summary>
		private readonly int pos;
		private readonly RSReportContPtr contPtr;

		/// <summary>Constructor.</summary>
		private ResizeChartCmd(string userId, Size size, int pos, RSReportContPtr contPtr)
		{
			hash = 0;
			this.userId = userId;
			this.size = size;
			this.pos = pos;
			this.contPtr = contPtr;
		}

		/// <summary>Create an instance of this type.</summary>
		public static ResizeChartCmd create(string userId, Size size, int pos, RSReportContPtr contPtr)
		{
			// Together with the private constructor, these checks give every instance a non-null
			// userId, size and contPtr. The constant true for pos imposes no condition.
			SchemaException.ensure(!(((object) userId) == null));
			SchemaException.ensure(!(((object) size) == null));
			SchemaException.ensure(true);
			SchemaException.ensure(!(((object) contPtr) == null));
			ResizeChartCmd res = new ResizeChartCmd(userId, size, pos, contPtr);
			return res;
		}

		/// <summary>Getter for field userId.</summary>
		public virtual string getUserId()
		{
			string res = userId;
			return res;
		}

		/// <summary>Getter for field size.</summary>
		public virtual Size getSize()
		{
			Size res = size;
			return res;
		}

		/// <summary>Getter for field pos.</summary>
		public virtual int getPos()
		{
			int res = pos;
			return res;
		}

		/// <summary>Getter for field contPtr.</summary>
		public virtual RSReportContPtr getContPtr()
		{
			RSReportContPtr res = contPtr;
			return res;
		}

		/// <summary>Setter for field userId.</summary>
		public virtual ResizeChartCmd setUserId(string userId)
		{
			SchemaException.ensure(!(((object) userId) == null));
			// The result is a new instance with hash 0, so its hash is computed afresh rather than
			// inherited from the receiver.
			ResizeChartCmd res = new ResizeChartCmd(userId, size, pos, contPtr);
			return res;
		}

		/// <summary>Setter for field size.</summary>
		public virtual ResizeChartCmd setSize(Size size)
		{
			SchemaException.ensure(!(((object) size) == null));
			ResizeChartCmd res = new ResizeChartCmd(userId, size, pos, contPtr);
			return res;
		}

		/// <summary>Setter for field pos.</summary>
		public virtual ResizeChartCmd setPos(int pos)
		{
			SchemaException.ensure(true);
			ResizeChartCmd res = new ResizeChartCmd(userId, size, pos, contPtr);
			return res;
		}

		/// <summary>Setter for field contPtr.</summary>
		public virtual ResizeChartCmd setContPtr(RSReportContPtr contPtr)
		{
			SchemaException.ensure(!(((object) contPtr) == null));
			ResizeChartCmd res = new ResizeChartCmd(userId, size, pos, contPtr);
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is ResizeChartCmd) && eq((ResizeChartCmd) obj);
			return res;
		}

		/// <summary>Check for equality.</summary>
		public virtual System.Boolean eq(ResizeChartCmd obj)
		{
			System.Boolean res;
			// A null argument is unequal, and the same reference is equal without any field work.
			// Otherwise all four field checks must pass, evaluated left to right.
			if (((object) obj) == null)
				res = false;
			else if (((object) this) == ((object) obj))
				res = true;
			else
				res = eqUserId(this, obj) && eqSize(this, obj) && eqPos(this, obj) && eqContPtr(this, obj);
			return res;
		}

		/// <summary>Check field userId for equality.</summary>
		private static System.Boolean eqUserId(ResizeChartCmd o1, ResizeChartCmd o2)
		{
			string f1 = o1.getUserId();
			string f2 = o2.getUserId();
			System.Boolean res;
			// Once both ids are non-null, string.Equals compares them ordinally, so the match is
			// exact and case-sensitive.
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.Equals(f2);
			return res;
		}

		/// <summary>Check field size for equality.</summary>
		private static System.Boolean eqSize(ResizeChartCmd o1, ResizeChartCmd o2)
		{
			Size f1 = o1.getSize();
			Size f2 = o2.getSize();
			System.Boolean res;
			// Two null sizes count as equal and a single null as unequal. Otherwise Size.eq
			// decides.
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.eq(f2);
			return res;
		}

		/// <summary>Check field pos for equality.</summary>
		private static System.Boolean eqPos(ResizeChartCmd o1, ResizeChartCmd o2)
		{
			int f1 = o1.getPos();
			int f2 = o2.getPos();
			System.Boolean res = f1 == f2;
			return res;
		}

		/// <summary>Check field contPtr for equality.</summary>
		private static System.Boolean eqContPtr(ResizeChartCmd o1, ResizeChartCmd o2)
		{
			RSReportContPtr f1 = o1.getContPtr();
			RSReportContPtr f2 = o2.getContPtr();
			System.Boolean res;
			if (((object) f1) == null)
				res = ((object) f2) == null;
			else if (((object) f2) == null)
				res = false;
			else
				res = f1.eq(f2);
			return res;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			// Produces text of the form {userId=..., size=..., pos=..., contPtr=...}. For example,
			// pos 3 appears as pos=3.
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("size=");
			buf.append(getSize());
			buf.append(", ");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("contPtr=");
			buf.append(getContPtr());
			buf.append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutable structural
		/// data.  The hash value is computed once and then cached for
		/// future use.  The hash caching works as long as all immutables are
		/// constructed via the <code>create*</code> methods.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// userId is hashed through StringImpl.hashCode rather than string.GetHashCode,
				// then shifted by its per-field constant before the XOR.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
				h ^= size.GetHashCode() + (- 605668015);
				// pos enters directly, added to its own offset, so any change in pos changes this
				// term.
				h ^= pos + 1227385604;
				h ^= contPtr.GetHashCode() + (- 1452161268);
				// A 0 result is mapped to TYPE_HASH, so 0 stays reserved for an empty cache.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares userId, size and contPtr with this instance and keeps the
			// cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

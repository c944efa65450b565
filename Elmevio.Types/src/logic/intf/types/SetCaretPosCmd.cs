/*
 * Immutable command value that holds a user id string and a CaretPos. create and the set-methods
 * require both fields to be non-null and build a new instance each time. eq compares the id and
 * then the position, and GetHashCode mixes both into a value that is computed once and cached in a
 * field.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using elmevio.sybelia.intf.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary> Sammenfatning for SetCaretPosCmd.</summary>
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class SetCaretPosCmd : ImmObject
	{
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -499142137;
		/// <summary>
		/// Filled lazily by GetHashCode, with 0 marking an empty cache.
		/// </summary>
		private int hash = 0;
		private readonly System.String userId;
		private readonly CaretPos caretPos;

		private SetCaretPosCmd(System.String userId, CaretPos caretPos)
		{
			this.userId = userId;
			this.caretPos = caretPos;
		}

		/// <summary>
		/// SchemaException.ensure fails if either argument is null. The hash code depends on
		/// caretPos being set.
		/// </summary>
		public static SetCaretPosCmd create(System.String userId, CaretPos caretPos)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(caretPos != null);
			return new SetCaretPosCmd(userId, caretPos);
		}

		public virtual System.String getUserId()
		{
			return userId;
		}

		public virtual CaretPos getCaretPos()
		{
			return caretPos;
		}

		public virtual SetCaretPosCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new SetCaretPosCmd(userId, caretPos);
		}

		/// <summary>
		/// Returns a new command with the position replaced and userId kept, leaving the receiver
		/// as it was.
		/// </summary>
		public virtual SetCaretPosCmd setCaretPos(CaretPos caretPos)
		{
			SchemaException.ensure(caretPos != null);
			return new SetCaretPosCmd(userId, caretPos);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is SetCaretPosCmd && eq((SetCaretPosCmd) obj)?true:false;
		}

		/// <summary>
		/// Returns false for null and true for the same reference before comparing any field. The
		/// &amp;&amp; stops at the first field that differs.
		/// </summary>
		public virtual bool eq(SetCaretPosCmd obj)
		{
			bool b;
			if (obj == null)
				b = false;
			else if ((Object) this == (Object) obj)
				b = true;
			else
				b = eqUserId(this, obj) && eqCaretPos(this, obj)?true:false;
			return b;
		}

		private static bool eqUserId(SetCaretPosCmd o1, SetCaretPosCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			bool b;
			if (v1 == null)
				if (v2 != null)
					b = false;
				else
					b = true;
			else if (v2 == null || !StringImpl.equals(v1, (System.Object) v2))
				b = false;
			else
				b = true;
			return b;
		}

		/// <summary>
		/// Position equality is delegated to CaretPos.eq, and a null on only one side gives false.
		/// </summary>
		private static bool eqCaretPos(SetCaretPosCmd o1, SetCaretPosCmd o2)
		{
			CaretPos v1 = o1.getCaretPos();
			CaretPos v2 = o2.getCaretPos();
			bool b;
			if (v1 == null)
				if (v2 != null)
					b = false;
				else
					b = true;
			else if (v2 == null || !v1.eq(v2))
				b = false;
			else
				b = true;
			return b;
		}

		public override System.String ToString()
		{
			// Output has the form {userId=..., caretPos=...}.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("caretPos=");
			sb.append((Object) getCaretPos());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			int h = TYPE_HASH;
			// Each field's hash is shifted by its own constant before being XORed into TYPE_HASH.
			// The userId offset is the same one SetCaretCmd uses.
			h ^= StringImpl.hashCode(userId) + 2134472598;
			h ^= caretPos.GetHashCode() + -1505774303;
			// A result of zero is replaced by TYPE_HASH so that it can be cached.
			return this.hash = (h != 0)?h:TYPE_HASH;
		}
	}
}

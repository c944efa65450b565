/*
 * Immutable command value that pairs a user id string with an RSCaret. Instances come only from
 * create or the set-methods, which require both fields to be non-null and return a new object
 * instead of changing this one. Equality compares both fields, and the hash code is computed once
 * and cached.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using elmevio.sybelia.intf.types;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary> Sammenfatning for SetCaretCmd.</summary>
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class SetCaretCmd : ImmObject
	{
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -644180711;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so every later
		/// call hits the cache.
		/// </summary>
		private int hash = 0;
		private readonly System.String userId;
		private readonly RSCaret rsCaret;

		private SetCaretCmd(System.String userId, RSCaret rsCaret)
		{
			this.userId = userId;
			this.rsCaret = rsCaret;
		}

		/// <summary>
		/// SchemaException.ensure fails when either argument is null. That guarantee lets
		/// GetHashCode call rsCaret.GetHashCode without a null check.
		/// </summary>
		public static SetCaretCmd create(System.String userId, RSCaret rsCaret)
		{
            SchemaException.ensure(userId != null);
            SchemaException.ensure(rsCaret != null);
			return new SetCaretCmd(userId, rsCaret);
		}

		public virtual System.String getUserId()
		{
			return userId;
		}

		public virtual RSCaret getRsCaret()
		{
			return rsCaret;
		}

		/// <summary>
		/// Returns a new command with only userId replaced and leaves this instance unchanged.
		/// </summary>
		public virtual SetCaretCmd setUserId(System.String userId)
		{
            SchemaException.ensure(userId != null);
			return new SetCaretCmd(userId, rsCaret);
		}

		public virtual SetCaretCmd setRsCaret(RSCaret rsCaret)
		{
            SchemaException.ensure(rsCaret != null);
			return new SetCaretCmd(userId, rsCaret);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is SetCaretCmd && eq((SetCaretCmd) obj)?true:false;
		}

		public virtual bool eq(SetCaretCmd obj)
		{
			bool b;
			// Checks identity first. Otherwise it compares userId, and compares rsCaret only if
			// the ids matched.
			if (obj == null)
				b = false;
			else if ((Object) this == (Object) obj)
				b = true;
			else
				b = eqUserId(this, obj) && eqRsCaret(this, obj)?true:false;
			return b;
		}

		private static bool eqUserId(SetCaretCmd o1, SetCaretCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			bool b;
			// Null on both sides counts as equal and null on one side as unequal. Non-null ids are
			// compared with StringImpl.equals.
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

		private static bool eqRsCaret(SetCaretCmd o1, SetCaretCmd o2)
		{
			RSCaret v1 = o1.getRsCaret();
			RSCaret v2 = o2.getRsCaret();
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
			// Produces text like {userId=u1, rsCaret=...}, with the caret shown in its own string
			// form.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("rsCaret=");
			sb.append((Object) getRsCaret());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode(userId) + 2134472598;
			h ^= rsCaret.GetHashCode() + -950236558;
			// If the XOR of the three terms is exactly 0, TYPE_HASH is stored instead, so the zero
			// in hash keeps meaning not computed.
			return this.hash = (h != 0)?h:TYPE_HASH;
		}
	}
}

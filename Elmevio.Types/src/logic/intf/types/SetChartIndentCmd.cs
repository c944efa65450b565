/*
 * Immutable command value that carries a user id, an indent Length, an int position and an
 * RSReportContPtr. Instances come from create or from the four set-methods, each of which copies
 * the other three fields into a new object. The three reference fields must be non-null, while pos
 * may be any int. Equality checks all four fields in order, and the hash code is built by XORing
 * offset field hashes and cached on first use.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using elmevio.reportschema.@base;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary> Sammenfatning for SetChartIndentCmd.</summary>
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class SetChartIndentCmd : ImmObject
	{
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 261226386;
		/// <summary>
		/// Cached hash code, which stays 0 until GetHashCode first runs.
		/// </summary>
		private int hash = 0;
		private readonly System.String userId;
		private readonly Length indent;
        /// <summary>
        /// Plain int with no range check in create or setPos, so negative values are accepted.
        /// </summary>
        private readonly int pos; 
		private readonly RSReportContPtr contPtr;

        private SetChartIndentCmd(System.String userId, Length indent, int pos, RSReportContPtr contPtr)
		{
			this.userId = userId;
			this.indent = indent;
			this.pos = pos;
			this.contPtr = contPtr;
		}

        /// <summary>
        /// userId, indent and contPtr are checked through SchemaException.ensure. The ensure(true)
        /// for pos always passes.
        /// </summary>
        public static SetChartIndentCmd create(System.String userId, Length indent, int pos, RSReportContPtr contPtr)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(indent != null);
			SchemaException.ensure(true);
			SchemaException.ensure(contPtr != null);
			return new SetChartIndentCmd(userId, indent, pos, contPtr);
		}

		public virtual System.String getUserId()
		{
			return userId;
		}

		public virtual Length getIndent()
		{
			return indent;
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual RSReportContPtr getContPtr()
		{
			return contPtr;
		}

		public virtual SetChartIndentCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new SetChartIndentCmd(userId, indent, pos, contPtr);
		}

		public virtual SetChartIndentCmd setIndent(Length indent)
		{
			SchemaException.ensure(indent != null);
			return new SetChartIndentCmd(userId, indent, pos, contPtr);
		}

		/// <summary>
		/// Accepts any int and returns a copy with only pos changed.
		/// </summary>
		public virtual SetChartIndentCmd setPos(int pos)
		{
			SchemaException.ensure(true);
			return new SetChartIndentCmd(userId, indent, pos, contPtr);
		}

		public virtual SetChartIndentCmd setContPtr(RSReportContPtr contPtr)
		{
			SchemaException.ensure(contPtr != null);
			return new SetChartIndentCmd(userId, indent, pos, contPtr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is SetChartIndentCmd && eq((SetChartIndentCmd) obj)?true:false;
		}

		/// <summary>
		/// After the null and identity checks, compares userId, indent, pos and contPtr in that
		/// order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(SetChartIndentCmd obj)
		{
			bool b;
			if (obj == null)
				b = false;
			else if ((Object) this == (Object) obj)
				b = true;
			else
                b = eqUserId(this, obj) && eqIndent(this, obj) && eqPos(this, obj) && eqContPtr(this, obj) ? true : false;
			return b;
		}

		private static bool eqUserId(SetChartIndentCmd o1, SetChartIndentCmd o2)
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
		/// Length values are compared with their own eq, and both null counts as equal.
		/// </summary>
		private static bool eqIndent(SetChartIndentCmd o1, SetChartIndentCmd o2)
		{
			Length v1 = o1.getIndent();
			Length v2 = o2.getIndent();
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

		/// <summary>
		/// Positions are compared by plain int equality.
		/// </summary>
		private static bool eqPos(SetChartIndentCmd o1, SetChartIndentCmd o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2?true:false;
		}

		private static bool eqContPtr(SetChartIndentCmd o1, SetChartIndentCmd o2)
		{
			RSReportContPtr v1 = o1.getContPtr();
			RSReportContPtr v2 = o2.getContPtr();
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

		/// <summary>
		/// Yields text like {userId=u1, indent=..., pos=3, contPtr=...}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("indent=");
			sb.append((Object) getIndent());
			sb.append(", ");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("contPtr=");
			sb.append((Object) getContPtr());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode(userId) + 2134472598;
			// indent and contPtr are dereferenced here without null checks. That works because
			// every construction path rejects null for them.
			h ^= indent.GetHashCode() + 1786264060;
			// The position is added to a fixed offset before the XOR, so pos 0 contributes
			// 1227385604 and pos 1 contributes 1227385605.
			h ^= pos + 1227385604;
			h ^= contPtr.GetHashCode() + -1452161268;
		    // Stores TYPE_HASH instead of 0, so the cached field never holds the not-computed
		    // marker.
		    return this.hash = h != 0 ? h : TYPE_HASH;
		}
	}
}

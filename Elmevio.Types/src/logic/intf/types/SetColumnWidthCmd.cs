/*
 * Immutable command value with a user id, an RSReportContPtr named ptr, an int position and a
 * TableHDims of widths. create and the four set-methods require the reference fields to be
 * non-null, leave pos unchecked, and always return a new object. eq compares all four fields, and
 * GetHashCode XORs them into a value cached after the first call.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using elmevio.reportschema;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary> Sammenfatning for SetColumnWidthCmd.</summary>
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class SetColumnWidthCmd : ImmObject
	{
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 439858156;
		/// <summary>
		/// Lazy hash cache, where 0 means GetHashCode has not yet computed a value.
		/// </summary>
		private int hash = 0;
		private readonly System.String userId;
		private readonly RSReportContPtr ptr;
		/// <summary>
		/// Any int is accepted, since no range check applies.
		/// </summary>
		private readonly int pos;
		private readonly TableHDims widths;

        private SetColumnWidthCmd(System.String userId, RSReportContPtr ptr, int pos, TableHDims widths)
		{
			this.userId = userId;
			this.ptr = ptr;
			this.pos = pos;
			this.widths = widths;
		}

		/// <summary>
		/// Rejects a null userId, ptr or widths through SchemaException.ensure, while any int is
		/// accepted for pos.
		/// </summary>
		public static SetColumnWidthCmd create(System.String userId, RSReportContPtr ptr, int pos, TableHDims widths)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);
			SchemaException.ensure(widths != null);
			return new SetColumnWidthCmd(userId, ptr, pos, widths);
		}

		public virtual System.String getUserId()
		{
			return userId;
		}

		public virtual RSReportContPtr getPtr()
		{
			return ptr;
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual TableHDims getWidths()
		{
			return widths;
		}

		public virtual SetColumnWidthCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new SetColumnWidthCmd(userId, ptr, pos, widths);
		}

		public virtual SetColumnWidthCmd setPtr(RSReportContPtr ptr)
		{
			SchemaException.ensure(ptr != null);
			return new SetColumnWidthCmd(userId, ptr, pos, widths);
		}

		public virtual SetColumnWidthCmd setPos(int pos)
		{
			SchemaException.ensure(true);
			return new SetColumnWidthCmd(userId, ptr, pos, widths);
		}

		/// <summary>
		/// Returns a copy carrying the new widths, with the other three fields copied unchanged.
		/// </summary>
		public virtual SetColumnWidthCmd setWidths(TableHDims widths)
		{
			SchemaException.ensure(widths != null);
			return new SetColumnWidthCmd(userId, ptr, pos, widths);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is SetColumnWidthCmd && eq((SetColumnWidthCmd) obj)?true:false;
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise userId, ptr, pos and
		/// widths are compared in order, and the first mismatch ends the check.
		/// </summary>
		public virtual bool eq(SetColumnWidthCmd obj)
		{
			bool b;
			if (obj == null)
				b = false;
			else if ((Object) this == (Object) obj)
				b = true;
			else
				b = eqUserId(this, obj) && eqPtr(this, obj) && eqPos(this, obj) && eqWidths(this, obj)?true:false;
			return b;
		}

		private static bool eqUserId(SetColumnWidthCmd o1, SetColumnWidthCmd o2)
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

		private static bool eqPtr(SetColumnWidthCmd o1, SetColumnWidthCmd o2)
		{
			RSReportContPtr v1 = o1.getPtr();
			RSReportContPtr v2 = o2.getPtr();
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

		private static bool eqPos(SetColumnWidthCmd o1, SetColumnWidthCmd o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2?true:false;
		}

		/// <summary>
		/// TableHDims equality goes through its eq, and a null on only one side yields false.
		/// </summary>
		private static bool eqWidths(SetColumnWidthCmd o1, SetColumnWidthCmd o2)
		{
			TableHDims v1 = o1.getWidths();
			TableHDims v2 = o2.getWidths();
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
		/// Yields {userId=..., ptr=..., pos=..., widths=...}, with pos printed as a number.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("ptr=");
			sb.append((Object) getPtr());
			sb.append(", ");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("widths=");
			sb.append((Object) getWidths());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash != 0)
				return hash;
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode(userId) + 2134472598;
			h ^= ptr.GetHashCode() + 1227385758;
			// Uses the same pos offset as SetChartIndentCmd, so pos 2 contributes 1227385606 to
			// the XOR.
			h ^= pos + 1227385604;
			h ^= widths.GetHashCode() + -2112498499;
		    // A result of 0 is swapped for TYPE_HASH so the cache in hash stays usable. ptr and
		    // widths are non-null by construction, so the GetHashCode calls above never see null.
		    return this.hash = h != 0 ? h : TYPE_HASH;
		}
	}
}

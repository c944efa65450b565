/* WARNING: generated file - DO NOT EDIT! */
using System;

using com.ms.vjsharp.cor;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ToogleBreakGridRowsCmd : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = -1773683064;

		private int hash;

		private /*final*/ System.String userId;

		private ToogleBreakGridRowsCmd(System.String userId)
		{
			this.hash = 0;

			this.userId = userId;
		} //ToogleBreakGridRowsCmd

		public static ToogleBreakGridRowsCmd create(System.String userId)
		{
			SchemaException.ensure(userId != null);

			ToogleBreakGridRowsCmd obj = new ToogleBreakGridRowsCmd(userId);

			return obj;
		} //create

		public virtual System.String getUserId()
		{
			return this.userId;
		} //getUserId

		public virtual ToogleBreakGridRowsCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);

			return new ToogleBreakGridRowsCmd(userId);
		} //setUserId

		public override bool Equals(System.Object obj)
		{
			if (!(obj is ToogleBreakGridRowsCmd) || !this.eq((ToogleBreakGridRowsCmd) obj))
			{
				return false;
			}
			return true;
		} //Equals

		public virtual bool eq(ToogleBreakGridRowsCmd obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			if (!eqUserId(this, obj))
			{
				return false;
			}
			return true;
		} //eq

		private static bool eqUserId(ToogleBreakGridRowsCmd o1, ToogleBreakGridRowsCmd o2)
		{
			{
				System.String v1 = o1.getUserId();
				System.String v2 = o2.getUserId();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2))
				{
					return false;
				}

				return true;
			}
		} //eqUserId

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(this.getUserId());
			buf.append("}");
			return buf.ToString();
		} //ToString

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				{
					h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598;
					this.hash = (h != 0) ? h : TYPE_HASH;
				}
			}

			return this.hash;
		} //GetHashCode

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} //MemberwiseClone

	} //ToogleBreakGridRowsCmd

} //elmevio.logic.intf.types

/* WARNING: generated file - DO NOT EDIT! */
using System;

using com.ms.vjsharp.cor;
using schema.runtime.err;
using ocean.common;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UndoCmdKind : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = -188587446;

		private int hash;

		private /*final*/ int variant;
		private /*final*/ System.Object value;

		private UndoCmdKind(int variant, System.Object value)
		{
			this.hash = 0;

			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		} //UndoCmdKind

		public static UndoCmdKind createReportCmd(ReportCmd value)
		{
			return new UndoCmdKind(0, value);
		} //createReportCmd

		public virtual bool isReportCmd()
		{
			return this.variant == 0;
		} //isReportCmd

		public virtual ReportCmd asReportCmd()
		{
			SchemaException.ensure(this.isReportCmd());

			return (ReportCmd) this.value;
		} //asReportCmd

		public virtual new void match()
		{
			if (this.isReportCmd())
			{
				return;
			}

			throw Err.errM(this);
		} //match

		public virtual new void matchUnpack()
		{
			if (this.isReportCmd())
			{
				this.asReportCmd();
				return;
			}

			throw Err.errM(this);
		} //matchUnpack

		public override System.String ToString()
		{
			if (this.isReportCmd())
			{
				return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("reportCmd(").append(this.asReportCmd()).ToString()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		} //ToString

		public virtual bool eq(UndoCmdKind obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			if (this.variant != obj.variant || (this.value == null && obj.value != null) || (this.value != null && (obj.value == null || !this.value.Equals(obj.value))))
			{
				return false;
			}
			return true;
		} //eq

		public override bool Equals(System.Object obj)
		{
			if (!(obj is UndoCmdKind) || !this.eq((UndoCmdKind) obj))
			{
				return false;
			}
			return true;
		} //Equals

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = this.variant * (this.variant - 79) + 1601;
				{
					if (this.value != null)
					{
						h ^= (this.value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode();
					}
					else
					{
						h ^= TYPE_HASH;
					}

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

	} //UndoCmdKind

} //elmevio.logic.intf.types

/* WARNING: generated file - DO NOT EDIT! */
using System;

using com.ms.vjsharp.cor;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UndoCmd : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1373334934;

		private int hash;

		private /*final*/ UndoCmdKind cmdKind;
		private /*final*/ elmevio.sybelia.intf.types.PageBreaks pbreaks;

		private UndoCmd(UndoCmdKind cmdKind, elmevio.sybelia.intf.types.PageBreaks pbreaks)
		{
			this.hash = 0;

			this.cmdKind = cmdKind;
			this.pbreaks = pbreaks;
		} //UndoCmd

		public static UndoCmd create(UndoCmdKind cmdKind, elmevio.sybelia.intf.types.PageBreaks pbreaks)
		{
			SchemaException.ensure(cmdKind != null);
			SchemaException.ensure(pbreaks != null);

			UndoCmd obj = new UndoCmd(cmdKind, pbreaks);

			return obj;
		} //create

		public virtual UndoCmdKind getCmdKind()
		{
			return this.cmdKind;
		} //getCmdKind

		public virtual elmevio.sybelia.intf.types.PageBreaks getPbreaks()
		{
			return this.pbreaks;
		} //getPbreaks

		public virtual UndoCmd setCmdKind(UndoCmdKind cmdKind)
		{
			SchemaException.ensure(cmdKind != null);

			return new UndoCmd(cmdKind, this.pbreaks);
		} //setCmdKind

		public virtual UndoCmd setPbreaks(elmevio.sybelia.intf.types.PageBreaks pbreaks)
		{
			SchemaException.ensure(pbreaks != null);

			return new UndoCmd(this.cmdKind, pbreaks);
		} //setPbreaks

		public override bool Equals(System.Object obj)
		{
			if (!(obj is UndoCmd) || !this.eq((UndoCmd) obj))
			{
				return false;
			}
			return true;
		} //Equals

		public virtual bool eq(UndoCmd obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			if (!eqCmdKind(this, obj) || !eqPbreaks(this, obj))
			{
				return false;
			}
			return true;
		} //eq

		private static bool eqCmdKind(UndoCmd o1, UndoCmd o2)
		{
			{
				UndoCmdKind v1 = o1.getCmdKind();
				UndoCmdKind v2 = o2.getCmdKind();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqCmdKind

		private static bool eqPbreaks(UndoCmd o1, UndoCmd o2)
		{
			{
				elmevio.sybelia.intf.types.PageBreaks v1 = o1.getPbreaks();
				elmevio.sybelia.intf.types.PageBreaks v2 = o2.getPbreaks();
				if (v1 == null)
				{
					if (v2 != null)
					{
						return false;
					}
				}
				else if (v2 == null || !v1.eq(v2))
				{
					return false;
				}

				return true;
			}
		} //eqPbreaks

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("cmdKind=");
			buf.append(this.getCmdKind());
			buf.append(", ");
			buf.append("pbreaks=");
			buf.append(this.getPbreaks());
			buf.append("}");
			return buf.ToString();
		} //ToString

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= this.cmdKind.GetHashCode() + -1519852386;
				h ^= this.pbreaks.GetHashCode() + 1126536308;
				this.hash = (h != 0) ? h : TYPE_HASH;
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

	} //UndoCmd

} //elmevio.logic.intf.types

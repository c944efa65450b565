/*
 * Immutable value naming an attribute reference: an int core, a table string, an AttrRef and its
 * DataType. create and the setters check every reference field for null, and each setter returns a
 * new instance with one field changed. eq compares core, then the table by string content, then
 * attr and type with their own eq methods. GetHashCode folds all four fields into a value that is
 * cached after the first call.
 */
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using AttrRefXX = elmevio.odl.intf.types.erschema.AttrRef;
using DataTypeXX = elmevio.odl.intf.types.datatypes.DataType;
using schema.runtime.err;
using Schema_runtime_err = schema.runtime.err;
using System;
using System.Text;
namespace elmevio.odl_sql.engine.planner.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrCExpr:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1981098343;
		
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		private readonly int core;
		private readonly System.String tbl;
		private readonly AttrRefXX attr;
		private readonly DataTypeXX type;
		
		private AttrCExpr(int core, System.String tbl, AttrRefXX attr, DataTypeXX type)
		{
			this.hash = 0;
			this.core = core;
			this.tbl = tbl;
			this.attr = attr;
			this.type = type;
		}
		
		/// <summary>
		/// core accepts any int; the ensure(true) call always passes, and only the three references
		/// are checked.
		/// </summary>
		public static AttrCExpr create(int core, System.String tbl, AttrRefXX attr, DataTypeXX type)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(tbl != null);
			SchemaException.ensure(attr != null);
			SchemaException.ensure(type != null);
			return new AttrCExpr(core, tbl, attr, type);
		}
		
		public virtual int getCore()
		{
			return core;
		}
		
		public virtual System.String getTbl()
		{
			return tbl;
		}
		
		public virtual AttrRefXX getAttr()
		{
			return attr;
		}
		
		public virtual DataTypeXX getType()
		{
			return type;
		}
		
		/// <summary>
		/// Any core value is accepted; the new instance keeps tbl, attr and type.
		/// </summary>
		public virtual AttrCExpr setCore(int core)
		{
			SchemaException.ensure(true);
			return new AttrCExpr(core, tbl, attr, type);
		}
		
		public virtual AttrCExpr setTbl(System.String tbl)
		{
			SchemaException.ensure(tbl != null);
			return new AttrCExpr(core, tbl, attr, type);
		}
		
		public virtual AttrCExpr setAttr(AttrRefXX attr)
		{
			SchemaException.ensure(attr != null);
			return new AttrCExpr(core, tbl, attr, type);
		}
		
		public virtual AttrCExpr setType(DataTypeXX type)
		{
			SchemaException.ensure(type != null);
			return new AttrCExpr(core, tbl, attr, type);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return (obj is AttrCExpr) && eq((AttrCExpr) obj);
		}
		
		/// <summary>
		/// Identity returns true at once; otherwise core, tbl, attr and type must all match,
		/// checked in that order.
		/// </summary>
		public virtual bool eq(AttrCExpr obj)
		{
			bool __ret;
			if (obj == null)
			{
				__ret = false;
			}
			else if (((System.Object) (this)) == ((System.Object) (obj)))
			{
				__ret = true;
			}
			else
			{
				__ret = eqCore(this, obj) && eqTbl(this, obj) && eqAttr(this, obj) && eqType(this, obj);
			}
			return __ret;
		}
		
		private static bool eqCore(AttrCExpr o1, AttrCExpr o2)
		{
			int core1 = o1.getCore();
			int core2 = o2.getCore();
			return core1 == core2;
		}
		
		/// <summary>
		/// Table names match by string content through the runtime's equals, not by reference.
		/// </summary>
		private static bool eqTbl(AttrCExpr o1, AttrCExpr o2)
		{
			System.String tbl1 = o1.getTbl();
			System.String tbl2 = o2.getTbl();
			return tbl1 == null?tbl2 == null:tbl2 != null && com.ms.vjsharp.lang.StringImpl.equals(tbl1, (System.Object) tbl2);
		}
		
		private static bool eqAttr(AttrCExpr o1, AttrCExpr o2)
		{
			AttrRefXX attr1 = o1.getAttr();
			AttrRefXX attr2 = o2.getAttr();
			return attr1 == null?attr2 == null:attr2 != null && attr1.eq(attr2);
		}
		
		private static bool eqType(AttrCExpr o1, AttrCExpr o2)
		{
			DataTypeXX type1 = o1.getType();
			DataTypeXX type2 = o2.getType();
			return type1 == null?type2 == null:type2 != null && type1.eq(type2);
		}
		
		/// <summary>
		/// Output looks like {core=3, tbl=t, attr=..., type=...}, with attr and type printed by
		/// their own ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("core=");
			sb.Append(((int) getCore()));
			sb.Append(", ");
			sb.Append("tbl=");
			sb.Append(((System.String) getTbl()));
			sb.Append(", ");
			sb.Append("attr=");
			sb.Append(((AttrRefXX) getAttr()));
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(((DataTypeXX) getType()));
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// core enters the fold as a plain int, the table through the runtime's string
				// hash, and attr and type through GetHashCode, each offset by its own constant
				// before the XOR.
				int xor_h = TYPE_HASH;
				xor_h ^= (core - 606139153);
				xor_h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038);
				xor_h ^= (attr.GetHashCode() - 606193855);
				xor_h ^= (type.GetHashCode() - 605623158);
				// A zero fold is replaced by TYPE_HASH so a computed hash is never mistaken for
				// "not yet computed".
				hash = (xor_h != 0)?xor_h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Runtime clone step, then a shallow copy of the fields; the attribute declares
		/// CloneNotSupportedException.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}

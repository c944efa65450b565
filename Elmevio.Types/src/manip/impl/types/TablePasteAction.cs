/*
 * Holds an immutable record of five integers (pos, ixCB, ixCE, ixRB, ixRE), a cross flag and a
 * non-null RSTable, built only through create because the constructor is private. Each set method
 * leaves the receiver untouched and returns a new instance with one field replaced, so the null
 * check on table is repeated wherever a new table enters. Equals, eq and GetHashCode all compare
 * or mix every field, with the table compared through its own eq method and hashed through its
 * GetHashCode. The hash is computed on first request and cached in the one mutable field.
 */
using System;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.clipboard;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using java.lang;
namespace elmevio.manip.impl.types
{
	/// <summary>接口 <c>ImmObject.ctl</c> 的组件声明
	/// 表示组件不可变对象的接口是
	/// <c>schema.runtime.datatypes.ImmObject</c> </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TablePasteAction : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash mix below; it also stands in for the cached hash when the mix comes
		/// out as zero.
		/// </summary>
		private const int TYPE_HASH = 1186984475;
		/// <summary>
		/// Cache for GetHashCode: zero means not yet computed, which is why a computed zero is
		/// replaced by TYPE_HASH before being stored.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixCE;
		private readonly int ixRB;
		private readonly int ixRE;
		private readonly bool cross;
		/// <summary>
		/// Never null in any instance, since both create and setTable reject null and the other
		/// setters copy the existing reference.
		/// </summary>
		private readonly RSTable table;
		private TablePasteAction(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, RSTable table)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.cross = cross;
			this.table = table;
		}
		/// <summary>
		/// The integer arguments and the flag are accepted with no range check; only a null table
		/// makes SchemaException.ensure fail.
		/// </summary>
		public static TablePasteAction create(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, RSTable table)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(table != null);
			TablePasteAction obj = new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
			return  obj;
		}
		public virtual int getPos()
		{
			int ret = this.pos;
			return  ret;
		}
		public virtual int getIxCB()
		{
			int ret = this.ixCB;
			return  ret;
		}
		public virtual int getIxCE()
		{
			int ret = this.ixCE;
			return  ret;
		}
		public virtual int getIxRB()
		{
			int ret = this.ixRB;
			return  ret;
		}
		public virtual int getIxRE()
		{
			int ret = this.ixRE;
			return  ret;
		}
		public virtual bool getCross()
		{
			bool ret = this.cross;
			return  ret;
		}
		public virtual RSTable getTable()
		{
			RSTable ret = this.table;
			return  ret;
		}
		/// <summary>
		/// Copies every other field into a fresh instance whose hash cache starts at zero, so the
		/// copy computes its own hash; the same holds for each set method below.
		/// </summary>
		public virtual TablePasteAction setPos(int pos)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(pos, this.ixCB, this.ixCE, this.ixRB, this.ixRE, this.cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setIxCB(int ixCB)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(this.pos, ixCB, this.ixCE, this.ixRB, this.ixRE, this.cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setIxCE(int ixCE)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(this.pos, this.ixCB, ixCE, this.ixRB, this.ixRE, this.cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setIxRB(int ixRB)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(this.pos, this.ixCB, this.ixCE, ixRB, this.ixRE, this.cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setIxRE(int ixRE)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(this.pos, this.ixCB, this.ixCE, this.ixRB, ixRE, this.cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setCross(bool cross)
		{
			SchemaException.ensure(true);
			TablePasteAction obj = new TablePasteAction(this.pos, this.ixCB, this.ixCE, this.ixRB, this.ixRE, cross, this.table);
			return  obj;
		}
		public virtual TablePasteAction setTable(RSTable table)
		{
			SchemaException.ensure(table != null);
			TablePasteAction obj = new TablePasteAction(this.pos, this.ixCB, this.ixCE, this.ixRB, this.ixRE, this.cross, table);
			return  obj;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(object obj)
		{
			return  (obj is TablePasteAction && eq((TablePasteAction) obj))?true:false;
		}
		/// <summary>
		/// Returns false for null, true at once for the same reference, and otherwise requires
		/// every field to match in turn, stopping at the first difference; two instances differing
		/// only in cross compare unequal.
		/// </summary>
		public virtual bool eq(TablePasteAction obj)
		{
			return  obj == null?false:this == obj?true:eqPos(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqIxRB(this, obj) && eqIxRE(this, obj) && eqCross(this, obj) && eqTable(this, obj)?true:false;
		}
		private static bool eqPos(TablePasteAction o1, TablePasteAction o2)
		{
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return  x1 == x2?true:false;
		}
		private static bool eqIxCB(TablePasteAction o1, TablePasteAction o2)
		{
			int x1 = o1.getIxCB();
			int x2 = o2.getIxCB();
			return  x1 == x2?true:false;
		}
		private static bool eqIxCE(TablePasteAction o1, TablePasteAction o2)
		{
			int x1 = o1.getIxCE();
			int x2 = o2.getIxCE();
			return  x1 == x2?true:false;
		}
		private static bool eqIxRB(TablePasteAction o1, TablePasteAction o2)
		{
			int x1 = o1.getIxRB();
			int x2 = o2.getIxRB();
			return  x1 == x2?true:false;
		}
		private static bool eqIxRE(TablePasteAction o1, TablePasteAction o2)
		{
			int x1 = o1.getIxRE();
			int x2 = o2.getIxRE();
			return  x1 == x2?true:false;
		}
		private static bool eqCross(TablePasteAction o1, TablePasteAction o2)
		{
			bool x1 = o1.getCross();
			bool x2 = o2.getCross();
			return  x1 == x2?true:false;
		}
		/// <summary>
		/// Tables are compared with RSTable.eq, not by reference, so two distinct tables that
		/// RSTable.eq accepts still make the actions equal.
		/// </summary>
		private static bool eqTable(TablePasteAction o1, TablePasteAction o2)
		{
			RSTable x1 = o1.getTable();
			RSTable x2 = o2.getTable();
			return  (x1 == null?(x2 == null?true:false):(x2 != null && x1.eq(x2)))?true:false;
		}
		/// <summary>方法 <c>toString()</c> 的组件声明
		/// 将对象转换为字符串 </summary>
		
		public  override System.String ToString()
		{
			// Produces a brace-wrapped list in field order, for example {pos=2, ixCB=0, ixCE=3,
			// ixRB=1, ixRE=4, cross=true, table=...} with the table rendered by its own string
			// form.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("ixCB=");
			buf.append(getIxCB());
			buf.append(", ");
			buf.append("ixCE=");
			buf.append(getIxCE());
			buf.append(", ");
			buf.append("ixRB=");
			buf.append(getIxRB());
			buf.append(", ");
			buf.append("ixRE=");
			buf.append(getIxRE());
			buf.append(", ");
			buf.append("cross=");
			buf.append(getCross());
			buf.append(", ");
			buf.append("table=");
			buf.append((System.Object) getTable());
			buf.append("}");
			System.String ret = buf.ToString();
			return  ret;
		}
		/// <summary>方法 <c>hashCode()</c> 的组件声明
		/// 返回对象感知事物的等值常量 </summary>
		
		public override int GetHashCode()
		{
			// Each field is offset by its own constant before being XORed in, and cross
			// contributes one of two constants; because every input is readonly, recomputation
			// gives the same value.
			if (this.hash == 0)
			{
				{
					int code = TYPE_HASH;
					code ^= (this.pos + 1227385604);
					code ^= (this.ixCB + - 605953250);
					code ^= (this.ixCE + - 605953247);
					code ^= (this.ixRB + - 605952785);
					code ^= (this.ixRE + - 605952782);
					code ^= ((this.cross)?- 1610357520:1610357519);
					// Calls table.GetHashCode with no null test, relying on table being non-null,
					// which create and setTable enforce.
					code ^= (this.table.GetHashCode() + - 1595176834);
					this.hash = ((code != 0)?code:TYPE_HASH);
				}
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The ObjectImpl.clone call runs first and its result is discarded; the returned
			// object is the shallow copy from base.MemberwiseClone, which shares the same table
			// reference and carries over the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object result = base.MemberwiseClone();
			return  result;
		}
		
	} 

}

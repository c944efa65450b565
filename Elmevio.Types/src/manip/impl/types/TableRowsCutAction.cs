/*
 * Represents an immutable record of four integers, pos, ixRB, ixRE and rowCount, together with a
 * non-null RSTable. Instances come only from create, whose sole real check is that table is not
 * null, and from set methods that copy all fields but one into a new instance. eq walks the fields
 * in declaration order and compares the table with RSTable.eq; GetHashCode mixes every field,
 * including the table's own hash, and caches the result.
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
	public class TableRowsCutAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 752278479;
		private int hash;
		private readonly int pos;
		private readonly int ixRB;
		private readonly int ixRE;
		/// <summary>
		/// Nothing in this class ties rowCount to ixRB or ixRE; for example ixRB 2, ixRE 5 and
		/// rowCount 0 are accepted together.
		/// </summary>
		private readonly int rowCount;
		/// <summary>
		/// Non-null in every instance, because create and setTable check it and the remaining
		/// setters reuse the stored reference.
		/// </summary>
		private readonly RSTable table;
		private TableRowsCutAction(int pos, int ixRB, int ixRE, int rowCount, RSTable table)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.rowCount = rowCount;
			this.table = table;
		}
		/// <summary>
		/// Only the table argument is validated; a null table makes SchemaException.ensure fail
		/// before any instance exists.
		/// </summary>
		public static TableRowsCutAction create(int pos, int ixRB, int ixRE, int rowCount, RSTable table)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(table != null);
			TableRowsCutAction obj = new TableRowsCutAction(pos, ixRB, ixRE, rowCount, table);
			return  obj;
		}
		public virtual int getPos()
		{
			int ret = this.pos;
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
		public virtual int getRowCount()
		{
			int ret = this.rowCount;
			return  ret;
		}
		public virtual RSTable getTable()
		{
			RSTable ret = this.table;
			return  ret;
		}
		public virtual TableRowsCutAction setPos(int pos)
		{
			SchemaException.ensure(true);
			TableRowsCutAction obj = new TableRowsCutAction(pos, this.ixRB, this.ixRE, this.rowCount, this.table);
			return  obj;
		}
		public virtual TableRowsCutAction setIxRB(int ixRB)
		{
			SchemaException.ensure(true);
			TableRowsCutAction obj = new TableRowsCutAction(this.pos, ixRB, this.ixRE, this.rowCount, this.table);
			return  obj;
		}
		public virtual TableRowsCutAction setIxRE(int ixRE)
		{
			SchemaException.ensure(true);
			TableRowsCutAction obj = new TableRowsCutAction(this.pos, this.ixRB, ixRE, this.rowCount, this.table);
			return  obj;
		}
		public virtual TableRowsCutAction setRowCount(int rowCount)
		{
			SchemaException.ensure(true);
			TableRowsCutAction obj = new TableRowsCutAction(this.pos, this.ixRB, this.ixRE, rowCount, this.table);
			return  obj;
		}
		/// <summary>
		/// Repeats the null check from create, since this is the other way a new table reference
		/// enters an instance.
		/// </summary>
		public virtual TableRowsCutAction setTable(RSTable table)
		{
			SchemaException.ensure(table != null);
			TableRowsCutAction obj = new TableRowsCutAction(this.pos, this.ixRB, this.ixRE, this.rowCount, table);
			return  obj;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(object obj)
		{
			return  (obj is TableRowsCutAction && eq((TableRowsCutAction) obj))?true:false;
		}
		public virtual bool eq(TableRowsCutAction obj)
		{
			// Stops at the first differing field, so RSTable.eq runs only when all four integers
			// already match.
			return  obj == null?false:this == obj?true:eqPos(this, obj) && eqIxRB(this, obj) && eqIxRE(this, obj) && eqRowCount(this, obj) && eqTable(this, obj)?true:false;
		}
		private static bool eqPos(TableRowsCutAction o1, TableRowsCutAction o2)
		{
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return  x1 == x2?true:false;
		}
		private static bool eqIxRB(TableRowsCutAction o1, TableRowsCutAction o2)
		{
			int x1 = o1.getIxRB();
			int x2 = o2.getIxRB();
			return  x1 == x2?true:false;
		}
		private static bool eqIxRE(TableRowsCutAction o1, TableRowsCutAction o2)
		{
			int x1 = o1.getIxRE();
			int x2 = o2.getIxRE();
			return  x1 == x2?true:false;
		}
		private static bool eqRowCount(TableRowsCutAction o1, TableRowsCutAction o2)
		{
			int x1 = o1.getRowCount();
			int x2 = o2.getRowCount();
			return  x1 == x2?true:false;
		}
		private static bool eqTable(TableRowsCutAction o1, TableRowsCutAction o2)
		{
			RSTable x1 = o1.getTable();
			RSTable x2 = o2.getTable();
			// The null branches apply only if a table were null; for instances built here both
			// sides are non-null and the result is x1.eq(x2).
			return  (x1 == null?(x2 == null?true:false):(x2 != null && x1.eq(x2)))?true:false;
		}
		/// <summary>方法 <c>toString()</c> 的组件声明
		/// 将对象转换为字符串 </summary>
		
		public  override System.String ToString()
		{
			// For pos 0, ixRB 2, ixRE 3 and rowCount 2 the output starts {pos=0, ixRB=2, ixRE=3,
			// rowCount=2, table= followed by the table's string form and a closing brace.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("ixRB=");
			buf.append(getIxRB());
			buf.append(", ");
			buf.append("ixRE=");
			buf.append(getIxRE());
			buf.append(", ");
			buf.append("rowCount=");
			buf.append(getRowCount());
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
			if (this.hash == 0)
			{
				{
					int code = TYPE_HASH;
					code ^= (this.pos + 1227385604);
					code ^= (this.ixRB + - 605952785);
					code ^= (this.ixRE + - 605952782);
					code ^= (this.rowCount + - 1481640795);
					// Dereferences table without a null test, relying on the non-null rule kept by
					// create and setTable; the stored value becomes TYPE_HASH if the mix ends at
					// zero.
					code ^= (this.table.GetHashCode() + - 1595176834);
					this.hash = ((code != 0)?code:TYPE_HASH);
				}
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the same RSTable reference and the cached hash, and
			// the ObjectImpl.clone result is not used.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object result = base.MemberwiseClone();
			return  result;
		}
		
	} 

}

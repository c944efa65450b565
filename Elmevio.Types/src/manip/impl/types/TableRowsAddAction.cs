/*
 * Carries an immutable triple of integers, pos, ixRB and rowCount, built through create and
 * changed only through set methods that each return a new instance. eq compares the three integers
 * in order, Equals adds a type test in front of eq, and GetHashCode mixes the same three fields
 * into a value cached in the hash field.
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
	public class TableRowsAddAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1984468816;
		private int hash;
		private readonly int pos;
		private readonly int ixRB;
		/// <summary>
		/// No check limits rowCount; create and setRowCount accept zero or negative values
		/// unchanged.
		/// </summary>
		private readonly int rowCount;
		private TableRowsAddAction(int pos, int ixRB, int rowCount)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixRB = ixRB;
			this.rowCount = rowCount;
		}
		/// <summary>
		/// All three ensure calls pass unconditionally, so create never throws.
		/// </summary>
		public static TableRowsAddAction create(int pos, int ixRB, int rowCount)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			TableRowsAddAction obj = new TableRowsAddAction(pos, ixRB, rowCount);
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
		public virtual int getRowCount()
		{
			int ret = this.rowCount;
			return  ret;
		}
		/// <summary>
		/// Each set method leaves this instance untouched, so callers must use the returned object
		/// to see the change.
		/// </summary>
		public virtual TableRowsAddAction setPos(int pos)
		{
			SchemaException.ensure(true);
			TableRowsAddAction obj = new TableRowsAddAction(pos, this.ixRB, this.rowCount);
			return  obj;
		}
		public virtual TableRowsAddAction setIxRB(int ixRB)
		{
			SchemaException.ensure(true);
			TableRowsAddAction obj = new TableRowsAddAction(this.pos, ixRB, this.rowCount);
			return  obj;
		}
		public virtual TableRowsAddAction setRowCount(int rowCount)
		{
			SchemaException.ensure(true);
			TableRowsAddAction obj = new TableRowsAddAction(this.pos, this.ixRB, rowCount);
			return  obj;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(object obj)
		{
			// The is test also lets instances of subclasses reach eq; anything else, including
			// null, gives false.
			return  (obj is TableRowsAddAction && eq((TableRowsAddAction) obj))?true:false;
		}
		public virtual bool eq(TableRowsAddAction obj)
		{
			return  obj == null?false:this == obj?true:eqPos(this, obj) && eqIxRB(this, obj) && eqRowCount(this, obj)?true:false;
		}
		private static bool eqPos(TableRowsAddAction o1, TableRowsAddAction o2)
		{
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return  x1 == x2?true:false;
		}
		private static bool eqIxRB(TableRowsAddAction o1, TableRowsAddAction o2)
		{
			int x1 = o1.getIxRB();
			int x2 = o2.getIxRB();
			return  x1 == x2?true:false;
		}
		private static bool eqRowCount(TableRowsAddAction o1, TableRowsAddAction o2)
		{
			int x1 = o1.getRowCount();
			int x2 = o2.getRowCount();
			return  x1 == x2?true:false;
		}
		/// <summary>方法 <c>toString()</c> 的组件声明
		/// 将对象转换为字符串 </summary>
		
		public  override System.String ToString()
		{
			// For pos 1, ixRB 4 and rowCount 2 the result is {pos=1, ixRB=4, rowCount=2}.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("ixRB=");
			buf.append(getIxRB());
			buf.append(", ");
			buf.append("rowCount=");
			buf.append(getRowCount());
			buf.append("}");
			System.String ret = buf.ToString();
			return  ret;
		}
		/// <summary>方法 <c>hashCode()</c> 的组件声明
		/// 返回对象感知事物的等值常量 </summary>
		
		public override int GetHashCode()
		{
			// Each field is offset by its own constant before the XOR; the offsets for pos and
			// ixRB are the same ones TablePasteAction and TableRowsCutAction use for their fields
			// of those names.
			if (this.hash == 0)
			{
				{
					int code = TYPE_HASH;
					code ^= (this.pos + 1227385604);
					code ^= (this.ixRB + - 605952785);
					code ^= (this.rowCount + - 1481640795);
					this.hash = ((code != 0)?code:TYPE_HASH);
				}
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Gives a shallow copy via base.MemberwiseClone, preceded by the ObjectImpl.clone call
			// whose result is dropped; the copy keeps any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object result = base.MemberwiseClone();
			return  result;
		}
		
	} 

}

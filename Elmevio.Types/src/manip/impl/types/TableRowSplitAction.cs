/*
 * Keeps an immutable pair of integers, pos and row, created through create and changed only by
 * setPos and setRow, which each return a new instance. Equality compares both integers, and
 * GetHashCode mixes them into a value cached in the hash field, with zero reserved to mean not yet
 * computed.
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
	public class TableRowSplitAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 2010678524;
		private int hash;
		private readonly int pos;
		private readonly int row;
		private TableRowSplitAction(int pos, int row)
		{
			this.hash = 0;
			this.pos = pos;
			this.row = row;
		}
		/// <summary>
		/// Neither integer is range-checked; the ensure(true) calls always pass, so any pos and
		/// row, including negatives, are accepted.
		/// </summary>
		public static TableRowSplitAction create(int pos, int row)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			TableRowSplitAction obj = new TableRowSplitAction(pos, row);
			return  obj;
		}
		public virtual int getPos()
		{
			int ret = this.pos;
			return  ret;
		}
		public virtual int getRow()
		{
			int ret = this.row;
			return  ret;
		}
		public virtual TableRowSplitAction setPos(int pos)
		{
			SchemaException.ensure(true);
			TableRowSplitAction obj = new TableRowSplitAction(pos, this.row);
			return  obj;
		}
		public virtual TableRowSplitAction setRow(int row)
		{
			SchemaException.ensure(true);
			TableRowSplitAction obj = new TableRowSplitAction(this.pos, row);
			return  obj;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(object obj)
		{
			return  (obj is TableRowSplitAction && eq((TableRowSplitAction) obj))?true:false;
		}
		public virtual bool eq(TableRowSplitAction obj)
		{
			// A null argument gives false and the same reference gives true without comparing
			// fields.
			return  obj == null?false:this == obj?true:eqPos(this, obj) && eqRow(this, obj)?true:false;
		}
		private static bool eqPos(TableRowSplitAction o1, TableRowSplitAction o2)
		{
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return  x1 == x2?true:false;
		}
		private static bool eqRow(TableRowSplitAction o1, TableRowSplitAction o2)
		{
			int x1 = o1.getRow();
			int x2 = o2.getRow();
			return  x1 == x2?true:false;
		}
		/// <summary>方法 <c>toString()</c> 的组件声明
		/// 将对象转换为字符串 </summary>
		
		public  override System.String ToString()
		{
			// For pos 3 and row 7 the result is {pos=3, row=7}.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("row=");
			buf.append(getRow());
			buf.append("}");
			System.String ret = buf.ToString();
			return  ret;
		}
		/// <summary>方法 <c>hashCode()</c> 的组件声明
		/// 返回对象感知事物的等值常量 </summary>
		
		public override int GetHashCode()
		{
			// A computed zero is stored as TYPE_HASH so that the zero check keeps meaning not yet
			// computed and the mix is not redone on every call.
			if (this.hash == 0)
			{
				{
					int code = TYPE_HASH;
					code ^= (this.pos + 1227385604);
					code ^= (this.row + 1227387530);
					this.hash = ((code != 0)?code:TYPE_HASH);
				}
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone after the ObjectImpl.clone call,
			// whose result is not used.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object result = base.MemberwiseClone();
			return  result;
		}
		
	} 

}

/*
 * Stores one of two payloads: a ValueExprWithPos under variant 0, made by createExpr or by mkExpr,
 * or an ExprErrorDescr under variant 1, made by createError. The private constructor rejects a
 * null payload, the is methods read the tag and the as methods check it before casting. eq
 * requires the same tag and payloads equal through their own Equals, and GetHashCode starts from a
 * tag-dependent number, XORs in the payload hash and caches the result.
 */
using System;
using ocean.common;
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.query;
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
	public class ValueExprOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1937117445;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private ValueExprOption(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static ValueExprOption createExpr(ValueExprWithPos value)
		{
			ValueExprOption obj = new ValueExprOption(0, value);
			return  obj;
		}
		public static ValueExprOption createError(ExprErrorDescr value)
		{
			ValueExprOption obj = new ValueExprOption(1, value);
			return  obj;
		}
		/// <summary>
		/// Shorthand for createExpr(ValueExprWithPos.create(valExpr, ix)); valExpr is passed to
		/// ValueExprWithPos.create with no check here.
		/// </summary>
		public static ValueExprOption mkExpr(ValueExpr valExpr, int ix)
		{
			ValueExprOption ret = ValueExprOption.createExpr(ValueExprWithPos.create(valExpr, ix));
			return  ret;
		}
		public virtual bool isExpr()
		{
			bool ret = (this.variant == 0)?true:false;
			return  ret;
		}
		public virtual ValueExprWithPos asExpr()
		{
			// Fails through SchemaException.ensure when the instance holds an error, before the
			// cast is attempted.
			SchemaException.ensure(this.isExpr());
			ValueExprWithPos ret = (ValueExprWithPos) this.value;
			return  ret;
		}
		public virtual bool isError()
		{
			bool ret = (this.variant == 1)?true:false;
			return  ret;
		}
		public virtual ExprErrorDescr asError()
		{
			SchemaException.ensure(this.isError());
			ExprErrorDescr ret = (ExprErrorDescr) this.value;
			return  ret;
		}
		/// <summary>方法 <c>match()</c> 的组件声明
		/// 这是一个聚合匹配操作 </summary>
		
		public virtual void  match()
		{
			if (this.isExpr())
			{
				return ;
			}
			if (this.isError())
			{
				return ;
			}
			throw Err.errM(this);
		}
		/// <summary>方法 <c>matchUnpack()</c> 的组件声明
		/// 这是一个聚合匹配操作 </summary>
		
		public virtual void  matchUnpack()
		{
			if (this.isExpr())
			{
				this.asExpr();
			}
			else if (this.isError())
			{
				this.asError();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public  override System.String ToString()
		{
			System.String ret;
			if (this.isExpr())
			{
				// For the expr case the text is expr( plus the payload's string form plus ); the
				// error case uses error( in the same way.
				ret = "expr(" + this.asExpr() + ")";
			}
			else if (this.isError())
			{
				ret = "error(" + this.asError() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return  ret;
		}
		public virtual bool eq(ValueExprOption obj)
		{
			// Variants are compared before payloads, so an expr and an error never compare equal
			// even if their payloads did.
			return  (obj == null?false:this == obj?true:this.variant == obj.variant && (this.value == null?(obj.value == null?true:false):(obj.value != null && this.value.Equals(obj.value))))?true:false;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(System.Object obj)
		{
			return  (obj is ValueExprOption && eq((ValueExprOption) obj))?true:false;
		}
		/// <summary>方法 <c>hashCode()</c> 的组件声明
		/// 返回对象感知事物的等值常量 </summary>
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				{
					// Gives 1601 for the expr case and 1523 for the error case before the payload
					// hash is mixed in.
					int code = this.variant * (this.variant - 79) + 1601;
					if (this.value != null)
					{
						{
							code ^= ((this.value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value):this.value.GetHashCode());
						}
					}
					else
					{
						{
							code ^= TYPE_HASH;
						}
					}
					// A zero result is stored as TYPE_HASH, keeping zero free to mean not yet
					// computed.
					this.hash = ((code != 0)?code:TYPE_HASH);
				}
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object result = base.MemberwiseClone();
			return  result;
		}
		
	} 

}

/*
 * Wraps exactly one of two payloads, an EntityTail under variant 0 or a ValueTail under variant 1,
 * chosen by createEntity or createValue since the constructor is private. isEntity and isValue
 * test the tag, while asEntity and asValue check it with SchemaException.ensure before casting, so
 * asking for the wrong case fails instead of returning a wrong type. Equality needs the same tag
 * and payloads equal by their own Equals.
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
	public class Tail : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2599024;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private Tail(int variant, System.Object value)
		{
			this.hash = 0;
			// A null payload is rejected here, so both factories fail on null and the null
			// branches in eq and GetHashCode are not reached by these instances.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static Tail createEntity(EntityTail value)
		{
			Tail obj = new Tail(0, value);
			return  obj;
		}
		public static Tail createValue(ValueTail value)
		{
			Tail obj = new Tail(1, value);
			return  obj;
		}
		public virtual bool isEntity()
		{
			bool ret = (this.variant == 0)?true:false;
			return  ret;
		}
		public virtual EntityTail asEntity()
		{
			SchemaException.ensure(this.isEntity());
			EntityTail ret = (EntityTail) this.value;
			return  ret;
		}
		public virtual bool isValue()
		{
			bool ret = (this.variant == 1)?true:false;
			return  ret;
		}
		public virtual ValueTail asValue()
		{
			SchemaException.ensure(this.isValue());
			ValueTail ret = (ValueTail) this.value;
			return  ret;
		}
		/// <summary>方法 <c>match()</c> 的组件声明
		/// 这是一个聚合匹配操作 </summary>
		
		public virtual void  match()
		{
			if (this.isEntity())
			{
				return ;
			}
			if (this.isValue())
			{
				return ;
			}
			// Reached only for a tag other than 0 or 1, which neither factory produces.
			throw Err.errM(this);
		}
		/// <summary>方法 <c>matchUnpack()</c> 的组件声明
		/// 这是一个聚合匹配操作 </summary>
		
		public virtual void  matchUnpack()
		{
			if (this.isEntity())
			{
				// The accessor result is discarded; the call only re-runs the tag check.
				this.asEntity();
			}
			else if (this.isValue())
			{
				this.asValue();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public  override System.String ToString()
		{
			System.String ret;
			if (this.isEntity())
			{
				ret = "entity(" + this.asEntity() + ")";
			}
			else if (this.isValue())
			{
				ret = "value(" + this.asValue() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return  ret;
		}
		public virtual bool eq(Tail obj)
		{
			return  (obj == null?false:this == obj?true:this.variant == obj.variant && (this.value == null?(obj.value == null?true:false):(obj.value != null && this.value.Equals(obj.value))))?true:false;
		}
		/// <summary>方法 <c>equals(Object)</c> 的组件声明
		/// 判断是否是同类、同参的对象 </summary>
		
		public  override bool Equals(System.Object obj)
		{
			return  (obj is Tail && eq((Tail) obj))?true:false;
		}
		/// <summary>方法 <c>hashCode()</c> 的组件声明
		/// 返回对象感知事物的等值常量 </summary>
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				{
					// The starting value depends only on the tag: variant 0 gives 0 * -79 + 1601 =
					// 1601 and variant 1 gives 1 * -78 + 1601 = 1523, so the two cases start from
					// different numbers before the payload hash is mixed in.
					int code = this.variant * (this.variant - 79) + 1601;
					if (this.value != null)
					{
						{
							// A string payload would use StringImpl.hashCode; EntityTail and
							// ValueTail payloads use their own GetHashCode.
							code ^= ((this.value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value):this.value.GetHashCode());
						}
					}
					else
					{
						{
							code ^= TYPE_HASH;
						}
					}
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

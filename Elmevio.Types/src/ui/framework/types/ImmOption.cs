/*
 * Models an optional immutable value of any ImmObject type, with variant 0 for none and variant 1
 * for a present value. It has the same layout as ImageOption but stores a general ImmObject, and
 * LayoutData uses it for its constrain field. createNone returns one shared instance, while
 * createValue makes a new one and rejects a null payload.
 */
using System;
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImmOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1785040514;
		private int hash;
		private static readonly ImmOption CONST_NONE = new ImmOption(0);
		private readonly int variant;
		private readonly object value;
		private ImmOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ImmOption(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static ImmOption createNone()
		{
			ImmOption o = CONST_NONE;
			return o;
		}
		/// <summary>
		/// The payload goes through the two-argument constructor, whose ensure rejects null.
		/// Callers that want absence use createNone.
		/// </summary>
		public static ImmOption createValue(schema.runtime.datatypes.ImmObject value)
		{
			ImmOption o = new ImmOption(1, value);
			return o;
		}
		public virtual bool isNone()
		{
			bool _result = variant == 0;
			return _result;
		}
		public virtual bool isValue()
		{
			bool _result = variant == 1;
			return _result;
		}
		/// <summary>
		/// Fails ensure unless a value is present, so check isValue first. The cast holds because
		/// only createValue sets a payload, and it takes an ImmObject.
		/// </summary>
		public virtual schema.runtime.datatypes.ImmObject asValue()
		{
			schema.runtime.err.SchemaException.ensure(isValue());
			schema.runtime.datatypes.ImmObject _result = (schema.runtime.datatypes.ImmObject) value;
			return _result;
		}
		public virtual void match()
		{
			if (isNone())
			{

			}
			else if (isValue())
			{

			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (isNone())
			{

			}
			else if (isValue())
			{
				asValue();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// None prints as none, and a present Dim of 3x4 prints as value({w=3, h=4}).
		/// </summary>
		public override string ToString()
		{
			string _result;
			if (isNone())
			{
				_result = "none";
			}
			else if (isValue())
			{
				_result = "value" + "(" + asValue() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return _result;
		}
		/// <summary>
		/// The payload comparison calls the stored object's own Equals override, so equality
		/// follows the wrapped type's rule.
		/// </summary>
		public virtual bool eq(ImmOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool _result = variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
			return _result;
		}
		public override bool Equals(object obj)
		{
			bool _result = obj is ImmOption && eq((ImmOption) obj);
			return _result;
		}
		/// <summary>
		/// Uses the same scheme as ImageOption: the tag gives 1601 for none and 1523 for a value.
		/// The payload hash, or TYPE_HASH for none, is then XORed in.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object _obj = value;
					h ^= (_obj is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string) _obj):_obj.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

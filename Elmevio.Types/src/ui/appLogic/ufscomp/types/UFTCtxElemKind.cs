/*
 * Models a three-way tagged value, in which tag 0 carries an entity string, tag 1 a fun string and
 * tag 2 a UFTValueNd. The constructor is private, so each variant is built through its own static
 * factory. The isX tests compare the tag, and each asX accessor first ensures the tag matches and
 * then casts the stored object. Equality needs both the tag and the stored value to match. The
 * hash code is computed once from those same two parts and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.ufscomp.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTCtxElemKind : ImmObject
	{
		private const int TYPE_HASH = -381202649;
		private int hash;
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// All three factories end here, so the null check on value applies to every variant.
		/// </summary>
		private UFTCtxElemKind(int variant, object value)
		{
			this.hash = 0;
			bool notNull = value != null;
			SchemaException.ensure(notNull);
			this.variant = variant;
			this.value = value;
		}
		public static UFTCtxElemKind createEntity(string value)
		{
			UFTCtxElemKind result = new UFTCtxElemKind(0, value);
			return result;
		}
		public static UFTCtxElemKind createFun(string value)
		{
			UFTCtxElemKind result = new UFTCtxElemKind(1, value);
			return result;
		}
		public static UFTCtxElemKind createValue(UFTValueNd value)
		{
			UFTCtxElemKind result = new UFTCtxElemKind(2, value);
			return result;
		}
		/// <summary>
		/// Wraps selValue and the possibly-null entity in a UFTValueNd first, then tags the result
		/// as a value.
		/// </summary>
		public static UFTCtxElemKind mkValue(SelValue selValue, UFTEntityNd entityOrNull)
		{
			UFTCtxElemKind result = createValue(UFTValueNd.create(selValue, entityOrNull));
			return result;
		}
		public virtual bool isEntity()
		{
			bool result = variant == 0;
			return result;
		}
		public virtual string asEntity()
		{
			SchemaException.ensure(isEntity());
			string result = ((string)value);
			return result;
		}
		public virtual bool isFun()
		{
			bool result = variant == 1;
			return result;
		}
		public virtual string asFun()
		{
			SchemaException.ensure(isFun());
			string result = ((string)value);
			return result;
		}
		public virtual bool isValue()
		{
			bool result = variant == 2;
			return result;
		}
		public virtual UFTValueNd asValue()
		{
			SchemaException.ensure(isValue());
			UFTValueNd result = ((UFTValueNd)value);
			return result;
		}
		/// <summary>
		/// The branches are empty, so the only effect is the error raised through Err.errM when the
		/// tag is none of 0, 1 or 2.
		/// </summary>
		public virtual void match()
		{
			if (isEntity())
			{
			}
			else
			{
				if (isFun())
				{
				}
				else
				{
					if (isValue())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		/// <summary>
		/// Works like match but also calls the accessor of the matching variant and discards its
		/// result, so that accessor's tag check and cast are run.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isEntity())
			{
				asEntity();
			}
			else
			{
				if (isFun())
				{
					asFun();
				}
				else
				{
					if (isValue())
					{
						asValue();
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		public override string ToString()
		{
			string result;
			if (isEntity())
			{
				result = "entity(" + asEntity() + ")";
			}
			else
			{
				if (isFun())
				{
					result = "fun(" + asFun() + ")";
				}
				else
				{
					if (isValue())
					{
						result = "value(" + asValue() + ")";
					}
					else
					{
						throw SchemaException.err();
					}
				}
			}
			return result;
		}
		public virtual bool eq(UFTCtxElemKind obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					if (variant == obj.variant && (value == null && obj.value == null || value != null && obj.value != null && value.Equals(obj.value)))
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is UFTCtxElemKind && eq(((UFTCtxElemKind)obj));
			return result;
		}
		/// <summary>
		/// hash stays 0 until the first call. The tag part is variant * (variant - 79) + 1601,
		/// which gives 1601, 1523 and 1447 for tags 0, 1 and 2, and it is XORed with the value's
		/// hash, with strings hashed by StringImpl.hashCode. A computed 0 is replaced by TYPE_HASH
		/// so the cache test does not treat it as missing.
		/// </summary>
		public override int GetHashCode()
		{
			int code;
			if (hash == 0)
			{
				code = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					object data = value;
					code ^= (data is string ? StringImpl.hashCode((string)data) : data.GetHashCode());
				}
				else
				{
					code ^= TYPE_HASH;
				}
				hash = code != 0 ? code : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}

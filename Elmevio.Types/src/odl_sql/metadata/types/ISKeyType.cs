/*
 * Tagged value with three cases: primary and unique carry nothing, and foreign carries the ISQName
 * it refers to. The variant number selects the case (0 primary, 1 unique, 2 foreign). The is
 * methods test the variant, and asForeign reads the payload only after checking it. Primary and
 * unique are shared singletons, while each createForeign call builds a new object.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISKeyType
	//--- Package: types
	
	public class ISKeyType : ImmObject
	{
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private const int TYPE_HASH = 673392047;
		
		/// <summary>
		/// Shared instances returned by createPrimary and createUnique, so two primary or two
		/// unique kinds are also the same reference.
		/// </summary>
		private static readonly ISKeyType CONST_PRIMARY = new ISKeyType(0x0);
		private static readonly ISKeyType CONST_UNIQUE = new ISKeyType(0x1);
		private ISKeyType(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
			return ;
		}
		private ISKeyType(int variant, System.Object value)
		{
			this.hash = 0;
			// Variants that carry a payload must have a value, so createForeign(null) fails here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
			return ;
		}
		public static ISKeyType createPrimary()
		{
			ISKeyType res = CONST_PRIMARY;
			return res;
		}
		public static ISKeyType createUnique()
		{
			ISKeyType res = CONST_UNIQUE;
			return res;
		}
		public static ISKeyType createForeign(ISQName value)
		{
			ISKeyType res = new ISKeyType(0x2, value);
			return res;
		}
		public static ISKeyType mkForeign(System.String name, System.String schema, System.String packageNameOrNull)
		{
			// Builds the target name first, so ISQName.create rejects a null name or schema before
			// any key type exists.
			ISKeyType res = ISKeyType.createForeign(ISQName.create(name, schema, packageNameOrNull));
			return res;
		}
		public virtual bool isPrimary()
		{
			bool res = variant == 0x0;
			return res;
		}
		public virtual bool isUnique()
		{
			bool res = variant == 0x1;
			return res;
		}
		public virtual bool isForeign()
		{
			bool res = variant == 0x2;
			return res;
		}
		public virtual ISQName asForeign()
		{
			// Reading the payload of a primary or unique kind throws instead of returning null.
			SchemaException.ensure(isForeign());
			ISQName res = (ISQName) value;
			return res;
		}
		/// <summary>
		/// Only checks that the variant is one of the three known cases. It throws for any other
		/// value and otherwise does nothing.
		/// </summary>
		public virtual void match()
		{
			if (isPrimary())
			{
				return ;
			}
			if (isUnique())
			{
				return ;
			}
			if (isForeign())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (isPrimary())
			{
				return ;
			}
			if (isUnique())
			{
				return ;
			}
			if (isForeign())
			{
				// Same as match, except that the foreign case also reads the payload. This runs
				// the check in asForeign and the ISQName cast.
				this.asForeign();
				return ;
			}
			throw ocean.common.Err.errM(this);
		}
		public  override System.String ToString()
		{
			
			System.String res;
			if (isPrimary())
			{
				res = "primary";
			}
			else if (isUnique())
			{
				res = "unique";
			}
			else if (isForeign())
			{
				res = "foreign(" + asForeign() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return res;
		}
		public virtual bool eq(ISKeyType obj)
		{
			bool res;
			if (obj == null)
			{
				res = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				res = true;
			}
			else
			{
				// The variants must match, and the payloads must be both null or equal by Equals.
				// For foreign kinds, Equals delegates to ISQName's field-by-field comparison.
				res = variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
			}
			return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool res = (obj is ISKeyType) && eq((ISKeyType) obj);
			return res;
		}
		public  override int GetHashCode()
		{
			int res;
			if (hash == 0)
			{
				// Base hash from the variant alone: 0 gives 1601, 1 gives 1523, 2 gives 1447.
				// Kinds without a payload then XOR in TYPE_HASH, and foreign kinds XOR in the
				// target's hash.
				res = variant * (variant - 0x4f) + 0x641;
				if (value != null)
				{
					System.Object val = value;
					res = res ^ (!(val is System.String)?val.GetHashCode():((System.String) val).GetHashCode());
				}
				else
				{
					res ^= TYPE_HASH;
				}
				
				// Zero is stored as TYPE_HASH so the lazy check above treats the hash as computed.
				hash = (res != 0)?res:TYPE_HASH;
			}
			res = hash;
			return res;
		}
	}
}

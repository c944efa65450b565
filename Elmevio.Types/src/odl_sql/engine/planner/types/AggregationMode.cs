/*
 * Three-valued enumeration of aggregation modes (flat, nested, mixed), stored as the int 0, 1 or
 * 2. The constructor is private and the create methods return the shared constants, so each mode
 * has one instance, although eq compares only the variant number. match, ToString and the
 * is-methods all branch on that number. An unknown value throws in match and in ToString.
 */
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using Err = ocean.common.Err;
using System;
using schema.runtime.err;
using Schema_runtime_err = schema.runtime.err;
namespace elmevio.odl_sql.engine.planner.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationMode:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = (-762459259);
		
		/// <summary>
		/// 0 for flat, 1 for nested, 2 for mixed; the is-methods test these exact numbers.
		/// </summary>
		private readonly int variant;
		
		private AggregationMode(int variant)
		{
			this.variant = variant;
		}
		
		public static AggregationMode createFlat()
		{
			return CONST_FLAT;
		}
		
		public static AggregationMode createNested()
		{
			return CONST_NESTED;
		}
		
		public static AggregationMode createMixed()
		{
			return CONST_MIXED;
		}
		
		/// <summary>
		/// Does nothing for the three known variants and throws Err.errM for any other value.
		/// </summary>
		public virtual void  match()
		{
			if (isFlat())
			{
				/* Empty */
			}
			else if (isNested())
			{
				/* Empty */
			}
			else if (isMixed())
			{
				/* Empty */
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual bool isFlat()
		{
			return variant == 0;
		}
		
		public virtual bool isNested()
		{
			return variant == 1;
		}
		
		public virtual bool isMixed()
		{
			return variant == 2;
		}
		
		public override System.String ToString()
		{
			System.String caseExpr_name;
			if (isFlat())
			{
				caseExpr_name = "flat";
			}
			else
			{
				if (isNested())
				{
					caseExpr_name = "nested";
				}
				else
				{
					if (isMixed())
					{
						caseExpr_name = "mixed";
					}
					else
					{
						// Unreachable for the three constants, which cover every variant the
						// create methods return.
						throw SchemaException.err();
					}
				}
			}
			
			return caseExpr_name;
		}
		
		public virtual bool eq(AggregationMode obj)
		{
			// Compares variant numbers, so any two instances of the same mode are equal.
			return obj == null?false:variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is AggregationMode) && eq((AggregationMode) obj);
		}
		
		public override int GetHashCode()
		{
			// Addition binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
			// For 0, 1 and 2 the bracket gives 1601, 1523 and 1447, so the three modes hash
			// differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		private static readonly AggregationMode CONST_FLAT = new AggregationMode(0);
		private static readonly AggregationMode CONST_NESTED = new AggregationMode(1);
		private static readonly AggregationMode CONST_MIXED = new AggregationMode(2);
	}
}

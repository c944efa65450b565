/*
 * Four-valued kind naming a data source: none, ms, oracle or xml, mapped to variants 0 through 3
 * and held in one shared instance each. The factories return these shared instances, the is
 * methods compare the variant, and ToString maps each variant to its lower-case name. Equality and
 * hashing depend only on the variant, so two instances with the same variant are interchangeable.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2051284409;
		/// <summary>
		/// Fixed at construction; only 0 to 3 are created here, and match and ToString throw for
		/// any other value.
		/// </summary>
		private readonly int variant;
		private DataSourceKind(int variant)
		{
			this.variant = variant;
		}
		private static readonly DataSourceKind CONST_NONE = new DataSourceKind(0);
		public static DataSourceKind createNone()
		{
			DataSourceKind result = CONST_NONE;
			return result;
		}
		private static readonly DataSourceKind CONST_MS = new DataSourceKind(1);
		public static DataSourceKind createMs()
		{
			DataSourceKind result = CONST_MS;
			return result;
		}
		private static readonly DataSourceKind CONST_ORACLE = new DataSourceKind(2);
		public static DataSourceKind createOracle()
		{
			DataSourceKind result = CONST_ORACLE;
			return result;
		}
		private static readonly DataSourceKind CONST_XML = new DataSourceKind(3);
		public static DataSourceKind createXml()
		{
			DataSourceKind result = CONST_XML;
			return result;
		}
		/// <summary>
		/// Tests the variants in order; the empty branches let a known variant pass with no effect,
		/// and only an unknown one reaches Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isMs())
			{
			}
			else if (isOracle())
			{
			}
			else if (!isXml())
				throw ocean.common.Err.errM(this);
		}
		public virtual bool isNone()
		{
			bool result = (variant == 0 ? 1:0) != 0;
			return result;
		}
		public virtual bool isMs()
		{
			bool result = (variant == 1 ? 1:0) != 0;
			return result;
		}
		public virtual bool isOracle()
		{
			bool result = (variant == 2 ? 1:0) != 0;
			return result;
		}
		public virtual bool isXml()
		{
			bool result = (variant == 3 ? 1:0) != 0;
			return result;
		}
		
		public override System.String ToString()
		{
			System.String result;
			if (isNone())
			{
				result = "none";
			}
			else if (isMs())
			{
				result = "ms";
			}
			else if (isOracle())
			{
				result = "oracle";
			}
			else if (isXml())
			{
				result = "xml";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		/// <summary>
		/// Null returns false; otherwise a single int comparison decides, so no reference check is
		/// needed.
		/// </summary>
		public virtual bool eq(DataSourceKind obj)
		{
			bool result;
			if ((System.Object) obj == null)
			{
				result = false;
			}
			else
			{
				result = (variant == obj.variant)?true:false;
			}
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is DataSourceKind) && this.eq((DataSourceKind) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// Worked values before the XOR: none 1601, ms 1*(-78)+1601 = 1523, oracle 2*(-77)+1601 =
		/// 1447, xml 3*(-76)+1601 = 1373, so the four kinds get distinct hashes.
		/// </summary>
		public override int GetHashCode()
		{
			int result = ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}

/*
 * Two-valued kind, fetchAll or rowLimit, stored as an int variant (0 and 1) in two shared
 * instances that the factory methods hand out, so repeated calls return the same object. The is
 * methods test the variant, while match and ToString throw for any value outside these two.
 * Equality and hashing use the variant alone.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataLimitKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 737740101;
		private readonly int variant;
		private DataLimitKind(int variant)
		{
			this.variant = variant;
		}
		private static readonly DataLimitKind CONST_FETCHALL = new DataLimitKind(0);
		public static DataLimitKind createFetchAll()
		{
			DataLimitKind result = CONST_FETCHALL;
			return result;
		}
		private static readonly DataLimitKind CONST_ROWLIMIT = new DataLimitKind(1);
		public static DataLimitKind createRowLimit()
		{
			DataLimitKind result = CONST_ROWLIMIT;
			return result;
		}
		/// <summary>
		/// Does nothing for a known variant; it only throws through Err.errM when the variant is
		/// neither 0 nor 1.
		/// </summary>
		public virtual void  match()
		{
			if (isFetchAll())
			{
			}
			else if (!isRowLimit())
				throw ocean.common.Err.errM(this);
		}
		public virtual bool isFetchAll()
		{
			bool result = (variant == 0 ? 1:0) != 0;
			return result;
		}
		public virtual bool isRowLimit()
		{
			bool result = (variant == 1 ? 1:0) != 0;
			return result;
		}
		
		public override System.String ToString()
		{
			System.String result;
			if (isFetchAll())
			{
				result = "fetchAll";
			}
			else if (isRowLimit())
			{
				result = "rowLimit";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		public virtual bool eq(DataLimitKind obj)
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
			bool result = ((obj is DataLimitKind) && this.eq((DataLimitKind) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// Not cached because it is cheap: fetchAll gives 0*(0-79)+1601 = 1601 ^ TYPE_HASH, and
		/// rowLimit gives 1*(1-79)+1601 = 1523 ^ TYPE_HASH.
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

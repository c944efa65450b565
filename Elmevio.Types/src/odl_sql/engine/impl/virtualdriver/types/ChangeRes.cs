/*
 * Immutable pair of a ColNames list and a ColsChangeMap; create and each set method require both
 * to be non-null. The set methods return a new ChangeRes with one field replaced and the other
 * carried over by reference. Equality asks each field's own eq. The hash code mixes both fields'
 * hash codes and is cached on first use. ToString renders {colNames=..., changeMap=...} using each
 * field's own ToString.
 */
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChangeRes : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash code, and the fallback when mixing gives zero.
		/// </summary>
		private const int TYPE_HASH = -835752272;
		 
		/// <summary>
		/// Cached hash code; zero stands for not computed yet.
		/// </summary>
		private int hash;
		private readonly elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames colNames;
		private readonly elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap changeMap;
		
		private ChangeRes(elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames colNames, elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap changeMap)
		{
			 
			this.hash = 0;
			this.colNames = colNames;
			this.changeMap = changeMap;
		}
		
		/// <summary>
		/// colNames is checked before changeMap through SchemaException.ensure, so when both are
		/// null the first check is the one reached.
		/// </summary>
		public static elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes create(elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames colNames, elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap changeMap)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( colNames == null? false: true ) );
			}
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( changeMap == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes obj = new elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes ( colNames, changeMap );
			return obj;
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames getColNames()
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames val_ = colNames;
			return val_;
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap getChangeMap()
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap val_ = changeMap;
			return val_;
		}
		
		/// <summary>
		/// Keeps this object's changeMap and pairs it with the given colNames in a new instance.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes setColNames(elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames colNames)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( colNames == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes ( colNames, changeMap );
			return res;
		}
		
		/// <summary>
		/// Mirror of setColNames: keeps colNames and takes the given changeMap.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes setChangeMap(elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap changeMap)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( changeMap == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes ( colNames, changeMap );
			return res;
		}
		
		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes && eq ( (elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes) obj );
			return res;
		}
		
		public virtual bool eq(elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes obj)
		{
			// Null is unequal and the same reference is equal; otherwise colNames must match by
			// ColNames.eq before changeMap is compared by its own eq.
			bool res = obj == null? false: this == obj? true: elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes.eqColNames ( this, obj ) && elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes.eqChangeMap ( this, obj );
			return res;
		}
		
		/// <summary>
		/// Null on both sides counts as equal and null on one side as unequal; otherwise
		/// ColNames.eq decides by comparing the backing arrays.
		/// </summary>
		private static bool eqColNames(elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes o1, elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes o2)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames v1 = o1.getColNames ();
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames v2 = o2.getColNames ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && v1.eq ( v2 );
						return res;
			}}
		}
		
		private static bool eqChangeMap(elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes o1, elmevio.odl_sql.engine.impl.virtualdriver.types.ChangeRes o2)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap v1 = o1.getChangeMap ();
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColsChangeMap v2 = o2.getChangeMap ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && v1.eq ( v2 );
						return res;
			}}
		}
		
		public override string ToString()
		{
			StringBuffer sb0 = new StringBuffer ();
			{
				sb0.append ( "{" );
				sb0.append ( "colNames=" );
				sb0.append ( this.getColNames () );
				sb0.append ( ", " );
				sb0.append ( "changeMap=" );
				sb0.append ( this.getChangeMap () );
				sb0.append ( "}" );
				string res = sb0.ToString ();
				return res;
			}
		}
		
		/// <summary>
		/// Computed once as TYPE_HASH XOR (colNames hash + offset) XOR (changeMap hash + offset),
		/// and stored as TYPE_HASH if that gives zero. Both fields are read without a null test,
		/// relying on create and the setters having rejected null. The cache assumes the fields'
		/// hash codes stay the same after construction.
		/// </summary>
		public override int GetHashCode()
		{
			{
				int hashcode;
				if ( hash == 0 )
				{
					hashcode = TYPE_HASH;
					hashcode ^= colNames.GetHashCode () + 2135788280;
					hashcode ^= changeMap.GetHashCode () + -2076004292;
					hash = ( hashcode == 0? TYPE_HASH: hashcode );
				}
				;
				return hash;
			}
		}
		
		/// <summary>
		/// Runs ObjectImpl.clone, then returns the shallow copy from base.MemberwiseClone, which
		/// shares colNames and changeMap with this instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;" )]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone ( this );
			object res = base.MemberwiseClone ();
			return res;
		}
	}
	
}

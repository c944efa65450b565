/*
 * Tagged value with three cases, told apart by variant: 0 for none, 1 for groupElem and 2 for
 * aggr, and only aggr carries a SqlAggrKind in value. The two payload-free cases are shared static
 * instances, while createAggr builds a new object each time, so aggr elements must be compared
 * with eq or Equals rather than by reference. The is methods test the tag, asAggr checks it before
 * casting, and ToString, match and matchUnpack branch on the same three tests in the same order.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggrElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1593367264;
		 
		private int hash;
		/// <summary>
		/// A single shared instance returned by every createNone call; CONST_GROUPELEM below plays
		/// the same role for createGroupElem.
		/// </summary>
		private static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem CONST_NONE = new AggrElem(0);
		private static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem CONST_GROUPELEM = new AggrElem(1);
		private readonly int variant;
		private readonly object value;
		
		/// <summary>
		/// Used only for the payload-free variants, so value stays null.
		/// </summary>
		private AggrElem(int variant)
		{
			 
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload constructor; value must be non-null, which is checked through
		/// SchemaException.ensure before the fields are set.
		/// </summary>
		private AggrElem(int variant, object value)
		{
			 
			this.hash = 0;
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( value == null? false: true ) );
			}
			this.variant = variant;
			this.value = value;
		}
		
		public static elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem createNone()
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem res = elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.CONST_NONE;
			return res;
		}
		
		public static elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem createGroupElem()
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem res = elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem.CONST_GROUPELEM;
			return res;
		}
		
		public static elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem createAggr(elmevio.odl_sql.sql.types.SqlAggrKind value)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem ( 2, value );
			return res;
		}
		
		public virtual bool isNone()
		{
			bool res = variant == 0? true: false;
			return res;
		}
		
		public virtual bool isGroupElem()
		{
			bool res = variant == 1? true: false;
			return res;
		}
		
		public virtual bool isAggr()
		{
			bool res = variant == 2? true: false;
			return res;
		}
		
		/// <summary>
		/// Valid only on an aggr element; the isAggr check runs through SchemaException.ensure
		/// before value is cast to SqlAggrKind.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlAggrKind asAggr()
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( this.isAggr () );
			}
			elmevio.odl_sql.sql.types.SqlAggrKind res = (elmevio.odl_sql.sql.types.SqlAggrKind) value;
			return res;
		}
		
		/// <summary>
		/// Walks the three cases with empty bodies; only an element whose variant is outside 0 to 2
		/// reaches Err.errM.
		/// </summary>
		public virtual void match()
		{
			if ( this.isNone () )
			{}
			else
				if ( this.isGroupElem () )
				{}
				else
					if ( this.isAggr () )
					{}
					else
					{
						throw ocean.common.Err.errM ( this );
					}
		}
		
		/// <summary>
		/// Like match, but for aggr it also calls asAggr, which runs the variant check and the cast
		/// again.
		/// </summary>
		public virtual void matchUnpack()
		{
			if ( this.isNone () )
			{}
			else
				if ( this.isGroupElem () )
				{}
				else
					if ( this.isAggr () )
					{
						this.asAggr ();
					}
					else
					{
						throw ocean.common.Err.errM ( this );
					}
		}
		
		/// <summary>
		/// Gives none, groupElem, or aggr( followed by the kind's own text and a closing
		/// parenthesis.
		/// </summary>
		public override string ToString()
		{
			if ( this.isNone () )
			{
				string res = "none";
				return res;
			}
			else
				if ( this.isGroupElem () )
				{
					string res = "groupElem";
					return res;
				}
				else
					if ( this.isAggr () )
					{
						string res = ( new StringBuffer (  ).append ( ( new StringBuffer (  ).append ( "aggr(" ).append ( this.asAggr () ).ToString () ) ).append ( ")" ).ToString () );
						return res;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err ();
					}
		}
		
		public virtual bool eq(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem obj)
		{
			// The tags must match. The values match when both are null, or when value.Equals
			// accepts the other element's value.
			bool res = obj == null? false: this == obj? true: variant == obj.variant && ( value == null? obj.value == null: obj.value != null && value.Equals ( obj.value ) );
			return res;
		}
		
		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem && eq ( (elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem) obj );
			return res;
		}
		
		public override int GetHashCode()
		{
			{
				int hashcode;
				if ( hash == 0 )
				{
					// Per-variant base: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 =
					// 1523, and variant 2 gives 2*(2-79)+1601 = 1447. A payload's hash is XORed
					// in, while payload-free elements take TYPE_HASH instead; as in the other
					// types, a zero result is stored as TYPE_HASH and the value is cached.
					hashcode = ( variant * ( variant - 79 ) + 1601 );
					if ( value != null )
					{{
								hashcode ^= ( value is string? StringImpl.hashCode ( (string) value ): value.GetHashCode () );
					}}
					else
					{
						hashcode ^= TYPE_HASH;
					}
					hash = ( hashcode == 0? TYPE_HASH: hashcode );
				}
				;
				return hash;
			}
		}
		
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

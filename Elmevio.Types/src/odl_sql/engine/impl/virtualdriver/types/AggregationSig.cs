/*
 * List of AggrElem values backed by an ObjectArray. Every edit (add, put, insert, remove, move,
 * concat) wraps the array returned by the matching ObjectArray call in a new AggregationSig, while
 * this object keeps its own arr reference. add, put and insert refuse null elements through
 * SchemaException.ensure, and get casts stored entries back to AggrElem. Equality and the hash
 * code come from the backing array, and ToString lists the elements in brackets.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationSig : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty signature built on ObjectArray.ZERO; the public constructor produces an
		/// equal one.
		/// </summary>
		public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig EMPTY = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig();
		
		/// <summary>
		/// Backing store; only the constructors assign it, so an instance always refers to the
		/// array it was built with.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private AggregationSig(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			
			this.arr = arr;
		}
		
		public AggregationSig()
			: this ( schema.runtime.@internal.datatypes.ObjectArray.ZERO )
		{}
		
		public virtual bool eq(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig obj)
		{
			// Delegates entirely to the backing array's Equals, so whatever equality ObjectArray
			// defines decides the result.
			bool res = arr.Equals ( obj.arr );
			return res;
		}
		
		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig && eq ( (elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig) obj );
			return res;
		}
		
		public virtual int size()
		{
			int res = arr.size ();
			return res;
		}
		
		/// <summary>
		/// Requires a non-null element; the new signature wraps the array that arr.add returns.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig add(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig ( arr.add ( elem ) );
			return res;
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig put(int i, elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig ( arr.put ( i, elem ) );
			return res;
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig insert(int pos, elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig ( arr.insert ( pos, elem ) );
			return res;
		}
		
		/// <summary>
		/// Removal and move take only positions, so they carry no element check; how invalid
		/// positions are handled is up to ObjectArray.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig remove(int index)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig ( arr.remove ( index ) );
			return res;
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig move(int oldpos, int newpos)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = new elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig ( arr.move ( oldpos, newpos ) );
			return res;
		}
		
		/// <summary>
		/// Appends obj's elements in order by repeated add, and each step makes a new signature:
		/// [none, groupElem] concat [aggr(k)] gives [none, groupElem, aggr(k)]. If obj is empty the
		/// loop does not run and this same instance is returned.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig concat(elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig obj)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggregationSig res = this;
			{
				for ( int i = 0; i < obj.size (); i++ )
				{
					res = res.add ( obj.get ( i ) );
				}
				;
				return res;
			}
		}
		
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem get(int ix)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem res = (elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem) arr.get ( ix );
			return res;
		}
		
		/// <summary>
		/// Returns whatever position ObjectArray.find reports for elem.
		/// </summary>
		public virtual int find(elmevio.odl_sql.engine.impl.virtualdriver.types.AggrElem elem)
		{
			int res = arr.find ( elem );
			return res;
		}
		
		/// <summary>
		/// The separator goes only between elements: three elements render as [a, b, c] and an
		/// empty signature as [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb0 = new StringBuffer ();
			{
				sb0.append ( "[" );
				{
					for ( int i = 0; i < this.size (); i++ )
					{
						sb0.append ( this.get ( i ) );
						{
							if ( i < this.size () - 1 )
							{
								sb0.append ( ", " );
							}
						}
					}
					;
					sb0.append ( "]" );
					string res = sb0.ToString ();
					return res;
				}
			}
		}
		
		/// <summary>
		/// Taken from the backing array, so it stays consistent with eq, which also looks only at
		/// arr.
		/// </summary>
		public override int GetHashCode()
		{
			{
				int res = arr.GetHashCode ();
				return res;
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

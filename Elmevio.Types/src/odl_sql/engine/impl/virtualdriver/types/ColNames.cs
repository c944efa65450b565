/*
 * Ordered list of column-name strings backed by an ObjectArray, built the same way as
 * AggregationSig: each edit returns a new ColNames wrapping the array produced by the matching
 * ObjectArray call. add, put and insert require non-null elements, get casts entries back to
 * string, and equality and hashing come from the backing array.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColNames : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, equal to one made by the public constructor.
		/// </summary>
		public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames EMPTY = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		/// <summary>
		/// Private, so a backing array enters a ColNames only through the public constructor (ZERO)
		/// or an edit method.
		/// </summary>
		private ColNames(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			
			this.arr = arr;
		}
		
		public ColNames()
			: this ( schema.runtime.@internal.datatypes.ObjectArray.ZERO )
		{}

		public virtual bool eq(elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames obj)
		{
			bool res = arr.Equals ( obj.arr );
			return res;
		}

		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames && eq ( (elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames) obj );
			return res;
		}

		public virtual int size()
		{
			int res = arr.size ();
			return res;
		}

		/// <summary>
		/// elem must be non-null; the result wraps the array from arr.add, and this list keeps its
		/// own reference.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames add(string elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames ( arr.add ( elem ) );
			return res;
		}

		/// <summary>
		/// Null is refused before ObjectArray.put sees i and elem; what happens at an invalid i is
		/// up to ObjectArray.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames put(int i, string elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames ( arr.put ( i, elem ) );
			return res;
		}

		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames insert(int pos, string elem)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( elem == null? false: true ) );
			}
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames ( arr.insert ( pos, elem ) );
			return res;
		}

		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames remove(int index)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames ( arr.remove ( index ) );
			return res;
		}

		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames move(int oldpos, int newpos)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = new elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames ( arr.move ( oldpos, newpos ) );
			return res;
		}

		/// <summary>
		/// Adds obj's names after this list's names, in order, with one add per element: [a, b]
		/// concat [c, d] gives [a, b, c, d]. An empty obj returns this same instance.
		/// </summary>
		public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames concat(elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames obj)
		{
			elmevio.odl_sql.engine.impl.virtualdriver.types.ColNames res = this;
			{
				for ( int i = 0; i < obj.size (); i++ )
				{
					res = res.add ( obj.get ( i ) );
				}
				;
				return res;
			}
		}

		/// <summary>
		/// Casts the stored entry back to string.
		/// </summary>
		public virtual string get(int ix)
		{
			string res = (string) arr.get ( ix );
			return res;
		}

		/// <summary>
		/// Returns whatever position ObjectArray.find reports for elem.
		/// </summary>
		public virtual int find(string elem)
		{
			int res = arr.find ( elem );
			return res;
		}

		/// <summary>
		/// Writes [ then the names joined by ", " then ]; two names give [a, b] and no names give
		/// [].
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
		/// Uses only the backing array, which matches eq.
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

/*
 * Holds an immutable dictionary of ArgName values keyed by each value's name, stored in an
 * ObjectRecord. put and remove leave this instance's map field as it is and return a new
 * ArgNamesDict around the record that the map operation returns. create hands out the shared EMPTY
 * instance as the starting point. eq compares sizes and then looks up every element of this
 * dictionary in the other by key. GetHashCode XORs the element hashes, so iteration order affects
 * neither equality nor the hash.
 */
using java.lang;
using java.util;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ArgNamesDict : ImmObject
	{
		// Constructor
		private ArgNamesDict(ObjectRecord map)
		{
			// The map is fixed at construction. The hash starts at 0, which GetHashCode treats as
			// not yet computed.
			this.hash = 0;
			this.map = map;
		}
		
		/// <summary>
		/// The parameterless constructor starts from ObjectRecord.ZERO. Only EMPTY is built this
		/// way.
		/// </summary>
		private ArgNamesDict() : this(ObjectRecord.ZERO)
		{
		}
		
		// Comparison
		public virtual bool eq(ArgNamesDict obj)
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
					// Different sizes settle the result at once. With equal sizes, finding every
					// key of this dictionary in the other with an equal value is enough.
					if (this.map.size() != obj.map.size())
					{
						result = false;
					}
					else
					{
						result = true;
						Iterator fieldEnumerator = this.map.iterator();
						while (fieldEnumerator.hasNext())
						{
							object value = ((ObjectRecord.Entry)fieldEnumerator.next()).value;
							ArgName x = castElem(value);
							// The lookup key is the element's own name, the same key put used to
							// store it. A null from tryGet is treated as "key absent".
							ArgName y = obj.tryGet(this.getKey(x));
							if (y == null)
							{
								result = false;
								break;
							}
							
							if (!eqElem(x, y))
							{
								result = false;
								break;
							}
						}
					}
				}
			}
			
			return result;
		}
		
		private static bool eqElem(ArgName o1, ArgName o2)
		{
			bool result;
			if (o1 == null)
			{
				result = o2 == null;
			}
			else
			{
				result = o2 != null && o1.eq(o2);
			}
			
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is ArgNamesDict && this.eq((ArgNamesDict)obj);
			return result;
		}
		
		/// <summary>
		/// Asks the record directly whether a field with this key exists.
		/// </summary>
		public virtual bool hasKey(string key)
		{
			bool result = this.map.hasField(key);
			return result;
		}
		
		private static ArgName castElem(object obj)
		{
			ArgName result = (ArgName)obj;
			return result;
		}
		
		
		// Dictionary functions
		public virtual ArgName tryGet(string key)
		{
			// The cast assumes every stored value is an ArgName, which holds because put is the
			// only method that adds entries.
			ArgName result = (ArgName)this.map.get(key);
			return result;
		}
		
		public virtual ArgName[] getAll()
		{
			// The element order in the returned array follows the record's iterator, not the order
			// of insertion.
			int n = this.map.size();
			if (n < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			
			ArgName[] result = new ArgName[n];
			int i = 0;
			Iterator fieldEnumerator = this.map.iterator();
			while (fieldEnumerator.hasNext())
			{
				object value = ((ObjectRecord.Entry)fieldEnumerator.next()).value;
				result[i++] = castElem(value);
			}
			
			return result;
		}
		
		public virtual int size()
		{
			int result = this.map.size();
			return result;
		}
		
		
		// "With" methods
		public virtual ArgNamesDict put(ArgName elem)
		{
			// The element and its name must be non-null. An existing entry under the same name is
			// handled by ObjectRecord.put.
			SchemaException.ensure(elem != null && this.getKey(elem) != null);
			ArgNamesDict result = new ArgNamesDict(this.map.put(this.getKey(elem), (object)elem));
			return result;
		}
		
		private string getKey(ArgName elem)
		{
			System.String key = elem.getName();
			return key;
		}
		
		
		public virtual ArgNamesDict remove(string key)
		{
			SchemaException.ensure(key != null);
			// Removal goes through ObjectRecord.removeKey and returns a new dictionary around its
			// result.
			ArgNamesDict result = new ArgNamesDict(this.map.removeKey(key));
			return result;
		}
		
		
		// ToString
		public override string ToString()
		{
			ArgName[] arr = this.getAll();
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("[");
			// Two entries named a and b print as "[{name=a}, {name=b}]" in iterator order. An
			// empty dictionary prints "[]".
			for (int i = 0; i < arr.Length; i++)
			{
				builder.append((object)arr[i]);
				if (i < this.size() - 1)
				{
					builder.append(", ");
				}
			}
			
			builder.append("]");
			System.String result = builder.ToString();
			
			return result;
		}
		
		
		// HashCode
		private const int TYPE_HASH = 1300278664;
		private readonly ObjectRecord map;
		private int hash = 0;
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starting from 0 and XOR-ing each value's hash gives the same result in any
				// order. This matches eq, which ignores order.
				int h = 0;
				Iterator fieldEnumerator = this.map.iterator();
				while (fieldEnumerator.hasNext())
				{
					object value = ((ObjectRecord.Entry)fieldEnumerator.next()).value;
					h = h ^ (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
				}
				
				// An empty dictionary, or elements whose hashes cancel out, gives h = 0. TYPE_HASH
				// is stored then, so the cache is never left at zero.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy: the clone shares the same map reference and cached hash.
			object result = base.MemberwiseClone();
			return result;
		}
		
		// Constants
		public static readonly ArgNamesDict EMPTY = new ArgNamesDict();
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ArgNamesDict create()
		{
			// Every call returns the same EMPTY reference, so empty dictionaries created this way
			// are identical objects.
			ArgNamesDict result = ArgNamesDict.EMPTY;
			return result;
		}
		
	} // end of class: ArgNamesDict
} // end of package: elmevio.logic.intf.types

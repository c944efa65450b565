/*
 * Keeps an ordered list of CSortItem values in a private ObjectArray, treated as immutable: each
 * change returns a new CSortItems over the array that the ObjectArray call gives back, and this
 * instance keeps its own reference. The add, put and insert methods refuse a null element via
 * SchemaException.ensure. Equality and GetHashCode defer entirely to the wrapped array.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.@internal.datatypes;

	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CSortItems : ImmObject
	{
		public static readonly CSortItems EMPTY = new CSortItems();

		
		private CSortItems(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public CSortItems() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(CSortItems obj)
		{
			bool rv = this.arr.Equals(obj.arr);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CSortItems && this.eq((CSortItems)obj)) ? true : false;
			
			return rv;
		}

		public virtual int size()
		{
			int rv;
			rv = this.arr.size();
			
			return rv;
		}

		public virtual CSortItems add(CSortItem elem)
		{
			SchemaException.ensure(elem != null);
			CSortItems rv = new CSortItems(this.arr.add(elem));
			
			return rv;
		}

		public virtual CSortItems put(int i, CSortItem elem)
		{
			SchemaException.ensure(elem != null);
			CSortItems rv = new CSortItems(this.arr.put(i, elem));
			
			return rv;
		}

		public virtual CSortItems insert(int pos, CSortItem elem)
		{
			SchemaException.ensure(elem != null);
			CSortItems rv = new CSortItems(this.arr.insert(pos, elem));
			
			return rv;
		}

		public virtual CSortItems remove(int index)
		{
			CSortItems rv = new CSortItems(this.arr.remove(index));
			
			return rv;
		}

		public virtual CSortItems move(int oldpos, int newpos)
		{
			CSortItems rv = new CSortItems(this.arr.move(oldpos, newpos));
			
			return rv;
		}

		/// <summary>
		/// Folds obj into this list one element at a time with add, creating one intermediate list
		/// per element; with an empty obj the result is this instance itself.
		/// </summary>
		public virtual CSortItems concat(CSortItems obj)
		{
			CSortItems rv = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rv = rv.add(obj.get(i));
			}
			
			return rv;
		}

		/// <summary>
		/// Casts the stored object back to CSortItem; the index is passed straight to
		/// ObjectArray.get.
		/// </summary>
		public virtual CSortItem get(int ix)
		{
			CSortItem rv = (CSortItem)this.arr.get(ix);
			
			return rv;
		}

		public virtual int find(CSortItem elem)
		{
			int rv = this.arr.find(elem);
			
			return rv;
		}

		/// <summary>
		/// Renders as a bracketed, comma-separated list using each item's own ToString, for example
		/// [{item=..., expr=...}, {item=..., expr=...}]; an empty list gives [].
		/// </summary>
		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			String rv = sb.ToString();
			
			return rv;
		}

		public override int GetHashCode()
		{
			int rv = this.arr.GetHashCode();
			return rv;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly ObjectArray arr;
	}
}

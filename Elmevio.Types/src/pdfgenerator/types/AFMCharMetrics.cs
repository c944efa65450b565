/*
 * Holds an immutable, ordered list of AFMCharMetric values stored in an ObjectArray. Each editing
 * method (add, put, insert, remove, move) wraps the ObjectArray returned by the matching array
 * operation in a new AFMCharMetrics. add, put and insert reject null elements. Equality and
 * hashing are delegated to the underlying array.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMCharMetrics : ImmObject
	{
		/// <summary>
		/// Shared empty list, backed by ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly AFMCharMetrics EMPTY = new AFMCharMetrics();
		static AFMCharMetrics()
		{
			EMPTY = new AFMCharMetrics();
		}
		private readonly ObjectArray arr;
		private AFMCharMetrics(ObjectArray arr)
		{
			this.arr = arr;
		}

		public AFMCharMetrics()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Compares the backing arrays; obj is dereferenced without a check, and Equals guards this
		/// with its type test.
		/// </summary>
		public virtual bool eq(AFMCharMetrics obj)
		{
			bool res = this.arr.Equals(obj.arr);
			return res;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMCharMetrics && this.eq((AFMCharMetrics)obj);
			return res;
		}

		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}

		/// <summary>
		/// Returns a new list with elem appended; a null elem fails the ensure check.
		/// </summary>
		public virtual AFMCharMetrics add(AFMCharMetric elem)
		{
			SchemaException.ensure(elem != null);
			AFMCharMetrics that = new AFMCharMetrics(this.arr.add(elem));
			return that;
		}

		public virtual AFMCharMetrics put(int i, AFMCharMetric elem)
		{
			SchemaException.ensure(elem != null);
			AFMCharMetrics that = new AFMCharMetrics(this.arr.put(i, elem));
			return that;
		}

		public virtual AFMCharMetrics insert(int pos, AFMCharMetric elem)
		{
			SchemaException.ensure(elem != null);
			AFMCharMetrics that = new AFMCharMetrics(this.arr.insert(pos, elem));
			return that;
		}

		public virtual AFMCharMetrics remove(int index)
		{
			AFMCharMetrics that = new AFMCharMetrics(this.arr.remove(index));
			return that;
		}

		public virtual AFMCharMetrics move(int oldpos, int newpos)
		{
			AFMCharMetrics that = new AFMCharMetrics(this.arr.move(oldpos, newpos));
			return that;
		}

		/// <summary>
		/// Appends obj's elements in order, one add per element, building a new list at each step.
		/// For example, [a] concat [b, c] gives [a, b, c]; an empty obj returns this instance
		/// itself.
		/// </summary>
		public virtual AFMCharMetrics concat(AFMCharMetrics obj)
		{
			AFMCharMetrics res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}

			return res;
		}

		public virtual AFMCharMetric get(int ix)
		{
			AFMCharMetric res = (AFMCharMetric)this.arr.get(ix);
			return res;
		}

		public virtual int find(AFMCharMetric elem)
		{
			int res = this.arr.find(elem);
			return res;
		}

		/// <summary>
		/// Elements are joined with ", " inside brackets, so an empty list prints as "[]" and two
		/// metrics print as "[{...}, {...}]".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.Append(this.get(i));
				if (i < this.size() - 1)
				{
					buf.Append(", ");
				}
			}

			buf.Append("]");
			string res = buf.ToString();
			return res;
		}

		/// <summary>
		/// Uses the backing array's hash, matching eq, which also compares the arrays.
		/// </summary>
		public override int GetHashCode()
		{
			int res = this.arr.GetHashCode();
			return res;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	} // end of class: AFMCharMetrics
} // end of namespace: elmevio.pdfgenerator.types

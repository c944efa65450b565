/*
 * Holds an immutable, ordered list of AFMKernPair values backed by an ObjectArray. Each change
 * (add, put, insert, remove, move) wraps the ObjectArray returned by the array operation in a new
 * AFMKernPairs. Null elements are refused on add, put and insert. Equality and GetHashCode both
 * come from the backing array, so they stay consistent.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMKernPairs : ImmObject
	{
		/// <summary>
		/// Shared empty instance on ObjectArray.ZERO, the same backing as a list built with the
		/// public constructor.
		/// </summary>
		public static readonly AFMKernPairs EMPTY = new AFMKernPairs();
		static AFMKernPairs()
		{
			EMPTY = new AFMKernPairs();
		}
		private readonly ObjectArray arr;
		private AFMKernPairs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public AFMKernPairs()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must be non-null here; Equals ensures this with its type test before calling.
		/// </summary>
		public virtual bool eq(AFMKernPairs obj)
		{
			bool res = this.arr.Equals(obj.arr);
			return res;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMKernPairs && this.eq((AFMKernPairs)obj);
			return res;
		}

		public virtual int size()
		{
			int res = this.arr.size();
			return res;
		}

		public virtual AFMKernPairs add(AFMKernPair elem)
		{
			SchemaException.ensure(elem != null);
			AFMKernPairs that = new AFMKernPairs(this.arr.add(elem));
			return that;
		}

		/// <summary>
		/// Replaces the element at index i in a new list; index checking is left to
		/// ObjectArray.put.
		/// </summary>
		public virtual AFMKernPairs put(int i, AFMKernPair elem)
		{
			SchemaException.ensure(elem != null);
			AFMKernPairs that = new AFMKernPairs(this.arr.put(i, elem));
			return that;
		}

		public virtual AFMKernPairs insert(int pos, AFMKernPair elem)
		{
			SchemaException.ensure(elem != null);
			AFMKernPairs that = new AFMKernPairs(this.arr.insert(pos, elem));
			return that;
		}

		public virtual AFMKernPairs remove(int index)
		{
			AFMKernPairs that = new AFMKernPairs(this.arr.remove(index));
			return that;
		}

		public virtual AFMKernPairs move(int oldpos, int newpos)
		{
			AFMKernPairs that = new AFMKernPairs(this.arr.move(oldpos, newpos));
			return that;
		}

		/// <summary>
		/// Adds each element of obj in order through add, so [p] concat [q, r] yields [p, q, r].
		/// When obj is empty, this same instance is returned.
		/// </summary>
		public virtual AFMKernPairs concat(AFMKernPairs obj)
		{
			AFMKernPairs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}

			return res;
		}

		public virtual AFMKernPair get(int ix)
		{
			AFMKernPair res = (AFMKernPair)this.arr.get(ix);
			return res;
		}

		public virtual int find(AFMKernPair elem)
		{
			int res = this.arr.find(elem);
			return res;
		}

		/// <summary>
		/// Prints "[]" when empty; otherwise elements are separated by ", " with no trailing
		/// separator, because the comma is skipped after the last index.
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
		/// Delegates to the array's hash so that lists equal under eq hash alike.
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
	} // end of class: AFMKernPairs
} // end of namespace: elmevio.pdfgenerator.types

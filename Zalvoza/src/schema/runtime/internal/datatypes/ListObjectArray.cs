/*
 * Stores a list as a singly linked chain of ListEntry nodes. head holds the last element, and each
 * prev link points one position toward index 0. add puts a new node ahead of head. put and insert
 * copy only the nodes from head back to the target position and share the untouched prefix with
 * the original list. Reads go through an index array built lazily from the chain and cached per
 * instance. Hashes are cached per node and fold each element together with its 1-based position.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using java.lang;

namespace schema.runtime.@internal.datatypes
{
	public sealed class ListObjectArray
	{
		[Inner, JavaFlags(34)]
		private class ListEntry
		{
			[JavaFlags(2)]
			public ListEntry(ListObjectArray owner, ListObjectArray.ListEntry prev, Object o)
				: base()
			{
				this.owner = owner;
				ObjectImpl.getClass(owner);
				this.hash = 0;
				this.prev = prev;
				this.o = o;
			}

			/// <summary>
			/// s is the 1-based size of the list that ends at this node, so the previous node is
			/// asked with s - 1. The chain starts from 123. At each node, (num &amp; elemHash) |
			/// (~num &amp; sizeHash) takes elemHash bits where num has 1s and sizeHash bits
			/// elsewhere, and that value is XORed into num. For s = 1, sizeHash is 1*0+41 = 41.
			/// </summary>
			public virtual int getTailHash(int s)
			{
				int num;
				if (this.hash == 0)
				{
					if (this.prev != null)
					{
						num = this.prev.getTailHash(s - 1);
					}
					else
					{
						num = 123;
					}
					int sizeHash = s * (s - 1) + 41;
					Object o = this.o;
					// Strings hash through StringImpl.hashCode instead of GetHashCode, and null
					// elements hash to 0.
					int elemHash = (o == null) ? 0 : (!(o is string)) ? o.GetHashCode() : StringImpl.hashCode((string)o);
					num ^= num & elemHash | (num ^ -1) & sizeHash;
					// A zero result is replaced by sizeHash so that 0 keeps meaning not yet
					// computed.
					this.hash = ((num != 0) ? num : sizeHash);
				}
				int result = this.hash;
				return result;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				Object result = base.MemberwiseClone();
				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = ObjectImpl.jloToString(this);
				return result;
			}

			public ListObjectArray.ListEntry prev;

			public Object o;

			private int hash;

			private ListObjectArray owner;
		}

		private ListObjectArray()
		{
			this.arr = null;
			this.head = null;
			this.count = 0;
		}

		private ListObjectArray(ListObjectArray.ListEntry head, int size)
		{
			this.arr = null;
			this.head = head;
			this.count = size;
		}

		public int size()
		{
			int result = this.count;
			return result;
		}

		public object get(int i)
		{
			SchemaException.ensure(i >= 0 && i < this.count);
			// Built on first read. Instances from put, insert or add start with arr null and build
			// their own.
			if (this.arr == null)
			{
				this.buildArray();
			}
			object result = this.arr[i];
			return result;
		}

		private void buildArray()
		{
			this.arr = new object[this.count];
			ListObjectArray.ListEntry listEntry = this.head;
			// Walks back from head, filling positions from count - 1 down to 0.
			for (int i = this.count - 1; i >= 0; i += -1)
			{
				this.arr[i] = listEntry.o;
				listEntry = listEntry.prev;
			}
		}

		public ListObjectArray put(int i, object v)
		{
			if (i < 0 || i >= this.count)
			{
				string text = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("ListObjectArray.put index=").append(i).ToString()).append(", range = [0,").ToString()).append(this.count).ToString()).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(text);
			}
			// Copies head, then copyTail copies count - i - 1 more nodes back to position i and
			// returns that copy. For example, count 3 and i 0 copies positions 2, 1 and 0.
			// Everything behind the last copy stays shared.
			ListObjectArray.ListEntry last = this.copy(this.head);
			ListObjectArray.ListEntry listEntry = this.copyTail(last, this.count - i - 1);
			// Only a freshly copied node is changed, and its cached hash is still 0, so no stored
			// hash becomes outdated.
			listEntry.o = v;
			ListObjectArray result = new ListObjectArray(last, this.count);
			return result;
		}

		public ListObjectArray @add(object o)
		{
			// The new node becomes head and links to the current head, so the old list is
			// unchanged and shares every node.
			ListObjectArray result = new ListObjectArray(new ListObjectArray.ListEntry(this, this.head, o), this.count + 1);
			return result;
		}

		public ListObjectArray insert(int i, object o)
		{
			if (i < 0 || i > this.count)
			{
				string text = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("ListObjectArray.insert index=").append(i).ToString()).append(", range = [0,").ToString()).append(this.count).ToString()).append("]").ToString();
				throw new ArrayIndexOutOfBoundsException(text);
			}
			ListObjectArray result;
			if (i == this.count)
			{
				result = this.@add(o);
			}
			else
			{
				ListObjectArray.ListEntry last = this.copy(this.head);
				ListObjectArray.ListEntry listEntry = this.copyTail(last, this.count - i - 1);
				// The new node goes just before the copy at position i, taking index i and
				// shifting the copied nodes up by one. For example, count 3 and i 1 turns [a, b,
				// c] into [a, o, b, c].
				ListObjectArray.ListEntry prev = new ListObjectArray.ListEntry(this, listEntry.prev, o);
				listEntry.prev = prev;
				result = new ListObjectArray(last, this.count + 1);
			}
			return result;
		}

		private ListObjectArray.ListEntry copy(ListObjectArray.ListEntry entry)
		{
			ListObjectArray.ListEntry result = new ListObjectArray.ListEntry(this, entry.prev, entry.o);
			return result;
		}

		private ListObjectArray.ListEntry copyTail(ListObjectArray.ListEntry last, int numElems)
		{
			for (int i = 0; i < numElems; i++)
			{
				// Each step replaces the current copy's prev link with a copy of the node behind
				// it, then moves to that copy.
				ListObjectArray.ListEntry listEntry = this.copy(last.prev);
				last.prev = listEntry;
				last = listEntry;
			}
			ListObjectArray.ListEntry result = last;
			return result;
		}

		public override bool Equals(Object objOrNull)
		{
			bool result;
			if (objOrNull != this && (objOrNull == null || !(objOrNull is ListObjectArray) || ((ListObjectArray)objOrNull).count != this.count || !this.equalsAllElem((ListObjectArray)objOrNull)))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private bool equalsAllElem(ListObjectArray other)
		{
			ListObjectArray.ListEntry listEntry = this.head;
			ListObjectArray.ListEntry otherEntry = other.head;
			// Both chains are walked from head together. otherEntry advances in the loop header
			// and listEntry at the end of the body.
			for (; listEntry != null && otherEntry != null; otherEntry = otherEntry.prev)
			{
				// A null element matches only null.
				if (listEntry.o == null)
				{
					if (otherEntry.o != null)
					{
						bool result = false;
						return result;
					}
				}

				else
				{
					if (!listEntry.o.Equals(otherEntry.o))
					{
						bool result2 = false;
						return result2;
					}
				}

				listEntry = listEntry.prev;
			}
			// True only when both chains ran out together.
			bool result3 = listEntry == otherEntry;
			return result3;
		}

		public override int GetHashCode()
		{
			int result;
			if (this.head == null)
			{
				// The empty list hashes to 123, the same base value that getTailHash starts from.
				result = 123;
			}
			else
			{
				result = this.head.getTailHash(this.count);
			}
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = ObjectImpl.jloToString(this);
			return result;
		}

		public static readonly ListObjectArray ZERO = new ListObjectArray();

		/// <summary>
		/// Cached index view of the chain, null until get first needs it.
		/// </summary>
		private object[] arr;

		private ListObjectArray.ListEntry head;

		private int count;
	}
}

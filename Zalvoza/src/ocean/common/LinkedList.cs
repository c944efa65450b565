/*
 * Keeps objects in a circular doubly linked list built around one sentinel Entry, head, whose next
 * is the first element and whose prev is the last; an empty list is head linked to itself. Every
 * insert goes through addBefore and every removal through removeEntry, and both keep n_sizeL in
 * step with the links. ListItr walks forward from head.next, uses that count rather than the
 * sentinel to know when to stop, and can delete the element it last returned.
 */
using System;
using com.ms.vjsharp.cor;
namespace ocean.common
{
	public class LinkedList
	{
		/// <summary>
		/// Sentinel whose obj is null; it is not counted in n_sizeL and getFirst, getLast and
		/// ListItr never return it.
		/// </summary>
		private LinkedList.Entry head;
		private int n_sizeL;
		public LinkedList()
		{
			n_sizeL = 0;
			head = new LinkedList.Entry(null, null, null);
			// Pointing both links at head itself lets addBefore and removeEntry splice without
			// null checks at either end.
			head.next = head.prev = head;
		}
		public virtual object getFirst()
		{
			if (n_sizeL == 0)
			{
				throw new java.util.NoSuchElementException();
			}
			object objectT = head.next.obj;
			return objectT;
		}
		public virtual object getLast()
		{
			if (n_sizeL == 0)
			{
				throw new java.util.NoSuchElementException();
			}
			object objectT = head.prev.obj;
			return objectT;
		}
		public virtual object removeFirst()
		{
			object objectT = head.next.obj;
			// On an empty list head.next is head, so removeEntry throws NoSuchElementException
			// before anything changes.
			this.removeEntry(head.next);
			object result = objectT;
			return result;
		}
		public virtual object removeLast()
		{
			object objectT = head.prev.obj;
			this.removeEntry(head.prev);
			object result = objectT;
			return result;
		}
		private void removeEntry(LinkedList.Entry e)
		{
			// Refusing the sentinel is what makes removeFirst and removeLast on an empty list, and
			// ListItr.remove without a preceding next, fail.
			if (e == head)
			{
				throw new java.util.NoSuchElementException();
			}
			// Only the neighbours are rewired; e keeps its own next and prev.
			e.prev.next = e.next;
			e.next.prev = e.prev;
			n_sizeL--;
		}
		public virtual int size()
		{
			int result = n_sizeL;
			return result;
		}
		public virtual bool isEmpty()
		{
			int size = (n_sizeL != 0) ? 0 : 1;
			bool result = size != 0;
			return result;
		}
		public virtual void addFirst(object o)
		{
			// Inserting before the current first entry places o right after head.
			this.addBefore(o, head.next);
		}
		public virtual void addLast(object o)
		{
			// Inserting before head puts o after the current last entry; add does the same.
			this.addBefore(o, head);
		}
		public virtual void add(object o)
		{
			this.addBefore(o, head);
		}
		private void addBefore(object o, LinkedList.Entry e)
		{
			// The new entry is linked to e and e.prev first, then both neighbours are pointed at
			// it.
			LinkedList.Entry entry = new LinkedList.Entry(o, e, e.prev);
			entry.prev.next = entry;
			entry.next.prev = entry;
			n_sizeL++;
		}
		public virtual bool remove(object o)
		{
			Err.errN(o);
			for (LinkedList.Entry entry = head.next; entry != head; entry = entry.next)
			{
				// Only the first entry whose obj equals o is removed; Equals is called on o, so
				// entries holding null are compared without calling a method on them.
				if (o.Equals(entry.obj))
				{
					this.removeEntry(entry);
					return true;
				}
			}
			bool result = false;
			return result;
		}
		public virtual void clear()
		{
			// Only the sentinel is reset; the old entries become unreachable from head.
			head.next = head.prev = head;
			n_sizeL = 0;
		}
		public virtual java.util.Iterator iterator()
		{
			java.util.Iterator result = new LinkedList.ListItr(this);
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
		[JavaFlags(58)]
		private sealed class Entry
		{
			[JavaFlags(2)]
			public object obj;
			[JavaFlags(2)]
			public LinkedList.Entry next;
			[JavaFlags(2)]
			public LinkedList.Entry prev;
			public Entry(object obj, LinkedList.Entry next, LinkedList.Entry prev)
			{
				this.obj = obj;
				this.next = next;
				this.prev = prev;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
			public object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return result;
			}
		}
		[JavaInterfaces("1;java/util/Iterator;"), JavaFlags(50), Inner]
		private sealed class ListItr : java.util.Iterator
		{
			private int lastIndex;
			private LinkedList.Entry nextEntry;
			private LinkedList.Entry lastReturned;
			private LinkedList this__outer;
			public bool hasNext()
			{
				// The list's size is read on each call, so adds or removals made directly on the
				// list during iteration shift where iteration stops.
				int hasMore = (lastIndex == this__outer.n_sizeL) ? 0 : 1;
				bool result = hasMore != 0;
				return result;
			}
			public object next()
			{
				if (lastIndex == this__outer.n_sizeL)
				{
					throw new java.util.NoSuchElementException();
				}
				lastReturned = nextEntry;
				nextEntry = nextEntry.next;
				lastIndex++;
				object objectT = lastReturned.obj;
				return objectT;
			}
			public void remove()
			{
				try
				{
					// lastReturned is head before the first next() and after each remove, so a
					// remove there is reported as IllegalStateException.
					this__outer.removeEntry(lastReturned);
				}
				catch (java.util.NoSuchElementException)
				{
					throw new java.lang.IllegalStateException();
				}
				if (nextEntry == lastReturned)
				{
					nextEntry = lastReturned.next;
				}
				else
				{
					// The list shrank by one, so lastIndex drops too: with 3 entries and 2
					// returned, remove leaves size 2 and lastIndex 1, so one more next() is still
					// allowed.
					lastIndex--;
				}
				lastReturned = this__outer.head;
			}
			[JavaFlags(2)]
			public ListItr(LinkedList n)
				: base()
			{
				this__outer = n;
				lastIndex = 0;
				nextEntry = this__outer.head.next;
				lastReturned = this__outer.head;
			}
			[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return result;
			}
		}
	}
}

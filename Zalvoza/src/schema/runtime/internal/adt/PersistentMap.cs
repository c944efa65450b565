/*
 * Keeps key/value entries in a BalancedTree ordered by a Comparator, which defaults to one that
 * delegates to Utilities.callCompareTo. Each lookup, insert or removal builds a Traverser bound to
 * this map. The Traverser compares the searched key with each node's entry key to steer the
 * descent. Changing calls return a new PersistentMap over the tree that BalancedTree returns and
 * pass the comparator along, leaving this instance's fields unchanged.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.@internal.tree;
using java.lang;
using java.util;

namespace schema.runtime.@internal.adt
{
	public class PersistentMap
	{
		[Inner]
		[JavaInterfaces("1;schema/runtime/internal/tree/BalancedTreeGuide;"), JavaFlags(34)]
		private class Traverser : BalancedTreeGuide
		{
			public virtual BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				PersistentMapEntry persistentMapEntry = (PersistentMapEntry)node.@object;
				// Uses the owning map's comparator against the node's key: a negative result goes
				// left, zero stops here, and a positive result goes right.
				int num = this.owner.comparator.compare(this.key, persistentMapEntry.key);
				BalancedTreeGuide.Answer result;
				if (num < 0)
				{
					result = new BalancedTreeGuide.Answer(-1, this);
				}
				else
				{
					if (num == 0)
					{
						result = new BalancedTreeGuide.Answer(0, null);
					}
					else
					{
						result = new BalancedTreeGuide.Answer(1, this);
					}
				}
				return result;
			}

			[JavaFlags(2)]
			public Traverser(PersistentMap owner, Object key)
			{
				this.owner = owner;
				ObjectImpl.getClass(owner);
				this.key = key;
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

			private readonly Object key;

			private PersistentMap owner;
		}

		[JavaFlags(42)]
		[JavaInterfaces("1;java/util/Comparator;")]
		private class DefaultComparator : Comparator
		{
			public virtual int compare(Object o1OrNull, Object o2OrNull)
			{
				int result = Utilities.callCompareTo(o1OrNull, o2OrNull);
				return result;
			}

			[JavaFlags(2)]
			[JavaFlags(2)]
			public DefaultComparator()
				: base()
			{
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
		}

		/// <summary>
		/// Shared comparator for maps built with the no-argument constructor.
		/// </summary>
		private static Comparator DEFAULT_COMPARATOR = new DefaultComparator();

		private readonly BalancedTree tree;

		private readonly Comparator comparator;

		private PersistentMap(BalancedTree tree, Comparator comparator)
			: base()
		{
			this.tree = tree;
			this.comparator = comparator;
		}

		public PersistentMap(Comparator comparator) : this((BalancedTree)null, comparator)
		{
		}

		public PersistentMap() : this(PersistentMap.DEFAULT_COMPARATOR)
		{
		}

		public virtual PersistentMap put(PersistentMapEntry entry)
		{
			// The traverser is bound to this map, so the insertion is ordered by this map's
			// comparator, and the new map keeps the same comparator.
			PersistentMap result = new PersistentMap(BalancedTree.insert(this.tree, new PersistentMap.Traverser(this, entry.key), entry), this.comparator);
			return result;
		}

		public virtual PersistentMap put(Object key, Object value)
		{
			PersistentMap result = this.put(new PersistentMapEntry(key, value));
			return result;
		}

		public virtual Object @get(Object key)
		{
			PersistentMapEntry persistentMapEntry = (PersistentMapEntry)BalancedTree.get(this.tree, new PersistentMap.Traverser(this, key));
			// Yields null both for an absent key and for a key stored with a null value; contains
			// tells the two apart.
			Object result = (persistentMapEntry != null) ? persistentMapEntry.value : null;
			return result;
		}

		public virtual bool contains(Object key)
		{
			bool result = BalancedTree.contains(this.tree, new PersistentMap.Traverser(this, key));
			return result;
		}

		public virtual Iterator getIterator()
		{
			Iterator result = new BalancedTreeJavaIterator(this.tree);
			return result;
		}

		public virtual PersistentMap @remove(Object key)
		{
			PersistentMap result;
			// An absent key returns this same instance rather than a new map.
			if (this.contains(key))
			{
				result = new PersistentMap(BalancedTree.remove(this.tree, new PersistentMap.Traverser(this, key)), this.comparator);
			}
			else
			{
				result = this;
			}
			return result;
		}

		public override bool Equals(Object objOrNull)
		{
			bool result;
			// Equal when it is the same reference, or another PersistentMap with the same keys and
			// matching values. The comparators themselves are not compared.
			if (objOrNull != this && (objOrNull == null || !(objOrNull is PersistentMap) || !this.eqMap((PersistentMap)objOrNull)))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private bool eqMap(PersistentMap map)
		{
			// First pass: every key here must be present in the other map, tested with the other
			// map's comparator.
			Iterator iterator = this.getIterator();
			while (iterator.hasNext())
			{
				PersistentMapEntry persistentMapEntry = (PersistentMapEntry)iterator.next();
				if (!map.contains(persistentMapEntry.key))
				{
					bool result = false;
					return result;
				}
			}
			// Second pass: every key of the other map must be present here, by this map's
			// comparator, with a matching value.
			Iterator iterator2 = map.getIterator();
			while (iterator2.hasNext())
			{
				PersistentMapEntry otherEntry = (PersistentMapEntry)iterator2.next();
				// A null value stored under a key in this map matches only a null value in the other map.
				Object value = this.@get(otherEntry.key);
				if (!this.contains(otherEntry.key) || (value == null ? otherEntry.value != null : !value.Equals(otherEntry.value)))
				{
					bool result2 = false;
					return result2;
				}
			}
			bool result3 = true;
			return result3;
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
	}
}

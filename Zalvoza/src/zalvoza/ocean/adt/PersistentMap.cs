using System;

using com.ms.vjsharp.cor;
using zalvoza.ocean.common;
using zalvoza.ocean.tree;

namespace zalvoza.ocean.adt {

/// <summary>
/// A persistent key->value map. In equals a standard Java
/// comparison of objects is used (not one of ocean's Comparators).
///<p>
/// Objects stored as keys in this map must be naturally ordered, i.e. they
/// should implement Comparable.
///@end natural
/// </summary>
public class PersistentMap {

  /// <summary>
  /// Default comparator that uses standard Comparable interface.
  ///</summary>
  [JavaFlags(42)]
  [JavaInterfaces("1;java/util/Comparator;")]
  private class DefaultComparator : java.util.Comparator {
  public virtual int compare (Object o1, Object o2) {
    int result = com.ms.vjsharp.util.Utilities.callCompareTo(
        com.ms.vjsharp.lang.ComparableCast.genCastToComparable(o1),
        o2);
    return result;
  }
  [JavaFlags(2)]
  [JavaFlags(2)]
  public DefaultComparator() {
  }
  }
  //......  below the end of inner class DefaultComparator








  /// <summary>
  /// This inner class defines a Guide so that this balanced tree map can
  /// easily be traversed.
  ///</summary>
  [JavaFlags(34)]
  [InnerAttribute]
  [JavaInterfaces("1;zalvoza/ocean/tree/BalancedTreeGuide;")]
  private class Traverser : BalancedTreeGuide {

    private readonly Object key;
    private PersistentMap gg;

    /// <summary>
    /// Note that we're not really expecting values stored in nodes
    /// to have balanced trees as their keys.
    ///</summary>
    public virtual BalancedTreeGuide.Answer whereToGo (BalancedTree node) {
      PersistentMapEntry entry = (PersistentMapEntry) node.@object;
      // The key being looked up is the first argument, so the comparator's sign tells which way to
      // go from this node's key.
      int cmp = gg.comparator.compare(key, entry.key);

      if (cmp < 0) {
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.LEFT,
            this);
      } else if (cmp == 0) {
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.HERE,
            null);
      } else {
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.RIGHT,
            this);
      }
    }

    [JavaFlags(2)]
    public Traverser(PersistentMap a, Object key) {
      // The outer map is stored first and then checked for null, so the comparator is read only
      // through a non-null map.
      gg = a; if (a == null) throw new java.lang.NullPointerException();
      this.key = key;
    }
  }
  //......  below the end of inner class Traverser





  private static java.util.Comparator DEFAULT_COMPARATOR = new DefaultComparator();

  private readonly BalancedTree tree;
  private readonly java.util.Comparator comparator;

  // a precondition: comparator and defaultComparator are never null
  private PersistentMap (BalancedTree tree, java.util.Comparator comparator) {
    this.tree = tree;
    this.comparator = comparator;
  }


  public PersistentMap (java.util.Comparator comparator)
      : this((BalancedTree)null, comparator) {
  }

  /// <summary>
  /// This constructor relies on DEFAULT_COMPARATOR, which every map needs to be non-null.
  /// </summary>
  public PersistentMap () : this(DEFAULT_COMPARATOR) {
  }





  /// <summary>
  /// Returns a new map w/ the given item replaced in the map. A map does not
  /// contain duplicate keys, i.e. if the heckler with the skin is mapped
  /// to "my skin"
  /// and you put in the item (heckler with the skin, "face") then the value
  /// for (heckler with the skin) will be "face".
  ///</summary>
  /// <param name="entry">the key -> value mapping to put.</param>
  public virtual PersistentMap put (PersistentMapEntry entry) {
    // immutability is upheld b/c entry is immutable.
    PersistentMap result = new PersistentMap(
        BalancedTree.insert(tree,
          new Traverser(this, entry.key),
          entry),
        comparator);

    return result;
  }



  /// <summary>
  /// Returns a new map with the given key -> value mapping in the map.
  /// The new map contains a key -> value mapping.
  ///</summary>
  /// <param name="key">any key.</param>
  /// <param name="value">anything.</param>
  public virtual PersistentMap put (Object key, Object value) {
    // An existing key is replaced in the tree, not duplicated, because the traverser stops on an
    // equal key.
    PersistentMap result = put(new PersistentMapEntry(key, value));
    return result;
  }



  /// <summary>
  /// @return returns the value associated with the key. If no such key
  /// in the map, returns null.
  ///</summary>
  /// <param name="key">the key whom to look for.</param>
  public virtual Object get (Object key) {
    // search for element
    PersistentMapEntry foundEntry =
        (PersistentMapEntry) BalancedTree.get(tree, new Traverser(this, key));

    // A stored null value and a missing key both give null here; use contains() to tell them
    // apart.
    Object result = foundEntry != null ? foundEntry.value : null;
    return result;
  }


  /// <summary>
  /// Check if this contains a key.
  ///</summary>
  /// <param name="key">the key to look for.</param>
  public virtual bool contains (Object key) {
    bool result = BalancedTree.contains(tree, new Traverser(this, key));
    return result;
  }


  /// <summary>
  /// Get an iterator over this map set. The iterator will iterate
  /// map entries.
  ///@end natural
  /// </summary>
  public virtual java.util.Iterator getIterator () {
    java.util.Iterator it = new BalancedTreeJavaIterator(tree);
    return it;
  }


  /// <summary>
  /// Returns a new map with the given key removed from this map.
  ///</summary>
  /// <param name="key">to remove the value for.</param>
  public virtual PersistentMap remove (Object key) {
    PersistentMap result;
    // When the key is absent, the map itself is returned rather than asking the tree to remove a
    // node that is not there.
    if (contains(key)) {
      result = new PersistentMap(BalancedTree.remove(tree,
          new Traverser(this, key)), comparator);
    } else {
      result = this;
    }
    return result;
  }


  /// <summary>
  /// Returns true if this map and another map contain the same mappings.
  /// </summary>
  public override bool Equals (Object obj) {
    bool result = (obj == this) || (obj != null
        && obj is PersistentMap && this.eqMap(((PersistentMap)obj)));
    return result;
  }

  /// <summary>
  /// Keys are compared with this map's comparator, while values are compared with Equals.
  /// </summary>
  private bool eqMap (PersistentMap map) {
    java.util.Iterator answer = getIterator();
    // The first pass checks that every key here is also in the other map.
    while (answer.hasNext()) {
      PersistentMapEntry entry = (PersistentMapEntry)answer.next();
      if (!map.contains(entry.key)) {
        return false;
      }
    }

    java.util.Iterator mapAnswer = map.getIterator();
    while (mapAnswer.hasNext()) {
      PersistentMapEntry entry = (PersistentMapEntry)mapAnswer.next();
      // The second pass checks the other direction and compares values. A null value stored here
      // for a shared key makes this call throw.
      if (!contains(entry.key) || !get(entry.key).Equals(entry.value)) {
        return false;
      }
    }

    return true;
  }
}







  [JavaInterfaces("1;zalvoza/ocean/tree/BalancedTreeObject;")]
  public class PersistentMapEntry : BalancedTreeObject {

    public readonly Object key;
    public readonly Object value;

    public PersistentMapEntry (Object key, Object value) {
      this.key = key;
      this.value = value;
    }




    /// <summary>
    /// This is the dummy implementation of the interface method. In this
    /// case the balanced tree is naturally balanced, so this operation is
    /// not applicable. Returns this object unchanged.
    ///</summary>
    ///@end natural
    public virtual BalancedTreeObject update (
        BalancedTreeObject newLeft, BalancedTreeObject newRight) {
      // Map entries carry no per-subtree data, so the same entry is reused unchanged.
      return this;
    }

    public virtual Object getContent () {
      return this;
    }


    public override string ToString () {
      String result = "PMEntry{" + key + " -> " + value + "}";
      return result;
    }
  }
}

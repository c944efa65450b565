using System;
using com.ms.vjsharp.cor;
using zalvoza.ocean.tree;
using zalvoza.ocean.common;

namespace zalvoza.ocean.adt {

/// <summary>
/// An array that allows add/remove operations and where each array method
/// returns a new modified array, leaving the old one unchanged.
///<p>
/// The operation that puts a new value in a particular index is "set",
/// not to be mismatched with "insert".
///<p>
/// Naturally, a persistent array is immutable. However, any JavaTrueImmutable
/// object within the array object may be mutable. Nonetheless, this situation
/// is not threatening unless the mutability is used.
///<p>
/// Implementation differs from the naive impl due to use of trees.
/// Adding a new element takes O(log(nElems)) time. And don't forget that
/// this is a persistent data structure.
/// </summary>
public class PersistentArray {

  /// <summary>
  /// The array is represented as a tree, where we save for each subtree both
  /// its size (and keep information balanced).
  /// </summary>
  private readonly BalancedTree tree;

  private PersistentArray (BalancedTree tree) {
    this.tree = tree;
  }


  /// <summary>
  /// Create an empty array.
  /// </summary>
  public PersistentArray () : this((BalancedTree) null) {
  }



  /// <summary>
  /// Returns a number of elements in this array.
  ///@end natural
  /// </summary>
  public virtual int size () {
    // The root entry's treeSize counts every entry in the whole tree, so the size is read off the
    // root in constant time; a null tree is the empty array.
    return tree == null ? 0 : ((ArrayEntry)tree.@object).treeSize;
  }


  /// <summary>
  /// Get an iterator over this presistent array. The iterator will iterate
  /// objects (not ArrayEntries).
  ///@end natural
  /// </summary>
  public virtual java.util.Iterator getIterator () {
    java.util.Iterator it = new BalancedTreeJavaIterator(tree);
    return it;
  }



  /// <summary>
  /// Insert the specified element in the specified array index; everything
  /// after the specified index is moved down by one. Thus, at the end of
  /// the operation, the element at the specified position is the specified
  /// element.
  ///</summary>
  /// <param name="index">the index at which to put the specified element.
  /// Need be at most <code>size()</code>,
  /// in which case the value would be appended to the array.</param>
  /// <param name="value">the value to be put in.</param>
  public virtual PersistentArray insert (int index, Object value) {
    int n = size();
    // index == size is allowed here, unlike get/set/remove, so that insert can append at the end.
    if (index < 0 || index > n) {
      String msg = "PersistentArray.insert index=" + index +
        ", range = [0," + n + "]";
      throw new java.lang.ArrayIndexOutOfBoundsException(msg);
    }

    // The new entry is built with size 0; the tree is expected to recompute the real count through
    // update() as it rebuilds the path.
    BalancedTree newTree = BalancedTree.insert(tree,
        Traverser.insert(index), new ArrayEntry(0, value));
    return new PersistentArray(newTree);
  }



  /// <summary>
  /// Replaces the element at the specified index with the specified element.
  /// The elements are not shifted. First, the value at the specified location
  /// is deleted, then the new value is inserted at the specified location.
  ///</summary>
  /// <param name="value">the value to put. Don't put an arbitrary null.</param>
  /// <param name="index">the index to put the value at. The index should be
  /// valid 0<= index < size(). </param>
  public virtual PersistentArray @set (int index, Object value) {
    int n = size();
    if (index < 0 || index >= n) {
      String msg = "PersistentArray.put index=" + index +
        ", range = [0," + n + ")";
      throw new java.lang.ArrayIndexOutOfBoundsException(msg);
    }

    // Remove runs before insert so the index still names the same slot; with n = 3 and index 1,
    // the array shrinks to 2 and the value goes back in at position 1.
    PersistentArray result1 = remove(index);
    // After one removal the size must be exactly one less than before.
    Err.ensure(result1.size() + 1 == n);
    PersistentArray result2 = result1.insert(index, value);
    return result2;
  }


  /// <summary>
  /// Removes a value at the specified index and shifts everything after this
  /// index up by one.
  ///</summary>
  /// <param name="index">the index value to be removed. It should satisfy
  /// 0 <= index < size().</param>
  public virtual PersistentArray @remove (int index) {
    int n = size();
    if (index < 0 || index >= n) {
      String msg = "PersistentArray.remove index=" + index +
        ", range = [0," + n + ")";
      throw new java.lang.ArrayIndexOutOfBoundsException(msg);
    }

    // Traverser.find stops on the node whose left subtree holds exactly index entries, which is
    // the index-th element in order.
    return new PersistentArray(BalancedTree.remove(tree,
        Traverser.find(index)));
  }




  /// <summary>
  /// Get the value from this immutable array.
  ///</summary>
  /// <param name="index">the array index. 0<=index < size() should hold.</param>
  /// <returns>the element at the specified position in this array.</returns>
  public virtual Object get (int index) {
    int n = size();
    if (index < 0 || index >= n) {
      String msg = "PersistentArray.get index=" + index +
        ", range = [0," + n + ")";
      throw new java.lang.ArrayIndexOutOfBoundsException(msg);
    }

    Object result = BalancedTree.get(tree, Traverser.find(index));
    return result;
  }






  /// <summary>
  /// Each array is represented as an ordered binary tree. This seems the more
  /// elegant way of implementing array in this situation.
  /// </summary>
  [JavaFlags(42)]
  [JavaInterfaces("1;zalvoza/ocean/tree/BalancedTreeObject;")]
  private class ArrayEntry : BalancedTreeObject {

    [JavaFlags(18)]
    public readonly int treeSize;
    private readonly Object content;

    [JavaFlags(2)]
    public ArrayEntry(int size, Object content) {
      treeSize = size;
      this.content = content;
    }





    /// <summary>
    /// This is the method of BalancedTreeObject interface. It is called
    /// by the balanced tree construction method.
    /// </summary>
    public virtual BalancedTreeObject update (
          BalancedTreeObject newLeft, BalancedTreeObject newRight) {
      // The count includes this node itself, plus each child's count when that child is present.
      int newSize = 1;
      if (newLeft != null) newSize += ((ArrayEntry)newLeft).treeSize;
      if (newRight != null) newSize += ((ArrayEntry)newRight).treeSize;

      // A new entry is returned rather than changing this one, because old trees may still share
      // this entry.
      BalancedTreeObject newObject = new ArrayEntry(newSize, content);
      return newObject;
    }

    public virtual Object getContent () {
      Object result = content;
      return result;
    }
  }
  //......  below the end of inner class ArrayEntry






  /// <summary>
  /// Used to traverse the ordered binary tree representing an array.
  /// The exact field is little context-y: if true this is for the find
  /// operation, otherwise for insert operation.
  /// </summary>
  [JavaFlags(42)]
  [JavaInterfaces("1;zalvoza/ocean/tree/BalancedTreeGuide;")]
  private class Traverser : BalancedTreeGuide {

    private readonly bool exact;
    private readonly int index;

    public virtual BalancedTreeGuide.Answer whereToGo (BalancedTree node) {
      int left = node.left != null
          ? ((ArrayEntry)node.left.@object).treeSize
          : 0;

      // In find mode, a node with exactly index entries to its left is the target element.
      if (exact && left == index) {
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.HERE,
            null);

      } else if (left < index) {
        // Going right skips the left subtree and this node, so the index is rebased. With left = 3
        // and index = 5, the search goes on for index 1 in the right subtree.
        BalancedTreeGuide newTraverser = new Traverser(index - (left + 1),
            exact);
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.RIGHT,
            newTraverser);

      } else {
        // In insert mode an equal count also goes left, so the new entry ends up just before the
        // element that now holds that index.
        return new BalancedTreeGuide.Answer(BalancedTreeGuide.LEFT,
            this);
      }
    }


    // the constructor and two factory methods make uniform use of
    // this class, hard to verify but easier to search in code.

    private Traverser (int index, bool exact) {
      this.exact = exact;
      this.index = index;
    }

    [JavaFlags(0x0a)]
    public static BalancedTreeGuide insert (int index) {
      BalancedTreeGuide result = new Traverser(index, false);
      return result;
    }

    [JavaFlags(0x0a)]
    public static BalancedTreeGuide find (int index) {
      BalancedTreeGuide result = new Traverser(index, true);
      return result;
    }
  }
}
}

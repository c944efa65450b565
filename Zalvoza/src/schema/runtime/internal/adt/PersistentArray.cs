/*
 * Presents an indexed sequence stored in a BalancedTree whose nodes carry ArrayEntry objects
 * recording the size of their subtree. Traverser walks down by comparing the wanted index with the
 * size of the left subtree, so no node stores its own index. insert, set and remove check bounds
 * first. Each then builds a new PersistentArray around the tree that BalancedTree returns, leaving
 * this instance's root field unchanged.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.@internal.tree;
using java.lang;
using java.util;

namespace schema.runtime.@internal.adt
{
	public class PersistentArray
	{
		/// <summary>
		/// Payload of one tree node: the element plus treeSize, the number of elements in the
		/// subtree rooted at that node.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/internal/tree/BalancedTreeObject;"), JavaFlags(42)]
		private class ArrayEntry : BalancedTreeObject
		{
			[JavaFlags(2)]
			public ArrayEntry(int size, Object content)
				: base()
			{
				this.treeSize = size;
				this.content = content;
			}

			public virtual BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight)
			{
				// A node's size is 1 plus its children's sizes, so children of 2 and 4 give 7. The
				// method returns a new entry with the same content rather than changing this one.
				int num = 1;
				if (newLeft != null)
				{
					num += ((PersistentArray.ArrayEntry)newLeft).treeSize;
				}
				if (newRight != null)
				{
					num += ((PersistentArray.ArrayEntry)newRight).treeSize;
				}
				BalancedTreeObject result = new PersistentArray.ArrayEntry(num, this.content);
				return result;
			}

			public virtual Object getContent()
			{
				Object result = this.content;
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

			[JavaFlags(18)]
			public readonly int treeSize;

			private readonly Object content;
		}

		[JavaInterfaces("1;schema/runtime/internal/tree/BalancedTreeGuide;"), JavaFlags(42)]
		private class Traverser : BalancedTreeGuide
		{
			public virtual BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				// num is the count of elements left of this node, so this node sits at index num
				// within its subtree.
				int num = (node.left != null) ? ((PersistentArray.ArrayEntry)node.left.@object).treeSize : 0;
				BalancedTreeGuide.Answer result;
				// Only find traversals stop at a node. Insert traversals never answer 0 and keep
				// descending.
				if (this.exact && num == this.index)
				{
					result = new BalancedTreeGuide.Answer(0, null);
				}
				else
				{
					if (num < this.index)
					{
						// The target lies right of this node, so the left subtree and the node
						// itself are skipped. For example, index 3 with a left size of 2 continues
						// right as index 0.
						result = new BalancedTreeGuide.Answer(1, new PersistentArray.Traverser(this.index - (num + 1), this.exact));
					}
					else
					{
						// Either the target is in the left subtree, or, for insert, index equals
						// num and the new element goes just before this node, at the end of the
						// left subtree. The index passes down unchanged.
						result = new BalancedTreeGuide.Answer(-1, this);
					}
				}
				return result;
			}

			private Traverser(int index, bool exact)
			{
				this.exact = exact;
				this.index = index;
			}

			[JavaFlags(10)]
			public static BalancedTreeGuide insert(int index)
			{
				BalancedTreeGuide result = new PersistentArray.Traverser(index, false);
				return result;
			}

			[JavaFlags(10)]
			public static BalancedTreeGuide find(int index)
			{
				BalancedTreeGuide result = new PersistentArray.Traverser(index, true);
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

			private readonly bool exact;

			private readonly int index;
		}

		private readonly BalancedTree tree;

		private PersistentArray(BalancedTree tree)
			: base()
		{
			this.tree = tree;
		}

		public PersistentArray() : this((BalancedTree)null)
		{
		}

		public virtual int size()
		{
			// The root's treeSize is the whole array's length; an empty array has a null tree.
			int result = (this.tree == null) ? 0 : ((PersistentArray.ArrayEntry)this.tree.@object).treeSize;
			return result;
		}

		public virtual Iterator getIterator()
		{
			Iterator result = new BalancedTreeJavaIterator(this.tree);
			return result;
		}

		public virtual PersistentArray insert(int index, Object value)
		{
			int num = this.size();
			// Insert allows index == size, which appends, so its message shows a closed range
			// while the other methods show a half-open one.
			if (index < 0 || index > num)
			{
				string message = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("PersistentArray.insert index=").append(index).ToString()).append(", range = [0,").ToString()).append(num).ToString()).append("]").ToString();
				throw new ArrayIndexOutOfBoundsException(message);
			}
			// The new entry starts with treeSize 0; update is the method that derives a node's
			// size from its children.
			BalancedTree balancedTree = BalancedTree.insert(this.tree, PersistentArray.Traverser.insert(index), new PersistentArray.ArrayEntry(0, value));
			PersistentArray result = new PersistentArray(balancedTree);
			return result;
		}

		public virtual PersistentArray @set(int index, Object value)
		{
			int num = this.size();
			if (index < 0 || index >= num)
			{
				string message = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("PersistentArray.put index=").append(index).ToString()).append(", range = [0,").ToString()).append(num).ToString()).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(message);
			}
			// set is done as remove then insert at the same index. The check confirms that the
			// removal shrank the array by exactly one.
			PersistentArray persistentArray = this.@remove(index);
			SchemaException.ensure(persistentArray.size() + 1 == num);
			PersistentArray result = persistentArray.insert(index, value);
			return result;
		}

		public virtual Object @get(int index)
		{
			int num = this.size();
			if (index < 0 || index >= num)
			{
				string message = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("PersistentArray.get index=").append(index).ToString()).append(", range = [0,").ToString()).append(num).ToString()).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(message);
			}
			// find uses exact matching, so the walk stops at the node whose left-of count equals
			// the remaining index.
			Object result = BalancedTree.get(this.tree, PersistentArray.Traverser.find(index));
			return result;
		}

		public virtual PersistentArray @remove(int index)
		{
			int num = this.size();
			if (index < 0 || index >= num)
			{
				string message = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("PersistentArray.remove index=").append(index).ToString()).append(", range = [0,").ToString()).append(num).ToString()).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(message);
			}
			PersistentArray result = new PersistentArray(BalancedTree.remove(this.tree, PersistentArray.Traverser.find(index)));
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
	}
}

/*
 * Accumulates tree view nodes into a TreeViewNodes collection, starting from the empty value and
 * replacing the field with the collection returned by each add or concat. Sorting copies the
 * collection into an array, orders it case-insensitively by display text and rebuilds it. dispose
 * hands back the current collection.
 */
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using com.ms.vjsharp.lang;
using elmevio.ui.compLib.types;
using ocean.common;
namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	//asta nu trebuie sa fie 'reusable'
	//cred ca e mai bine asa
	public class TreeViewNodesBuilder
	{
		TreeViewNodes nodes;

		public TreeViewNodesBuilder()
		{
			nodes = TreeViewNodes.EMPTY;
		}

		public virtual void add(TreeViewNode node)
		{
			this.nodes = this.nodes.add(node);
		}

		public virtual void concat(TreeViewNodes others)
		{
			this.nodes = this.nodes.concat(others);
		}


		public virtual void sort()
		{
			TreeViewNode[] ca = createArr(nodes);
			Sorter.sort(ca, new TextComparator(this));
			this.nodes = createColl(ca);
		}

		class TextComparator : FullComparator
		{
			TreeViewNodesBuilder parent;
			public virtual int compare(Object o1, Object o2)
			{
				TreeViewNode n1 = (TreeViewNode)o1;
				TreeViewNode n2 = (TreeViewNode)o2;
				// Comparing lower-cased text ordinally puts "apple" before "Banana", whereas a raw
				// ordinal comparison would put "Banana" first, because 'B' (66) is less than 'a'
				// (97).
				return String.CompareOrdinal(n1.getTextToDisplay().ToLower(), n2.getTextToDisplay().ToLower());
			}
			internal TextComparator(TreeViewNodesBuilder parent)
			{
				this.parent = parent;
			}
		}


		static TreeViewNode[] createArr(TreeViewNodes arr)
		{
			TreeViewNode[] ret = new TreeViewNode[arr.size()];
			for (int i = 0; i < arr.size(); i++)
			{
				ret[i] = arr.get(i);
			}
			return ret;
		}


		/// <summary>
		/// Null entries are skipped, so the rebuilt collection can be shorter than the array.
		/// </summary>
		static TreeViewNodes createColl(TreeViewNode[] arr)
		{
			TreeViewNodes ret = TreeViewNodes.EMPTY;
			for (int i = 0; i < arr.Length; i++)
			{
				TreeViewNode e = arr[i];
				if (e != null)
				{
					ret = ret.add(e);
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the accumulated collection without clearing it, so the builder still refers to
		/// the same nodes afterwards.
		/// </summary>
		public virtual TreeViewNodes dispose()
		{
			return nodes;
		}

		public virtual bool isEmpty()
		{
			return nodes.size() == 0;
		}
	}
}

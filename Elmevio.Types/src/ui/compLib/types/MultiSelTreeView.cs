using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using java.lang;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Runtime.CompilerServices;

namespace elmevio.ui.compLib.types
{
	/**
	 * <p>MultiSelTreeView Immutable Object Type.</p>
	 * 
	 * <p>Represents the root node of the multi select treeview.</p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MultiSelTreeView : ImmObject
	{
		/// <summary>
		/// Per-type seed for the hash, and the value stored instead when a computed hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = -110292220;
		/// <summary>
		/// Lazily cached hash, where zero means not yet computed. Every setter's copy starts again
		/// at zero.
		/// </summary>
		private int hash;
		private readonly TreeNodesPtr nodesPtr;
		private readonly TreeViewNodes nodes;
		private readonly bool isTreeEditable;
		/**
		 * Initializes the object's attribute values.
		 */
		private MultiSelTreeView(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable) : base()
		{
			this.hash = 0;
			this.nodesPtr = nodesPtr;
			this.nodes = nodes;
			this.isTreeEditable = isTreeEditable;
		}

		/**
		 * Creates a new MultiSelTreeView immutable object.
		 * Runtime exception is raised if nodesPtr or nodes is null.
		 *
		 * @param nodesPtr nodes
		 * @param nodes nodes
		 * @param isTreeEditable isTreeEditable 
		 * @return new MultiSelTreeView object
		 */
		public static MultiSelTreeView create(TreeNodesPtr nodesPtr, TreeViewNodes nodes, bool isTreeEditable)
		{
			// Both node attributes must be non-null. isTreeEditable carries no constraint, so its
			// check always passes.
			SchemaException.ensure(nodesPtr != null);
			SchemaException.ensure(nodes != null);
			SchemaException.ensure(true);
			return new MultiSelTreeView(nodesPtr, nodes, isTreeEditable);
		}

		/**
		 * Returns <alt>nodesPtr</alt> immutable attribute value.
		 *
		 * @return nodesPtr
		 */
		public virtual TreeNodesPtr getNodesPtr()
		{
			return this.nodesPtr;
		}
		/**
		 * Returns <alt>nodes</alt> immutable attribute value.
		 *
		 * @return nodes
		 */
		public virtual TreeViewNodes getNodes()
		{
			return this.nodes;
		}
		/**
		 * Returns <alt>isTreeEditable</alt> attribute value.
		 *
		 * @return isTreeEditable 
		 */
		public virtual bool getIsTreeEditable()
		{
			return this.isTreeEditable;
		}
		/**
		 * Returns MultiSelTreeView object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param nodesPtr nodes
		 * @return MultiSelTreeView immutable object
		 */
		public virtual MultiSelTreeView setNodesPtr(TreeNodesPtr nodesPtr)
		{
			SchemaException.ensure(nodesPtr != null);
			// Each setter copies the other two attributes unchanged into a new object.
			return new MultiSelTreeView(nodesPtr, this.nodes, this.isTreeEditable);
		}

		/**
		 * Returns MultiSelTreeView object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param nodes nodes
		 * @return MultiSelTreeView immutable object
		 */
		public virtual MultiSelTreeView setNodes(TreeViewNodes nodes)
		{
			SchemaException.ensure(nodes != null);
			return new MultiSelTreeView(this.nodesPtr, nodes, this.isTreeEditable);
		}

		/**
		 * Returns MultiSelTreeView object that is assigned with the value of the given argument and 
		 * that keeps this object's values for the other attributes.
		 *
		 * @param isTreeEditable isTreeEditable 
		 * @return MultiSelTreeView immutable object
		 */
		public virtual MultiSelTreeView setIsTreeEditable(bool isTreeEditable)
		{
			SchemaException.ensure(true);
			return new MultiSelTreeView(this.nodesPtr, this.nodes, isTreeEditable);
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is MultiSelTreeView) && eq((MultiSelTreeView) obj));
		}

		/**
		 * Returns <code>true</code> if the given MultiSelTreeView object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(MultiSelTreeView obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Comparison runs nodesPtr, then nodes, then isTreeEditable, and stops at the first
			// mismatch.
			return MultiSelTreeView.eqNodesPtr(this, obj) && MultiSelTreeView.eqNodes(this, obj) && MultiSelTreeView.eqIsTreeEditable(this, obj);
		}

		private static bool eqNodesPtr(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			TreeNodesPtr nodesPtr1 = o1.getNodesPtr();
			TreeNodesPtr nodesPtr2 = o2.getNodesPtr();
			return nodesPtr1 == null ? nodesPtr2 == null : nodesPtr2 != null && nodesPtr1.eq(nodesPtr2);
		}
		private static bool eqNodes(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			TreeViewNodes nodes1 = o1.getNodes();
			TreeViewNodes nodes2 = o2.getNodes();
			return nodes1 == null ? nodes2 == null : nodes2 != null && nodes1.eq(nodes2);
		}
		private static bool eqIsTreeEditable(MultiSelTreeView o1, MultiSelTreeView o2)
		{
			return o1.getIsTreeEditable() == o2.getIsTreeEditable();
		}
		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			// Produces text such as {nodesPtr=..., nodes=..., isTreeEditable=true}, with the two
			// node attributes printed through their own ToString.
			StringBuffer buffer = new StringBuffer();

			buffer.append("{");
			buffer.append("nodesPtr=");
			buffer.append((object) this.getNodesPtr());
			buffer.append(", ");
			buffer.append("nodes=");
			buffer.append((object) this.getNodes());
			buffer.append(", ");
			buffer.append("isTreeEditable=");
			buffer.append(this.getIsTreeEditable());
			buffer.append("}");
			return buffer.ToString();
		}

		/**
		 * Returns object's hash code.
		 *
		 * @return object's hash code
		 */
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;

				// These additions wrap silently on overflow in the default unchecked context.
				h ^= this.nodesPtr.GetHashCode() + -375417907;
				h ^= this.nodes.GetHashCode() + -1600299167;
				// The two constants are bitwise complements (~2086941628 is -2086941629), so
				// toggling editability flips every bit of this share.
				h ^= ((this.isTreeEditable) ? 2086941628 : -2086941629);
				// Zero is replaced so it stays free as the not-yet-computed marker.
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The shallow copy keeps the cached hash, which stays valid because all other fields
			// are copied with it.
			return base.MemberwiseClone();
		}
	}
}

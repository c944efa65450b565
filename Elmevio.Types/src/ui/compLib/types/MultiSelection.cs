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
	 * <p>MultiSelection Immutable Object Type.</p>
	 * 
	 * <p>Represents the multiple selection of a treeview node.</p>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MultiSelection : ImmObject
	{
		/// <summary>
		/// Per-type seed for the hash, and the value stored instead when a computed hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = -344696717;
		private int hash;
		private readonly TreeNodesPtr nodes;
		/**
		 * Initializes the object's attribute values.
		 */
		private MultiSelection(TreeNodesPtr nodes) : base()
		{
			this.hash = 0;
			this.nodes = nodes;
		}

		/**
		 * Creates a new MultiSelection immutable object.
		 * Runtime exception is raised if the nodes is null.
		 *
		 * @param nodes nodes
		 * @return new MultiSelection object
		 */
		public static MultiSelection create(TreeNodesPtr nodes)
		{
			// nodes is the only attribute and must be non-null.
			SchemaException.ensure(nodes != null);
			return new MultiSelection(nodes);
		}

		/**
		 * Returns <alt>nodes</alt> immutable attribute value.
		 *
		 * @return nodes
		 */
		public virtual TreeNodesPtr getNodes()
		{
			return this.nodes;
		}
		/**
		 * Returns MultiSelection object that is assigned with the value of the given argument.
		 * Runtime exception is raised if the given argument is null.
		 *
		 * @param nodes nodes
		 * @return MultiSelection immutable object
		 */
		public virtual MultiSelection setNodes(TreeNodesPtr nodes)
		{
			SchemaException.ensure(nodes != null);
			// With a single attribute, nothing is kept from this object, so the result equals
			// create(nodes).
			return new MultiSelection(nodes);
		}

		/**
		 * Returns <code>true</code> if the given object is equal to this object.
		 *
		 * @param obj 
		 * @return true 
		 */
		public override bool Equals(object obj)
		{
			return ((obj is MultiSelection) && eq((MultiSelection) obj));
		}

		/**
		 * Returns <code>true</code> if the given MultiSelection object is equal to 
		 * this object value.
		 *
		 * @param obj 
		 * @return true 
		 */
		public virtual bool eq(MultiSelection obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Equality depends only on nodes, compared through their eq.
			return MultiSelection.eqNodes(this, obj);
		}

		private static bool eqNodes(MultiSelection o1, MultiSelection o2)
		{
			TreeNodesPtr nodes1 = o1.getNodes();
			TreeNodesPtr nodes2 = o2.getNodes();
			return nodes1 == null ? nodes2 == null : nodes2 != null && nodes1.eq(nodes2);
		}
		/**
		 * Returns text that describes this object.
		 *
		 * @return text that describes this object
		 */
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();

			buffer.append("{");
			buffer.append("nodes=");
			buffer.append((object) this.getNodes());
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

				// The addition wraps silently on overflow in the default unchecked context.
				h ^= this.nodes.GetHashCode() + -1600299167;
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
			return base.MemberwiseClone();
		}
	}
}

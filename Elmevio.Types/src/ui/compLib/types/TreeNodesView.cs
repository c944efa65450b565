/*
 * Pairs a TreeViewNodes collection with an ExpandedNodes value as one immutable value. create and
 * both setters reject null parts, and each setter returns a new instance that carries the other
 * part over. eq compares both parts through their own eq methods, and the hash mixes both parts'
 * hashes and is cached per instance.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeNodesView : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1670385368;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; each new instance, including those the
		/// setters return, starts at 0.
		/// </summary>
		private int hash;
		private TreeViewNodes nodes;
		private ExpandedNodes expanded;
		private TreeNodesView(TreeViewNodes nodes,ExpandedNodes expanded)
		{
			this.hash = 0;
			this.nodes = nodes;
			this.expanded = expanded;
		}
		/// <summary>
		/// Both parts are required; a null fails SchemaException.ensure before any instance exists.
		/// </summary>
		public static TreeNodesView create(TreeViewNodes nodes,ExpandedNodes expanded)
		{
			SchemaException.ensure(nodes != null);
			SchemaException.ensure(expanded != null);
			return new TreeNodesView(nodes,expanded);
		}
		public virtual TreeViewNodes getNodes()
		{
			return this.nodes;
		}
		public virtual ExpandedNodes getExpanded()
		{
			return this.expanded;
		}
		public virtual TreeNodesView setNodes(TreeViewNodes nodes)
		{
			SchemaException.ensure(nodes != null);
			return new TreeNodesView(nodes,this.expanded);
		}
		public virtual TreeNodesView setExpanded(ExpandedNodes expanded)
		{
			SchemaException.ensure(expanded != null);
			return new TreeNodesView(this.nodes,expanded);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TreeNodesView) && this.eq((TreeNodesView)(TreeNodesView)obj);
		}
		/// <summary>
		/// Null gives false and the same reference gives true without comparing parts. Otherwise
		/// nodes are compared first, and expanded only if the nodes match.
		/// </summary>
		public virtual bool eq(TreeNodesView obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			else
			{
				return (TreeNodesView.eqNodes(this,obj)) && (TreeNodesView.eqExpanded(this,obj));
			}
		}

		/// <summary>
		/// Non-null parts are compared with TreeViewNodes.eq; the null branches cover a missing
		/// part, which create and setNodes do not produce.
		/// </summary>
		private static bool eqNodes(TreeNodesView o1,TreeNodesView o2)
		{
			TreeViewNodes v1 = o1.getNodes();
			TreeViewNodes v2 = o2.getNodes();
			return (v1 == null)?(v2 == null):( v2 != null &&  v1.eq(v2));
		}
		private static bool eqExpanded(TreeNodesView o1,TreeNodesView o2)
		{
			ExpandedNodes v1 = o1.getExpanded();
			ExpandedNodes v2 = o2.getExpanded();
			return (v1 == null)?(v2 == null):( v2 != null &&  v1.eq(v2));
		}
		/// <summary>
		/// Produces {nodes=..., expanded=...}, writing each part through its own ToString.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer temp_buffer1 = new StringBuffer();
			temp_buffer1.append("{");
			temp_buffer1.append("nodes=");
			temp_buffer1.append((System.Object)this.getNodes());
			temp_buffer1.append(", ");
			temp_buffer1.append("expanded=");
			temp_buffer1.append((System.Object)this.getExpanded());
			temp_buffer1.append("}");
			return temp_buffer1.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with the nodes hash plus one fixed offset and with the expanded hash
		/// minus another. A total of exactly 0 is stored as TYPE_HASH, so the zero check keeps it
		/// cached. Both parts are dereferenced directly, which relies on construction requiring
		/// them non-null.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TreeNodesView.TYPE_HASH;
				h ^= this.nodes.GetHashCode() + (-1600299167);
				h ^= this.expanded.GetHashCode() - (-856482313);
				this.hash = ((h == 0)?( TreeNodesView.TYPE_HASH):(h));
			}
			return this.hash;
		}

/// <summary>
/// ObjectImpl.clone runs first, then Object.MemberwiseClone returns a shallow copy that shares the
/// nodes and expanded references and the cached hash.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
}
	}
}

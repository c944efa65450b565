/*
 * Binds one key to one value and doubles as a node in a balanced tree. Tree code can call update
 * with new children and read the content, and both calls hand back this same entry. This lets the
 * entry be placed directly in the tree.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.tree;
using java.lang;

namespace schema.runtime.@internal.adt
{
	/// <summary>
	/// Map entry that serves as its own tree node; it holds no derived data, so update returns it
	/// unchanged.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/internal/tree/BalancedTreeObject;")]
    public class PersistentMapEntry : BalancedTreeObject
	{
		public PersistentMapEntry(Object key, Object value)
			: base()
		{
			this.key = key;
			this.value = value;
		}

		public virtual BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight)
		{
            // The new children are ignored, so every call returns this instance instead of
            // building a new node.
            return this;
		}

        public virtual Object getContent()
        {
            // Returns the entry itself, not the value, so callers reach both key and value through
            // it.
            return this;
        }

		public override string ToString()
		{
			// Produces text such as PMEntry{k -> v}.
			string result = new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("PMEntry{").append(this.key).ToString()).append(" -> ").ToString()).append(this.value).ToString()).append("}").ToString();
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object result = base.MemberwiseClone();
			return result;
		}

		/// <summary>
		/// Both references are readonly and are set only in the constructor.
		/// </summary>
		public readonly Object key;

		public readonly Object value;
	}
}

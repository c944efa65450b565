using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;


namespace elmevio.ui.appLogic.filter.types
{
    /// <summary>
    /// An optional filter tree: either a FilterTreeNode (variant 0) or none (variant 1). The none
    /// variant carries no payload.
    /// </summary>
    public class FilterTreeNodeOption : schema.runtime.datatypes.ImmObject
    {
        private readonly int variant;
        private readonly object value;

        private const int TYPE_HASH = 6247693;
        private int hash = 0;

        private static readonly FilterTreeNodeOption CONST_NONE = new FilterTreeNodeOption(1);

        /// <summary>
        /// A null node is rejected; absence must be expressed with createNone, not
        /// createFilter(null).
        /// </summary>
        public static FilterTreeNodeOption createFilter(elmevio.ui.appLogic.filter.types.FilterTreeNode value)
        {
            return new FilterTreeNodeOption(0, value);
        }

        public static FilterTreeNodeOption createNone()
        {
            return CONST_NONE;
        }

        private FilterTreeNodeOption(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        private FilterTreeNodeOption(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns>
        ///  true if this is a value created with createFilter(), false otherwise.
        /// </returns>
        public virtual bool isFilter()
        {
            return (variant == 0 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this FilterTreeNodeOption value using createFilter(). 
        /// @throw SchemaException if the variant is something other than createFilter().
        /// </returns>
        public virtual elmevio.ui.appLogic.filter.types.FilterTreeNode asFilter()
        {
            // Call only after isFilter; on none this throws SchemaException.
            SchemaException.ensure(isFilter());
            return (elmevio.ui.appLogic.filter.types.FilterTreeNode)value;
        }

        /// <returns>
        ///  true if this is a value created with createNone(), false otherwise.
        /// </returns>
        public virtual bool isNone()
        {
            return (variant == 1 ? true : false);
        }

        public virtual void match()
        {
            if (isFilter())
            {
            }
            else if (isNone())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Besides checking the variant, a filter value goes through asFilter's check. Nothing is
        /// returned.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFilter())
            {
                this.asFilter();
            }
            else if (isNone())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isFilter())
            {
                return "filter(" + this.asFilter() + ")";
            }
            else if (this.isNone())
            {
                return "none";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        /// <returns>
        /// <code>true</code> if this object is equal to the given object
        /// </returns>
        /// <param name="obj">an object to be tested for being equal to this object</param>
        /// <remarks>
        /// <p>
        /// A immutable class is equal to the given object if the
        /// given object holds the same properties.
        /// </p>
        /// <p>
        /// This method will return false if the given object is
        /// <code>null</code> or the given object is not <i>compatible</i>
        /// with this one.
        /// </p>
        /// </remarks>
        public virtual bool eq(elmevio.ui.appLogic.filter.types.FilterTreeNodeOption obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // For none, both values are null and count as equal. For filter, the wrapped nodes are
            // compared with their Equals.
            if (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return (obj is elmevio.ui.appLogic.filter.types.FilterTreeNodeOption && eq((elmevio.ui.appLogic.filter.types.FilterTreeNodeOption)obj) ? true : false);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Same scheme as FilterTreeNode: filter gives 1601 ^ node hash and none gives 1523
                // ^ TYPE_HASH. A zero result is stored as TYPE_HASH.
                int hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object obj = value;
                    hash ^= (obj is string ? StringImpl.hashCode((string)obj) : obj.GetHashCode());
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return hash;
        }
    }
}

using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;


namespace elmevio.ui.appLogic.filter.types
{
    /// <summary>
    /// A node of a Filter expression tree.
    /// </summary>
    public class FilterTreeNode : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Variants 1, 2, 5 and 6 carry a payload in value. The others use the one-argument
        /// constructor and leave value null. The is* and as* methods depend on this numbering.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private const int TYPE_HASH = 182426232;
        /// <summary>
        /// Lazily filled cache for GetHashCode, where zero means not yet computed. That is why a
        /// computed zero is stored as TYPE_HASH.
        /// </summary>
        private int hash = 0;

        private static readonly FilterTreeNode CONST_ENTITY = new FilterTreeNode(0);
        private static readonly FilterTreeNode CONST_RELTOMANY = new FilterTreeNode(3);
        private static readonly FilterTreeNode CONST_AGGREGATIONS = new FilterTreeNode(4);
        private static readonly FilterTreeNode CONST_EXPR = new FilterTreeNode(7);

        /// <summary>
        /// The parameterless kinds come from static fields. Equality never relies on sharing them,
        /// because eq compares variant and payload.
        /// </summary>
        public static FilterTreeNode createEntity()
        {
            return CONST_ENTITY;
        }

        /// <summary>
        /// Payload kinds allocate a new node on each call. A null argument is rejected by the
        /// constructor's ensure.
        /// </summary>
        public static FilterTreeNode createRefExpr(elmevio.logic.intf.types.ValueRefExpr value)
        {
            return new FilterTreeNode(1, value);
        }

        public static FilterTreeNode createBaseRef(elmevio.ui.appLogic.filter.types.BaseRefExpr value)
        {
            return new FilterTreeNode(2, value);
        }

        public static FilterTreeNode createRelToMany()
        {
            return CONST_RELTOMANY;
        }

        public static FilterTreeNode createAggregations()
        {
            return CONST_AGGREGATIONS;
        }

        public static FilterTreeNode createAggregation(elmevio.ui.appLogic.filter.types.AggregationNode value)
        {
            return new FilterTreeNode(5, value);
        }

        public static FilterTreeNode createEntityRef(elmevio.ui.appLogic.filter.types.EntityRefNode value)
        {
            return new FilterTreeNode(6, value);
        }

        public static FilterTreeNode createExpr()
        {
            return CONST_EXPR;
        }

        /// <summary>
        /// Shorthands that build the payload and wrap it in one step, the same as calling
        /// createBaseRef or createEntityRef with the built value.
        /// </summary>
        public static FilterTreeNode mkBaseRef(string id) => createBaseRef(BaseRefExpr.create(id));
        public static FilterTreeNode mkEntityRef(EntityRef type, EnvRef envRef, LinkPath link) => createEntityRef(EntityRefNode.create(type, envRef, link));

        private FilterTreeNode(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Only payload variants pass through here, so value is non-null for exactly those
        /// variants. The as* casts rely on each create method pairing its variant with its payload
        /// type.
        /// </summary>
        private FilterTreeNode(int variant, object value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns>
        ///  true if this is a value created with createEntity(), false otherwise.
        /// </returns>
        public virtual bool isEntity()
        {
            return (variant == 0 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createRefExpr(), false otherwise.
        /// </returns>
        public virtual bool isRefExpr()
        {
            return (variant == 1 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this TreeNode value using createRefExpr(). 
        /// @throw SchemaException if the variant is something other than createRefExpr().
        /// </returns>
        public virtual elmevio.logic.intf.types.ValueRefExpr asRefExpr()
        {
            // A wrong variant fails here with SchemaException before the cast is reached.
            schema.runtime.err.SchemaException.ensure(isRefExpr());
            return (elmevio.logic.intf.types.ValueRefExpr)value;
        }

        /// <returns>
        ///  true if this is a value created with createBaseRef(), false otherwise.
        /// </returns>
        public virtual bool isBaseRef()
        {
            return (variant == 2 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this TreeNode value using createBaseRef(). 
        /// @throw SchemaException if the variant is something other than createBaseRef().
        /// </returns>
        public virtual elmevio.ui.appLogic.filter.types.BaseRefExpr asBaseRef()
        {
            schema.runtime.err.SchemaException.ensure(isBaseRef());
            return (elmevio.ui.appLogic.filter.types.BaseRefExpr)value;
        }

        /// <returns>
        ///  true if this is a value created with createRelToMany(), false otherwise.
        /// </returns>
        public virtual bool isRelToMany()
        {
            return (variant == 3 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createAggregations(), false otherwise.
        /// </returns>
        public virtual bool isAggregations()
        {
            return (variant == 4 ? true : false);
        }

        /// <returns>
        ///  true if this is a value created with createAggregation(), false otherwise.
        /// </returns>
        public virtual bool isAggregation()
        {
            return (variant == 5 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this TreeNode value using createAggregation(). 
        /// @throw SchemaException if the variant is something other than createAggregation().
        /// </returns>
        public virtual elmevio.ui.appLogic.filter.types.AggregationNode asAggregation()
        {
            schema.runtime.err.SchemaException.ensure(isAggregation());
            return (elmevio.ui.appLogic.filter.types.AggregationNode)value;
        }

        /// <returns>
        ///  true if this is a value created with createEntityRef(), false otherwise.
        /// </returns>
        public virtual bool isEntityRef()
        {
            return (variant == 6 ? true : false);
        }

        /// <returns>
        /// the argument that was used when creating this TreeNode value using createEntityRef(). 
        /// @throw SchemaException if the variant is something other than createEntityRef().
        /// </returns>
        public virtual elmevio.ui.appLogic.filter.types.EntityRefNode asEntityRef()
        {
            schema.runtime.err.SchemaException.ensure(isEntityRef());
            return (elmevio.ui.appLogic.filter.types.EntityRefNode)value;
        }

        /// <returns>
        ///  true if this is a value created with createExpr(), false otherwise.
        /// </returns>
        public virtual bool isExpr()
        {
            return (variant == 7 ? true : false);
        }

        public virtual void match()
        {
            if (isEntity())
            {
            }
            else if (isRefExpr())
            {
            }
            else if (isBaseRef())
            {
            }
            else if (isRelToMany())
            {
            }
            else if (isAggregations())
            {
            }
            else if (isAggregation())
            {
            }
            else if (isEntityRef())
            {
            }
            else if (isExpr())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but payload variants also go through their as* method, which re-checks the
        /// variant before casting. The results are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isEntity())
            {
            }
            else if (isRefExpr())
            {
                this.asRefExpr();
            }
            else if (isBaseRef())
            {
                this.asBaseRef();
            }
            else if (isRelToMany())
            {
            }
            else if (isAggregations())
            {
            }
            else if (isAggregation())
            {
                this.asAggregation();
            }
            else if (isEntityRef())
            {
                this.asEntityRef();
            }
            else if (isExpr())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Payload kinds print as name(payload), using the payload's own ToString. An unknown
        /// variant throws instead.
        /// </summary>
        public override string ToString()
        {
            if (this.isEntity())
            {
                return "entity";
            }
            else if (this.isRefExpr())
            {
                return "refExpr(" + this.asRefExpr() + ")";
            }
            else if (this.isBaseRef())
            {
                return "baseRef(" + this.asBaseRef() + ")";
            }
            else if (this.isRelToMany())
            {
                return "relToMany";
            }
            else if (this.isAggregations())
            {
                return "aggregations";
            }
            else if (this.isAggregation())
            {
                return "aggregation(" + this.asAggregation() + ")";
            }
            else if (this.isEntityRef())
            {
                return "entityRef(" + this.asEntityRef() + ")";
            }
            else if (this.isExpr())
            {
                return "expr";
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
        public virtual bool eq(elmevio.ui.appLogic.filter.types.FilterTreeNode obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Shortcut for the same instance; the field comparison below would give the same
            // answer.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The null branch covers parameterless kinds, whose value is null on both sides.
            // Payloads are compared with their own Equals, so node equality is only as structural
            // as those Equals methods.
            if (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return (obj is elmevio.ui.appLogic.filter.types.FilterTreeNode && eq((elmevio.ui.appLogic.filter.types.FilterTreeNode)obj) ? true : false);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The local shadows the field, so the result is written back through this.hash.
                int hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object obj = value;
                    // Strings use the J# runtime's hashCode. Other payloads use GetHashCode, which
                    // must agree with their Equals for eq and GetHashCode to stay consistent.
                    hash ^= (obj is string ? StringImpl.hashCode((string)obj) : obj.GetHashCode());
                }
                else
                {
                    // Parameterless kinds mix in the type constant instead, e.g. entity hashes to
                    // 1601 ^ TYPE_HASH.
                    hash ^= TYPE_HASH;
                }
                // A mix that comes out zero is replaced by TYPE_HASH, so the cache check above
                // does not recompute it on every call.
                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return hash;
        }
    }
}

/*
 * Represents a two-case tagged value: variant 0 carries a CEnvExprGBItem and variant 1 a
 * CEnvLinkGBItem, both stored in one object field. The create* factories wrap an existing payload,
 * while mk* first build the payload from a core number, a name and an expression or link. Callers
 * test the case with isExpr or isLink before unwrapping with asExpr or asLink. Those fail through
 * SchemaException.ensure when the tag does not match. Equality and the cached hash both combine
 * the tag with the payload.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
    using LinkExpr = elmevio.odl.intf.types.query.LinkExpr;

    public class CEnvGBItem : ImmObject
    {
        private int variant;
        private object value;
        /// <summary>
        /// Private, so the tag comes only from the factories, which pass 0 or 1. A null payload is
        /// rejected here for both cases.
        /// </summary>
        private CEnvGBItem(int variant, object value)
        {
            SchemaException.ensure(value != null);
            hash = 0;

            this.variant = variant;
            this.value = value;
        }

        public static CEnvGBItem createExpr(CEnvExprGBItem value)
        {
            CEnvGBItem ret = new CEnvGBItem(0, value);
            return ret;
        }

        public static CEnvGBItem createLink(CEnvLinkGBItem value)
        {
            CEnvGBItem ret = new CEnvGBItem(1, value);
            return ret;
        }

        public static CEnvGBItem mkExpr(int core, string val, ValueExpr expr)
        {
            CEnvGBItem ret = createExpr(CEnvExprGBItem.create(core, val, expr));
            return ret;
        }

        public static CEnvGBItem mkLink(int core, string tbl, LinkExpr link)
        {
            CEnvGBItem ret = createLink(CEnvLinkGBItem.create(core, tbl, link));
            return ret;
        }

        public virtual bool isExpr()
        {
            bool ret = (variant == 0);
            return ret;
        }

        public virtual CEnvExprGBItem asExpr()
        {
            SchemaException.ensure(isExpr());
            CEnvExprGBItem ret = (CEnvExprGBItem) value;
            return ret;
        }

        public virtual bool isLink()
        {
            bool ret = (variant == 1);
            return ret;
        }

        public virtual CEnvLinkGBItem asLink()
        {
            SchemaException.ensure(isLink());
            CEnvLinkGBItem ret = (CEnvLinkGBItem) value;
            return ret;
        }

        /// <summary>
        /// Checks that the tag is one of the two known cases and throws Err.errM with this item
        /// otherwise. The branches themselves do nothing.
        /// </summary>
        public virtual void match()
        {
            if (isExpr())
            {
            }
            else if (isLink())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but also unwraps the payload in each branch, so a payload whose type
        /// disagrees with its tag fails on the cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
            {
                asExpr();
            }
            else if (isLink())
            {
                asLink();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            string ret;

            if (isExpr())
            {
                ret = "expr(" + asExpr() + ")";
            }
            else if (isLink())
            {
                ret = "link(" + asLink() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
            return ret;
        }

        /// <summary>
        /// Items are equal when they share a tag and their payloads are equal by the payload's own
        /// Equals. Null and same-reference cases short-circuit first.
        /// </summary>
        public virtual bool eq(CEnvGBItem obj)
        {
            bool ret;

            if (obj == null)
            {
                ret = false;
            }
            else
            {
                if (this == obj)
                {
                    ret = true;
                }
                else
                {
                    ret = (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))));
                }
            }
            return ret;
        }

        public override bool Equals(object obj)
        {
            bool ret = (obj is CEnvGBItem && eq((CEnvGBItem) obj));
            return ret;
        }

        private int hash;
        private const int TYPE_HASH = 1735930040;

        /// <summary>
        /// Seeds the hash from the tag with variant*(variant - 79) + 1601. That gives 1601 for
        /// variant 0 and 1*(1 - 79) + 1601 = 1523 for variant 1. The payload's hash is then XORed
        /// in. A result of 0 is replaced by TYPE_HASH, so the cache, which uses 0 as unset, keeps
        /// working.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = variant*(variant - 79) + 1601;
                if (value != null)
                {
                    hash = hash ^ (!(value is string) ? value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) value));
                }
                else
                {
                    hash ^= TYPE_HASH;
                }

                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return this.hash;
        }
    }
}

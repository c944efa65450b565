/*
 * Holds an immutable record of three pieces of grouping data: an integer stack depth, a ForExpr
 * detail iterator and a CEnvGBItems list. Instances come only from create or from the set*
 * methods. Each of these builds a fresh object through the private constructor rather than
 * changing this one. Both require detailIter and gbItems to be non-null, while the depth is
 * unchecked. Equality compares the three fields in turn, and GetHashCode mixes them once and
 * caches the result in the hash field.
 */
namespace elmevio.odl_sql.engine.planner.types
{

    using System.Text;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    using ForExpr = elmevio.odl.intf.types.query.ForExpr;

    public class CEnvFullGroupInfo : ImmObject
    {
        private int origStackDepth;
        private ForExpr detailIter;
        private CEnvGBItems gbItems;
        /// <summary>
        /// Private, so every instance passes through create or a setter, which carry the null
        /// checks. The cached hash starts at 0, meaning not yet computed.
        /// </summary>
        private CEnvFullGroupInfo(int origStackDepth, ForExpr detailIter, CEnvGBItems gbItems)
        {
            hash = 0;

            this.origStackDepth = origStackDepth;
            this.detailIter = detailIter;
            this.gbItems = gbItems;
        }

        /// <summary>
        /// Validates the two reference arguments before building. origStackDepth accepts any int,
        /// including zero and negatives.
        /// </summary>
        public static CEnvFullGroupInfo create(int origStackDepth, ForExpr detailIter, CEnvGBItems gbItems)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(detailIter != null);
            SchemaException.ensure(gbItems != null);

            CEnvFullGroupInfo ret = new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
            return ret;
        }

        public virtual int getOrigStackDepth()
        {
            int ret = origStackDepth;
            return ret;
        }

        public virtual ForExpr getDetailIter()
        {
            ForExpr ret = detailIter;
            return ret;
        }

        public virtual CEnvGBItems getGbItems()
        {
            CEnvGBItems ret = gbItems;
            return ret;
        }

        /// <summary>
        /// Like the other setters, returns a new instance with one field replaced and the other two
        /// carried over, so callers must use the returned value. The receiver keeps its old depth.
        /// </summary>
        public virtual CEnvFullGroupInfo setOrigStackDepth(int origStackDepth)
        {
            SchemaException.ensure(true);
            CEnvFullGroupInfo ret = new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
            return ret;
        }

        public virtual CEnvFullGroupInfo setDetailIter(ForExpr detailIter)
        {
            SchemaException.ensure(detailIter != null);
            CEnvFullGroupInfo ret = new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
            return ret;
        }

        public virtual CEnvFullGroupInfo setGbItems(CEnvGBItems gbItems)
        {
            SchemaException.ensure(gbItems != null);
            CEnvFullGroupInfo ret = new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
            return ret;
        }

        public override bool Equals(object obj)
        {
            bool ret = (obj is CEnvFullGroupInfo && eq((CEnvFullGroupInfo) obj));
            return ret;
        }

        /// <summary>
        /// Short-circuits on null (false) and on the same reference (true). Otherwise it compares
        /// depth, then detailIter via ForExpr.eq, then gbItems via CEnvGBItems.eq, stopping at the
        /// first mismatch.
        /// </summary>
        public virtual bool eq(CEnvFullGroupInfo obj)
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
                    ret = (eqOrigStackDepth(this, obj) && eqDetailIter(this, obj) && eqGbItems(this, obj));
                }
            }
            return ret;
        }

        private static bool eqOrigStackDepth(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
        {
            bool ret = (o1.getOrigStackDepth() == o2.getOrigStackDepth());
            return ret;
        }

        private static bool eqDetailIter(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
        {
            ForExpr f1 = o1.getDetailIter();
            ForExpr f2 = o2.getDetailIter();

            bool ret = (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
            return ret;
        }

        private static bool eqGbItems(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
        {
            CEnvGBItems i1 = o1.getGbItems();
            CEnvGBItems i2 = o2.getGbItems();

            bool ret = (i1 == null ? i2 == null : (i2 != null && i1.eq(i2)));
            return ret;
        }

        /// <summary>
        /// Produces a brace form such as {origStackDepth=2, detailIter=..., gbItems=[...]}, relying
        /// on each field's own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");
            sb.Append("origStackDepth=");
            sb.Append(getOrigStackDepth());
            sb.Append(", ");
            sb.Append("detailIter=");
            sb.Append(getDetailIter());
            sb.Append(", ");
            sb.Append("gbItems=");
            sb.Append(getGbItems());
            sb.Append("}");

            string ret = sb.ToString();
            return ret;
        }

        private int hash;
        private const int TYPE_HASH = 1540134004;

        /// <summary>
        /// XORs the type constant with each field's hash plus a per-field constant. The fields are
        /// set only in the constructor, so the value is computed once and kept. If the XOR yields
        /// 0, TYPE_HASH (1540134004) is stored instead, because 0 marks the cache as empty and
        /// would force a recompute on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash ^= origStackDepth + -1070771316;
                hash ^= detailIter.GetHashCode() + 1163892825;
                hash ^= gbItems.GetHashCode() + 1691524181;

                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return this.hash;
        }
    }
}

/*
 * Immutable pair of two parameter lists: object parameters as a UFTParamNds and value parameters
 * as a UFTValueParamNds, both required to be non-null. Changes go through setObjectParam and
 * setValueParams, each of which returns a new pair. Equality and hashing combine the two lists,
 * and the hash is cached after its first use.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTParams : ImmObject
    {
        private const int TYPE_HASH = -1947830455;
        private int hash;
        /// <summary>
        /// Despite the singular name, this holds a list, which may be empty but not null.
        /// </summary>
        private readonly UFTParamNds objectParam;
        private readonly UFTValueParamNds valueParams;

        private UFTParams(UFTParamNds objectParam, UFTValueParamNds valueParams)
        {
            hash = 0;
            this.objectParam = objectParam;
            this.valueParams = valueParams;
        }

        /// <summary>
        /// UFTParamNds.EMPTY is accepted for the object list, since only null is refused.
        /// </summary>
        public static UFTParams create(UFTParamNds objectParam, UFTValueParamNds valueParams)
        {
            schema.runtime.err.SchemaException.ensure(objectParam != null);
            schema.runtime.err.SchemaException.ensure(valueParams != null);
            return new UFTParams(objectParam, valueParams);
        }

        public virtual UFTParamNds getObjectParam()
        {
            return objectParam;
        }

        public virtual UFTValueParamNds getValueParams()
        {
            return valueParams;
        }

        public virtual UFTParams setObjectParam(UFTParamNds objectParam)
        {
            schema.runtime.err.SchemaException.ensure(objectParam != null);
            return new UFTParams(objectParam, valueParams);
        }

        public virtual UFTParams setValueParams(UFTValueParamNds valueParams)
        {
            schema.runtime.err.SchemaException.ensure(valueParams != null);
            return new UFTParams(objectParam, valueParams);
        }

        public override bool Equals(object obj)
        {
            return obj is UFTParams && eq((UFTParams) obj);
        }

        /// <summary>
        /// Two pairs are equal when both lists compare equal through their own eq methods; the same
        /// instance returns true at once.
        /// </summary>
        public virtual bool eq(UFTParams obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            return eqObjectParam(this, obj) && eqValueParams(this, obj);
        }

        private static bool eqObjectParam(UFTParams o1, UFTParams o2)
        {
            elmevio.ui.appLogic.ufscomp.types.UFTParamNds m1 = o1.getObjectParam();
            elmevio.ui.appLogic.ufscomp.types.UFTParamNds m2 = o2.getObjectParam();
            // Uses the list's eq, which compares the backing arrays.
            return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
        }

        private static bool eqValueParams(UFTParams o1, UFTParams o2)
        {
            elmevio.ui.appLogic.ufscomp.types.UFTValueParamNds m1 = o1.getValueParams();
            elmevio.ui.appLogic.ufscomp.types.UFTValueParamNds m2 = o2.getValueParams();
            return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
        }

        public override string ToString()
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("{");
            b.Append("objectParam=");
            b.Append((object) getObjectParam());
            b.Append(", ");
            b.Append("valueParams=");
            b.Append((object) getValueParams());
            b.Append("}");
            return b.ToString();
        }

        /// <summary>
        /// Takes each list's hash, adds a per-field constant and XORs the result into TYPE_HASH;
        /// the value is stored so later calls skip the work.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int x = TYPE_HASH;
                x ^= objectParam.GetHashCode() + -1795244738;
                x ^= valueParams.GetHashCode() + -2031687929;
                // Zero is replaced by TYPE_HASH, so the cache test above keeps working.
                hash = x == 0 ? TYPE_HASH : x;
            }
            return hash;
        }
    }
}

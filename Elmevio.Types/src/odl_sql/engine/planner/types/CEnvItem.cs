/*
 * Represents a two-case tagged value: variant 0 is an entity reference held as a CoreTblRef and
 * variant 1 a value reference held as a CoreValRef. createEntity and createValue wrap an existing
 * reference. mkEntity and mkValue first build one from a core number and a table or value name.
 * The structure mirrors CEnvGBItem: is* tests the tag, as* unwraps after an ensure check, and
 * equality and the cached hash combine tag and payload.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    public class CEnvItem : ImmObject
    {
        private int variant;
        private object value;
        /// <summary>
        /// Private, so the tag is always 0 or 1 as set by the factories. A null reference is
        /// rejected for both cases.
        /// </summary>
        private CEnvItem(int variant, object value)
        {
            SchemaException.ensure(value != null);
            hash = 0;

            this.variant = variant;
            this.value = value;
        }

        public static CEnvItem createEntity(CoreTblRef value)
        {
            CEnvItem ret = new CEnvItem(0, value);

            return ret;
        }

        public static CEnvItem createValue(CoreValRef value)
        {
            CEnvItem ret = new CEnvItem(1, value);

            return ret;
        }

        public static CEnvItem mkEntity(int core, string tbl)
        {
            CEnvItem ret = createEntity(CoreTblRef.create(core, tbl));
            return ret;
        }

        public static CEnvItem mkValue(int core, string val)
        {
            CEnvItem ret = createValue(CoreValRef.create(core, val));
            return ret;
        }

        public virtual bool isEntity()
        {
            bool ret = (variant == 0);
            return ret;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when called on a value item, so check isEntity
        /// first.
        /// </summary>
        public virtual CoreTblRef asEntity()
        {
            SchemaException.ensure(isEntity());
            CoreTblRef ret = (CoreTblRef) this.value;
            return ret;
        }

        public virtual bool isValue()
        {
            bool ret = (variant == 1);
            return ret;
        }

        public virtual CoreValRef asValue()
        {
            SchemaException.ensure(isValue());
            CoreValRef ret = (CoreValRef) value;
            return ret;
        }

        public virtual void match()
        {
            if (isEntity())
            {
            }
            else if (isValue())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Unwraps the payload for whichever case applies, so a payload that does not match its tag
        /// fails on the cast. An unknown tag throws Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isEntity())
            {
                asEntity();
            }
            else if (isValue())
            {
                asValue();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            string ret;

            if (isEntity())
            {
                ret = "entity(" + asEntity() + ")";
            }
            else if (isValue())
            {
                ret = "value(" + asValue() + ")";
            }
            else
            {
                throw SchemaException.err();
            }

            return ret;
        }

        /// <summary>
        /// Equality needs the same tag and equal payloads, so an entity item and a value item never
        /// compare equal, even if their payloads would.
        /// </summary>
        public virtual bool eq(CEnvItem obj)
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
            bool ret = (obj is CEnvItem && eq((CEnvItem) obj));
            return ret;
        }

        private int hash;
        private const int TYPE_HASH = 877891549;

        /// <summary>
        /// The tag seed is 1601 for entities and 1523 for values (1*(1 - 79) + 1601), XORed with
        /// the payload's hash. A zero result is swapped for TYPE_HASH so that 0 can keep meaning
        /// not yet cached.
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

/*
 * Holds an immutable bundle of four values describing the detail side of a grouping: a Core, an
 * EntityType, a CoreTblRef and a nested CEnvFullGroupInfo. Construction goes through create, which
 * requires all four to be non-null. Each set* method returns a new instance with one field swapped
 * and applies the same null check, so every instance has all four fields set. eq walks the fields
 * in declaration order using each type's own eq. GetHashCode mixes the four field hashes once and
 * caches the result.
 */
namespace elmevio.odl_sql.engine.planner.types
{

    using System.Text;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;

    using EntityType = elmevio.odl.intf.types.query.EntityType;

    public class CEnvGroupInfo : ImmObject
    {
        private Core detailsCore;
        private EntityType detailsEntity;
        private CoreTblRef detailsEntityTblRef;
        private CEnvFullGroupInfo fullInfo;
        /// <summary>
        /// Private, so the null checks in create and the setters cannot be bypassed. hash starts at
        /// 0, meaning not yet computed.
        /// </summary>
        private CEnvGroupInfo(Core detailsCore, EntityType detailsEntity, CoreTblRef detailsEntityTblRef, CEnvFullGroupInfo fullInfo)
        {
            hash = 0;

            this.detailsCore = detailsCore;
            this.detailsEntity = detailsEntity;
            this.detailsEntityTblRef = detailsEntityTblRef;
            this.fullInfo = fullInfo;
        }

        /// <summary>
        /// All four arguments must be non-null. A failed check goes through SchemaException.ensure
        /// before any object is built.
        /// </summary>
        public static CEnvGroupInfo create(Core detailsCore, EntityType detailsEntity, CoreTblRef detailsEntityTblRef, CEnvFullGroupInfo fullInfo)
        {
            SchemaException.ensure(detailsCore != null);
            SchemaException.ensure(detailsEntity != null);
            SchemaException.ensure(detailsEntityTblRef != null);
            SchemaException.ensure(fullInfo != null);

            CEnvGroupInfo ret = new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
            return ret;
        }

        public virtual Core getDetailsCore()
        {
            Core ret = detailsCore;
            return ret;
        }

        public virtual EntityType getDetailsEntity()
        {
            EntityType ret = detailsEntity;
            return ret;
        }

        public virtual CoreTblRef getDetailsEntityTblRef()
        {
            CoreTblRef ret = detailsEntityTblRef;
            return ret;
        }

        /// <summary>
        /// Returns the nested full group info, whose stack depth, detail iterator and item list are
        /// reached through its own getters.
        /// </summary>
        public virtual CEnvFullGroupInfo getFullInfo()
        {
            CEnvFullGroupInfo ret = fullInfo;
            return ret;
        }

        public virtual CEnvGroupInfo setDetailsCore(Core detailsCore)
        {
            SchemaException.ensure(detailsCore != null);
            CEnvGroupInfo ret = new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
            return ret;
        }

        public virtual CEnvGroupInfo setDetailsEntity(EntityType detailsEntity)
        {
            SchemaException.ensure(detailsEntity != null);
            CEnvGroupInfo ret = new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
            return ret;
        }

        public virtual CEnvGroupInfo setDetailsEntityTblRef(CoreTblRef detailsEntityTblRef)
        {
            SchemaException.ensure(detailsEntityTblRef != null);
            CEnvGroupInfo ret = new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
            return ret;
        }

        /// <summary>
        /// Replaces only the nested record. Because CEnvFullGroupInfo is itself immutable, changing
        /// one of its fields means calling its setter first and then passing the result here.
        /// </summary>
        public virtual CEnvGroupInfo setFullInfo(CEnvFullGroupInfo fullInfo)
        {
            SchemaException.ensure(fullInfo != null);
            CEnvGroupInfo ret = new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
            return ret;
        }

        public override bool Equals(object obj)
        {
            bool ret = (obj is CEnvGroupInfo && eq((CEnvGroupInfo) obj));
            return ret;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without any field checks. Otherwise
        /// the four field comparisons run in order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(CEnvGroupInfo obj)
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
                    ret = (eqDetailsCore(this, obj) && eqDetailsEntity(this, obj) && eqDetailsEntityTblRef(this, obj) && eqFullInfo(this, obj));
                }
            }
            return ret;
        }

        /// <summary>
        /// Each eq* helper treats two nulls as equal and a single null as unequal, then defers to
        /// the field type's eq.
        /// </summary>
        private static bool eqDetailsCore(CEnvGroupInfo o1, CEnvGroupInfo o2)
        {
            Core c1 = o1.getDetailsCore();
            Core c2 = o2.getDetailsCore();

            bool ret = (c1 == null ? c2 == null : (c2 != null && c1.eq(c2)));
            return ret;
        }

        private static bool eqDetailsEntity(CEnvGroupInfo o1, CEnvGroupInfo o2)
        {
            EntityType e1 = o1.getDetailsEntity();
            EntityType e2 = o2.getDetailsEntity();

            bool ret = (e1 == null ? e2 == null : (e2 != null && e1.eq(e2)));
            return ret;
        }

        private static bool eqDetailsEntityTblRef(CEnvGroupInfo o1, CEnvGroupInfo o2)
        {
            CoreTblRef r1 = o1.getDetailsEntityTblRef();
            CoreTblRef r2 = o2.getDetailsEntityTblRef();

            bool ret = (r1 == null ? r2 == null : (r2 != null && r1.eq(r2)));
            return ret;
        }

        private static bool eqFullInfo(CEnvGroupInfo o1, CEnvGroupInfo o2)
        {
            CEnvFullGroupInfo i1 = o1.getFullInfo();
            CEnvFullGroupInfo i2 = o2.getFullInfo();

            bool ret = (i1 == null ? i2 == null : (i2 != null && i1.eq(i2)));
            return ret;
        }

        /// <summary>
        /// Lists the four fields as {detailsCore=..., detailsEntity=..., detailsEntityTblRef=...,
        /// fullInfo=...}, with the nested fullInfo printed in its own brace form.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");
            sb.Append("detailsCore=");
            sb.Append(getDetailsCore());
            sb.Append(", ");
            sb.Append("detailsEntity=");
            sb.Append(getDetailsEntity());
            sb.Append(", ");
            sb.Append("detailsEntityTblRef=");
            sb.Append(getDetailsEntityTblRef());
            sb.Append(", ");
            sb.Append("fullInfo=");
            sb.Append(getFullInfo());
            sb.Append("}");

            string ret = sb.ToString();
            return ret;
        }

        private int hash;
        private const int TYPE_HASH = 844353859;

        /// <summary>
        /// XORs TYPE_HASH with each field's hash plus a per-field constant; the fullInfo term uses
        /// CEnvFullGroupInfo's own cached hash. The fields never change after construction, so the
        /// value is computed once. A result of 0 is stored as TYPE_HASH (844353859), so it is not
        /// recomputed on each call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash ^= detailsCore.GetHashCode() + 1758277041;
                hash ^= detailsEntity.GetHashCode() + 1838490997;
                hash ^= detailsEntityTblRef.GetHashCode() + 848094666;
                hash ^= fullInfo.GetHashCode() + -168668883;

                this.hash = (hash != 0 ? hash : TYPE_HASH);
            }
            return this.hash;
        }
    }
}

/*
 * Immutable record of a remapping rule: a RemapperKey, a type name, a RefKind and a
 * RemapperActionArray. All four fields are required. create and every set method reject null, and
 * the private constructor is reachable only through them, so an instance never holds a null field.
 * Set methods return modified copies. Equality compares the four fields in turn, and the hash is
 * computed lazily and cached.
 */
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.reportschema
{
    public class DataRemapper : schema.runtime.datatypes.ImmObject
    {
        private int hash;
        private readonly RemapperKey key;
        private readonly string typeName;
        private readonly RefKind refKind;
        /// <summary>
        /// A DataRemapper holds one list of actions, and replacing it goes through setActions,
        /// which returns a new remapper.
        /// </summary>
        private readonly RemapperActionArray actions;

        private DataRemapper(RemapperKey key, string typeName, RefKind refKind, RemapperActionArray actions)
        {
            this.hash = 0;
            this.key = key;
            this.typeName = typeName;
            this.refKind = refKind;
            this.actions = actions;
        }

        /// <summary>
        /// Arguments are checked in order, and the first null one throws SchemaException before any
        /// object is built.
        /// </summary>
        public static DataRemapper create(RemapperKey key, string typeName, RefKind refKind, RemapperActionArray actions)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(typeName != null);
            schema.runtime.err.SchemaException.ensure(refKind != null);
            schema.runtime.err.SchemaException.ensure(actions != null);
            return new DataRemapper(key, typeName, refKind, actions);
        }

        public virtual RemapperKey getKey()
        {
            return this.key;
        }

        public virtual string getTypeName()
        {
            return this.typeName;
        }

        public virtual RefKind getRefKind()
        {
            return this.refKind;
        }

        public virtual RemapperActionArray getActions()
        {
            return this.actions;
        }

        /// <summary>
        /// Each setter validates only the field it replaces, since the other three were already
        /// checked when this instance was made.
        /// </summary>
        public virtual DataRemapper setKey(RemapperKey key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new DataRemapper(key, this.typeName, this.refKind, this.actions);
        }

        public virtual DataRemapper setTypeName(string typeName)
        {
            schema.runtime.err.SchemaException.ensure(typeName != null);
            return new DataRemapper(this.key, typeName, this.refKind, this.actions);
        }

        public virtual DataRemapper setRefKind(RefKind refKind)
        {
            schema.runtime.err.SchemaException.ensure(refKind != null);
            return new DataRemapper(this.key, this.typeName, refKind, this.actions);
        }

        public virtual DataRemapper setActions(RemapperActionArray actions)
        {
            schema.runtime.err.SchemaException.ensure(actions != null);
            return new DataRemapper(this.key, this.typeName, this.refKind, actions);
        }

        public override bool Equals(object obj)
        {
            return obj is DataRemapper && this.eq((DataRemapper) obj);
        }

        public virtual bool eq(DataRemapper obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (((object) this) == ((object) obj))
            {
                return true;
            }
            else if (!eqKey(this, obj) || !eqTypeName(this, obj) || !eqRefKind(this, obj) || !eqActions(this, obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool eqKey(DataRemapper o1, DataRemapper o2)
        {
            RemapperKey a = o1.getKey();
            RemapperKey b = o2.getKey();
            // Given the non-null invariant, both sides are always present and this comes down to
            // a.eq(b), but the null branches keep the helper correct on its own.
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqTypeName(DataRemapper o1, DataRemapper o2)
        {
            string a = o1.getTypeName();
            string b = o2.getTypeName();
            return a == null ? b == null : b != null && StringImpl.equals(a, b);
        }

        private static bool eqRefKind(DataRemapper o1, DataRemapper o2)
        {
            RefKind a = o1.getRefKind();
            RefKind b = o2.getRefKind();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqActions(DataRemapper o1, DataRemapper o2)
        {
            RemapperActionArray a = o1.getActions();
            RemapperActionArray b = o2.getActions();
            return a == null ? b == null : b != null && a.eq(b);
        }

        public override string ToString()
        {
            // The result has the shape {key=..., typeName=..., refKind=..., actions=...}, and each
            // part's text comes from that component's own ToString.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("typeName=");
            sb.append(this.getTypeName());
            sb.append(", ");
            sb.append("refKind=");
            sb.append(this.getRefKind());
            sb.append(", ");
            sb.append("actions=");
            sb.append(this.getActions());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = 965638174;
                // No null checks are made here, because create and the setters guarantee every
                // field is set. Each field contributes its hash plus a distinct constant.
                h = h ^ (this.key.GetHashCode() + 1227380495);
                h = h ^ (StringImpl.hashCode(this.typeName) + 2119075381);
                h = h ^ (this.refKind.GetHashCode() + -1319385225);
                h = h ^ (this.actions.GetHashCode() + 729491885);
                // A zero result is replaced by the seed, so the cache is still marked as filled.
                this.hash = h != 0 ? h : 965638174;
            }
            return this.hash;
        }
    }
}

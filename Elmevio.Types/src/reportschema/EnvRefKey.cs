/*
 * Immutable key made of an EnvRefKind and an iterate flag. The kind is required and checked in
 * create and setKind, and the flag is a plain bool. Setters return modified copies. Equality
 * compares both parts, and the hash is cached lazily.
 */
using elmevio.odl.intf.types.query;
using java.lang;

namespace elmevio.reportschema
{
    public class EnvRefKey : schema.runtime.datatypes.ImmObject
    {
        private int hash;
        private readonly EnvRefKind kind;
        /// <summary>
        /// A plain bool, unlike the nullable Boolean fields elsewhere, so iterate has no absent
        /// state.
        /// </summary>
        private readonly bool iterate;

        private EnvRefKey(EnvRefKind kind, bool iterate)
        {
            this.hash = 0;
            this.kind = kind;
            this.iterate = iterate;
        }

        /// <summary>
        /// Only the kind can be null. The second check is on a bool and always passes.
        /// </summary>
        public static EnvRefKey create(EnvRefKind kind, bool iterate)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new EnvRefKey(kind, iterate);
        }

        public virtual EnvRefKind getKind()
        {
            return this.kind;
        }

        public virtual bool getIterate()
        {
            return this.iterate;
        }

        public virtual EnvRefKey setKind(EnvRefKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new EnvRefKey(kind, this.iterate);
        }

        public virtual EnvRefKey setIterate(bool iterate)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new EnvRefKey(this.kind, iterate);
        }

        public override bool Equals(object obj)
        {
            return obj is EnvRefKey && this.eq((EnvRefKey) obj);
        }

        public virtual bool eq(EnvRefKey obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (((object) this) == ((object) obj))
            {
                return true;
            }
            else if (!eqKind(this, obj) || !eqIterate(this, obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool eqKind(EnvRefKey o1, EnvRefKey o2)
        {
            EnvRefKind a = o1.getKind();
            EnvRefKind b = o2.getKind();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqIterate(EnvRefKey o1, EnvRefKey o2)
        {
            bool a = o1.getIterate();
            bool b = o2.getIterate();
            // Kinds are compared with EnvRefKind.eq and the flag by value, so keys differing only
            // in iterate are unequal.
            return a == b;
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("kind=");
            sb.append(this.getKind());
            sb.append(", ");
            sb.append("iterate=");
            sb.append(this.getIterate());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = -1929465863;
                h = h ^ (this.kind.GetHashCode() + -605906716);
                // false contributes 287315669 and true contributes -287315670, which is exactly
                // ~287315669. Flipping iterate therefore flips every bit of this term.
                h = h ^ (!this.iterate ? 287315669 : -287315670);
                // A zero result falls back to the seed so the cache stays valid.
                this.hash = h != 0 ? h : -1929465863;
            }
            return this.hash;
        }
    }
}

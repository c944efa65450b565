/*
 * Holds one of two payloads: a FormatExpr (variant 0, expr) or an IterRef (variant 1, baseRef).
 * Unlike the option types, both variants carry a value, and the single constructor rejects null.
 * Callers test the variant with isExpr or isBaseRef before calling the matching as accessor, which
 * re-checks the tag and casts. Equality and hashing combine the tag with the payload, and the hash
 * is cached lazily.
 */
using elmevio.reportschema.document;
using com.ms.vjsharp.lang;

namespace elmevio.reportschema
{
    public class ExprHolder : schema.runtime.datatypes.ImmObject
    {
        private int hash;
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// This is the only constructor, and it is private, so the createExpr and createBaseRef
        /// factories are the sole way to build a holder. Each holder has a non-null payload.
        /// </summary>
        private ExprHolder(int variant, object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ExprHolder createExpr(FormatExpr value)
        {
            return new ExprHolder(0, value);
        }

        public static ExprHolder createBaseRef(IterRef value)
        {
            return new ExprHolder(1, value);
        }

        public virtual bool isExpr()
        {
            return this.variant == 0;
        }

        public virtual FormatExpr asExpr()
        {
            // The tag check comes before the cast, so calling asExpr on a baseRef holder throws
            // SchemaException instead of an invalid cast.
            schema.runtime.err.SchemaException.ensure(this.isExpr());
            return (FormatExpr) this.value;
        }

        public virtual bool isBaseRef()
        {
            return this.variant == 1;
        }

        public virtual IterRef asBaseRef()
        {
            schema.runtime.err.SchemaException.ensure(this.isBaseRef());
            return (IterRef) this.value;
        }

        /// <summary>
        /// match accepts either variant quietly and throws through Err.errM otherwise. matchUnpack
        /// also runs the accessor, so a payload whose type does not match its tag would fail at
        /// that cast.
        /// </summary>
        public virtual void match()
        {
            if (this.isExpr())
            {
                return;
            }
            else if (!this.isBaseRef())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isExpr())
            {
                this.asExpr();
            }
            else if (this.isBaseRef())
            {
                this.asBaseRef();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isExpr())
            {
                // The result wraps the payload's own text, as expr(...) or baseRef(...).
                return "expr(" + this.asExpr().ToString() + ")";
            }
            else if (this.isBaseRef())
            {
                return "baseRef(" + this.asBaseRef().ToString() + ")";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(ExprHolder obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (((object) this) == ((object) obj))
            {
                return true;
            }
            else
            {
                // The tag is compared first, so an expr holder and a baseRef holder are never
                // equal, even if their payloads compare equal.
                return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ExprHolder && this.eq((ExprHolder) obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // With the non-null payload the constructor requires, an expr hashes to 1601 ^
                // hash(value) and a baseRef to (1*(-78)+1601) = 1523 ^ hash(value).
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h = h ^ (this.value is string ? StringImpl.hashCode((string) this.value) : this.value.GetHashCode());
                }
                else
                {
                    h = h ^ -636140511;
                }
                // A computed 0 is swapped for a constant so the lazy cache never mistakes it for
                // "not computed".
                this.hash = h != 0 ? h : -636140511;
            }
            return this.hash;
        }
    }
}

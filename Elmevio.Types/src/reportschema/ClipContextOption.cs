/*
 * Holds one of three mutually exclusive clipboard-context states: none, notSelection, or a context
 * that wraps a ClipboardDataContext. An int tag records the state, and an object slot holds the
 * payload, which only the context state has. None and notSelection are shared singletons, while
 * each createContext call builds a new instance. Equality and hashing combine the tag with the
 * payload, and the hash is computed lazily and cached in a mutable field.
 */
using elmevio.reportschema.clipboard;
using com.ms.vjsharp.lang;

namespace elmevio.reportschema
{
    public class ClipContextOption : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// createNone and createNotSelection hand out these same two objects on every call, so two
        /// none options are the same reference and eq returns true at its reference check.
        /// </summary>
        private static readonly ClipContextOption CONST_NONE = new ClipContextOption(0);
        private static readonly ClipContextOption CONST_NOTSELECTION = new ClipContextOption(1);

        /// <summary>
        /// A cached hash of 0 means it has not been computed yet, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// The tag is 0 for none, 1 for notSelection and 2 for context, and value is non-null only
        /// for 2.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private ClipContextOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// The payload constructor rejects a null value through SchemaException.ensure, so a
        /// context option always carries a ClipboardDataContext.
        /// </summary>
        private ClipContextOption(int variant, object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ClipContextOption createNone()
        {
            return CONST_NONE;
        }

        public static ClipContextOption createNotSelection()
        {
            return CONST_NOTSELECTION;
        }

        public static ClipContextOption createContext(ClipboardDataContext value)
        {
            return new ClipContextOption(2, value);
        }

        public virtual bool isNone()
        {
            return this.variant == 0;
        }

        public virtual bool isNotSelection()
        {
            return this.variant == 1;
        }

        public virtual bool isContext()
        {
            return this.variant == 2;
        }

        public virtual ClipboardDataContext asContext()
        {
            // The tag is checked before the cast, so asking a none or notSelection option for its
            // context throws instead of returning null.
            schema.runtime.err.SchemaException.ensure(this.isContext());
            return (ClipboardDataContext) this.value;
        }

        /// <summary>
        /// The call passes quietly for any of the three known tags and throws through Err.errM for
        /// any other. matchUnpack does the same but also runs asContext for the context case.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
                return;
            }
            else if (!this.isNotSelection() && !this.isContext())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isNone())
            {
                return;
            }
            else if (this.isNotSelection())
            {
                return;
            }
            else if (this.isContext())
            {
                this.asContext();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isNone())
            {
                return "none";
            }
            else if (this.isNotSelection())
            {
                return "notSelection";
            }
            else if (this.isContext())
            {
                return "context(" + this.asContext().ToString() + ")";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(ClipContextOption obj)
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
                // Options are equal when their tags match and their payloads are both null or
                // equal by Equals. For context this relies on ClipboardDataContext.Equals.
                return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ClipContextOption && this.eq((ClipContextOption) obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Worked values: variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1523, and
                // variant 2 gives 2*(-77)+1601 = 1447. A context then XORs the payload's hash onto
                // 1447.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h = h ^ (this.value is string ? StringImpl.hashCode((string) this.value) : this.value.GetHashCode());
                }
                else
                {
                    h = h ^ 368187764;
                }
                // If the result comes out 0, a fixed constant is stored in its place, so the cache
                // counts as filled and the hash is not recomputed on every call.
                this.hash = h != 0 ? h : 368187764;
            }
            return this.hash;
        }
    }
}

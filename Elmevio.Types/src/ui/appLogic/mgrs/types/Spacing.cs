/*
 * Holds an immutable spacing setting made of a StringInput spacingAt and a SpacingKind. create
 * refuses null for either field, and setSpacingAt and setKind return new instances with one field
 * swapped, so both fields are non-null in every instance. Equality compares spacingAt through
 * StringInput.eq, then kind through SpacingKind.eq. GetHashCode combines both field hashes once
 * and caches the result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.mgrs.types
{
    public class Spacing : ImmObject
    {
        /// <summary>
        /// Seed of the hash, and the value stored when the hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -347505629;

        /// <summary>
        /// Cached hash, where zero means not yet computed. A new instance from a setter starts at
        /// zero again.
        /// </summary>
        private int hash;

        private readonly elmevio.ui.appLogic.dialog.types.StringInput spacingAt;

        private readonly SpacingKind kind;

        /// <summary>
        /// Performs no checks itself, because create and the two setters do them.
        /// </summary>
        private Spacing
        (
            elmevio.ui.appLogic.dialog.types.StringInput spacingAt,
            SpacingKind kind
        )
        {
            hash = 0;
            this.spacingAt = spacingAt;
            this.kind = kind;
        }

        /// <summary>
        /// Both arguments must be non-null, otherwise SchemaException.ensure throws.
        /// </summary>
        public static Spacing create
        (
            elmevio.ui.appLogic.dialog.types.StringInput spacingAt,
            SpacingKind kind
        )
        {
            SchemaException.ensure(spacingAt!=null);
            SchemaException.ensure(kind!=null);
            Spacing ret = new Spacing(spacingAt,kind);
            return ret;

		}

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getSpacingAt()
        {
            elmevio.ui.appLogic.dialog.types.StringInput ret = spacingAt;
            return ret;
        }

        public virtual SpacingKind getKind()
        {
            SpacingKind ret = kind;
            return ret;
        }

        /// <summary>
        /// Returns a copy with the new spacingAt and the same kind. A null spacingAt throws.
        /// </summary>
        public virtual Spacing setSpacingAt(elmevio.ui.appLogic.dialog.types.StringInput spacingAt)
        {
            SchemaException.ensure(spacingAt!=null);
            Spacing ret = new Spacing(spacingAt,kind);
            return ret;

        }

        /// <summary>
        /// Returns a copy with the new kind and the same spacingAt. A null kind throws.
        /// </summary>
        public virtual Spacing setKind(SpacingKind kind)
        {
            SchemaException.ensure(kind!=null);
            Spacing ret = new Spacing(spacingAt,kind);
            return ret;

        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is Spacing&&eq((Spacing)(obj));
            return ret;
        }

        public virtual bool eq(Spacing obj)
        {
            bool ret;
            if ((obj==null))
            {
                ret = false;
            }
            else
            {
                if (((object)this==obj))
                {
                    ret = true;
                }
                else
                {
                    // spacingAt is compared first, and kind is checked only when spacingAt
                    // matches.
                    ret = eqSpacingAt(this,obj)&&eqKind(this,obj);
                }
            }

            return ret;
        }

        /// <summary>
        /// Two nulls match and one null does not. Otherwise StringInput.eq decides, and eqKind
        /// follows the same pattern with SpacingKind.eq.
        /// </summary>
        private static bool eqSpacingAt(Spacing o1, Spacing o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput left = o1.getSpacingAt();
            elmevio.ui.appLogic.dialog.types.StringInput right = o2.getSpacingAt();
            bool ret;
            if ((left==null))
            {
                ret = (right==null);
            }
            else
            {
                ret = (right!=null&&left.eq(right));
            }

            return ret;
        }

        private static bool eqKind(Spacing o1, Spacing o2)
        {
            SpacingKind left = o1.getKind();
            SpacingKind right = o2.getKind();
            bool ret;
            if ((left==null))
            {
                ret = (right==null);
            }
            else
            {
                ret = (right!=null&&left.eq(right));
            }

            return ret;
        }

        /// <summary>
        /// Output looks like {spacingAt=..., kind=single}, with kind shown by SpacingKind.ToString.
        /// </summary>
        public  override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("spacingAt=");
            buf.Append(getSpacingAt());
            buf.Append(", ");
            buf.Append("kind=");
            buf.Append(getKind());
            buf.Append("}");
            string ret = buf.ToString();
            return ret;
        }

        public  override int GetHashCode()
        {
            if (hash==0)
            {
                int tmp = TYPE_HASH;
                // Each field hash gets its own offset before the XOR. Neither field can be null
                // here.
                tmp=tmp^(spacingAt.GetHashCode()+-185705338);
                tmp=tmp^(kind.GetHashCode()+-605906716);
                // Zero is the not-computed marker, so TYPE_HASH is stored instead.
                hash=((tmp)==0)?(TYPE_HASH):(tmp);
            }

            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone on
        /// this.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

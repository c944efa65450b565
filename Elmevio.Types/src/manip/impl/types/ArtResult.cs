/*
 * Bundles a SelectedRemapperArray, an EntityTails and a ValueTails into one immutable result.
 * create and the matching setter each require their component to be non-null. Each setter returns
 * a new ArtResult with one component replaced and the other two carried over. Equality delegates
 * to each component's eq in the order remappers, entity tails, value tails. The hash code mixes
 * the three components' GetHashCode values and caches the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.manip.impl.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArtResult : ImmObject
    {
        /// <summary>
        /// Hash seed, and the value stored in place of a computed zero.
        /// </summary>
        private const int TYPE_HASH = 1907079232;
        
        /// <summary>
        /// Lazily filled hash cache, where zero means not computed.
        /// </summary>
        private int hash;

        private readonly elmevio.reportschema.SelectedRemapperArray remappers;
        
        private readonly elmevio.reportschema.clipboard.EntityTails entTails;
        
        private readonly elmevio.reportschema.clipboard.ValueTails vTails;

        /// <summary>
        /// Private and unchecked; create and the setters do the null checks first.
        /// </summary>
        private ArtResult(elmevio.reportschema.SelectedRemapperArray remappers, elmevio.reportschema.clipboard.EntityTails entTails, elmevio.reportschema.clipboard.ValueTails vTails) : base()
        {
            hash = 0;
            this.remappers = remappers;
            this.entTails = entTails;
            this.vTails = vTails;
        }

        /// <summary>
        /// Each of the three arguments is checked for null through SchemaException.ensure before
        /// the constructor runs.
        /// </summary>
        public static ArtResult create(elmevio.reportschema.SelectedRemapperArray remappers, elmevio.reportschema.clipboard.EntityTails entTails, elmevio.reportschema.clipboard.ValueTails vTails)
        {
            SchemaException.ensure((remappers != null));
            SchemaException.ensure((entTails != null));
            SchemaException.ensure((vTails != null));
            ArtResult result = new ArtResult(remappers, entTails, vTails);
            return result;
        }

        public virtual elmevio.reportschema.SelectedRemapperArray getRemappers()
        {
            elmevio.reportschema.SelectedRemapperArray result = remappers;
            return result;
        }

        public virtual elmevio.reportschema.clipboard.EntityTails getEntTails()
        {
            elmevio.reportschema.clipboard.EntityTails result = entTails;
            return result;
        }

        public virtual elmevio.reportschema.clipboard.ValueTails getVTails()
        {
            elmevio.reportschema.clipboard.ValueTails result = vTails;
            return result;
        }
        
        /// <summary>
        /// Like the other two setters, this checks only the replaced component and reuses the
        /// current other two.
        /// </summary>
        public virtual ArtResult setRemappers(elmevio.reportschema.SelectedRemapperArray remappers)
        {
            SchemaException.ensure((remappers != null));
            ArtResult result = new ArtResult(remappers, entTails, vTails);
            return result;
        }

        public virtual ArtResult setEntTails(elmevio.reportschema.clipboard.EntityTails entTails)
        {
            SchemaException.ensure((entTails != null));
            ArtResult result = new ArtResult(remappers, entTails, vTails);
            return result;
        }

        public virtual ArtResult setVTails(elmevio.reportschema.clipboard.ValueTails vTails)
        {
            SchemaException.ensure((vTails != null));
            ArtResult result = new ArtResult(remappers, entTails, vTails);
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = obj is ArtResult && eq((ArtResult)obj);
            return result;
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it stops at the first
        /// component whose eq reports a difference.
        /// </summary>
        public virtual bool eq(ArtResult obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (this == obj)
                {
                    result = true;
                }
                else
                {
                    bool equal = eqRemappers(this, obj) && eqEntTails(this, obj) && eqVTails(this, obj);
                    result = equal;
                }
            }

            return result;
        }
        
        private static bool eqRemappers(ArtResult o1, ArtResult o2)
        {
            elmevio.reportschema.SelectedRemapperArray o1Remappers = o1.getRemappers();
            elmevio.reportschema.SelectedRemapperArray o2Remappers = o2.getRemappers();
            // Null-tolerant: two nulls match, exactly one null does not, and otherwise
            // SelectedRemapperArray.eq decides; the two helpers below work the same way.
            bool result = (o1Remappers == null ? o2Remappers == null : !(o1Remappers == null || o2Remappers == null) && o1Remappers.eq(o2Remappers));
            return result;
        }
        
        private static bool eqEntTails(ArtResult o1, ArtResult o2)
        {
            elmevio.reportschema.clipboard.EntityTails o1EntTails = o1.getEntTails();
            elmevio.reportschema.clipboard.EntityTails o2EntTails = o2.getEntTails();
            bool result = (o1EntTails == null ? o2EntTails == null : !(o1EntTails == null || o2EntTails == null) && o1EntTails.eq(o2EntTails));
            return result;
        }
        
        private static bool eqVTails(ArtResult o1, ArtResult o2)
        {
            elmevio.reportschema.clipboard.ValueTails o1VTails = o1.getVTails();
            elmevio.reportschema.clipboard.ValueTails o2VTails = o2.getVTails();
            bool result = (o1VTails == null ? o2VTails == null : !(o1VTails == null || o2VTails == null) && o1VTails.eq(o2VTails));
            return result;
        }

        /// <summary>
        /// Produces {remappers=..., entTails=..., vTails=...} from each component's own text.
        /// </summary>
        public override string ToString()
        {
            StringBuffer ret = new StringBuffer();
            ret.append("{");
            ret.append("remappers=");
            ret.append(getRemappers());
            ret.append(", ");
            ret.append("entTails=");
            ret.append(getEntTails());
            ret.append(", ");
            ret.append("vTails=");
            ret.append(getVTails());
            ret.append("}");
            string result = ret.ToString();
            return result;
        }
        
        /// <summary>
        /// Offsets each component's hash by its own constant and XORs it into TYPE_HASH. The result
        /// is cached, with a zero replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            if (hash == 0)
            {
                h = TYPE_HASH;
                // Calls GetHashCode on the fields directly, which relies on the non-null rule
                // applied in create and the setters.
                h ^= remappers.GetHashCode() + 1640079727;
                h ^= entTails.GetHashCode() + 673508680;
                h ^= vTails.GetHashCode() + 2134345885;
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone, then returns the shallow copy from base.MemberwiseClone, which
        /// holds the same three component references.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

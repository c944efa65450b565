/*
 * Immutable pair of a boolean folio flag and a non-null DataPtrIds. create and the two set methods
 * build new instances, and only ids is checked for null. Equality needs the same flag and ids that
 * match by DataPtrIds.eq; the hash combines both and is cached after first use.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ElemPtrIds : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1973651833;
        private int hash;
        private readonly bool folio;
        /// <summary>
        /// Never null, because create and setIds check it; GetHashCode relies on this when it calls
        /// ids.GetHashCode without a check.
        /// </summary>
        private readonly elmevio.manip.intf.types.DataPtrIds ids;
        private ElemPtrIds(bool folio, elmevio.manip.intf.types.DataPtrIds ids) {
            this.hash = 0;
            this.folio = folio;
            this.ids = ids;
        }
        public static ElemPtrIds create(bool folio, elmevio.manip.intf.types.DataPtrIds ids) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(ids != null);
            ElemPtrIds obj = new ElemPtrIds(folio, ids);
            return obj;
        }
        public virtual bool getFolio() {
            bool result = this.folio;
            return result;
        }
        public virtual elmevio.manip.intf.types.DataPtrIds getIds() {
            elmevio.manip.intf.types.DataPtrIds result = this.ids;
            return result;
        }
        public virtual ElemPtrIds setFolio(bool folio) {
            schema.runtime.err.SchemaException.ensure(true);
            ElemPtrIds obj = new ElemPtrIds(folio, this.ids);
            return obj;
        }
        /// <summary>
        /// Keeps the current folio and puts in the new ids, rejecting null as create does.
        /// </summary>
        public virtual ElemPtrIds setIds(elmevio.manip.intf.types.DataPtrIds ids) {
            schema.runtime.err.SchemaException.ensure(ids != null);
            ElemPtrIds obj = new ElemPtrIds(this.folio, ids);
            return obj;
        }
        public override bool Equals(object obj) {
            bool result = obj is ElemPtrIds && this.eq((ElemPtrIds)obj);
            return result;
        }
        public virtual bool eq(ElemPtrIds obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // The flag comparison runs first, so the ids comparison only happens when the
                    // flags agree.
                    result = ElemPtrIds.eqFolio(this, obj) && ElemPtrIds.eqIds(this, obj);
                }
            }
            return result;
        }
        private static bool eqFolio(ElemPtrIds o1, ElemPtrIds o2) {
            bool a = o1.getFolio();
            bool b = o2.getFolio();
            bool result = a == b;
            return result;
        }
        /// <summary>
        /// Treats two null ids as equal and one null as unequal before passing the work to
        /// DataPtrIds.eq.
        /// </summary>
        private static bool eqIds(ElemPtrIds o1, ElemPtrIds o2) {
            elmevio.manip.intf.types.DataPtrIds a = o1.getIds();
            elmevio.manip.intf.types.DataPtrIds b = o2.getIds();
            bool result;
            if (a == null) {
                result = b == null;
            }
            else {
                result = b != null && a.eq(b);
            }
            return result;
        }
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("folio=");
            // Writes the flag as lowercase true or false, giving text like {folio=false, ids=...}.
            buf.Append(this.getFolio() ? "true" : "false");
            buf.Append(", ");
            buf.Append("ids=");
            buf.Append((object)this.getIds());
            buf.Append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // The two constants are bitwise complements (~1607679526 equals -1607679527), so
                // changing the flag flips every bit of this term.
                h ^= !this.folio ? 1607679526 : -1607679527;
                h ^= this.ids.GetHashCode() + 1227378536;
                // 0 marks a hash not yet computed, so a computed 0 is stored as TYPE_HASH instead.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
    }
}

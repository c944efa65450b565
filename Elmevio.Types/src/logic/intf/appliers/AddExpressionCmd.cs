/*
 * Carries a command that pairs an expression string with an id, and both strings must be non-null.
 * create checks both, while setExpr and setId each return a new command with one string replaced
 * and the other copied from the receiver. Equality compares both strings by value. The hash,
 * cached after first use, combines the two string hashes, so commands built from equal text
 * compare and hash alike.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.logic.intf.appliers;
    
    
    /// <summary> Tilføj expression med id.</summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AddExpressionCmd : ImmObject {
        
        private const int TYPE_HASH = 298457217;
        
        private int hash;
        
        /// <summary>
        /// Both strings are readonly. create and the setters refuse null, so every instance holds
        /// two non-null strings.
        /// </summary>
        private readonly string expr;
        
        private readonly string id;
        
        private AddExpressionCmd(string expr, string id) {
            this.hash = 0;
            this.expr = expr;
            this.id = id;
        }
        
        /// <summary>
        /// The null check on expr runs first, so when both arguments are null the failure comes
        /// from expr.
        /// </summary>
        public static AddExpressionCmd create(string expr, string id) {
            {
            }
            SchemaException.ensure((expr != null));
            {
            }
            SchemaException.ensure((id != null));
            AddExpressionCmd result = new AddExpressionCmd(expr, id);
            return result;
        }
        
        public virtual string getExpr() {
            string result = this.expr;
            return result;
        }
        
        public virtual string getId() {
            string result = this.id;
            return result;
        }
        
        /// <summary>
        /// Returns a new command with the given expr and this.id; the receiver is unchanged. setId
        /// mirrors this for id.
        /// </summary>
        public virtual AddExpressionCmd setExpr(string expr) {
            {
            }
            SchemaException.ensure((expr != null));
            AddExpressionCmd result = new AddExpressionCmd(expr, this.id);
            return result;
        }
        
        public virtual AddExpressionCmd setId(string id) {
            {
            }
            SchemaException.ensure((id != null));
            AddExpressionCmd result = new AddExpressionCmd(this.expr, id);
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is AddExpressionCmd)
                        && this.eq(((AddExpressionCmd)(obj))));
            return result;
        }
        
        public virtual bool eq(AddExpressionCmd obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            if ((((object)(this)) == ((object)(obj)))) {
                return true;
            }
            result = (
                        AddExpressionCmd.eqExpr(this, obj)
                        && AddExpressionCmd.eqId(this, obj));
            return result;
        }
        
        /// <summary>
        /// Value comparison through StringImpl.equals. The null branches treat two nulls as equal
        /// and one null as unequal.
        /// </summary>
        private static bool eqExpr(AddExpressionCmd o1, AddExpressionCmd o2) {
            string v1 = o1.getExpr();
            string v2 = o2.getExpr();
            bool result = ((v1 == null)
                        && (v2 == null)
                        || ((v1 != null)
                        && (v2 != null)
                        && StringImpl.equals(v1, v2)));
            return result;
        }
        
        private static bool eqId(AddExpressionCmd o1, AddExpressionCmd o2) {
            string v1 = o1.getId();
            string v2 = o2.getId();
            bool result = ((v1 == null)
                        && (v2 == null)
                        || ((v1 != null)
                        && (v2 != null)
                        && StringImpl.equals(v1, v2)));
            return result;
        }
        
        /// <summary>
        /// Output looks like {expr=..., id=...}, with the raw strings unquoted.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("expr=");
            buff.append(this.getExpr());
            buff.append(", ");
            buff.append("id=");
            buff.append(this.getId());
            buff.append("}");
            string result = buff.ToString();
            return result;
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = AddExpressionCmd.TYPE_HASH;
                // Each field's string hash gets its own added constant before the XOR, so expr and
                // id do not contribute symmetrically. Swapping the two strings generally changes
                // h.
                h = (h ^ (StringImpl.hashCode(this.expr) + -606070971));
                h = (h ^ (StringImpl.hashCode(this.id) + -1345880469));
                // A 0 result maps to TYPE_HASH, so the 0 cache marker only ever means uncomputed.
                this.hash = ((h != 0) ? h : AddExpressionCmd.TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}

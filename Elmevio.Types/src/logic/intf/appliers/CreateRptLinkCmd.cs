/*
 * Holds an immutable pair of a title string and an RptLinkDest, both required to be non-null.
 * Instances come only from create or from the setTitle and setDest copies. Each of these checks
 * its argument through SchemaException.ensure before building a new object, so an instance never
 * changes apart from its cached hash. Equality compares the title by string value and the
 * destination through its own eq method, and GetHashCode combines both and stores the result on
 * first use.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using java.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CreateRptLinkCmd : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1627861574;
        
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly string title;
        
        private readonly elmevio.reportschema.RptLinkDest dest;
        
        /// <summary>
        /// Private, so every instance passes the non-null checks in create, setTitle or setDest.
        /// </summary>
        private CreateRptLinkCmd(string title, elmevio.reportschema.RptLinkDest dest) {
            this.hash = 0;
            this.title = title;
            this.dest = dest;
        }
        
        public static CreateRptLinkCmd create(string title, elmevio.reportschema.RptLinkDest dest) {
            schema.runtime.err.SchemaException.ensure((title != null));
            schema.runtime.err.SchemaException.ensure((dest != null));
            CreateRptLinkCmd result = new CreateRptLinkCmd(title, dest);
            return result;
        }
        
        public virtual string getTitle() {
            string result = this.title;
            return result;
        }
        
        public virtual elmevio.reportschema.RptLinkDest getDest() {
            elmevio.reportschema.RptLinkDest result = this.dest;
            return result;
        }
        
        /// <summary>
        /// Returns a new instance with the new title and the current dest; the receiver keeps its
        /// old title.
        /// </summary>
        public virtual CreateRptLinkCmd setTitle(string title) {
            schema.runtime.err.SchemaException.ensure((title != null));
            CreateRptLinkCmd result = new CreateRptLinkCmd(title, dest);
            return result;
        }
        
        /// <summary>
        /// Like setTitle, builds a new instance with the current title and leaves this one
        /// unchanged.
        /// </summary>
        public virtual CreateRptLinkCmd setDest(elmevio.reportschema.RptLinkDest dest) {
            schema.runtime.err.SchemaException.ensure((dest != null));
            CreateRptLinkCmd result = new CreateRptLinkCmd(title, dest);
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((((obj is CreateRptLinkCmd) && this.eq(((CreateRptLinkCmd)(obj))))
                        != false)
                        ? true
                        : false);
            return result;
        }
        
        /// <summary>
        /// Returns false for null and true at once for the same reference; otherwise both the title
        /// and the dest must match.
        /// </summary>
        public virtual bool eq(CreateRptLinkCmd obj) {
            bool result = (((obj == null))
                        ? false
                        : ((this == obj)
                            ? true
                            : (((eqTitle(this, obj) && eqDest(this, obj))
                                    ? true
                                    : false))));
            return result;
        }
        
        /// <summary>
        /// Two null titles count as equal and one null as unequal; when both are present, the
        /// strings are compared by value through StringImpl.equals.
        /// </summary>
        private static bool eqTitle(CreateRptLinkCmd o1, CreateRptLinkCmd o2) {
            string p1 = o1.getTitle();
            string p2 = o2.getTitle();
            bool result = (((((p1 == null)
                        && (p2 == null)))
                        ? true
                        : ((((p1 == null)
                                    || ((p2 == null)
                                        || (!(StringImpl.equals(p1, ((object)(p2)))))))
                                    ? false
                                    : true))));
            return result;
        }
        
        /// <summary>
        /// Uses the same null rules as eqTitle, then defers to RptLinkDest.eq, so what counts as an
        /// equal destination is decided by that type.
        /// </summary>
        private static bool eqDest(CreateRptLinkCmd o1, CreateRptLinkCmd o2) {
            elmevio.reportschema.RptLinkDest p1 = o1.getDest();
            elmevio.reportschema.RptLinkDest p2 = o2.getDest();
            bool result = (((((p1 == null)
                        && (p2 == null)))
                        ? true
                        : ((((p1 == null)
                                    || ((p2 == null)
                                        || (!(p1.eq(p2)))))
                                    ? false
                                    : true))));
            return result;
        }
        
        /// <summary>
        /// Produces text such as {title=Sales, dest=...}, where the dest part is the destination's
        /// own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("title=");
            sb.append(getTitle());
            sb.append(", ");
            sb.append("dest=");
            sb.append(((object)(getDest())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed lazily: TYPE_HASH is XORed with the offset string hash of title and then with
        /// the offset hash of dest. A zero result is replaced by TYPE_HASH so the 0 sentinel is
        /// never stored. Both fields are readonly, so the saved value stays valid.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (((StringImpl.hashCode(title) + -1594921208))));
                result = (result ^ ((this.dest.GetHashCode() + -606118926)));
                this.hash = ((result != 0)
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}

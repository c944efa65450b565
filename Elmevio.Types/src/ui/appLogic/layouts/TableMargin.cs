/*
 * Holds four ints, left, top, horizontal and vertical, as an immutable value. Each setter returns
 * a new object with one field replaced and leaves the receiver as it was. eq compares all four
 * fields, and Equals routes through it after a type test. GetHashCode folds the same four fields
 * into one int and stores it in the only mutable field, so later calls return the stored value.
 */
namespace elmevio.ui.appLogic.layouts {
    using schema.runtime;
    using schema.runtime.err;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableMargin : ImmObject {
        
        private const int TYPE_HASH = 1742127868;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It starts at 0 in the constructor, and
        /// GetHashCode never stores 0, so once set it is computed only once per instance.
        /// </summary>
        private int hash;
        
        private readonly int left;
        
        private readonly int top;
        
        private readonly int horizontal;
        
        private readonly int vertical;
        
        /// <summary>
        /// Every construction, including those made by the setters, starts with hash reset to 0,
        /// because a copy with a changed field needs its own hash.
        /// </summary>
        private TableMargin(int left, int top, int horizontal, int vertical) {
            this.hash = 0;
            this.left = left;
            this.top = top;
            this.horizontal = horizontal;
            this.vertical = vertical;
        }
        
        /// <summary>
        /// The four checks are each given the constant true, so no int argument is rejected here,
        /// whether zero, negative or large.
        /// </summary>
        public static TableMargin create(int left, int top, int horizontal, int vertical) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new TableMargin(left, top, horizontal, vertical);
        }
        
        public virtual int getLeft() {
            int tmp0_return = this.left;
            return tmp0_return;
        }
        
        public virtual int getTop() {
            int tmp0_return = this.top;
            return tmp0_return;
        }
        
        public virtual int getHorizontal() {
            int tmp0_return = this.horizontal;
            return tmp0_return;
        }
        
        public virtual int getVertical() {
            int tmp0_return = this.vertical;
            return tmp0_return;
        }
        
        /// <summary>
        /// Copies the other three fields into a fresh object, so m.setLeft(5) returns a new margin
        /// with left 5 while m keeps its old left.
        /// </summary>
        public virtual TableMargin setLeft(int left) {
            SchemaException.ensure(true);
            TableMargin tmp0_return = new TableMargin(left, this.top, this.horizontal, this.vertical);
            return tmp0_return;
        }
        
        public virtual TableMargin setTop(int top) {
            SchemaException.ensure(true);
            TableMargin tmp0_return = new TableMargin(this.left, top, this.horizontal, this.vertical);
            return tmp0_return;
        }
        
        public virtual TableMargin setHorizontal(int horizontal) {
            SchemaException.ensure(true);
            TableMargin tmp0_return = new TableMargin(this.left, this.top, horizontal, this.vertical);
            return tmp0_return;
        }
        
        public virtual TableMargin setVertical(int vertical) {
            SchemaException.ensure(true);
            TableMargin tmp0_return = new TableMargin(this.left, this.top, this.horizontal, vertical);
            return tmp0_return;
        }
        
        /// <summary>
        /// A non-TableMargin or null argument yields false without calling eq, and otherwise the
        /// result is eq's.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp0_cond = ((!(obj is TableMargin)
                        || !this.eq(((TableMargin)(obj))))? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        /// <summary>
        /// Null gives false, the same reference gives true without reading fields, and otherwise
        /// all four fields must match.
        /// </summary>
        public virtual bool eq(TableMargin obj) {
            bool tmp0_return;
            if ((obj == null)) {
                tmp0_return = false;
            }
            else if ((this == obj)) {
                tmp0_return = true;
            }
            else {
                // The && chain stops at the first differing field, testing left, top, horizontal,
                // then vertical. The cond and 0/1 round trip yields the same boolean as the chain
                // itself.
                int tmp1_cond = ((!(TableMargin.eqLeft(this, obj)
                            && TableMargin.eqTop(this, obj)
                            && TableMargin.eqHorizontal(this, obj)
                            && TableMargin.eqVertical(this, obj)))? 0: 1);
                tmp0_return = (tmp1_cond != 0);
            }
            return tmp0_return;
        }
        
        private static bool eqLeft(TableMargin o1, TableMargin o2) {
            int v1 = o1.getLeft();
            int v2 = o2.getLeft();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqTop(TableMargin o1, TableMargin o2) {
            int v1 = o1.getTop();
            int v2 = o2.getTop();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqHorizontal(TableMargin o1, TableMargin o2) {
            int v1 = o1.getHorizontal();
            int v2 = o2.getHorizontal();
            bool result = (v1 == v2);
            return result;
        }
        
        private static bool eqVertical(TableMargin o1, TableMargin o2) {
            int v1 = o1.getVertical();
            int v2 = o2.getVertical();
            bool result = (v1 == v2);
            return result;
        }
        
        /// <summary>
        /// Lists fields in declaration order with their names, for example "{left=1, top=2,
        /// horizontal=3, vertical=4}".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("left=");
            sb.append(this.getLeft());
            sb.append(", ");
            sb.append("top=");
            sb.append(this.getTop());
            sb.append(", ");
            sb.append("horizontal=");
            sb.append(this.getHorizontal());
            sb.append(", ");
            sb.append("vertical=");
            sb.append(this.getVertical());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field plus its own fixed offset. Equal fields
        /// always fold to the same value, which keeps the hash consistent with eq. The additions
        /// can exceed int range, and under C#'s default unchecked arithmetic they wrap around.
        /// </summary>
        public override int GetHashCode() {
            int tmp0_return;
            if ((this.hash == 0)) {
                tmp0_return = TableMargin.TYPE_HASH;
                tmp0_return = (tmp0_return ^ (this.left + -605881001));
                tmp0_return = (tmp0_return ^ (this.top + 1227389445));
                tmp0_return = (tmp0_return ^ (this.horizontal + -706826892));
                tmp0_return = (tmp0_return ^ (this.vertical + 811441350));
                int tmp1_cond = tmp0_return;
                // If the fold comes out exactly 0, TYPE_HASH (1742127868) is stored instead,
                // because a stored 0 would be read as not yet computed and trigger recomputation
                // on every call.
                this.hash = ((tmp1_cond != 0)? tmp0_return: TableMargin.TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

/*
 * Stores the four text inputs of the cell-margin dialog as an immutable value. create and each
 * setter test their arguments with SchemaException.ensure before calling the private constructor,
 * and a setter shares the three unchanged references with the source instance. Equals narrows the
 * type and passes to eq, which runs one null-aware helper per side on top of StringInput.eq.
 * GetHashCode computes its result once, stores it in the mutable hash field with 0 meaning "not
 * yet computed", and returns the stored value on later calls.
 */
namespace elmevio.ui.appLogic.mgrs.types {
    using schema.runtime;
    using schema.runtime.err;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Input fields of the cell-margin dialog, with one StringInput per side. All four must be
    /// non-null, both at create and in each setter.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CellMarginsInputs : ImmObject {
        
        /// <summary>
        /// Seeds the XOR chain in GetHashCode and is also the value stored when that chain ends at
        /// 0.
        /// </summary>
        private const int TYPE_HASH = 1163148396;
        
        /// <summary>
        /// Starts at 0 in every new instance and is written only by GetHashCode. It is the one
        /// field that is not readonly.
        /// </summary>
        private int hash;
        
        private readonly elmevio.ui.appLogic.dialog.types.StringInput left;
        
        private readonly elmevio.ui.appLogic.dialog.types.StringInput right;
        
        private readonly elmevio.ui.appLogic.dialog.types.StringInput top;
        
        private readonly elmevio.ui.appLogic.dialog.types.StringInput bottom;
        
        /// <summary>
        /// Performs no checks of its own, so any new path that builds an instance must test for
        /// null first; otherwise GetHashCode fails later when it dereferences a null side.
        /// </summary>
        private CellMarginsInputs(elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, elmevio.ui.appLogic.dialog.types.StringInput top, elmevio.ui.appLogic.dialog.types.StringInput bottom) {
            // A fresh instance must not inherit a hash from the instance it was derived from,
            // because its inputs may differ.
            this.hash = 0;
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
        
        /// <summary>
        /// Parameter order is left, right, top, bottom. All four have the same type, so swapping
        /// two sides still compiles.
        /// </summary>
        public static CellMarginsInputs create(elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, elmevio.ui.appLogic.dialog.types.StringInput top, elmevio.ui.appLogic.dialog.types.StringInput bottom) {
            // Tests each side in parameter order before anything is built.
            SchemaException.ensure((left != null));
            SchemaException.ensure((right != null));
            SchemaException.ensure((top != null));
            SchemaException.ensure((bottom != null));
            return new CellMarginsInputs(left, right, top, bottom);
        }
        
        /// <summary>
        /// Returns the stored reference itself, so the caller and this instance share the same
        /// StringInput.
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getLeft() {
            elmevio.ui.appLogic.dialog.types.StringInput tmp0_return = this.left;
            return tmp0_return;
        }
        
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getRight() {
            elmevio.ui.appLogic.dialog.types.StringInput tmp0_return = this.right;
            return tmp0_return;
        }
        
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getTop() {
            elmevio.ui.appLogic.dialog.types.StringInput tmp0_return = this.top;
            return tmp0_return;
        }
        
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getBottom() {
            elmevio.ui.appLogic.dialog.types.StringInput tmp0_return = this.bottom;
            return tmp0_return;
        }
        
        /// <summary>
        /// Returns a copy with only the left input replaced. The other three references are shared
        /// with this instance.
        /// </summary>
        public virtual CellMarginsInputs setLeft(elmevio.ui.appLogic.dialog.types.StringInput left) {
            // Tests the new value against null just as create does.
            SchemaException.ensure((left != null));
            CellMarginsInputs tmp0_return = new CellMarginsInputs(left, this.right, this.top, this.bottom);
            return tmp0_return;
        }
        
        public virtual CellMarginsInputs setRight(elmevio.ui.appLogic.dialog.types.StringInput right) {
            SchemaException.ensure((right != null));
            CellMarginsInputs tmp0_return = new CellMarginsInputs(this.left, right, this.top, this.bottom);
            return tmp0_return;
        }
        
        public virtual CellMarginsInputs setTop(elmevio.ui.appLogic.dialog.types.StringInput top) {
            SchemaException.ensure((top != null));
            CellMarginsInputs tmp0_return = new CellMarginsInputs(this.left, this.right, top, this.bottom);
            return tmp0_return;
        }
        
        public virtual CellMarginsInputs setBottom(elmevio.ui.appLogic.dialog.types.StringInput bottom) {
            SchemaException.ensure((bottom != null));
            CellMarginsInputs tmp0_return = new CellMarginsInputs(this.left, this.right, this.top, bottom);
            return tmp0_return;
        }
        
        /// <summary>
        /// A null argument or one of any other type fails the is test and yields false before eq
        /// runs; only a CellMarginsInputs reaches the field comparison.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp0_cond = ((!(obj is CellMarginsInputs)
                        || !this.eq(((CellMarginsInputs)(obj))))? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        /// <summary>
        /// Accepts a null argument and returns false for it rather than throwing.
        /// </summary>
        public virtual bool eq(CellMarginsInputs obj) {
            bool tmp0_return;
            if ((obj == null)) {
                tmp0_return = false;
            }
            else if ((this == obj)) {
                // The same reference is equal to itself, so the four side comparisons are skipped.
                tmp0_return = true;
            }
            else {
                // Sides are compared in the order left, right, top, bottom, stopping at the first
                // mismatch. Each comparison uses StringInput.eq.
                int tmp1_cond = ((!(CellMarginsInputs.eqLeft(this, obj)
                            && CellMarginsInputs.eqRight(this, obj)
                            && CellMarginsInputs.eqTop(this, obj)
                            && CellMarginsInputs.eqBottom(this, obj)))? 0: 1);
                tmp0_return = (tmp1_cond != 0);
            }
            return tmp0_return;
        }
        
        /// <summary>
        /// For instances built through create or a setter, neither side is null, so this helper
        /// comes down to v1.eq(v2). The null branches handle any other case.
        /// </summary>
        private static bool eqLeft(CellMarginsInputs o1, CellMarginsInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getLeft();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getLeft();
            // Both null counts as equal and one null as unequal. Otherwise the result comes from
            // StringInput.eq.
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }
        
        private static bool eqRight(CellMarginsInputs o1, CellMarginsInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getRight();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getRight();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }
        
        private static bool eqTop(CellMarginsInputs o1, CellMarginsInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getTop();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getTop();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }
        
        private static bool eqBottom(CellMarginsInputs o1, CellMarginsInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getBottom();
            elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getBottom();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }
        
        /// <summary>
        /// Example output is {left=A, right=B, top=C, bottom=D}, where each letter is the text that
        /// append(Object) produces for that input.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("left=");
            // The casts select the append(Object) overload, so each input is written as text.
            sb.append(((object)(this.getLeft())));
            sb.append(", ");
            sb.append("right=");
            sb.append(((object)(this.getRight())));
            sb.append(", ");
            sb.append("top=");
            sb.append(((object)(this.getTop())));
            sb.append(", ");
            sb.append("bottom=");
            sb.append(((object)(this.getBottom())));
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Two instances that eq calls equal get equal hashes only if StringInput.GetHashCode
        /// agrees with StringInput.eq for each side.
        /// </summary>
        public override int GetHashCode() {
            int tmp0_return;
            // Runs only while the cached value is still 0; after the first call, the computed or
            // fallback value is returned unchanged.
            if ((this.hash == 0)) {
                tmp0_return = CellMarginsInputs.TYPE_HASH;
                // Each side adds its own offset, so the same input placed in two different sides
                // contributes different terms. All four fields are dereferenced, which relies on
                // the non-null rule.
                tmp0_return = (tmp0_return ^ (this.left.GetHashCode() + -605881001));
                tmp0_return = (tmp0_return ^ (this.right.GetHashCode() + -1596780852));
                tmp0_return = (tmp0_return ^ (this.top.GetHashCode() + 1227389445));
                tmp0_return = (tmp0_return ^ (this.bottom.GetHashCode() + 1587274619));
                int tmp1_cond = tmp0_return;
                // A zero result is replaced by 1163148396, so the cache never keeps its "not
                // computed" marker.
                this.hash = ((tmp1_cond != 0)? tmp0_return: CellMarginsInputs.TYPE_HASH);
            }
            // Later calls return this value without reading the four inputs again.
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The shallow copy shares the four StringInput references and carries the cached hash
            // along.
            ObjectImpl.clone(this);
            // The result of ObjectImpl.clone is discarded; the object returned comes from
            // base.MemberwiseClone.
            return base.MemberwiseClone();
        }
    }
}

/*
 * Provides an immutable list of UFTreeData nodes built on ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new UFTreeDatas wrapping the array returned by the
 * matching ObjectArray call, and leaves the original untouched. add, put and insert reject a null
 * element. Equality and hashing pass straight to the wrapped array.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTreeDatas : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list, built on ObjectArray.ZERO through the public constructor.
        /// </summary>
        public static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeDatas EMPTY = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private UFTreeDatas(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public UFTreeDatas() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Compares the wrapped arrays, so the result depends on ObjectArray's Equals for element
        /// order and element equality. obj must not be null; Equals only passes non-null instances.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFTreeDatas obj) {
            bool a = arr.Equals(obj.arr);
            return a;
        }
        public override bool Equals(object obj) {
            int b;
            if (obj is elmevio.ui.appLogic.ufscomp.types.UFTreeDatas && eq((elmevio.ui.appLogic.ufscomp.types.UFTreeDatas)obj)) {
                b = 1;
            } else {
                b = 0;
            }
            bool a = b != 0;
            return a;
        }
        public virtual int size() {
            int a = arr.size();
            return a;
        }
        /// <summary>
        /// Returns a new list with elem appended, after checking that elem is not null.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas @add(elmevio.ui.appLogic.ufscomp.types.UFTreeData elem) {
            int b;
            if (elem == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas(arr.@add((object)elem));
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas put(int i, elmevio.ui.appLogic.ufscomp.types.UFTreeData elem) {
            int b;
            if (elem == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas(arr.put(i, (object)elem));
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas insert(int pos, elmevio.ui.appLogic.ufscomp.types.UFTreeData elem) {
            int b;
            if (elem == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas(arr.insert(pos, (object)elem));
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas @remove(int index) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas(arr.@remove(index));
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas move(int oldpos, int newpos) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = new elmevio.ui.appLogic.ufscomp.types.UFTreeDatas(arr.move(oldpos, newpos));
            return a;
        }
        /// <summary>
        /// Appends the elements of obj one at a time through add, so each one passes add's null
        /// check and a new wrapper is made at every step. For example, [a, b].concat([c]) gives [a,
        /// b, c], and an empty obj returns this same instance.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeDatas concat(elmevio.ui.appLogic.ufscomp.types.UFTreeDatas obj) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeDatas a = this;
            int b;
            for (b = 0; b < obj.size(); b++) {
                a = a.@add(obj.@get(b));
            }
            return a;
        }
        /// <summary>
        /// Casts the stored object back to UFTreeData. Index checks are left to ObjectArray.get.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTreeData @get(int ix) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = (elmevio.ui.appLogic.ufscomp.types.UFTreeData)arr.@get(ix);
            elmevio.ui.appLogic.ufscomp.types.UFTreeData b = a;
            return b;
        }
        public virtual int find(elmevio.ui.appLogic.ufscomp.types.UFTreeData elem) {
            int a = arr.find((object)elem);
            return a;
        }
        /// <summary>
        /// Lists the elements inside brackets, separated by ", " with none after the last. This
        /// gives "[]" for an empty list and "[x, y]" for two elements.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("[");
            int b;
            for (b = 0; b < size(); b++) {
                a.append((object)@get(b));
                if (b < size() - 1) {
                    a.append(", ");
                }
            }
            a.append("]");
            string c = a.ToString();
            return c;
        }
        /// <summary>
        /// Uses the array's hash, which keeps GetHashCode consistent with eq comparing arrays.
        /// </summary>
        public override int GetHashCode() {
            int a = arr.GetHashCode();
            return a;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

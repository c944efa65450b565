/*
 * Wraps an ObjectArray as a typed list of InputKind values. Each change method (add, put, insert,
 * remove and move) passes its arguments to the wrapped array's method of the same name and wraps
 * the returned array in a new InputKindArray; add, put and insert first reject a null element.
 * concat is built on repeated add calls. Reads, size, find, equality and hashing go straight to
 * the wrapped array, while ToString walks the elements through get.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputKindArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO. The public constructor builds an equivalent
        /// one.
        /// </summary>
        public static readonly InputKindArray EMPTY = new InputKindArray();
        
        /// <summary>
        /// Holds only InputKind elements, since values are stored only through add, put and insert,
        /// which take an InputKind. The cast in get relies on this.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lschema/runtime/internal/datatypes/ObjectArray;)V")]
        private InputKindArray(schema.runtime.@internal.datatypes.ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()V")]
        public InputKindArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKindArray;)Z")]
        public virtual bool eq(InputKindArray obj) {
            // Equality is delegated whole to the wrapped array, so two lists match exactly when
            // their ObjectArray instances are Equal.
            bool result = this.arr.Equals(((object)(obj.arr)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result = (obj is InputKindArray) && this.eq(((InputKindArray)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public virtual int size() {
            int result = this.arr.size();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKind;)Lgenrap/ui/appLogic/mgrs/type" +
            "s/InputKindArray;")]
        public virtual InputKindArray add(InputKind elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            // The new element goes wherever the wrapped array's add puts it. concat and ToString
            // depend on that order.
            InputKindArray result = new InputKindArray(this.arr.add(((object)(elem))));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(ILgenrap/ui/appLogic/mgrs/types/InputKind;)Lgenrap/ui/appLogic/mgrs/t" +
            "ypes/InputKindArray;")]
        public virtual InputKindArray put(int i, InputKind elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            // Only the element is checked here. Handling of the index i is left to the wrapped
            // array's put.
            InputKindArray result = new InputKindArray(this.arr.put(i, ((object)(elem))));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(ILgenrap/ui/appLogic/mgrs/types/InputKind;)Lgenrap/ui/appLogic/mgrs/t" +
            "ypes/InputKindArray;")]
        public virtual InputKindArray insert(int pos, InputKind elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            // As in put, the position pos is passed on unchecked and only the element must be
            // non-null.
            InputKindArray result = new InputKindArray(this.arr.insert(pos, ((object)(elem))));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(I)Lgenrap/ui/appLogic/mgrs/types/InputKindArray;")]
        public virtual InputKindArray remove(int index) {
            // No element check is needed, and the index goes straight to the wrapped remove.
            InputKindArray result = new InputKindArray(this.arr.remove(index));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(II)Lgenrap/ui/appLogic/mgrs/types/InputKindArray;")]
        public virtual InputKindArray move(int oldpos, int newpos) {
            InputKindArray result = new InputKindArray(this.arr.move(oldpos, newpos));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKindArray;)Lgenrap/ui/appLogic/mgrs" +
            "/types/InputKindArray;")]
        public virtual InputKindArray concat(InputKindArray obj) {
            // Starts from this list and appends each element of obj in index order through add,
            // creating a new wrapper at each step. For example, [a] concat [b, c] builds [a, b]
            // and then [a, b, c].
            InputKindArray result = this;
            int i;
            {
                int ix = 0;
                int count = obj.size();
                for (; ix < count; ix += 1) {
                    i = ix;
                    result = result.add(obj.get(i));
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(I)Lgenrap/ui/appLogic/mgrs/types/InputKind;")]
        public virtual InputKind get(int ix) {
            // The cast holds because only InputKind values are stored. An out-of-range ix is
            // handled by the wrapped get.
            InputKind result = ((InputKind)(this.arr.get(ix)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/InputKind;)I")]
        public virtual int find(InputKind elem) {
            // Returns whatever the wrapped find returns, including its result for an element that
            // is not present.
            int result = this.arr.find(((object)(elem)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            int i;
            {
                int ix = 0;
                int count = this.size();
                for (; ix < count; ix += 1) {
                    i = ix;
                    sb.append(((object)(this.get(i))));
                    // A separator is added after every element except the last, giving for example
                    // [comboBox, inputField]. An empty list prints [].
                    if (i < (this.size() - 1)) {
                        sb.append(", ");
                    }
                }
            }
            sb.append("]");
            string result = sb.ToString();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            // Kept consistent with eq by hashing the same wrapped array that eq compares.
            int result = this.arr.GetHashCode();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}

/*
 * Wraps an ObjectArray as an immutable, typed list of Parameter values. Each editing method
 * returns a new ParameterArray around the array returned by the matching ObjectArray call, and the
 * receiver's own field is never reassigned. add, put and insert check that the element is not null
 * first. get casts each stored object back to Parameter. Equality and hashing are passed on to the
 * wrapped array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.dialogs {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list; it and the public constructor both start from ObjectArray.ZERO.
        /// </summary>
        public static readonly ParameterArray EMPTY = new ParameterArray();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private ParameterArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public ParameterArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Passes the comparison to the wrapped arrays' Equals, so the result follows how
        /// ObjectArray compares its elements.
        /// </summary>
        public virtual bool eq(ParameterArray obj) {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(System.Object obj) {
            return ((obj is ParameterArray) && eq(((ParameterArray)(obj))));
        }
        
        public virtual int size() {
            return arr.size();
        }
        
        /// <summary>
        /// The null check runs before the wrapped array is touched.
        /// </summary>
        public virtual ParameterArray add(Parameter elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ParameterArray(arr.add(elem));
        }
        
        public virtual ParameterArray put(int i, Parameter elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ParameterArray(arr.put(i, elem));
        }
        
        public virtual ParameterArray insert(int pos, Parameter elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ParameterArray(arr.insert(pos, elem));
        }
        
        /// <summary>
        /// No index check here; out-of-range handling is left to ObjectArray.
        /// </summary>
        public virtual ParameterArray remove(int index) {
            return new ParameterArray(arr.remove(index));
        }
        
        public virtual ParameterArray move(int oldpos, int newpos) {
            return new ParameterArray(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends the other list's elements one at a time and creates a new wrapper for each one;
        /// if the argument is empty, the receiver itself is returned.
        /// </summary>
        public virtual ParameterArray concat(ParameterArray obj) {
            ParameterArray res = this;
            for (int i = 0; (i < obj.size()); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual Parameter get(int ix) {
            return ((Parameter)(arr.get(ix)));
        }
        
        public virtual int find(Parameter elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Joins the element texts with a comma and a space inside brackets, e.g. [{name=a,
        /// value=1}, {name=b, value=2}]; an empty list gives [].
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int i = 0; (i < size()); i++) {
                res.append(get(i));
                if ((i < (size() - 1))) {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }
    
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

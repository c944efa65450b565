/*
 * Wraps an ObjectArray as a typed list of BaseRefContentExprs whose elements may not be null. Each
 * change returns a new wrapper around whatever the ObjectArray operation returns. Reads cast
 * elements back to BaseRefContentExprs. Equality and the hash code are passed straight to the
 * inner array.
 */
namespace elmevio.manip.intf.types {
    using System;

    using java.lang;

    // BaseRefContentExprsArray
    /// <exclude/>
    public class BaseRefContentExprsArray : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO, the same backing array the public
        /// constructor uses.
        /// </summary>
        public static readonly BaseRefContentExprsArray EMPTY = new BaseRefContentExprsArray(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private BaseRefContentExprsArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public BaseRefContentExprsArray() : this (schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
    
        /// <summary>
        /// Compares only the inner arrays through ObjectArray.Equals; obj must not be null, because
        /// obj.arr is read without a check.
        /// </summary>
        public virtual bool eq(BaseRefContentExprsArray obj) {
            bool res = arr.Equals(obj.arr);
            return res;
        }

        public override bool Equals(object obj) {
            bool res = ((obj is BaseRefContentExprsArray) && eq((BaseRefContentExprsArray)obj));
            return res;
        }

        public virtual int size() {
            int res = arr.size();
            return res;
        }

        /// <summary>
        /// Rejects a null element and then wraps the array returned by arr.add in a new list.
        /// </summary>
        public virtual BaseRefContentExprsArray add(BaseRefContentExprs elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            BaseRefContentExprsArray res = new BaseRefContentExprsArray(arr.add((object)elem));
            return res;
        }

        /// <summary>
        /// Same null check as add; the meaning of i and its range are left to ObjectArray.put.
        /// </summary>
        public virtual BaseRefContentExprsArray put(int i, BaseRefContentExprs elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            BaseRefContentExprsArray res = new BaseRefContentExprsArray(arr.put(i, (object)elem));
            return res;
        }

        public virtual BaseRefContentExprsArray insert(int pos, BaseRefContentExprs elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            BaseRefContentExprsArray res = new BaseRefContentExprsArray(arr.insert(pos, (object)elem));
            return res;
        }

        public virtual BaseRefContentExprsArray remove(int index) {
            BaseRefContentExprsArray res = new BaseRefContentExprsArray(arr.remove(index));
            return res;
        }

        public virtual BaseRefContentExprsArray move(int oldpos, int newpos) {
            BaseRefContentExprsArray res = new BaseRefContentExprsArray(arr.move(oldpos, newpos));
            return res;
        }

        /// <summary>
        /// Appends obj's elements one by one in order, so [a, b].concat([c]) gives [a, b, c]; an
        /// empty obj returns this same object.
        /// </summary>
        public virtual BaseRefContentExprsArray concat(BaseRefContentExprsArray obj) {
            BaseRefContentExprsArray res = this;
            for (int i=0; i<obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual BaseRefContentExprs get(int ix) {
            BaseRefContentExprs res = (BaseRefContentExprs)arr.get(ix);
            return res;
        }

        public virtual int find(BaseRefContentExprs elem) {
            int res = arr.find((object)elem);
            return res;
        }

        /// <summary>
        /// Lists the elements in order, separated by ", ", as in [x, y], and an empty list gives
        /// [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i=0; i<size(); i++) {
                buf.append((object)get(i));
                if (i < size()-1) buf.append(", ");
            }
            buf.append("]");
            string res = buf.ToString();
            return res;
        }

        /// <summary>
        /// Uses the inner array's hash, which keeps it in step with eq's use of arr.Equals.
        /// </summary>
        public override int GetHashCode() {
            int res = arr.GetHashCode();
            return res;
        }

        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

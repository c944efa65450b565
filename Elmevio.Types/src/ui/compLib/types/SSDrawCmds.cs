/*
 * Holds an ordered list of drawing commands backed by a ListObjectArray, with a readonly reference
 * to it. Adding a command returns a new SSDrawCmds around the list that arr.add returns and leaves
 * the receiver's field untouched. Equality and hashing defer to the backing list. The string form
 * joins each command's own text inside brackets.
 */
namespace elmevio.ui.compLib.types {
    using System;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SSDrawCmds : ImmObject {
        /// <summary>
        /// Shared empty instance. The public constructor builds an equivalent one, because both
        /// wrap ListObjectArray.ZERO.
        /// </summary>
        public static readonly SSDrawCmds EMPTY = new SSDrawCmds();
        private readonly ListObjectArray arr;
        private SSDrawCmds(ListObjectArray arr) {
            this.arr = arr;
        }
        public SSDrawCmds() : this(ListObjectArray.ZERO) {
        }
        public virtual bool eq(SSDrawCmds obj) {
            bool retVal;
            if (obj == null) {
                retVal = false;
            }
            else {
                if (this == obj) {
                    retVal = true;
                }
                else {
                    retVal = arr.Equals(obj.arr);
                }
            }
            return retVal;
        }
        public override bool Equals(object obj) {
            bool retVal = (obj is SSDrawCmds && eq((SSDrawCmds)obj) ? 1 : 0) != 0;
            return retVal;
        }
        public virtual int size() {
            int retVal = arr.size();
            return retVal;
        }
        /// <summary>
        /// The command is checked against null before it is appended. Callers must keep the
        /// returned list, because this instance is not modified.
        /// </summary>
        public virtual SSDrawCmds add(SSDrawCmd elem) {
            SchemaException.ensure(elem != null);
            SSDrawCmds retVal = new SSDrawCmds(arr.add(elem));
            return retVal;
        }
        /// <summary>
        /// Casts the stored element back to SSDrawCmd; index bounds are left to
        /// ListObjectArray.get.
        /// </summary>
        public virtual SSDrawCmd get(int ix) {
            SSDrawCmd retVal = (SSDrawCmd)arr.get(ix);
            return retVal;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); ++i) {
                sb.append(get(i));
                // The separator is written only between elements. Two commands print as [a, b],
                // and an empty list prints as [].
                if (i < size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            string retVal = sb.ToString();
            return retVal;
        }
        /// <summary>
        /// Delegates to the same backing list that eq compares, so hashing stays in step with
        /// equality.
        /// </summary>
        public override int GetHashCode() {
            int retVal = arr.GetHashCode();
            return retVal;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

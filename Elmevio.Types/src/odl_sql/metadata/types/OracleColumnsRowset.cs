/*
 * Keeps an ordered list of OracleColumnsRow values on top of a schema.runtime ObjectArray, built
 * the same way as Names. add, put and insert check that the row is non-null with
 * SchemaException.ensure. Every editing call wraps the array that ObjectArray returns in a new
 * rowset, leaving the receiver's readonly arr unchanged. Equality and hashing delegate to the
 * wrapped array.
 */
using System;
namespace elmevio.odl_sql.metadata.types
{
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleColumnsRowset : schema.runtime.datatypes.ImmObject {
        
        public static readonly OracleColumnsRowset EMPTY = new OracleColumnsRowset();
        
        /// <summary>
        /// The only state, set through the private constructor. Its callers pass either ZERO or an
        /// array returned by one of the editing methods.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private OracleColumnsRowset(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public OracleColumnsRowset() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// obj must be non-null here; Equals filters out null through its type test.
        /// </summary>
        public virtual bool eq(OracleColumnsRowset obj) {
            bool b = this.arr.Equals(obj.arr);
            return b;
        }
        
        public override bool Equals(object obj) {
            bool b;
            if ((obj is OracleColumnsRowset)
                        && this.eq(((OracleColumnsRowset)(obj)))) {
                b = true;
            }
            else {
                b = false;
            }
            return b;
        }
        
        public virtual int size() {
            int i = this.arr.size();
            return i;
        }
        
        /// <summary>
        /// The result must be kept, because this rowset still wraps its own array.
        /// </summary>
        public virtual OracleColumnsRowset add(OracleColumnsRow elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            OracleColumnsRowset result = new OracleColumnsRowset(this.arr.add(elem));
            return result;
        }
        
        public virtual OracleColumnsRowset put(int i, OracleColumnsRow elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            OracleColumnsRowset result = new OracleColumnsRowset(this.arr.put(i, elem));
            return result;
        }
        
        public virtual OracleColumnsRowset insert(int pos, OracleColumnsRow elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            OracleColumnsRowset result = new OracleColumnsRowset(this.arr.insert(pos, elem));
            return result;
        }
        
        public virtual OracleColumnsRowset remove(int index) {
            OracleColumnsRowset result = new OracleColumnsRowset(this.arr.remove(index));
            return result;
        }
        
        public virtual OracleColumnsRowset move(int oldpos, int newpos) {
            OracleColumnsRowset result = new OracleColumnsRowset(this.arr.move(oldpos, newpos));
            return result;
        }
        
        /// <summary>
        /// Adds obj's rows one at a time through add. With two rows in obj the loop builds two
        /// intermediate rowsets, and an empty obj returns this same instance.
        /// </summary>
        public virtual OracleColumnsRowset concat(OracleColumnsRowset obj) {
            OracleColumnsRowset ret = this;
            int i;
            for (i = 0; (i < obj.size()); i = (i + 1)) {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        
        /// <summary>
        /// The cast holds because add, put and insert only accept OracleColumnsRow values.
        /// </summary>
        public virtual OracleColumnsRow get(int ix) {
            OracleColumnsRow retVal = ((OracleColumnsRow)(this.arr.get(ix)));
            return retVal;
        }
        
        public virtual int find(OracleColumnsRow elem) {
            int retVal = this.arr.find(elem);
            return retVal;
        }
        
        /// <summary>
        /// Each row is rendered by OracleColumnsRow.ToString, giving [{...}, {...}]; an empty
        /// rowset gives [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            int i;
            for (i = 0; (i < this.size()); i = (i + 1)) {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            string str = sb.ToString();
            return str;
        }
        
        public override int GetHashCode() {
            int i = this.arr.GetHashCode();
            return i;
        }
        
        /// <summary>
        /// Same cloning path as OracleColumnsRow: ObjectImpl.clone first, then a shallow copy that
        /// shares the wrapped array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Leaves EMPTY as an empty rowset backed by ObjectArray.ZERO.
        /// </summary>
        static OracleColumnsRowset()
        {
            OracleColumnsRowset.EMPTY = new OracleColumnsRowset();
        }
    }
}

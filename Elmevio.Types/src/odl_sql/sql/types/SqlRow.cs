/*
 * Stores an ordered, immutable list of SqlScalar values on top of an ObjectArray. Every changing
 * method (add, put, insert, remove, move, concat) returns a new SqlRow that wraps the ObjectArray
 * returned by the matching ObjectArray call. The readonly field of this instance keeps its own
 * reference. Equality, hashing and find are all delegated to the ObjectArray, and reads cast
 * elements back to SqlScalar.
 */
namespace elmevio.odl_sql.sql.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlRow : ImmObject {
        
        /// <summary>
        /// Shared empty row; the public constructor builds an equal row around the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly SqlRow EMPTY = new SqlRow(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        /// <summary>
        /// Private, so rows are only built from ObjectArray.ZERO or from arrays produced by this
        /// class's own methods, which only accept elements typed as SqlScalar.
        /// </summary>
        private SqlRow(ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public SqlRow() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Compares the two backing arrays with ObjectArray.Equals. The argument is dereferenced,
        /// so passing null throws, whereas Equals filters out null with its type test.
        /// </summary>
        public virtual bool eq(SqlRow obj) {
            bool eqResult = this.arr.Equals( 
                    obj.arr);
            return eqResult;
        }
        
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRow) 
                        && this.eq(((SqlRow)(obj))))) {
                p2 = 1;
            }
            else {
                p2 = 0;
            }
            bool p1EqualsResult = (p2 != 0);
            return p1EqualsResult;
        }
        
        public virtual int size() {
            int sizeResult = this.arr.size();
            return sizeResult;
        }
        
        /// <summary>
        /// A null element is reported to SchemaException.ensure as a failed check before anything
        /// is appended; put and insert run the same check.
        /// </summary>
        public virtual SqlRow @add(SqlScalar elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRow add_fuResult = new SqlRow(this.arr.@add( 
                        elem));
            return add_fuResult;
        }
        
        /// <summary>
        /// Returns a row with the element at index i replaced; index bounds are left to
        /// ObjectArray.put.
        /// </summary>
        public virtual SqlRow put(int i, SqlScalar elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRow putResult = new SqlRow(this.arr.put(i, elem));
            return putResult;
        }
        
        /// <summary>
        /// Returns a row with elem placed at pos; how out-of-range positions are handled is up to
        /// ObjectArray.insert.
        /// </summary>
        public virtual SqlRow insert(int pos, SqlScalar elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRow insertResult = new SqlRow(this.arr.insert(pos, elem));
            return insertResult;
        }
        
        public virtual SqlRow @remove(int index) {
            SqlRow removeResult = new SqlRow(this.arr.@remove(index));
            return removeResult;
        }
        
        /// <summary>
        /// Returns a row with the element moved from oldpos to newpos; the repositioning is done by
        /// ObjectArray.move.
        /// </summary>
        public virtual SqlRow move(int oldpos, int newpos) {
            SqlRow moveResult = new SqlRow(this.arr.move(oldpos, newpos));
            return moveResult;
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, making one intermediate row per
        /// element: [a, b].concat([c, d]) builds [a, b, c] and then [a, b, c, d]. An empty obj
        /// returns this same instance, and a null obj throws at obj.size().
        /// </summary>
        public virtual SqlRow concat(SqlRow obj) {
            SqlRow aux = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                aux = aux.@add(obj.@get(i));
            }
            return aux;
        }
        
        /// <summary>
        /// Casts the stored element back to SqlScalar; an index out of range is handled by
        /// ObjectArray.get.
        /// </summary>
        public virtual SqlScalar @get(int ix) {
            SqlScalar getResult = ((SqlScalar)(this.arr.@get(ix)));
            SqlScalar fieldresult = getResult;
            return fieldresult;
        }
        
        public virtual int find(SqlScalar elem) {
            int findResult = this.arr.find(elem);
            return findResult;
        }
        
        /// <summary>
        /// Renders as [e1, e2, e3], with a separator after every element except the last; an empty
        /// row gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                buff.append(this.@get(i));
                if ((i < (this.size() - 1))) {
                    buff.append(", ");
                }
            }
            buff.append("]");
            string toStringResult = buff.ToString();
            return toStringResult;
        }
        
        /// <summary>
        /// Takes the backing array's hash, so rows that are equal under eq also hash alike.
        /// </summary>
        public override int GetHashCode() {
            int hashResult = this.arr.GetHashCode();
            return hashResult;
        }
        
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

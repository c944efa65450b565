/*
 * Stores an ordered, immutable list of SqlRowsetWithMetadata values on top of an ObjectArray. Each
 * changing method returns a new SqlRowsetWithMetaArray around the ObjectArray produced by the
 * matching call, and this instance's readonly field keeps its reference. It holds the same element
 * type and offers the same operations as SqlRowsetsWithMetadata, but the two are separate types,
 * and Equals between them is always false because of the type test. Comparison, hashing and find
 * go to the ObjectArray, and get casts elements back to SqlRowsetWithMetadata.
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
    public class SqlRowsetWithMetaArray : ImmObject {
        
        /// <summary>
        /// Shared empty array, equal to any instance from the public constructor because both wrap
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly SqlRowsetWithMetaArray EMPTY = new SqlRowsetWithMetaArray(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        /// <summary>
        /// Private, so the backing array only comes from ObjectArray.ZERO or from this class's
        /// methods, which take elements typed as SqlRowsetWithMetadata.
        /// </summary>
        private SqlRowsetWithMetaArray(ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public SqlRowsetWithMetaArray() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Element-wise equality is left to ObjectArray.Equals, which for these elements means
        /// SqlRowsetWithMetadata.Equals if the array compares by Equals. A null argument throws
        /// because its field is read.
        /// </summary>
        public virtual bool eq(SqlRowsetWithMetaArray obj) {
            bool eqResult = this.arr.Equals( 
                    obj.arr);
            return eqResult;
        }
        
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRowsetWithMetaArray) 
                        && this.eq(((SqlRowsetWithMetaArray)(obj))))) {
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
        /// A null element is reported to SchemaException.ensure as a failed check before the
        /// append; put and insert apply the same check.
        /// </summary>
        public virtual SqlRowsetWithMetaArray @add(SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetaArray add_fuResult = new SqlRowsetWithMetaArray(this.arr.@add( 
                        elem));
            return add_fuResult;
        }
        
        /// <summary>
        /// Returns an array with position i replaced; index checks belong to ObjectArray.put.
        /// </summary>
        public virtual SqlRowsetWithMetaArray put(int i, SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetaArray putResult = new SqlRowsetWithMetaArray(this.arr.put(i, elem));
            return putResult;
        }
        
        /// <summary>
        /// Returns an array with elem placed at pos; ObjectArray.insert decides how out-of-range
        /// positions behave.
        /// </summary>
        public virtual SqlRowsetWithMetaArray insert(int pos, SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetaArray insertResult = new SqlRowsetWithMetaArray(this.arr.insert( 
                        pos, elem));
            return insertResult;
        }
        
        public virtual SqlRowsetWithMetaArray @remove(int index) {
            SqlRowsetWithMetaArray removeResult = new SqlRowsetWithMetaArray(this.arr.@remove( 
                        index));
            return removeResult;
        }
        
        /// <summary>
        /// Returns an array with the element at oldpos moved to newpos, as done by
        /// ObjectArray.move.
        /// </summary>
        public virtual SqlRowsetWithMetaArray move(int oldpos, int newpos) {
            SqlRowsetWithMetaArray moveResult = new SqlRowsetWithMetaArray(this.arr.move(oldpos, 
                        newpos));
            return moveResult;
        }
        
        /// <summary>
        /// Appends obj's elements one by one through add, creating one intermediate array per
        /// element: two elements appended to one produce arrays of size two and then three. An
        /// empty obj returns this same instance, and a null obj throws at obj.size().
        /// </summary>
        public virtual SqlRowsetWithMetaArray concat(SqlRowsetWithMetaArray obj) {
            SqlRowsetWithMetaArray aux = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                aux = aux.@add(obj.@get(i));
            }
            return aux;
        }
        
        /// <summary>
        /// Casts the stored element back to SqlRowsetWithMetadata; bounds handling is in
        /// ObjectArray.get.
        /// </summary>
        public virtual SqlRowsetWithMetadata @get(int ix) {
            SqlRowsetWithMetadata getResult = ((SqlRowsetWithMetadata)(this.arr.@get(ix)));
            SqlRowsetWithMetadata fieldresult = getResult;
            return fieldresult;
        }
        
        public virtual int find(SqlRowsetWithMetadata elem) {
            int findResult = this.arr.find(elem);
            return findResult;
        }
        
        /// <summary>
        /// Each element prints as {colsMetadata=..., rowset=...}, and the whole list is bracketed
        /// and separated by commas; an empty array gives [].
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
        /// Uses the backing array's hash, keeping equal arrays' hashes equal.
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

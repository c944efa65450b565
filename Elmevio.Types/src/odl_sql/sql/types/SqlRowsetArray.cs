/*
 * Stores an ordered, immutable list of SqlRowset values on top of an ObjectArray. It follows the
 * same pattern as SqlRow and SqlRowset, one level up. Every changing method returns a new
 * SqlRowsetArray wrapping the ObjectArray produced by the matching call, while this instance's
 * readonly field keeps its reference. Comparison, hashing and find use the ObjectArray, and get
 * casts elements back to SqlRowset. Nesting lets ToString print a full array of rowsets of rows of
 * scalars as bracketed lists within lists.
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
    public class SqlRowsetArray : ImmObject {
        
        /// <summary>
        /// Shared empty array; the public constructor produces an equal value around the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly SqlRowsetArray EMPTY = new SqlRowsetArray(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        /// <summary>
        /// Private, so the backing array only comes from ObjectArray.ZERO or from methods here that
        /// accept elements typed as SqlRowset.
        /// </summary>
        private SqlRowsetArray(ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public SqlRowsetArray() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equal exactly when the backing arrays are equal by ObjectArray.Equals. A null argument
        /// throws here because its field is read; Equals screens out null with its type test first.
        /// </summary>
        public virtual bool eq(SqlRowsetArray obj) {
            bool eqResult = this.arr.Equals( 
                    obj.arr);
            return eqResult;
        }
        
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRowsetArray) 
                        && this.eq(((SqlRowsetArray)(obj))))) {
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
        /// A null rowset is reported to SchemaException.ensure as a failed check before the
        /// ObjectArray call; put and insert run the same check.
        /// </summary>
        public virtual SqlRowsetArray @add(SqlRowset elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetArray add_fuResult = new SqlRowsetArray(this.arr.@add( 
                        elem));
            return add_fuResult;
        }
        
        /// <summary>
        /// Replaces the rowset at index i in a new array; index checks belong to ObjectArray.put.
        /// </summary>
        public virtual SqlRowsetArray put(int i, SqlRowset elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetArray putResult = new SqlRowsetArray(this.arr.put(i, elem));
            return putResult;
        }
        
        /// <summary>
        /// Inserts elem at pos in a new array; out-of-range positions are left to
        /// ObjectArray.insert.
        /// </summary>
        public virtual SqlRowsetArray insert(int pos, SqlRowset elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetArray insertResult = new SqlRowsetArray(this.arr.insert(pos, elem));
            return insertResult;
        }
        
        public virtual SqlRowsetArray @remove(int index) {
            SqlRowsetArray removeResult = new SqlRowsetArray(this.arr.@remove(index));
            return removeResult;
        }
        
        public virtual SqlRowsetArray move(int oldpos, int newpos) {
            SqlRowsetArray moveResult = new SqlRowsetArray(this.arr.move(oldpos, newpos));
            return moveResult;
        }
        
        /// <summary>
        /// Copies obj's rowsets across one at a time through add, so each one also passes add's
        /// null check. For example, [r1].concat([r2, r3]) yields [r1, r2] and then [r1, r2, r3]. An
        /// empty obj returns this same instance, and a null obj throws at obj.size().
        /// </summary>
        public virtual SqlRowsetArray concat(SqlRowsetArray obj) {
            SqlRowsetArray aux = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                aux = aux.@add(obj.@get(i));
            }
            return aux;
        }
        
        /// <summary>
        /// Casts the stored element back to SqlRowset; index checks are done by ObjectArray.get.
        /// </summary>
        public virtual SqlRowset @get(int ix) {
            SqlRowset getResult = ((SqlRowset)(this.arr.@get(ix)));
            SqlRowset fieldresult = getResult;
            return fieldresult;
        }
        
        public virtual int find(SqlRowset elem) {
            int findResult = this.arr.find(elem);
            return findResult;
        }
        
        /// <summary>
        /// Wraps the elements' string forms in brackets with a separator between each pair; an
        /// empty array gives [].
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
        /// Reuses the backing array's hash so it agrees with eq.
        /// </summary>
        public override int GetHashCode() {
            int hashResult = this.arr.GetHashCode();
            return hashResult;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

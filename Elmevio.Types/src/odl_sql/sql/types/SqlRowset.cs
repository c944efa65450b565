/*
 * Stores an ordered, immutable list of SqlRow values on top of an ObjectArray, in the same way
 * SqlRow holds its scalars. Each changing method (add, put, insert, remove, move, concat) leaves
 * this instance as it is and returns a new SqlRowset wrapping the ObjectArray returned by the
 * matching call. Equality, hashing and find go to the ObjectArray, and get casts elements back to
 * SqlRow.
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
    public class SqlRowset : ImmObject {
        
        /// <summary>
        /// Shared empty rowset, built on ObjectArray.ZERO just as the public constructor builds
        /// one.
        /// </summary>
        public static readonly SqlRowset EMPTY = new SqlRowset(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        /// <summary>
        /// Private, so the backing array only ever comes from ObjectArray.ZERO or from this class's
        /// own methods, whose element parameters are typed SqlRow.
        /// </summary>
        private SqlRowset(ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public SqlRowset() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Delegates to ObjectArray.Equals on the backing arrays. The argument must not be null,
        /// since its field is read directly; Equals handles null through the type test.
        /// </summary>
        public virtual bool eq(SqlRowset obj) {
            bool eqResult = this.arr.Equals( 
                    obj.arr);
            return eqResult;
        }
        
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRowset) 
                        && this.eq(((SqlRowset)(obj))))) {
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
        /// A null row is reported to SchemaException.ensure as a failed check before the append;
        /// put and insert run the same check.
        /// </summary>
        public virtual SqlRowset @add(SqlRow elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowset add_fuResult = new SqlRowset(this.arr.@add( 
                        elem));
            return add_fuResult;
        }
        
        /// <summary>
        /// Replaces the row at index i in a new rowset; bounds checking belongs to ObjectArray.put.
        /// </summary>
        public virtual SqlRowset put(int i, SqlRow elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowset putResult = new SqlRowset(this.arr.put(i, elem));
            return putResult;
        }
        
        /// <summary>
        /// Places elem at pos in a new rowset; out-of-range positions are handled by
        /// ObjectArray.insert.
        /// </summary>
        public virtual SqlRowset insert(int pos, SqlRow elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowset insertResult = new SqlRowset(this.arr.insert(pos, elem));
            return insertResult;
        }
        
        public virtual SqlRowset @remove(int index) {
            SqlRowset removeResult = new SqlRowset(this.arr.@remove(index));
            return removeResult;
        }
        
        public virtual SqlRowset move(int oldpos, int newpos) {
            SqlRowset moveResult = new SqlRowset(this.arr.move(oldpos, newpos));
            return moveResult;
        }
        
        /// <summary>
        /// Adds obj's rows one by one through add, so each step creates an intermediate rowset:
        /// appending a two-row rowset to a three-row one makes rowsets of four and then five rows.
        /// An empty obj returns this instance, and a null obj throws at obj.size().
        /// </summary>
        public virtual SqlRowset concat(SqlRowset obj) {
            SqlRowset aux = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                aux = aux.@add(obj.@get(i));
            }
            return aux;
        }
        
        /// <summary>
        /// Casts the stored element back to SqlRow; bounds are handled by ObjectArray.get.
        /// </summary>
        public virtual SqlRow @get(int ix) {
            SqlRow getResult = ((SqlRow)(this.arr.@get(ix)));
            SqlRow fieldresult = getResult;
            return fieldresult;
        }
        
        public virtual int find(SqlRow elem) {
            int findResult = this.arr.find(elem);
            return findResult;
        }
        
        /// <summary>
        /// Produces [row1, row2] by appending each row's own string form, with separators only
        /// between rows; an empty rowset gives [].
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
        /// Takes the backing array's hash, which keeps hashing consistent with eq.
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

namespace elmevio.odl_sql.sql.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Immutable ordered list of SqlRowsetWithMetadata values. Edits return a new list and leave
    /// this one unchanged.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlRowsetsWithMetadata : ImmObject {
        
        /// <summary>
        /// Shared empty list. The public constructor yields an equal one built from
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly SqlRowsetsWithMetadata EMPTY = new SqlRowsetsWithMetadata(ObjectArray.ZERO);
        
        private readonly ObjectArray arr;
        
        private SqlRowsetsWithMetadata(ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        public SqlRowsetsWithMetadata() : 
                this(ObjectArray.ZERO) {
        }
        
        public virtual bool eq(SqlRowsetsWithMetadata obj) {
            // Equals and GetHashCode both defer to the backing ObjectArray, so the two stay
            // consistent.
            bool eqResult = this.arr.Equals( 
                    obj.arr);
            return eqResult;
        }
        
        /// <summary>
        /// The exact type is checked, so this never equals a SqlRowsetWithMetaArray, even one
        /// holding the same elements in the same order.
        /// </summary>
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRowsetsWithMetadata) 
                        && this.eq(((SqlRowsetsWithMetadata)(obj))))) {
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
        /// Null elements are rejected here, in put and in insert, so get never yields null.
        /// </summary>
        public virtual SqlRowsetsWithMetadata @add(SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetsWithMetadata add_fuResult = new SqlRowsetsWithMetadata(this.arr.@add( 
                        elem));
            return add_fuResult;
        }
        
        public virtual SqlRowsetsWithMetadata put(int i, SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetsWithMetadata putResult = new SqlRowsetsWithMetadata(this.arr.put(i, elem));
            return putResult;
        }
        
        public virtual SqlRowsetsWithMetadata insert(int pos, SqlRowsetWithMetadata elem) {
            if ((elem == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetsWithMetadata insertResult = new SqlRowsetsWithMetadata(this.arr.insert( 
                        pos, elem));
            return insertResult;
        }
        
        public virtual SqlRowsetsWithMetadata @remove(int index) {
            SqlRowsetsWithMetadata removeResult = new SqlRowsetsWithMetadata(this.arr.@remove( 
                        index));
            return removeResult;
        }
        
        public virtual SqlRowsetsWithMetadata move(int oldpos, int newpos) {
            SqlRowsetsWithMetadata moveResult = new SqlRowsetsWithMetadata(this.arr.move(oldpos, 
                        newpos));
            return moveResult;
        }
        
        /// <summary>
        /// Appends obj's elements in order and modifies neither list. An empty obj returns this
        /// instance unchanged.
        /// </summary>
        public virtual SqlRowsetsWithMetadata concat(SqlRowsetsWithMetadata obj) {
            SqlRowsetsWithMetadata aux = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                aux = aux.@add(obj.@get(i));
            }
            return aux;
        }
        
        public virtual SqlRowsetWithMetadata @get(int ix) {
            // The cast holds because only SqlRowsetWithMetadata values are ever added.
            SqlRowsetWithMetadata getResult = ((SqlRowsetWithMetadata)(this.arr.@get(ix)));
            SqlRowsetWithMetadata fieldresult = getResult;
            return fieldresult;
        }
        
        public virtual int find(SqlRowsetWithMetadata elem) {
            int findResult = this.arr.find(elem);
            return findResult;
        }
        
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("[");
            // Each element prints as "{colsMetadata=..., rowset=[...]}", separated by ", ". An
            // empty list prints "[]".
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

/*
 * Ties a table alias to its column names (ColNames) and its SqlRowset, as an immutable triple.
 * create and each setter reject null for every field, and each setter returns a copy with one
 * field replaced. eq compares the alias, then the columns, then the rowset, and stops at the first
 * mismatch. The alias is compared and hashed as string content through StringImpl, so equal
 * aliases match even when they are different string objects. The combined hash is cached after the
 * first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class ExtSqlRowsetElem
        : ImmObject
    {
        private const int TYPE_HASH = 389181412;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly string tableAlias;
        private readonly ColNames cols;
        private readonly SqlRowset rowset;
        private ExtSqlRowsetElem(string tableAlias, ColNames cols, SqlRowset rowset)
        {
            this.hash = 0;
            this.tableAlias = tableAlias;
            this.cols = cols;
            this.rowset = rowset;
        }
        /// <summary>
        /// The constructor is private, so every instance passes these three non-null checks, either
        /// here or in a setter.
        /// </summary>
        public static ExtSqlRowsetElem create(string tableAlias, ColNames cols, SqlRowset rowset)
        {
            SchemaException.ensure(tableAlias != null);
            SchemaException.ensure(cols != null);
            SchemaException.ensure(rowset != null);
            return new ExtSqlRowsetElem(tableAlias, cols, rowset);
        }
        public virtual string getTableAlias()
        {
            return this.tableAlias;
        }
        public virtual ColNames getCols()
        {
            return this.cols;
        }
        public virtual SqlRowset getRowset()
        {
            return this.rowset;
        }
        public virtual ExtSqlRowsetElem setTableAlias(string tableAlias)
        {
            SchemaException.ensure(tableAlias != null);
            return new ExtSqlRowsetElem(tableAlias, this.cols, this.rowset);
        }
        public virtual ExtSqlRowsetElem setCols(ColNames cols)
        {
            SchemaException.ensure(cols != null);
            return new ExtSqlRowsetElem(this.tableAlias, cols, this.rowset);
        }
        public virtual ExtSqlRowsetElem setRowset(SqlRowset rowset)
        {
            SchemaException.ensure(rowset != null);
            return new ExtSqlRowsetElem(this.tableAlias, this.cols, rowset);
        }
        public override bool Equals(object obj)
        {
            return obj is ExtSqlRowsetElem && this.eq((ExtSqlRowsetElem)obj);
        }
        public virtual bool eq(ExtSqlRowsetElem obj)
        {
            // Field order sets the cost: the cheap alias check runs first, and the rowset
            // comparison runs last.
            return obj != null && (object.ReferenceEquals(this, obj) || (ExtSqlRowsetElem.eqTableAlias(this, obj) && ExtSqlRowsetElem.eqCols(this, obj) && ExtSqlRowsetElem.eqRowset(this, obj)));
        }
        private static bool eqTableAlias(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2)
        {
            string tableAlias = o1.getTableAlias();
            string tableAlias2 = o2.getTableAlias();
            // Compares by content through StringImpl.equals, not by reference, which matches the
            // content-based hash of the alias in GetHashCode.
            return (tableAlias != null) ? (tableAlias2 != null && StringImpl.equals(tableAlias, (object)tableAlias2)) : (tableAlias2 == null);
        }
        private static bool eqCols(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2)
        {
            ColNames cols = o1.getCols();
            ColNames cols2 = o2.getCols();
            // Delegates to ColNames.eq, so the meaning of column equality, including whether order
            // counts, belongs to ColNames.
            return (cols != null) ? (cols2 != null && cols.eq(cols2)) : (cols2 == null);
        }
        private static bool eqRowset(ExtSqlRowsetElem o1, ExtSqlRowsetElem o2)
        {
            SqlRowset rowset = o1.getRowset();
            SqlRowset rowset2 = o2.getRowset();
            return (rowset != null) ? (rowset2 != null && rowset.eq(rowset2)) : (rowset2 == null);
        }
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("tableAlias=");
            // Example: alias "t1" produces "{tableAlias=t1, cols=..., rowset=...}".
            stringBuffer.append(this.getTableAlias());
            stringBuffer.append(", ");
            stringBuffer.append("cols=");
            stringBuffer.append((object)this.getCols());
            stringBuffer.append(", ");
            stringBuffer.append("rowset=");
            stringBuffer.append((object)this.getRowset());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Each field adds its own fixed offset before the XOR. The alias uses
                // StringImpl.hashCode so that equal alias strings hash the same.
                int num = TYPE_HASH;
                num ^= (StringImpl.hashCode(this.tableAlias) + 668122226);
                num ^= (this.cols.GetHashCode() + -606139325);
                num ^= (this.rowset.GetHashCode() + 2045429144);
                // A zero result is replaced by TYPE_HASH, so the cache never holds 0 and nothing
                // is recomputed.
                this.hash = ((num != 0) ? num : TYPE_HASH);
            }
            return this.hash;
        }
        [JavaFlags(4227076), JavaThrownExceptions(new string[]
        {
            "1;java/lang/CloneNotSupportedException;"
        })]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy that shares the alias, columns, rowset and cached hash.
            return base.MemberwiseClone();
        }
    }
}

/*
 * Pairs a RowsetDict with the SelectStmt it belongs to, as an immutable value. create and both
 * setters reject null with SchemaException.ensure, and each setter returns a new instance with one
 * field replaced. eq compares the two fields with their own eq methods. GetHashCode mixes the two
 * field hashes into a value cached in hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class ExecuteRes
        : ImmObject
    {
        private const int TYPE_HASH = -1762134773;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly RowsetDict rowsets;
        private readonly SelectStmt stmt;
        private ExecuteRes(RowsetDict rowsets, SelectStmt stmt)
        {
            this.hash = 0;
            this.rowsets = rowsets;
            this.stmt = stmt;
        }
        /// <summary>
        /// The constructor is private, so this and the setters are the only ways to build an
        /// instance, and all of them enforce non-null fields.
        /// </summary>
        public static ExecuteRes create(RowsetDict rowsets, SelectStmt stmt)
        {
            SchemaException.ensure(rowsets != null);
            SchemaException.ensure(stmt != null);
            return new ExecuteRes(rowsets, stmt);
        }
        public virtual RowsetDict getRowsets()
        {
            return this.rowsets;
        }
        public virtual SelectStmt getStmt()
        {
            return this.stmt;
        }
        public virtual ExecuteRes setRowsets(RowsetDict rowsets)
        {
            SchemaException.ensure(rowsets != null);
            return new ExecuteRes(rowsets, this.stmt);
        }
        public virtual ExecuteRes setStmt(SelectStmt stmt)
        {
            SchemaException.ensure(stmt != null);
            return new ExecuteRes(this.rowsets, stmt);
        }
        public override bool Equals(object obj)
        {
            return obj is ExecuteRes && this.eq((ExecuteRes)obj);
        }
        public virtual bool eq(ExecuteRes obj)
        {
            // Rowsets are compared before the statement, and the statement is only compared when
            // the rowsets match.
            return obj != null && (object.ReferenceEquals(this, obj) || (ExecuteRes.eqRowsets(this, obj) && ExecuteRes.eqStmt(this, obj)));
        }
        private static bool eqRowsets(ExecuteRes o1, ExecuteRes o2)
        {
            RowsetDict rowsets = o1.getRowsets();
            RowsetDict rowsets2 = o2.getRowsets();
            return (rowsets != null) ? (rowsets2 != null && rowsets.eq(rowsets2)) : (rowsets2 == null);
        }
        private static bool eqStmt(ExecuteRes o1, ExecuteRes o2)
        {
            SelectStmt stmt = o1.getStmt();
            SelectStmt stmt2 = o2.getStmt();
            return (stmt != null) ? (stmt2 != null && stmt.eq(stmt2)) : (stmt2 == null);
        }
        public override string ToString()
        {
            // Produces "{rowsets=<rowsets>, stmt=<stmt>}", using each field's own ToString.
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("rowsets=");
            stringBuffer.append((object)this.getRowsets());
            stringBuffer.append(", ");
            stringBuffer.append("stmt=");
            stringBuffer.append((object)this.getStmt());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field's hash plus a fixed offset for that
                // field. This depends on both fields being non-null, which create and the setters
                // guarantee.
                int num = TYPE_HASH;
                num ^= (this.rowsets.GetHashCode() + -1016205861);
                num ^= (this.stmt.GetHashCode() + -605657832);
                // A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not cached yet".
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
            return base.MemberwiseClone();
        }
    }
}

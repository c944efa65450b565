/*
 * Pairs a FromClause with the StmtEnv it is read in, as an immutable value. create and both
 * setters reject null, and each setter returns a new instance with one field replaced. Equality
 * compares the clause and then the environment, each through its own eq. The combined hash is
 * computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class FromClauseWithEnv
        : ImmObject
    {
        private const int TYPE_HASH = -1459560914;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly FromClause fromClause;
        private readonly StmtEnv env;
        private FromClauseWithEnv(FromClause fromClause, StmtEnv env)
        {
            this.hash = 0;
            this.fromClause = fromClause;
            this.env = env;
        }
        /// <summary>
        /// The only public way to build an instance, since the constructor is private. Both parts
        /// must be present.
        /// </summary>
        public static FromClauseWithEnv create(FromClause fromClause, StmtEnv env)
        {
            SchemaException.ensure(fromClause != null);
            SchemaException.ensure(env != null);
            return new FromClauseWithEnv(fromClause, env);
        }
        public virtual FromClause getFromClause()
        {
            return this.fromClause;
        }
        public virtual StmtEnv getEnv()
        {
            return this.env;
        }
        public virtual FromClauseWithEnv setFromClause(FromClause fromClause)
        {
            SchemaException.ensure(fromClause != null);
            return new FromClauseWithEnv(fromClause, this.env);
        }
        /// <summary>
        /// Keeps the same FromClause object and attaches the new environment. This instance is left
        /// unchanged.
        /// </summary>
        public virtual FromClauseWithEnv setEnv(StmtEnv env)
        {
            SchemaException.ensure(env != null);
            return new FromClauseWithEnv(this.fromClause, env);
        }
        public override bool Equals(object obj)
        {
            return obj is FromClauseWithEnv && this.eq((FromClauseWithEnv)obj);
        }
        public virtual bool eq(FromClauseWithEnv obj)
        {
            // Null gives false and the same reference gives true. Otherwise the environment is
            // only compared once the clauses match.
            return obj != null && (object.ReferenceEquals(this, obj) || (FromClauseWithEnv.eqFromClause(this, obj) && FromClauseWithEnv.eqEnv(this, obj)));
        }
        private static bool eqFromClause(FromClauseWithEnv o1, FromClauseWithEnv o2)
        {
            FromClause fromClause = o1.getFromClause();
            FromClause fromClause2 = o2.getFromClause();
            return (fromClause != null) ? (fromClause2 != null && fromClause.eq(fromClause2)) : (fromClause2 == null);
        }
        private static bool eqEnv(FromClauseWithEnv o1, FromClauseWithEnv o2)
        {
            StmtEnv env = o1.getEnv();
            StmtEnv env2 = o2.getEnv();
            return (env != null) ? (env2 != null && env.eq(env2)) : (env2 == null);
        }
        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            // Produces "{fromClause=<clause>, env=<env>}", using each part's ToString.
            stringBuffer.append("fromClause=");
            stringBuffer.append((object)this.getFromClause());
            stringBuffer.append(", ");
            stringBuffer.append("env=");
            stringBuffer.append((object)this.getEnv());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // XORs each field's hash plus a fixed offset into TYPE_HASH. This relies on both
                // fields being non-null, as create and the setters enforce.
                int num = TYPE_HASH;
                num ^= (this.fromClause.GetHashCode() + -402404599);
                num ^= (this.env.GetHashCode() + 1227375005);
                // A zero result is replaced by TYPE_HASH, so 0 stays reserved for "not cached".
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
            // Shallow copy that shares the clause, the environment and the cached hash.
            return base.MemberwiseClone();
        }
    }
}

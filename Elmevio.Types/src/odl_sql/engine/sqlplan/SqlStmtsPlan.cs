/*
 * Pairs a QuerySqlPlan with a SqlStmtsDict in an immutable value object. Instances come only from
 * create, which rejects null for either part, or from a setter. Each setter rejects a null
 * argument and returns a fresh SqlStmtsPlan that copies the untouched field, so a held reference
 * keeps its values. Equality compares the plan and then the statements through their own eq
 * methods. The hash code is computed on first use and then cached.
 */
namespace elmevio.odl_sql.engine.sqlplan;

using System;
using schema.runtime.err;
using schema.runtime.datatypes;

public class SqlStmtsPlan : ImmObject {
    private readonly QuerySqlPlan plan;
    private readonly SqlStmtsDict stmts;

    /// <summary>
    /// Seed for the hash, so the mix starts from a per-type constant before the field hashes are
    /// folded in.
    /// </summary>
    private const int TYPE_HASH = -1120698010;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Private, so every instance passes through create, setPlan or setStmts and their null checks.
    /// </summary>
    private SqlStmtsPlan(
            QuerySqlPlan plan,
            SqlStmtsDict stmts) {
        this.hash = 0;
        this.plan = plan;
        this.stmts = stmts;
    }

    public static SqlStmtsPlan create(
            QuerySqlPlan plan,
            SqlStmtsDict stmts) {
        SchemaException.ensure(plan != null);        
        SchemaException.ensure(stmts != null);        
        SqlStmtsPlan result = new SqlStmtsPlan(
            plan,                 
            stmts);               
        return result;
    }

	public virtual QuerySqlPlan getPlan() {
        return this.plan;
    }
    
    public virtual SqlStmtsDict getStmts() {
        return this.stmts;
    }
    
    public virtual SqlStmtsPlan setPlan(QuerySqlPlan plan) {
        SchemaException.ensure(plan != null);        
        SqlStmtsPlan result = new SqlStmtsPlan(
            plan,                 
            this.stmts);          
        return result;
    }
    
    public virtual SqlStmtsPlan setStmts(SqlStmtsDict stmts) {
        SchemaException.ensure(stmts != null);        
        SqlStmtsPlan result = new SqlStmtsPlan(
            this.plan,            
            stmts);               
        return result;
    }
    
    public override bool Equals(Object obj) {
        bool result = obj is SqlStmtsPlan && eq((SqlStmtsPlan)obj);
        return result;
    }
    
    /// <summary>
    /// Returns false for null and true for the same reference without comparing fields. Otherwise
    /// it compares the plan first and skips the statements when the plans already differ.
    /// </summary>
    public virtual bool eq(SqlStmtsPlan obj) {
        bool result;
        if (obj == null) {
            result = false;
        } else {
            if (this == obj) { 
                result = true;
            } else {
                result = 
                    eqPlan(this, obj) &&
                    eqStmts(this, obj);
            }
        }
        return result;
    }
    
    private static bool eqPlan(
            SqlStmtsPlan o1, 
            SqlStmtsPlan o2) {
        QuerySqlPlan v1 = o1.getPlan();
        QuerySqlPlan v2 = o2.getPlan();
        // Two nulls count as equal and one null does not; two non-null values are compared by
        // QuerySqlPlan.eq.
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.eq(v2));
        return result;
    }

    private static bool eqStmts(
            SqlStmtsPlan o1, 
            SqlStmtsPlan o2) {
        SqlStmtsDict v1 = o1.getStmts();
        SqlStmtsDict v2 = o2.getStmts();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.eq(v2));
        return result;
    }

    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("plan=").Append(getPlan());
        sb.Append(", ");
        sb.Append("stmts=").Append(getStmts());
        sb.Append("}");
        System.String result = sb.ToString();
        return result;
    }

    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Each field's hash is offset by its own constant before the XOR. plan and stmts are
            // non-null here because create and the setters refuse null.
            h ^= plan.GetHashCode() + -605755271;
            h ^= stmts.GetHashCode() + -1595523493;
            // If the mix comes out as 0, the type seed is stored instead, so the cache check above
            // fails on later calls and the mixing is not redone.
            this.hash = h == 0 ? TYPE_HASH : h;
        }
        return this.hash;
    }
    
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        
        return base.MemberwiseClone();
    }
}

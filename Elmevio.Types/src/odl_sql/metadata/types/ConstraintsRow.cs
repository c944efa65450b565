/*
 * Carries one constraint metadata row of five required strings: tcName, tcSchema and tcType, then
 * the table name and table schema. create and every setter reject null, so, unlike in ColumnsRow,
 * no field here is optional. Each setter returns a new row that copies the other four fields and
 * leaves this one unchanged. Equality compares the five fields in order and stops at the first
 * difference, and the hash is computed once and cached.
 */
namespace elmevio.odl_sql.metadata.types;

using System;
using schema.runtime.err;
using schema.runtime.datatypes;

public class ConstraintsRow : ImmObject {
    /// <summary>
    /// Seed for the hash code, so the mix starts from a per-type constant.
    /// </summary>
    private const int TYPE_HASH = 1102787556;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly String tcName;
    private readonly String tcSchema;
    private readonly String tcType;
    private readonly String tableName;
    private readonly String tableSchema;

    /// <summary>
    /// Private, so every row passes through create or a setter and their null checks.
    /// </summary>
    private ConstraintsRow(
            String tcName,
            String tcSchema,
            String tcType,
            String tableName,
            String tableSchema) {
        this.hash = 0;
        this.tcName = tcName;
        this.tcSchema = tcSchema;
        this.tcType = tcType;
        this.tableName = tableName;
        this.tableSchema = tableSchema;
    }

    /// <summary>
    /// Throws through SchemaException.ensure if any of the five values is null, checking them in
    /// parameter order.
    /// </summary>
    public static ConstraintsRow create(
            String tcName,
            String tcSchema,
            String tcType,
            String tableName,
            String tableSchema) {
        SchemaException.ensure(tcName != null);        
        SchemaException.ensure(tcSchema != null);        
        SchemaException.ensure(tcType != null);        
        SchemaException.ensure(tableName != null);        
        SchemaException.ensure(tableSchema != null);        
        ConstraintsRow result = new ConstraintsRow(
            tcName,               
            tcSchema,             
            tcType,               
            tableName,            
            tableSchema);         
        return result;
    }

	public virtual String getTcName() {
        return this.tcName;
    }
    
    public virtual String getTcSchema() {
        return this.tcSchema;
    }
    
    public virtual String getTcType() {
        return this.tcType;
    }
    
    public virtual String getTableName() {
        return this.tableName;
    }
    
    public virtual String getTableSchema() {
        return this.tableSchema;
    }
    
    /// <summary>
    /// Each setter checks only the value it replaces; the four copied fields were already checked
    /// when this row was built.
    /// </summary>
    public virtual ConstraintsRow setTcName(String tcName) {
        SchemaException.ensure(tcName != null);        
        ConstraintsRow result = new ConstraintsRow(
            tcName,               
            this.tcSchema,        
            this.tcType,          
            this.tableName,       
            this.tableSchema);    
        return result;
    }
    
    public virtual ConstraintsRow setTcSchema(String tcSchema) {
        SchemaException.ensure(tcSchema != null);        
        ConstraintsRow result = new ConstraintsRow(
            this.tcName,          
            tcSchema,             
            this.tcType,          
            this.tableName,       
            this.tableSchema);    
        return result;
    }
    
    public virtual ConstraintsRow setTcType(String tcType) {
        SchemaException.ensure(tcType != null);        
        ConstraintsRow result = new ConstraintsRow(
            this.tcName,          
            this.tcSchema,        
            tcType,               
            this.tableName,       
            this.tableSchema);    
        return result;
    }
    
    public virtual ConstraintsRow setTableName(String tableName) {
        SchemaException.ensure(tableName != null);        
        ConstraintsRow result = new ConstraintsRow(
            this.tcName,          
            this.tcSchema,        
            this.tcType,          
            tableName,            
            this.tableSchema);    
        return result;
    }
    
    public virtual ConstraintsRow setTableSchema(String tableSchema) {
        SchemaException.ensure(tableSchema != null);        
        ConstraintsRow result = new ConstraintsRow(
            this.tcName,          
            this.tcSchema,        
            this.tcType,          
            this.tableName,       
            tableSchema);         
        return result;
    }
    
    public override bool Equals(Object obj) {
        bool result = obj is ConstraintsRow && eq((ConstraintsRow)obj);
        return result;
    }
    
    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise the five fields are
    /// compared in declaration order, and the first mismatch ends the check.
    /// </summary>
    public virtual bool eq(ConstraintsRow obj) {
        bool result;
        if (obj == null) {
            result = false;
        } else {
            if (this == obj) { 
                result = true;
            } else {
                result = 
                    eqTcName(this, obj) &&
                    eqTcSchema(this, obj) &&
                    eqTcType(this, obj) &&
                    eqTableName(this, obj) &&
                    eqTableSchema(this, obj);
            }
        }
        return result;
    }
    
    private static bool eqTcName(
            ConstraintsRow o1, 
            ConstraintsRow o2) {
        String v1 = o1.getTcName();
        String v2 = o2.getTcName();
        // Two nulls would count as equal, but create and the setters refuse null, so in practice
        // this is an ordinal String.Equals comparison.
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqTcSchema(
            ConstraintsRow o1, 
            ConstraintsRow o2) {
        String v1 = o1.getTcSchema();
        String v2 = o2.getTcSchema();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqTcType(
            ConstraintsRow o1, 
            ConstraintsRow o2) {
        String v1 = o1.getTcType();
        String v2 = o2.getTcType();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqTableName(
            ConstraintsRow o1, 
            ConstraintsRow o2) {
        String v1 = o1.getTableName();
        String v2 = o2.getTableName();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqTableSchema(
            ConstraintsRow o1, 
            ConstraintsRow o2) {
        String v1 = o1.getTableSchema();
        String v2 = o2.getTableSchema();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }
    
    /// <summary>
    /// Prints the fields in declaration order with no null handling, since all five are always set.
    /// </summary>
    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("tcName=").Append(getTcName());
        sb.Append(", ");
        sb.Append("tcSchema=").Append(getTcSchema());
        sb.Append(", ");
        sb.Append("tcType=").Append(getTcType());
        sb.Append(", ");
        sb.Append("tableName=").Append(getTableName());
        sb.Append(", ");
        sb.Append("tableSchema=").Append(getTableSchema());
        sb.Append("}");
        System.String result = sb.ToString();
        return result;
    }

    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Each string hash is offset by its own constant before the XOR, and the fields are
            // taken directly because none can be null.
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tcName) + 2090366698;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tcSchema) + -1057450432;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tcType) + 2090568601;
            // These two offsets are the same ones ColumnsRow uses for its tableName and
            // tableSchema fields.
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableName) + -1224996823;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableSchema) + -256060481;
            // A zero mix is replaced by TYPE_HASH, so 0 keeps meaning "not computed" and later
            // calls return the cached value.
            this.hash = h == 0 ? TYPE_HASH : h;
        }
        return this.hash;
    }
    
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        
        return base.MemberwiseClone();
    }
}

/*
 * Carries one column's metadata row as six strings: table name, table schema, column name, the
 * nullability text, the data type and an optional precision. create and the setters reject null
 * for the first five fields, while precision alone may be null, both at creation and through
 * setPrecision. Each setter returns a new row that copies the other five fields, so a row's stored
 * values never change after creation. Equality checks field by field and stops at the first
 * mismatch, and the hash code is computed once and cached.
 */
namespace elmevio.odl_sql.metadata.types;

using System;
using schema.runtime.err;
using schema.runtime.datatypes;

public class ColumnsRow : ImmObject {
    /// <summary>
    /// Seed mixed into every hash so the value starts from a per-type constant.
    /// </summary>
    private const int TYPE_HASH = -111108899;

    /// <summary>
    /// Lazily filled hash; 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly String tableName;
    private readonly String tableSchema;
    private readonly String colName;
    /// <summary>
    /// Kept as the string it was given, not parsed into a bool.
    /// </summary>
    private readonly String isNullable;
    private readonly String dataType;
    /// <summary>
    /// The only field that may be null; it is read through tryGetPrecision.
    /// </summary>
    private readonly String precision;

    /// <summary>
    /// Does no checks of its own; create and the setters perform them before calling it.
    /// </summary>
    private ColumnsRow(
            String tableName,
            String tableSchema,
            String colName,
            String isNullable,
            String dataType,
            String precision) {
        this.hash = 0;
        this.tableName = tableName;
        this.tableSchema = tableSchema;
        this.colName = colName;
        this.isNullable = isNullable;
        this.dataType = dataType;
        this.precision = precision;
    }

    /// <summary>
    /// The name precisionOrNull marks the one value allowed to be null. A null in any of the other
    /// five parameters throws through SchemaException.ensure.
    /// </summary>
    public static ColumnsRow create(
            String tableName,
            String tableSchema,
            String colName,
            String isNullable,
            String dataType,
            String precisionOrNull) {
        SchemaException.ensure(tableName != null);        
        SchemaException.ensure(tableSchema != null);        
        SchemaException.ensure(colName != null);        
        SchemaException.ensure(isNullable != null);        
        SchemaException.ensure(dataType != null);        
        ColumnsRow result = new ColumnsRow(
            tableName,            
            tableSchema,          
            colName,              
            isNullable,           
            dataType,             
            precisionOrNull);     
        return result;
    }

	public virtual String getTableName() {
        return this.tableName;
    }
    
    public virtual String getTableSchema() {
        return this.tableSchema;
    }
    
    public virtual String getColName() {
        return this.colName;
    }
    
    public virtual String getIsNullable() {
        return this.isNullable;
    }
    
    public virtual String getDataType() {
        return this.dataType;
    }
    
    /// <summary>
    /// Can return null when the row was built without a precision.
    /// </summary>
    public virtual String tryGetPrecision() {
        return this.precision;
    }
    
    public virtual ColumnsRow setTableName(String tableName) {
        SchemaException.ensure(tableName != null);        
        ColumnsRow result = new ColumnsRow(
            tableName,            
            this.tableSchema,     
            this.colName,         
            this.isNullable,      
            this.dataType,        
            this.precision);      
        return result;
    }
    
    public virtual ColumnsRow setTableSchema(String tableSchema) {
        SchemaException.ensure(tableSchema != null);        
        ColumnsRow result = new ColumnsRow(
            this.tableName,       
            tableSchema,          
            this.colName,         
            this.isNullable,      
            this.dataType,        
            this.precision);      
        return result;
    }
    
    public virtual ColumnsRow setColName(String colName) {
        SchemaException.ensure(colName != null);        
        ColumnsRow result = new ColumnsRow(
            this.tableName,       
            this.tableSchema,     
            colName,              
            this.isNullable,      
            this.dataType,        
            this.precision);      
        return result;
    }
    
    public virtual ColumnsRow setIsNullable(String isNullable) {
        SchemaException.ensure(isNullable != null);        
        ColumnsRow result = new ColumnsRow(
            this.tableName,       
            this.tableSchema,     
            this.colName,         
            isNullable,           
            this.dataType,        
            this.precision);      
        return result;
    }
    
    public virtual ColumnsRow setDataType(String dataType) {
        SchemaException.ensure(dataType != null);        
        ColumnsRow result = new ColumnsRow(
            this.tableName,       
            this.tableSchema,     
            this.colName,         
            this.isNullable,      
            dataType,             
            this.precision);      
        return result;
    }
    
    /// <summary>
    /// Unlike the other setters, this one does no null check, so passing null gives a new row with
    /// no precision.
    /// </summary>
    public virtual ColumnsRow setPrecision(String precisionOrNull) {
        ColumnsRow result = new ColumnsRow(
            this.tableName,       
            this.tableSchema,     
            this.colName,         
            this.isNullable,      
            this.dataType,        
            precisionOrNull);     
        return result;
    }
    
    public override bool Equals(Object obj) {
        bool result = obj is ColumnsRow && eq((ColumnsRow)obj);
        return result;
    }
    
    /// <summary>
    /// null gives false and the same reference gives true without comparing fields. Otherwise the
    /// six fields are compared in declaration order with short-circuit, so a differing table name
    /// ends the check at once.
    /// </summary>
    public virtual bool eq(ColumnsRow obj) {
        bool result;
        if (obj == null) {
            result = false;
        } else {
            if (this == obj) { 
                result = true;
            } else {
                result = 
                    eqTableName(this, obj) &&
                    eqTableSchema(this, obj) &&
                    eqColName(this, obj) &&
                    eqIsNullable(this, obj) &&
                    eqDataType(this, obj) &&
                    eqPrecision(this, obj);
            }
        }
        return result;
    }
    
    private static bool eqTableName(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.getTableName();
        String v2 = o2.getTableName();
        // Null-tolerant compare: two nulls are equal and one null is not. Two strings are compared
        // by ordinal content through String.Equals.
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqTableSchema(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.getTableSchema();
        String v2 = o2.getTableSchema();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqColName(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.getColName();
        String v2 = o2.getColName();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqIsNullable(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.getIsNullable();
        String v2 = o2.getIsNullable();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqDataType(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.getDataType();
        String v2 = o2.getDataType();
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }

    private static bool eqPrecision(
            ColumnsRow o1, 
            ColumnsRow o2) {
        String v1 = o1.tryGetPrecision();
        String v2 = o2.tryGetPrecision();
        // Here the null branch matters in practice, since precision can be null: a row without a
        // precision equals only another row without a precision.
        bool result =
            (v1 == null ? v2 == null : 
                v2 != null && v1.Equals(v2));
        return result;
    }
    
    public override System.String ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{");
        sb.Append("tableName=").Append(getTableName());
        sb.Append(", ");
        sb.Append("tableSchema=").Append(getTableSchema());
        sb.Append(", ");
        sb.Append("colName=").Append(getColName());
        sb.Append(", ");
        sb.Append("isNullable=").Append(getIsNullable());
        sb.Append(", ");
        sb.Append("dataType=").Append(getDataType());
        sb.Append(", ");
        // A missing precision prints as the text null, giving output such as precision=null}, so
        // the key still appears.
        sb.Append("precision=").Append(tryGetPrecision() ?? "null");
        sb.Append("}");
        System.String result = sb.ToString();
        return result;
    }

    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Each field's string hash is offset by its own constant before the XOR. The first
            // five fields are never null, so their hashes are taken directly.
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableName) + -1224996823;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableSchema) + -256060481;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(colName) + -1455124261;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(isNullable) + -498726917;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dataType) + 289686356;
            // A null precision contributes just the offset -612456146. A present precision adds
            // its string hash to that same offset before the XOR.
            h ^= precision != null ? com.ms.vjsharp.lang.StringImpl.hashCode(precision) + -612456146 : -612456146;
            // A zero result is replaced by TYPE_HASH, so the value 0 keeps meaning "not computed"
            // and the mix is not redone on every call.
            this.hash = h == 0 ? TYPE_HASH : h;
        }
        return this.hash;
    }
    
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        
        return base.MemberwiseClone();
    }
}

/*
 * Holds seven string fields (table name, schema, package, column name, nullability, data type and
 * precision) and never changes them after construction. Rows are built through create and changed
 * only by setter methods that return a new copy with one field replaced. create and the setters
 * for the required fields check non-null with SchemaException.ensure, while package and precision
 * may be null, which the tryGet accessors reflect. Equals and eq compare all seven fields with a
 * null-aware string comparison. GetHashCode mixes the same seven fields and caches the result in
 * the one mutable field, hash.
 */
using System;
namespace elmevio.odl_sql.metadata.types
{
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleColumnsRow : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and the value stored in place of a computed 0, so a real hash is
        /// never mistaken for the not-yet-computed marker.
        /// </summary>
        private const int TYPE_HASH = 1744476411;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. Every constructor call starts it at 0,
        /// so a row returned by a setter computes its own hash.
        /// </summary>
        private int hash;
        
        private readonly string tableName;
        
        private readonly string tableSchema;
        
        private readonly string tablePackage;
        
        private readonly string colName;
        
        private readonly string isNullable;
        
        private readonly string dataType;
        
        private readonly string precision;
        
        /// <summary>
        /// Stores the arguments as given, with no checks; only create and the setters call it, and
        /// they perform the null checks.
        /// </summary>
        private OracleColumnsRow(string tableName, string tableSchema, string tablePackage, string colName, string isNullable, string dataType, string precision) {
            this.hash = 0;
            this.tableName = tableName;
            this.tableSchema = tableSchema;
            this.tablePackage = tablePackage;
            this.colName = colName;
            this.isNullable = isNullable;
            this.dataType = dataType;
            this.precision = precision;
        }
        
        /// <summary>
        /// Every field except package and precision must be non-null; each is checked through
        /// SchemaException.ensure before the row is built.
        /// </summary>
        public static OracleColumnsRow create(string tableName, string tableSchema, string tablePackageOrNull, string colName, string isNullable, string dataType, string precisionOrNull) {
            schema.runtime.err.SchemaException.ensure((tableName != null));
            schema.runtime.err.SchemaException.ensure((tableSchema != null));
            schema.runtime.err.SchemaException.ensure((colName != null));
            schema.runtime.err.SchemaException.ensure((isNullable != null));
            schema.runtime.err.SchemaException.ensure((dataType != null));
            OracleColumnsRow result = new OracleColumnsRow(tableName, tableSchema, tablePackageOrNull, colName, isNullable, dataType, precisionOrNull);
            return result;
        }
        
        public virtual string getTableName() {
            string v = this.tableName;
            return v;
        }
        
        public virtual string getTableSchema() {
            string v = this.tableSchema;
            return v;
        }
        
        /// <summary>
        /// May return null, since create and setTablePackage both accept null for this field.
        /// </summary>
        public virtual string tryGetTablePackage() {
            string v = this.tablePackage;
            return v;
        }
        
        public virtual string getColName() {
            string v = this.colName;
            return v;
        }
        
        public virtual string getIsNullable() {
            string v = this.isNullable;
            return v;
        }
        
        public virtual string getDataType() {
            string v = this.dataType;
            return v;
        }
        
        /// <summary>
        /// May return null, since create and setPrecision accept null here.
        /// </summary>
        public virtual string tryGetPrecision() {
            string v = this.precision;
            return v;
        }
        
        /// <summary>
        /// Each setter returns a new row with one field replaced and the other six copied from
        /// this. The receiver is unchanged, so the result must be kept; required fields are
        /// null-checked as in create.
        /// </summary>
        public virtual OracleColumnsRow setTableName(string tableName) {
            schema.runtime.err.SchemaException.ensure((tableName != null));
            OracleColumnsRow result = new OracleColumnsRow(tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, this.precision);
            return result;
        }
        
        public virtual OracleColumnsRow setTableSchema(string tableSchema) {
            schema.runtime.err.SchemaException.ensure((tableSchema != null));
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, this.precision);
            return result;
        }
        
        /// <summary>
        /// Unlike the required-field setters, this has no null check, so passing null clears the
        /// package.
        /// </summary>
        public virtual OracleColumnsRow setTablePackage(string tablePackageOrNull) {
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, this.tableSchema, tablePackageOrNull, this.colName, this.isNullable, this.dataType, this.precision);
            return result;
        }
        
        public virtual OracleColumnsRow setColName(string colName) {
            schema.runtime.err.SchemaException.ensure((colName != null));
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, colName, this.isNullable, this.dataType, this.precision);
            return result;
        }
        
        public virtual OracleColumnsRow setIsNullable(string isNullable) {
            schema.runtime.err.SchemaException.ensure((isNullable != null));
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, isNullable, this.dataType, this.precision);
            return result;
        }
        
        public virtual OracleColumnsRow setDataType(string dataType) {
            schema.runtime.err.SchemaException.ensure((dataType != null));
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, dataType, this.precision);
            return result;
        }
        
        /// <summary>
        /// Accepts null, like setTablePackage.
        /// </summary>
        public virtual OracleColumnsRow setPrecision(string precisionOrNull) {
            OracleColumnsRow result = new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, precisionOrNull);
            return result;
        }
        
        /// <summary>
        /// The type test also yields false for a null obj, so eq is never reached with null from
        /// here.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is OracleColumnsRow) 
                        && this.eq(((OracleColumnsRow)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Null gives false, and the same reference gives true without comparing fields. Otherwise
        /// the seven field comparisons run in declaration order and stop at the first mismatch. For
        /// example, rows that differ only in dataType pass five comparisons before eqDataType
        /// returns false.
        /// </summary>
        public virtual bool eq(OracleColumnsRow obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    if (((((((OracleColumnsRow.eqTableName(this, obj) 
                                    && OracleColumnsRow.eqTableSchema(this, obj)) 
                                    && OracleColumnsRow.eqTablePackage(this, obj)) 
                                    && OracleColumnsRow.eqColName(this, obj)) 
                                    && OracleColumnsRow.eqIsNullable(this, obj)) 
                                    && OracleColumnsRow.eqDataType(this, obj)) 
                                    && OracleColumnsRow.eqPrecision(this, obj))) {
                        result = true;
                    }
                    else {
                        result = false;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Null-aware comparison used in the same form by all seven helpers: two nulls are equal,
        /// one null is not, and otherwise string.Equals decides, which is case-sensitive. The null
        /// branches also cover required fields, so eq does not depend on create's checks.
        /// </summary>
        private static bool eqTableName(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.getTableName();
            string v2 = o2.getTableName();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqTableSchema(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.getTableSchema();
            string v2 = o2.getTableSchema();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        /// <summary>
        /// A null package never equals a non-null one, so a row without a package differs from the
        /// same row with one.
        /// </summary>
        private static bool eqTablePackage(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.tryGetTablePackage();
            string v2 = o2.tryGetTablePackage();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqColName(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.getColName();
            string v2 = o2.getColName();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqIsNullable(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.getIsNullable();
            string v2 = o2.getIsNullable();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqDataType(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.getDataType();
            string v2 = o2.getDataType();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqPrecision(OracleColumnsRow o1, OracleColumnsRow o2) {
            string v1 = o1.tryGetPrecision();
            string v2 = o2.tryGetPrecision();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        /// <summary>
        /// Writes each field as name=value in declaration order, separated by ", " inside braces,
        /// e.g. {tableName=T, tableSchema=S, tablePackage=..., colName=C, ...}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("tableName=");
            sb.append(this.getTableName());
            sb.append(", ");
            sb.append("tableSchema=");
            sb.append(this.getTableSchema());
            sb.append(", ");
            sb.append("tablePackage=");
            sb.append(this.tryGetTablePackage());
            sb.append(", ");
            sb.append("colName=");
            sb.append(this.getColName());
            sb.append(", ");
            sb.append("isNullable=");
            sb.append(this.getIsNullable());
            sb.append(", ");
            sb.append("dataType=");
            sb.append(this.getDataType());
            sb.append(", ");
            sb.append("precision=");
            sb.append(this.tryGetPrecision());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed on the first call and then served from hash. Starting from TYPE_HASH, each
        /// field's StringImpl.hashCode plus a constant for that field is XORed in. Rows that eq
        /// calls equal hold the same seven values, so they produce the same hash.
        /// </summary>
        public override int GetHashCode() {
            int result;
            if ((this.hash == 0)) {
                int h = OracleColumnsRow.TYPE_HASH;
                // Required fields are hashed without a null test, relying on the non-null checks
                // in create and the setters.
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.tableName) + -1224996823));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.tableSchema) + -256060481));
                // An optional field that is null contributes only its constant, the same constant
                // that is added to its string hash when it is present.
                h = (h ^ ((this.tablePackage == null) 
                            ? -2072159768 : (com.ms.vjsharp.lang.StringImpl.hashCode(this.tablePackage) + -2072159768)));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.colName) + -1455124261));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.isNullable) + -498726917));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.dataType) + 289686356));
                h = (h ^ ((this.precision == null) 
                            ? -612456146 : (com.ms.vjsharp.lang.StringImpl.hashCode(this.precision) + -612456146)));
                // A stored 0 would look uncomputed and be recalculated on every call, so a result
                // of 0 is stored as TYPE_HASH; any other value is kept as it is.
                this.hash = ((h != 0) 
                            ? h : OracleColumnsRow.TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns object.MemberwiseClone's shallow copy,
        /// which shares the field strings and carries over any cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

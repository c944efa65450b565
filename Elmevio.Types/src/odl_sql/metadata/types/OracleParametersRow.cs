/*
 * Holds one parameter row as an immutable value object. create checks the required arguments and
 * calls the private constructor, and each setter builds a new row with one field replaced, so no
 * existing instance ever changes. Equals delegates to eq, which compares the eight fields one by
 * one through per-field helpers. GetHashCode mixes all eight fields the first time it is called
 * and keeps the result in the hash field. The ToString, GetHashCode and eq results depend only on
 * the readonly fields, so a row gives the same answers for its whole lifetime.
 */
using System;
namespace elmevio.odl_sql.metadata.types
{
    
    
    /// <summary>
    /// Immutable descriptor of one stored-procedure parameter. Only function_package may be null,
    /// and create and every setter require the other seven fields. position and data_level are kept
    /// as strings, so they compare and hash as text: "1" and "01" differ.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OracleParametersRow : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for every hash computation, XORed with one term per field, and also the value
        /// stored when that mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -361654638;
        
        /// <summary>
        /// Cached hash code, where zero means not computed yet. GetHashCode fills it on first use.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The fields appear in one order that the constructor, create, every setter, eq, ToString
        /// and GetHashCode all repeat. A new field must be added to each of them, or rows that
        /// differ only in that field will compare and hash as equal.
        /// </summary>
        private readonly string function_schema;
        
        private readonly string function_name;
        
        private readonly string function_package;
        
        private readonly string parameter_mode;
        
        private readonly string parameter_name;
        
        private readonly string data_type;
        
        private readonly string position;
        
        private readonly string data_level;
        
        /// <summary>
        /// Stores values without checks. create and the setters are the only paths that enforce
        /// non-null.
        /// </summary>
        private OracleParametersRow(string function_schema, string function_name, string function_package, string parameter_mode, string parameter_name, string data_type, string position, string data_level) {
            // Setting the field to zero matches the int default. It marks each new instance as
            // uncached, including the copies that setters return.
            this.hash = 0;
            this.function_schema = function_schema;
            this.function_name = function_name;
            this.function_package = function_package;
            this.parameter_mode = parameter_mode;
            this.parameter_name = parameter_name;
            this.data_type = data_type;
            this.position = position;
            this.data_level = data_level;
        }
        
        /// <summary>
        /// function_packageOrNull is the single argument left unchecked, which matches the field's
        /// optional role.
        /// </summary>
        public static OracleParametersRow create(string function_schema, string function_name, string function_packageOrNull, string parameter_mode, string parameter_name, string data_type, string position, string data_level) {
            // No row is constructed until all seven checks have run. This keeps the rule that only
            // function_package can ever be null.
            schema.runtime.err.SchemaException.ensure((function_schema != null));
            schema.runtime.err.SchemaException.ensure((function_name != null));
            schema.runtime.err.SchemaException.ensure((parameter_mode != null));
            schema.runtime.err.SchemaException.ensure((parameter_name != null));
            schema.runtime.err.SchemaException.ensure((data_type != null));
            schema.runtime.err.SchemaException.ensure((position != null));
            schema.runtime.err.SchemaException.ensure((data_level != null));
            // Arguments are passed by position, and all of them are strings. Swapping two of them,
            // such as parameter_mode and parameter_name, would still compile but would store the
            // values in the wrong fields.
            OracleParametersRow result = new OracleParametersRow(function_schema, function_name, function_packageOrNull, parameter_mode, parameter_name, data_type, position, data_level);
            return result;
        }
        
        /// <summary>
        /// The getters return the stored string references. .NET strings are immutable, so a caller
        /// cannot change a row through them.
        /// </summary>
        public virtual string getFunction_schema() {
            string v = this.function_schema;
            return v;
        }
        
        public virtual string getFunction_name() {
            string v = this.function_name;
            return v;
        }
        
        /// <summary>
        /// The try prefix marks the one getter that may return null. Callers must handle a missing
        /// package before using the value.
        /// </summary>
        public virtual string tryGetFunction_package() {
            string v = this.function_package;
            return v;
        }
        
        public virtual string getParameter_mode() {
            string v = this.parameter_mode;
            return v;
        }
        
        public virtual string getParameter_name() {
            string v = this.parameter_name;
            return v;
        }
        
        public virtual string getData_type() {
            string v = this.data_type;
            return v;
        }
        
        public virtual string getPosition() {
            string v = this.position;
            return v;
        }
        
        public virtual string getData_level() {
            string v = this.data_level;
            return v;
        }
        
        /// <summary>
        /// A new instance is returned even when the new value equals the current one. Reference
        /// comparison therefore cannot detect that nothing changed, but eq still reports the two
        /// rows as equal.
        /// </summary>
        public virtual OracleParametersRow setFunction_schema(string function_schema) {
            schema.runtime.err.SchemaException.ensure((function_schema != null));
            // The new copy starts uncached, so its hash is recomputed from the changed field and
            // not carried over.
            OracleParametersRow result = new OracleParametersRow(function_schema, this.function_name, this.function_package, this.parameter_mode, this.parameter_name, this.data_type, this.position, this.data_level);
            return result;
        }
        
        public virtual OracleParametersRow setFunction_name(string function_name) {
            schema.runtime.err.SchemaException.ensure((function_name != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, function_name, this.function_package, this.parameter_mode, this.parameter_name, this.data_type, this.position, this.data_level);
            return result;
        }
        
        /// <summary>
        /// Null is accepted here, which lets a caller clear the package.
        /// </summary>
        public virtual OracleParametersRow setFunction_package(string function_packageOrNull) {
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, function_packageOrNull, this.parameter_mode, this.parameter_name, this.data_type, this.position, this.data_level);
            return result;
        }
        
        /// <summary>
        /// Any non-null text is accepted. The mode string is not checked against a fixed set of
        /// values.
        /// </summary>
        public virtual OracleParametersRow setParameter_mode(string parameter_mode) {
            schema.runtime.err.SchemaException.ensure((parameter_mode != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, this.function_package, parameter_mode, this.parameter_name, this.data_type, this.position, this.data_level);
            return result;
        }
        
        public virtual OracleParametersRow setParameter_name(string parameter_name) {
            schema.runtime.err.SchemaException.ensure((parameter_name != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, this.function_package, this.parameter_mode, parameter_name, this.data_type, this.position, this.data_level);
            return result;
        }
        
        public virtual OracleParametersRow setData_type(string data_type) {
            schema.runtime.err.SchemaException.ensure((data_type != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, this.function_package, this.parameter_mode, this.parameter_name, data_type, this.position, this.data_level);
            return result;
        }
        
        /// <summary>
        /// The text is stored exactly as given, with no parsing or trimming. A later eq compares it
        /// character by character against other rows.
        /// </summary>
        public virtual OracleParametersRow setPosition(string position) {
            schema.runtime.err.SchemaException.ensure((position != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, this.function_package, this.parameter_mode, this.parameter_name, this.data_type, position, this.data_level);
            return result;
        }
        
        public virtual OracleParametersRow setData_level(string data_level) {
            schema.runtime.err.SchemaException.ensure((data_level != null));
            OracleParametersRow result = new OracleParametersRow(this.function_schema, this.function_name, this.function_package, this.parameter_mode, this.parameter_name, this.data_type, this.position, data_level);
            return result;
        }
        
        /// <summary>
        /// The is test is false for null, so Equals(null) returns false without reaching eq. It is
        /// true for subclasses too, so a derived instance can equal a base instance with the same
        /// fields.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is OracleParametersRow) 
                        && this.eq(((OracleParametersRow)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Callers that already hold an OracleParametersRow can call this typed overload and skip
        /// the type test and cast that Equals performs.
        /// </summary>
        public virtual bool eq(OracleParametersRow obj) {
            bool result;
            // Null compares unequal instead of throwing. The same reference is equal without
            // looking at fields.
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // Fields are compared in declaration order, stopping at the first mismatch.
                    // All comparisons are ordinal and case-sensitive.
                    if ((((((((OracleParametersRow.eqFunction_schema(this, obj) 
                                    && OracleParametersRow.eqFunction_name(this, obj)) 
                                    && OracleParametersRow.eqFunction_package(this, obj)) 
                                    && OracleParametersRow.eqParameter_mode(this, obj)) 
                                    && OracleParametersRow.eqParameter_name(this, obj)) 
                                    && OracleParametersRow.eqData_type(this, obj)) 
                                    && OracleParametersRow.eqPosition(this, obj)) 
                                    && OracleParametersRow.eqData_level(this, obj))) {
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
        /// The helpers read values through the virtual getters, not the fields. A subclass that
        /// overrides a getter therefore changes what eq compares.
        /// </summary>
        private static bool eqFunction_schema(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getFunction_schema();
            string v2 = o2.getFunction_schema();
            bool result;
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                // v1.Equals(v2) runs only after v2 is known to be non-null, so the comparison is
                // an ordinal string match between two present values.
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqFunction_name(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getFunction_name();
            string v2 = o2.getFunction_name();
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
        
        private static bool eqFunction_package(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.tryGetFunction_package();
            string v2 = o2.tryGetFunction_package();
            bool result;
            // Two nulls count as equal, which is what lets two rows without a package match.
            if ((v1 == null)) {
                result = (v2 == null);
            }
            else {
                // Example: if v1 is "PKG" and v2 is null, v2 != null fails and the result is
                // false. If v1 is null and v2 is "PKG", the first branch returns v2 == null, which
                // is also false.
                result = ((v2 != null) 
                            && v1.Equals(v2));
            }
            return result;
        }
        
        private static bool eqParameter_mode(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getParameter_mode();
            string v2 = o2.getParameter_mode();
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
        
        private static bool eqParameter_name(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getParameter_name();
            string v2 = o2.getParameter_name();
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
        
        private static bool eqData_type(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getData_type();
            string v2 = o2.getData_type();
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
        /// Position compares as text. "2" and "2" match, but "2" and " 2" do not, even though they
        /// would read as the same number.
        /// </summary>
        private static bool eqPosition(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getPosition();
            string v2 = o2.getPosition();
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
        
        private static bool eqData_level(OracleParametersRow o1, OracleParametersRow o2) {
            string v1 = o1.getData_level();
            string v2 = o2.getData_level();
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
        /// Fields print in declaration order. StringBuffer shows a null package as "null".
        /// </summary>
        public override string ToString() {
            // The values are read through the getters and printed without quoting. For example:
            // {function_schema=S, function_name=F, function_package=null, parameter_mode=IN,
            // parameter_name=P, data_type=NUMBER, position=1, data_level=0}. Only the closing
            // brace follows the last field, with no trailing separator.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("function_schema=");
            sb.append(this.getFunction_schema());
            sb.append(", ");
            sb.append("function_name=");
            sb.append(this.getFunction_name());
            sb.append(", ");
            sb.append("function_package=");
            sb.append(this.tryGetFunction_package());
            sb.append(", ");
            sb.append("parameter_mode=");
            sb.append(this.getParameter_mode());
            sb.append(", ");
            sb.append("parameter_name=");
            sb.append(this.getParameter_name());
            sb.append(", ");
            sb.append("data_type=");
            sb.append(this.getData_type());
            sb.append(", ");
            sb.append("position=");
            sb.append(this.getPosition());
            sb.append(", ");
            sb.append("data_level=");
            sb.append(this.getData_level());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode() {
            int result;
            // Each field's string hash is shifted by its own constant before the XOR, so equal
            // strings in different fields, such as parameter_mode and parameter_name, do not
            // cancel out. The sums wrap on overflow under default unchecked arithmetic.
            if ((this.hash == 0)) {
                // Starting from the type constant, rows of this type whose field terms happen to
                // match rows of another type still differ by the seed.
                int h = OracleParametersRow.TYPE_HASH;
                // Required fields are hashed without a null check because the factory and setters
                // guarantee them.
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.function_schema) + 1714384024));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.function_name) + -910097598));
                // A null package still mixes in its constant, so rows with and without a package
                // usually hash differently.
                h = (h ^ ((this.function_package == null) 
                            ? -1117922257 : (com.ms.vjsharp.lang.StringImpl.hashCode(this.function_package) + -1117922257)));
                // The constants for parameter_mode and parameter_name are close but not equal.
                // That is enough to give the two fields different terms when they hold the same
                // text.
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.parameter_mode) + -543024695));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.parameter_name) + -543008079));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.data_type) + 400361311));
                // position and data_level are hashed as strings, so rows with "1" and "01" usually
                // get different hashes, which agrees with eq treating them as unequal.
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.position) + -751579527));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.data_level) + -481679361));
                // Zero is the "not computed" marker, so a computed zero is stored as TYPE_HASH
                // instead. Otherwise it would be recomputed on every call. All inputs are
                // readonly, so any recomputation gives the same result.
                this.hash = ((h != 0) 
                            ? h : OracleParametersRow.TYPE_HASH);
            }
            // Two threads that call this at the same time may both compute the hash. They store
            // the same value, and an int write is atomic in .NET, so every caller reads either
            // zero followed by a recomputation or the final value.
            result = this.hash;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // base.MemberwiseClone makes a shallow copy. The clone shares the same string
            // references and carries over the cached hash, which stays correct because the fields
            // are identical.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}

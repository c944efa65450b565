/*
 * Holds an immutable triple of an int core, a string val and a DataType type. Instances are built
 * only through create, and setCore, setVal and setType each return a new instance while leaving
 * the receiver untouched. val and type are null-checked through SchemaException.ensure on every
 * path that sets them. Equals delegates to eq, which compares all three fields, using DataType.eq
 * for the type. GetHashCode mixes the same three fields and caches the result in the hash field.
 */
using System;
using jlang = java.lang;
using cor = com.ms.vjsharp.cor;
using odl = elmevio.odl;
using intf = elmevio.odl.intf;
using err = schema.runtime.err;
using intf_types = elmevio.odl.intf.types;
using datatypes = elmevio.odl.intf.types.datatypes;
namespace elmevio.odl_sql.engine.planner.types{
    [cor::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValCExpr : schema.runtime.datatypes.ImmObject{
        
        /// <summary>
        /// Private, so create and the set methods are the only ways to build an instance; hash
        /// starts at 0, which GetHashCode reads as not yet computed.
        /// </summary>
        private ValCExpr(int core, string val, intf_types::datatypes.DataType type){
            this.hash = 0;
            this.core = core;
            this.val = val;
            this.type = type;
        }
        
        /// <summary>
        /// Hands the non-null conditions on val and type to SchemaException.ensure before
        /// constructing; core takes any int.
        /// </summary>
        public static  ValCExpr create(int core, string val, intf_types::datatypes.DataType type){
            err::SchemaException.ensure(true);
            err::SchemaException.ensure(val != null);
            err::SchemaException.ensure(type != null);
            ValCExpr rc = new ValCExpr(core, val, type);
            return rc;
        }
        
        public virtual int getCore(){
            int tmp = this.core;
            return tmp;
        }
        
        public virtual string getVal(){
            string tmp = this.val;
            return tmp;
        }
        
        public virtual intf_types::datatypes.DataType getType(){
            intf_types::datatypes.DataType tmp = this.type;
            return tmp;
        }
        
        /// <summary>
        /// Returns a copy with the new core; the receiver's val and type are reused as they are.
        /// </summary>
        public virtual ValCExpr setCore(int core){
            err::SchemaException.ensure(true);
            ValCExpr rc = new ValCExpr(core, this.val, this.type);
            return rc;
        }
        
        public virtual ValCExpr setVal(string val){
            err::SchemaException.ensure(val != null);
            ValCExpr rc = new ValCExpr(this.core, val, this.type);
            return rc;
        }
        
        public virtual ValCExpr setType(intf_types::datatypes.DataType type){
            err::SchemaException.ensure(type != null);
            ValCExpr rc = new ValCExpr(this.core, this.val, type);
            return rc;
        }
        
        /// <summary>
        /// The is test is false for null and for other types, so eq is only reached here with a
        /// non-null ValCExpr.
        /// </summary>
        public override bool Equals(object obj){
            bool rc = obj is ValCExpr && eq((ValCExpr)obj);
            return rc;
        }
        
        public virtual bool eq(ValCExpr obj){
            bool rc;
            if (obj == null){
                rc = false;
            }
            else {
                // Reference identity settles equality without comparing fields.
                if (this == obj){
                    rc = true;
                }
                else {
                    // The && chain stops at the first field that differs, checking core, then val,
                    // then type.
                    rc = ValCExpr.eqCore(this, obj) && ValCExpr.eqVal(this, obj) && ValCExpr.eqType(this, obj);
                }
            }
            return rc;
        }
        
        private static bool eqCore(ValCExpr o1, ValCExpr o2){
            int core1 = o1.getCore();
            int core2 = o2.getCore();
            bool rc = core1 == core2;
            return rc;
        }
        
        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise ordinal string equality
        /// decides.
        /// </summary>
        private static bool eqVal(ValCExpr o1, ValCExpr o2){
            string val1 = o1.getVal();
            string val2 = o2.getVal();
            bool rc;
            if (val1 == null){
                if (val2 != null) {
                    rc = false;
                }
                else {
                    rc = true;
                }
            }
            else {
                if (val2 == null || !string.Equals(val1, val2)) {
                    rc = false;
                }
                else {
                    rc = true;
                }
            }
            return rc;
        }
        
        /// <summary>
        /// Same null rule as eqVal, but non-null types are compared by DataType.eq, so types equal
        /// under eq need equal GetHashCode values for this class's hash to agree with Equals.
        /// </summary>
        private static bool eqType(ValCExpr o1, ValCExpr o2){
            intf_types::datatypes.DataType type1 = o1.getType();
            intf_types::datatypes.DataType type2 = o2.getType();
            bool rc;
            if (type1 == null){
                if (type2 != null) {
                    rc = false;
                }
                else {
                    rc = true;
                }
            }
            else {
                if (type2 == null || !type1.eq(type2)) {
                    rc = false;
                }
                else {
                    rc = true;
                }
            }
            return rc;
        }

        /// <summary>
        /// Produces text such as {core=3, val=x, type=...}, where the type part is the DataType's
        /// own string form.
        /// </summary>
        public override string ToString(){
            jlang::StringBuffer buf = new jlang::StringBuffer();
            buf.append("{");
            buf.append("core=");
            buf.append(this.getCore());
            buf.append(", ");
            buf.append("val=");
            buf.append(this.getVal());
            buf.append(", ");
            buf.append("type=");
            buf.append((object)this.getType());
            buf.append("}");
            string rc = buf.ToString();
            return rc;
        }

        /// <summary>
        /// Computed on the first call and then reused; reuse is valid because core, val and type
        /// are readonly.
        /// </summary>
        public override int GetHashCode(){
            if (this.hash == 0){
                int h = ValCExpr.TYPE_HASH;
                // Because + binds tighter than ^, each step is h ^ (field + constant), and int
                // addition wraps in the default unchecked context; type is non-null on every
                // construction path, so its GetHashCode call has a target.
                h = h ^ this.core + -606139153;
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.val) + 1227390929);
                h = h ^ this.type.GetHashCode() + -605623158;
                // A computed 0 is replaced by TYPE_HASH, so the cache never holds the
                // not-yet-computed marker and the work is not repeated on later calls.
                this.hash = (h != 0 ? h : ValCExpr.TYPE_HASH);
            }
            return this.hash;
        }
		
		private const int TYPE_HASH = -1392624009;
		/// <summary>
		/// Lazily written cache; 0 means GetHashCode has not run yet.
		/// </summary>
		private int hash;
		private readonly intf_types::datatypes.DataType type;
		private readonly string val;
		private readonly int core;
    }
}

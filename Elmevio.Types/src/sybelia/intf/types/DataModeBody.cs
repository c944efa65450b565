/*
 * Tagged value with five cases. Variant 0 carries a LimitedTreeData, and variants 1 to 4 (show
 * formulas, error in data, empty data, more data) carry nothing. The four payload-free cases are
 * shared singletons, while createData makes a new instance around its argument. Callers test the
 * case with the is predicates and read the tree data with asData. They can call match or
 * matchUnpack to assert that the case is known.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataModeBody : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 871283663;
        private int hash = 0;
        /// <summary>
        /// Numbering starts at 1 because variant 0 is the data case, which has no shared instance.
        /// </summary>
        private static readonly elmevio.sybelia.intf.types.DataModeBody CONST_SHOWFORMULAS = new DataModeBody(1);
        private static readonly elmevio.sybelia.intf.types.DataModeBody CONST_ERRORINDATA = new DataModeBody(2);
        private static readonly elmevio.sybelia.intf.types.DataModeBody CONST_EMPTYDATA = new DataModeBody(3);
        private static readonly elmevio.sybelia.intf.types.DataModeBody CONST_MOREDATA = new DataModeBody(4);
        private readonly int variant;
        /// <summary>
        /// Null for variants 1 to 4; the LimitedTreeData for variant 0.
        /// </summary>
        private readonly System.Object value;

        private DataModeBody(int variant) {
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// A null payload fails here, so createData(null) throws rather than building a data case
        /// with no tree.
        /// </summary>
        private DataModeBody(int variant, System.Object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static elmevio.sybelia.intf.types.DataModeBody createData(elmevio.odl.intf.types.datatypes.LimitedTreeData value) {
            return new DataModeBody(0, value);
        }
        public static elmevio.sybelia.intf.types.DataModeBody createShowFormulas() {
            return DataModeBody.CONST_SHOWFORMULAS;
        }

        public static elmevio.sybelia.intf.types.DataModeBody createErrorInData() {
            return DataModeBody.CONST_ERRORINDATA;
        }

        public static elmevio.sybelia.intf.types.DataModeBody createEmptyData() {
            return DataModeBody.CONST_EMPTYDATA;
        }

        public static elmevio.sybelia.intf.types.DataModeBody createMoreData() {
            return DataModeBody.CONST_MOREDATA;
        }

        public virtual bool isData() {{ return 0 == variant; }}

        /// <summary>
        /// Valid only on the data case; any other case fails the ensure check.
        /// </summary>
        public virtual elmevio.odl.intf.types.datatypes.LimitedTreeData asData() {
            schema.runtime.err.SchemaException.ensure(isData());
            return (elmevio.odl.intf.types.datatypes.LimitedTreeData)value;
        }

        public virtual bool isShowFormulas() {{ return variant == 1; }}

        public virtual bool isErrorInData() {{ return variant == 2; }}

        public virtual bool isEmptyData() {{ return variant == 3; }}

        public virtual bool isMoreData() {{ return variant == 4; }}

        public virtual void match() {
            if (!isData() && !isShowFormulas() && !isErrorInData() && !isEmptyData() && !isMoreData())
                throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Accepts the same cases as match, but for the data case it also performs asData's cast of
        /// the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isData())
                asData();
            else if (!isShowFormulas() && !isErrorInData() && !isEmptyData() && !isMoreData())
                throw ocean.common.Err.errM(this);
        }

        public virtual bool eq(DataModeBody obj) {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            // Two values are equal only if the variants match and, for the data case, the
            // LimitedTreeData objects report Equals. Payload-free cases both hold null, so they
            // match on variant alone.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is DataModeBody && eq((DataModeBody)obj);
        }

        public override System.String ToString() {
            // The data case prints as data(...) with the tree's own text; the other cases print
            // their fixed name.
            if (isData())
                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("data(").append((object)asData()).ToString()).append(")").ToString();
            else if (isShowFormulas())
                return "showFormulas";
            else if (isErrorInData())
                return "errorInData";
            else if (isEmptyData())
                return "emptyData";
            else if (isMoreData())
                return "moreData";
            throw schema.runtime.err.SchemaException.err();
        }

        public override int GetHashCode() {
            int r;
            if (hash == 0) {
                // Variant 0 starts from 1601 and XORs in the payload hash. Variant 3, empty data,
                // gives 3 * (3 - 79) + 1601 = 1373, then XORs in TYPE_HASH. The string branch goes
                // through StringImpl.hashCode, although only a LimitedTreeData is ever stored
                // here.
                r = variant * (variant - 79) + 1601;
                if (value != null) {
                    System.Object x = value;
                    r ^= x is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)x) : x.GetHashCode();
                }
                else
                    r ^= TYPE_HASH;
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076
        )]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}

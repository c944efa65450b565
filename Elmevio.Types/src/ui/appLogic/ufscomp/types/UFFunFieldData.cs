/*
 * Pairs a FunctionRef with an AttrRef as an immutable value. create and both setters require
 * non-null references and always build a new instance through the private constructor, so an
 * existing object never changes. Equality runs eq, then eqFun and eqField, each of which compares
 * one part with that part's own eq. The hash combines both parts once and caches the result in the
 * hash field.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunFieldData : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and also the value stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 401823286;
        
        /// <summary>
        /// Lazily filled hash cache. Zero means not yet computed, since the constructor sets it to
        /// 0.
        /// </summary>
        private int hash;
        
        private readonly elmevio.odl.intf.types.erschema.FunctionRef fun;
        
        private readonly elmevio.odl.intf.types.erschema.AttrRef field;
        
        private  UFFunFieldData(elmevio.odl.intf.types.erschema.FunctionRef fun, elmevio.odl.intf.types.erschema.AttrRef field) : 
                base()
        {
            hash = 0;
            this.fun = fun;
            this.field = field;
        }
        
        /// <summary>
        /// The only public way in apart from the setters. Both arguments are checked for null here,
        /// so GetHashCode can use them without a guard.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFFunFieldData create(elmevio.odl.intf.types.erschema.FunctionRef fun, elmevio.odl.intf.types.erschema.AttrRef field)
        {
            schema.runtime.err.SchemaException.ensure((fun != null));
            schema.runtime.err.SchemaException.ensure((field != null));
            elmevio.ui.appLogic.ufscomp.types.UFFunFieldData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFFunFieldData(fun, field);
            return result;
        }
        
        public virtual elmevio.odl.intf.types.erschema.FunctionRef getFun()
        {
            elmevio.odl.intf.types.erschema.FunctionRef result;
            result = this.fun;
            return result;
        }
        
        public virtual elmevio.odl.intf.types.erschema.AttrRef getField()
        {
            elmevio.odl.intf.types.erschema.AttrRef result;
            result = this.field;
            return result;
        }
        
        /// <summary>
        /// Returns a copy with fun replaced and field kept. The receiver is left untouched.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFFunFieldData setFun(elmevio.odl.intf.types.erschema.FunctionRef fun)
        {
            schema.runtime.err.SchemaException.ensure((fun != null));
            elmevio.ui.appLogic.ufscomp.types.UFFunFieldData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFFunFieldData(fun, this.field);
            return result;
        }
        
        /// <summary>
        /// Returns a copy with field replaced and fun kept. The new field must be non-null.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFFunFieldData setField(elmevio.odl.intf.types.erschema.AttrRef field)
        {
            schema.runtime.err.SchemaException.ensure((field != null));
            elmevio.ui.appLogic.ufscomp.types.UFFunFieldData result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFFunFieldData(this.fun, field);
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFFunFieldData)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFFunFieldData)(obj)))));
            return result;
        }
        
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFFunFieldData obj)
        {
            bool result;
            // A null argument gives false, and the same reference gives true without comparing
            // fields. Otherwise both fun and field must match.
            result = ((obj != null) && ((this == obj) || ((elmevio.ui.appLogic.ufscomp.types.UFFunFieldData.eqFun(this, obj) && elmevio.ui.appLogic.ufscomp.types.UFFunFieldData.eqField(this, obj)))));
            return result;
        }
        
        private static bool eqFun(elmevio.ui.appLogic.ufscomp.types.UFFunFieldData o1, elmevio.ui.appLogic.ufscomp.types.UFFunFieldData o2)
        {
            bool result;
            elmevio.odl.intf.types.erschema.FunctionRef e1;
            elmevio.odl.intf.types.erschema.FunctionRef e2;
            e1 = o1.getFun();
            e2 = o2.getFun();
            // Null-tolerant comparison. Two nulls count as equal and one null as unequal;
            // otherwise FunctionRef.eq decides.
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
            return result;
        }
        
        private static bool eqField(elmevio.ui.appLogic.ufscomp.types.UFFunFieldData o1, elmevio.ui.appLogic.ufscomp.types.UFFunFieldData o2)
        {
            bool result;
            elmevio.odl.intf.types.erschema.AttrRef e1;
            elmevio.odl.intf.types.erschema.AttrRef e2;
            e1 = o1.getField();
            e2 = o2.getField();
            // Same pattern for the field, with AttrRef.eq deciding when both are present.
            result = ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
            return result;
        }
        
        public override string ToString()
        {
            string result;
            java.lang.StringBuffer buf;
            buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("fun=");
            buf.append(this.getFun());
            buf.append(", ");
            buf.append("field=");
            buf.append(this.getField());
            buf.append("}");
            result = buf.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int result;
            // Computed only on the first call. TYPE_HASH is XORed with each field's hash plus that
            // field's own offset constant, and the result is stored.
            if ((this.hash == 0))
            {
                result = TYPE_HASH;
                result = (result ^ (this.fun.GetHashCode() + 1227376175));
                result = (result ^ (this.field.GetHashCode() + -1607864918));
                // A zero mix is replaced by TYPE_HASH, so the cache never holds 0. Storing 0 would
                // make every later call recompute the hash.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone (warning 108 is disabled for this). It returns
        /// base.MemberwiseClone's shallow copy, which carries over the current hash cache along
        /// with fun and field.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result;
            result = base.MemberwiseClone();
            return result;
        }
    }
}

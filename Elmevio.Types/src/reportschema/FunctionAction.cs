/*
 * Immutable wrapper around a single non-null FunctionRef, built only through create or setRef,
 * which both check the reference and return a new instance. Equality delegates to FunctionRef.eq.
 * The hash is computed once from the reference's hash and cached, with zero reserved to mean not
 * yet computed.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.reportschema
{

    /// <summary>
    /// FunctionAction[ref : FunctionRef]
    /// </summary>
    public class FunctionAction : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = 1657432142;
        private int hash;
		#endregion
		#region Instance fields
        readonly FunctionRef @ref;
		#endregion

		#region Constructors
        private FunctionAction(FunctionRef @ref) 
        {
            this.hash = 0;
            this.@ref = @ref;
        }
		#endregion

		#region Factory methods
        public static FunctionAction create(FunctionRef @ref) 
        {
            SchemaException.ensure(@ref != null);
            return new FunctionAction(@ref);
        }
		#endregion

		#region Field accessors
        public virtual FunctionRef getRef() { FunctionRef result = this.@ref; return result; }
        /// <summary>
        /// The result does not depend on this instance: it holds only the new reference and starts
        /// with a fresh, uncached hash.
        /// </summary>
        public virtual FunctionAction setRef(FunctionRef @ref) 
        {
            SchemaException.ensure(@ref != null);
            return new FunctionAction(@ref);
        }
		#endregion

		#region Algebraic methods
        public override bool Equals(Object obj) 
        {
            return obj is FunctionAction && this.eq((FunctionAction)obj);
        }
        public virtual bool eq(FunctionAction obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqRef(this, obj);
        }

        private static bool eqRef(FunctionAction o1, FunctionAction o2) {
            FunctionRef f1 = o1.getRef();
            FunctionRef f2 = o2.getRef();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /// <summary>
        /// Gives text of the form {ref=...}, using the reference's own string form.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ref=");
            sb.append((object)this.getRef());            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() 
        {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // XORs the reference hash plus a fixed offset into TYPE_HASH; a zero outcome falls
                // back to TYPE_HASH so the cache test stays valid.
                h ^= this.@ref.GetHashCode() + 1227387203;
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns the base shallow copy after calling ObjectImpl.clone on this instance; the copy
        /// shares the reference and the cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		#endregion

    }
}

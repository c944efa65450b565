/*
 * Represents either nothing or one ReportSchema, told apart by an integer variant: 0 for none and
 * 1 for some. The none case is one shared instance, while each createSome builds a new instance
 * whose value must be non-null. Callers test with isNone or isSome before calling asSome, which
 * rejects the none case. Equality and hashing use both the variant and the held value, and the
 * hash is cached on first use.
 */
using System;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common; 
namespace elmevio.logic.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportSchemaOption : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = -1157536534;
        private System.Int32 hash;
        /// <summary>
        /// 0 means none and 1 means some; isNone, isSome, ToString, match and the hash all dispatch
        /// on this number.
        /// </summary>
        private readonly System.Int32 variant;
        /// <summary>
        /// Stored as object and cast back to ReportSchema by asSome; it is null exactly in the none
        /// case.
        /// </summary>
        private readonly System.Object value;
        /// <summary>
        /// Shared none instance, so createNone never allocates and any two none values are the same
        /// reference, which lets eq return at its reference check.
        /// </summary>
        private static readonly elmevio.logic.intf.types.ReportSchemaOption CONST_NONE = new elmevio.logic.intf.types.ReportSchemaOption(0);

        private ReportSchemaOption(System.Int32 variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private ReportSchemaOption(System.Int32 variant, System.Object value)
        {
            hash = 0;
            // Only the some constructor checks the value, so createSome with null fails here
            // instead of producing a some with no content.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static elmevio.logic.intf.types.ReportSchemaOption createNone()
        {
            elmevio.logic.intf.types.ReportSchemaOption o = elmevio.logic.intf.types.ReportSchemaOption.CONST_NONE;
            return o;
        }

        public static elmevio.logic.intf.types.ReportSchemaOption createSome(elmevio.reportschema.document.ReportSchema value)
        {
            elmevio.logic.intf.types.ReportSchemaOption o = new elmevio.logic.intf.types.ReportSchemaOption(1, value);
            return o;
        }

        public virtual System.Boolean isNone()
        {
            System.Boolean b = this.variant == 0;
            return b;
        }

        public virtual System.Boolean isSome()
        {
            System.Boolean b = this.variant == 1;
            return b;
        }

        public virtual elmevio.reportschema.document.ReportSchema asSome()
        {
            // Calling this on none fails the check rather than returning null.
            schema.runtime.err.SchemaException.ensure(this.isSome());
            elmevio.reportschema.document.ReportSchema v = (elmevio.reportschema.document.ReportSchema)this.value;
            return v;
        }

        public virtual void match()
        {
            if (this.isNone()) { return; }
            if (this.isSome()) { return; }
            // Reached only for a variant other than 0 or 1; for those two variants the method just
            // returns.
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (this.isNone()) { return; }
            else if (this.isSome()) { this.asSome(); return; }
            // Unlike match, the some branch also runs asSome, so the variant check and the cast of
            // the value are both carried out.
            throw ocean.common.Err.errM(this);
        }

        public override System.String ToString()
        {
            System.String x;
            if (this.isNone()) { x = "none"; }
            else if (this.isSome()) { x = "some(" + this.asSome() + ")"; }
            else { throw schema.runtime.err.SchemaException.err(); }
            return x;
        }

        public virtual System.Boolean eq(elmevio.logic.intf.types.ReportSchemaOption obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            // The variants must match. The values are then compared with Equals, and two null
            // values, which occur only for two none instances, count as equal.
            System.Boolean b = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            return b;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            System.Boolean b = obj is elmevio.logic.intf.types.ReportSchemaOption && this.eq((elmevio.logic.intf.types.ReportSchemaOption)obj);
            return b;
        }

        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                // The starting value depends on the variant: 0 gives 0*(0-79)+1601 = 1601, and 1
                // gives 1*(1-79)+1601 = 1523.
                System.Int32 h = this.variant * (this.variant - 79) + 1601;
                // For some, the value's hash is XORed into the start; for none there is no value,
                // so 1601 is XORed with TYPE_HASH instead.
                if (this.value != null)
                {
                    System.Int32 hi = h;
                    System.Object o = this.value;
                    // A String value is hashed through StringImpl.hashCode; any other value uses
                    // its own GetHashCode.
                    hi = hi ^ (!(o is System.String) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o));
                    h = hi;
                }
                else { h = h ^ TYPE_HASH; }
                // Zero is reserved to mean not yet computed, so a zero result is stored as
                // TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Returns a shallow copy from base.MemberwiseClone that shares the same value
            // reference and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }
    }
}

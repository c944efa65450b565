/*
 * Tracks whether a repository is closed, holding no data, or open, carrying an OperationInfo. An
 * integer variant tells the two apart: 0 for closed and 1 for open. The closed state is one shared
 * instance, and each open state is a new one with a non-null payload. mkOpen builds the
 * OperationInfo from a current document and a node command and wraps it as open. Callers check
 * isOpen before asOpen; equality and hashing combine the variant with the payload, and the hash is
 * cached after its first computation.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common; 
namespace elmevio.logic.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RepositoryState : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = 1147875143;
        private System.Int32 hash;
        private readonly System.Int32 variant;
        private readonly System.Object value;
        /// <summary>
        /// Shared closed instance, so createClosed never allocates and closed states compare equal
        /// by reference.
        /// </summary>
        private static readonly elmevio.logic.intf.types.RepositoryState CONST_CLOSED = new elmevio.logic.intf.types.RepositoryState(0);

        private RepositoryState(System.Int32 variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private RepositoryState(System.Int32 variant, System.Object value)
        {
            hash = 0;
            // Open states reject a null payload here, so asOpen never hands back null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static elmevio.logic.intf.types.RepositoryState createClosed()
        {
            elmevio.logic.intf.types.RepositoryState o = elmevio.logic.intf.types.RepositoryState.CONST_CLOSED;
            return o;
        }

        public static elmevio.logic.intf.types.RepositoryState createOpen(elmevio.logic.intf.types.OperationInfo value)
        {
            elmevio.logic.intf.types.RepositoryState o = new elmevio.logic.intf.types.RepositoryState(1, value);
            return o;
        }

        /// <summary>
        /// Passes both arguments to OperationInfo.create and wraps the result through createOpen;
        /// whether a null current document is accepted is decided by OperationInfo.create.
        /// </summary>
        public static elmevio.logic.intf.types.RepositoryState mkOpen(elmevio.logic.intf.types.RRepCurrentDoc currentDocOrNull, elmevio.logic.intf.types.RRepNodeCmd operation)
        {
            elmevio.logic.intf.types.RepositoryState o = elmevio.logic.intf.types.RepositoryState.createOpen(elmevio.logic.intf.types.OperationInfo.create(currentDocOrNull, operation));
            return o;
        }

        public virtual System.Boolean isClosed()
        {
            System.Boolean b = this.variant == 0;
            return b;
        }

        public virtual System.Boolean isOpen()
        {
            System.Boolean b = this.variant == 1;
            return b;
        }

        public virtual elmevio.logic.intf.types.OperationInfo asOpen()
        {
            // Calling this on the closed state fails the check instead of returning a payload.
            schema.runtime.err.SchemaException.ensure(this.isOpen());
            elmevio.logic.intf.types.OperationInfo v = (elmevio.logic.intf.types.OperationInfo)this.value;
            return v;
        }

        public virtual void match()
        {
            if (this.isClosed()) { return; }
            if (this.isOpen()) { return; }
            // Reached only for a variant other than 0 or 1; both known states simply return.
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (this.isClosed()) { return; }
            else if (this.isOpen()) { this.asOpen(); return; }
            throw ocean.common.Err.errM(this);
        }

        public override System.String ToString()
        {
            System.String x;
            if (this.isClosed()) { x = "closed"; }
            else if (this.isOpen()) { x = "open(" + this.asOpen() + ")"; }
            else { throw schema.runtime.err.SchemaException.err(); }
            return x;
        }

        public virtual System.Boolean eq(elmevio.logic.intf.types.RepositoryState obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            // The variants must agree first; the payloads are then compared with OperationInfo's
            // Equals, and the closed state's null payload matches only another null.
            System.Boolean b = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            return b;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            System.Boolean b = obj is elmevio.logic.intf.types.RepositoryState && this.eq((elmevio.logic.intf.types.RepositoryState)obj);
            return b;
        }

        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                // Closed (variant 0) starts at 0*(0-79)+1601 = 1601, and open (variant 1) starts
                // at 1*(1-79)+1601 = 1523.
                System.Int32 h = this.variant * (this.variant - 79) + 1601;
                // An open state XORs its payload's hash into the start value, while the closed
                // state XORs TYPE_HASH, since it has no payload.
                if (this.value != null)
                {
                    System.Int32 hi = h;
                    System.Object o = this.value;
                    hi = hi ^ (!(o is System.String) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o));
                    h = hi;
                }
                else { h = h ^ TYPE_HASH; }
                // A computed zero would look uncomputed on the next call, so it is stored as
                // TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // Yields a shallow copy from base.MemberwiseClone that keeps the same payload
            // reference and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }
    }
}

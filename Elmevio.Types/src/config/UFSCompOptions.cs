/*
 * Wraps one required UFSWorkingMode in an immutable value that UFSCompConfig compares, hashes and
 * prints as a unit. create and setUfsWorkingMode both run ensure(ufsWorkingMode != null) and
 * return a new instance. eq, GetHashCode and ToString each pass straight through to the wrapped
 * mode, so two options objects are equal exactly when their modes are equal by UFSWorkingMode.eq.
 */
using System;

namespace elmevio.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSCompOptions : schema.runtime.datatypes.ImmObject
    {
        public static UFSCompOptions create(elmevio.config.UFSWorkingMode ufsWorkingMode)
        {
            schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
            elmevio.config.UFSCompOptions _ = new elmevio.config.UFSCompOptions(ufsWorkingMode);
            return _;
        }

        public virtual elmevio.config.UFSWorkingMode getUfsWorkingMode()
        {
            elmevio.config.UFSWorkingMode _ = ufsWorkingMode;
            return _;
        }

        private UFSCompOptions(elmevio.config.UFSWorkingMode ufsWorkingMode)
        {
            hash = 0;
            this.ufsWorkingMode = ufsWorkingMode;
        }

        /// <summary>
        /// With only one field there is nothing to copy, so this builds a new instance from the
        /// argument alone, the same way create does.
        /// </summary>
        public virtual elmevio.config.UFSCompOptions setUfsWorkingMode(elmevio.config.UFSWorkingMode ufsWorkingMode)
        {
            schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
            elmevio.config.UFSCompOptions _ = new elmevio.config.UFSCompOptions(ufsWorkingMode);
            return _;
        }

        public override bool Equals(object obj)
        {
            return obj is elmevio.config.UFSCompOptions && eq((elmevio.config.UFSCompOptions)obj);
        }

        /// <summary>
        /// A single nested conditional: null gives false, the same reference gives true, and
        /// anything else falls through to the mode comparison.
        /// </summary>
        public virtual bool eq(elmevio.config.UFSCompOptions obj)
        {
            bool _ = obj == null ? false : ((System.Object)this == (System.Object)obj ? true : elmevio.config.UFSCompOptions.eqUfsWorkingMode(this, obj));
            return _;
        }

        /// <summary>
        /// Two null modes count as equal and a single null as unequal; two non-null modes compare
        /// by tag and payload in UFSWorkingMode.eq.
        /// </summary>
        private static bool eqUfsWorkingMode(elmevio.config.UFSCompOptions o1, elmevio.config.UFSCompOptions o2)
        {
            elmevio.config.UFSWorkingMode ufsWorkingMode = o1.getUfsWorkingMode();
            elmevio.config.UFSWorkingMode ufsWorkingMode2 = o2.getUfsWorkingMode();
            bool _;
            if (ufsWorkingMode == null)
            {
                if (ufsWorkingMode2 != null)
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }
            else if (ufsWorkingMode2 == null || !ufsWorkingMode.eq(ufsWorkingMode2))
            {
                _ = false;
            }
            else
            {
                _ = true;
            }

            return _;
        }

        /// <summary>
        /// Appends the mode's own text, for example {ufsWorkingMode=fullEdit}, or
        /// {ufsWorkingMode=custom(...)} with the payload's text in the parentheses.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("ufsWorkingMode=");
            builder.Append((System.Object)getUfsWorkingMode());
            builder.Append("}");
            System.String _ = builder.ToString();
            return _;
        }

        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash == 0)
            {
                hash = TYPE_HASH;
                // Uses the mode's hash plus a fixed offset with no null test, which depends on the
                // ensure checks in create and setUfsWorkingMode.
                hash ^= ufsWorkingMode.GetHashCode() + -1097695134;
                hash = ((hash == 0) ? TYPE_HASH : hash);
                this.hash = hash;
            }

            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }

        // ---------------- Fields  ----------------
        private const int TYPE_HASH = 1160326989;
        /// <summary>
        /// Lazy hash cache, 0 until GetHashCode first stores a non-zero value.
        /// </summary>
        private int hash;
        private readonly elmevio.config.UFSWorkingMode ufsWorkingMode;
    }
}

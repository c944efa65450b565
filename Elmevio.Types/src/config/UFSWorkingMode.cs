/*
 * Represents one of five working modes as a tagged value. The variant field holds 0 for fullEdit,
 * 1 for withReady, 2 for readOnly, 3 for onlyUFN and 4 for custom, and only custom carries a
 * payload, a CustomOptions stored in value. The four plain modes are shared static instances
 * handed out by their create methods, while createCustom and mkCustom build a new instance on each
 * call. The is methods test the tag, asCustom unwraps the payload after checking it, and eq,
 * GetHashCode and ToString branch on the same tag and payload.
 */
using System;

namespace elmevio.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSWorkingMode : schema.runtime.datatypes.ImmObject
    {
        public static elmevio.config.UFSWorkingMode createFullEdit()
        {
            elmevio.config.UFSWorkingMode _ = CONST_FULLEDIT;
            return _;
        }

        public static elmevio.config.UFSWorkingMode createWithReady()
        {
            elmevio.config.UFSWorkingMode _ = CONST_WITHREADY;
            return _;
        }

        public static elmevio.config.UFSWorkingMode createReadOnly()
        {
            elmevio.config.UFSWorkingMode _ = CONST_READONLY;
            return _;
        }

        public static elmevio.config.UFSWorkingMode createOnlyUFN()
        {
            elmevio.config.UFSWorkingMode _ = CONST_ONLYUFN;
            return _;
        }

        /// <summary>
        /// Goes through the two-argument constructor, whose ensure(value != null) applies to the
        /// CustomOptions passed in here.
        /// </summary>
        public static elmevio.config.UFSWorkingMode createCustom(elmevio.config.CustomOptions value)
        {
            elmevio.config.UFSWorkingMode _ = new elmevio.config.UFSWorkingMode(4, (System.Object)value);
            return _;
        }

        /// <summary>
        /// Shortcut that builds the CustomOptions from its thirteen parts with CustomOptions.create
        /// and wraps it as a custom mode, with the arguments in the same order.
        /// </summary>
        public static elmevio.config.UFSWorkingMode mkCustom(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove)
        {
            elmevio.config.UFSWorkingMode _ = createCustom(elmevio.config.CustomOptions.create(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove));
            return _;
        }

        public virtual bool isFullEdit()
        {
            bool _ = variant == 0 ? true : false;
            return _;
        }

        public virtual bool isWithReady()
        {
            bool _ = (variant == 1 ? 1 : 0) != 0;
            return _;
        }

        public virtual bool isReadOnly()
        {
            bool _ = (variant == 2 ? 1 : 0) != 0;
            return _;
        }

        public virtual bool isOnlyUFN()
        {
            bool _ = (variant == 3 ? 1 : 0) != 0;
            return _;
        }

        public virtual bool isCustom()
        {
            bool _ = (variant == 4 ? 1 : 0) != 0;
            return _;
        }

        /// <summary>
        /// Checks the tag with ensure(isCustom()) before the cast; only variant 4 is built with a
        /// CustomOptions payload, so the cast succeeds whenever the tag is custom.
        /// </summary>
        public virtual elmevio.config.CustomOptions asCustom()
        {
            schema.runtime.err.SchemaException.ensure(isCustom());
            elmevio.config.CustomOptions _ = (elmevio.config.CustomOptions)value;
            return _;
        }

        /// <summary>
        /// Checks the tag against each of the five variants and throws Err.errM(this) when it
        /// matches none of them; it returns nothing.
        /// </summary>
        public virtual void match()
        {
            if (!isFullEdit() && !isWithReady() && !isReadOnly() && !isOnlyUFN() && !isCustom())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// The four plain variants return at once; custom additionally unwraps its payload through
        /// asCustom, and the unwrapped value is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFullEdit() || isWithReady() || isReadOnly() || isOnlyUFN())
            {
                return;
            }

            if (isCustom())
            {
                asCustom();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override System.String ToString()
        {
            System.String _;
            if (isFullEdit())
            {
                _ = "fullEdit";
            }
            else if (isWithReady())
            {
                _ = "withReady";
            }
            else if (isReadOnly())
            {
                _ = "readOnly";
            }
            else if (isOnlyUFN())
            {
                _ = "onlyUFN";
            }
            else if (isCustom())
            {
                // String concatenation inserts the payload's own ToString between the parentheses.
                _ = "custom" + "(" + asCustom() + ")";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }

            return _;
        }

        /// <summary>
        /// Used only for the four payload-free singletons, so value stays null for variants 0 to 3.
        /// </summary>
        private UFSWorkingMode(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Used only by createCustom, with variant 4, so every custom instance passes through the
        /// ensure(value != null) check.
        /// </summary>
        private UFSWorkingMode(int variant, System.Object value)
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Two plain modes can be equal only as the same singleton, which the reference test
        /// catches; otherwise the tags must match, and the payloads must both be null or be equal
        /// by value.Equals.
        /// </summary>
        public virtual bool eq(elmevio.config.UFSWorkingMode obj)
        {
            bool _;
            if (obj == null)
            {
                _ = false;
            }
            else if ((System.Object)this == (System.Object)obj)
            {
                _ = true;
            }
            else if (variant != obj.variant || !((value != null) ? (obj.value != null && value.Equals(obj.value)) : (obj.value == null)))
            {
                _ = false;
            }
            else
            {
                _ = true;
            }

            return _;
        }

        public override bool Equals(object obj)
        {
            return obj is elmevio.config.UFSWorkingMode && eq((elmevio.config.UFSWorkingMode)obj);
        }

        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash == 0)
            {
                // The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601, 1 gives
                // 1*(-78)+1601 = 1523, and 4 gives 4*(-75)+1601 = 1301.
                hash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    System.Object o = value;
                    // A string payload is hashed with StringImpl.hashCode and any other payload
                    // with its own GetHashCode; for custom modes this is the CustomOptions hash.
                    hash ^= (o is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : o.GetHashCode();
                }
                else
                {
                    // Payload-free variants mix in TYPE_HASH in place of a payload hash, so each
                    // of the four singletons gets a fixed hash.
                    hash ^= TYPE_HASH;
                }

                // A computed 0 becomes TYPE_HASH so that the cache, where 0 means unset, is filled
                // only once.
                hash = ((hash == 0) ? TYPE_HASH : hash);
                this.hash = hash;
            }

            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }

        // ---------------- Fields  ----------------
        private const int TYPE_HASH = 539744050;
        private int hash;
        /// <summary>
        /// Built once when the type is initialised; the create methods return these same
        /// references, which is why eq's reference test settles equality for the plain modes.
        /// </summary>
        private static readonly elmevio.config.UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(0);
        private static readonly elmevio.config.UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(1);
        private static readonly elmevio.config.UFSWorkingMode CONST_READONLY = new UFSWorkingMode(2);
        private static readonly elmevio.config.UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(3);
        private readonly int variant;
        private readonly System.Object value;
    }
}

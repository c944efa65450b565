/*
 * Represents the outcome of a name dialog as a tagged value with three variants: 0 carries a
 * UFName (content), 1 is none, and 2 is abort. The two empty variants are shared constants, so
 * createNone and createAbort always return the same instances. createContent builds a new instance
 * each time and requires a non-null name. The is methods test the tag, asContent checks the tag
 * before casting, and eq, ToString and GetHashCode all branch on that same tag.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFNameDialogResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2101280353;
        
        private int hash;
        /// <summary>
        /// Singletons built with the one-argument constructor, so their value stays null.
        /// </summary>
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult CONST_NONE = new UFNameDialogResult(1);
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult CONST_ABORT = new UFNameDialogResult(2);
        
        /// <summary>
        /// Tag: 0 for content, 1 for none, 2 for abort. It is set only by the constructors.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload. It is non-null for content and null for the shared none and abort instances.
        /// </summary>
        private readonly object value;
        
        private  UFNameDialogResult(int variant) : 
                base()
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used for variants that carry a payload. A null value is refused through
        /// SchemaException.ensure.
        /// </summary>
        private  UFNameDialogResult(int variant, object value) : 
                base()
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult createContent(elmevio.ufn.intf.types.UFName value)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult(0, value);
            return result;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult createNone()
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult.CONST_NONE;
            return result;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult createAbort()
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult.CONST_ABORT;
            return result;
        }
        
        public virtual bool isContent()
        {
            bool result;
            result = (this.variant == 0);
            return result;
        }
        
        public virtual elmevio.ufn.intf.types.UFName asContent()
        {
            // Fails through SchemaException.ensure unless the tag is 0, so call isContent first.
            schema.runtime.err.SchemaException.ensure(this.isContent());
            elmevio.ufn.intf.types.UFName result;
            result = ((elmevio.ufn.intf.types.UFName)(value));
            return result;
        }
        
        public virtual bool isNone()
        {
            bool result;
            result = (this.variant == 1);
            return result;
        }
        
        public virtual bool isAbort()
        {
            bool result;
            result = (this.variant == 2);
            return result;
        }
        
        public virtual void match()
        {
            // Throws through Err.errM for any tag other than 0, 1 or 2.
            if (!this.isContent() && !this.isNone() && !this.isAbort())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual void matchUnpack()
        {
            if (this.isContent())
            {
                // Called only for its tag check; the unpacked name is not used.
                this.asContent();
            }
            else if (!this.isNone() && !this.isAbort())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public override string ToString()
        {
            string result;
            if (this.isContent())
            {
                result = ("content(" + (this.asContent() + ")"));
            }
            else if (this.isNone())
            {
                result = "none";
            }
            else if (this.isAbort())
            {
                result = "abort";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
            return result;
        }
        
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult obj)
        {
            bool result;
            // Equal when the tags match and the payloads are either both null or equal by Equals.
            // The none and abort singletons also hit the reference shortcut.
            result = ((obj != null) && ((this == obj) || ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))))));
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFNameDialogResult)(obj)))));
            return result;
        }
        
        public override int GetHashCode()
        {
            int result;
            if ((this.hash == 0))
            {
                // Tag mix: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant
                // 2 gives 2*(2-79)+1601 = 1447.
                result = ((this.variant * (this.variant + -79)) + 1601);
                if ((this.value != null))
                {
                    // String payloads are hashed with StringImpl.hashCode and other payloads with
                    // their own GetHashCode. Null payloads (none and abort) XOR in TYPE_HASH
                    // instead; for example, none yields 1523 ^ TYPE_HASH.
                    result = (result ^ (!((this.value is string))? this.value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value)))));
                }
                else
                {
                    result = (result ^ TYPE_HASH);
                }
                // Zero becomes TYPE_HASH, so the cached value never looks uncomputed.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone, hence warning 108 being disabled. It returns the shallow
        /// copy from base.MemberwiseClone, keeping variant, value and the hash cache.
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

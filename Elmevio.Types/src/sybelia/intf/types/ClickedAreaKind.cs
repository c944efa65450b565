/*
 * Represents one of three fixed cases (header, footer or main content) as an immutable object
 * holding an int variant of 0, 1 or 2. Callers get one of the three shared instances from the
 * create factories and test it with the is predicates. They may call match to assert that the case
 * is a known one. Equality and hashing depend only on the variant number, so instances compare
 * equal by case.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ClickedAreaKind : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1019148568
        ;
        /// <summary>
        /// The constructor is private and only these three instances exist, so every factory call
        /// for a given case returns the same object.
        /// </summary>
        private static readonly elmevio.sybelia.intf.types.ClickedAreaKind CONST_HEADER = new ClickedAreaKind(0);
        private static readonly elmevio.sybelia.intf.types.ClickedAreaKind CONST_FOOTER = new ClickedAreaKind(1);
        private static readonly elmevio.sybelia.intf.types.ClickedAreaKind CONST_MAINCONTENT = new ClickedAreaKind(2);
        /// <summary>
        /// Only 0, 1 or 2 are ever stored here, because the three instances above are the only ones
        /// built.
        /// </summary>
        private readonly int variant;
        
        private ClickedAreaKind(int variant) {
            this.variant = variant;
        }
        
        public static elmevio.sybelia.intf.types.ClickedAreaKind createHeader() {
            elmevio.sybelia.intf.types.ClickedAreaKind result = elmevio.sybelia.intf.types.ClickedAreaKind.CONST_HEADER;
            return result;
        }
        
        public static elmevio.sybelia.intf.types.ClickedAreaKind createFooter() {
            elmevio.sybelia.intf.types.ClickedAreaKind result = elmevio.sybelia.intf.types.ClickedAreaKind.CONST_FOOTER;
            return result;
        }
        
        public static elmevio.sybelia.intf.types.ClickedAreaKind createMainContent() {
            elmevio.sybelia.intf.types.ClickedAreaKind result = elmevio.sybelia.intf.types.ClickedAreaKind.CONST_MAINCONTENT;
            return result;
        }
        
        /// <summary>
        /// Does nothing for a known case; otherwise it throws the error that Err.errM builds from
        /// this object.
        /// </summary>
        public virtual void match() {
            if (!isHeader() && !isFooter() && !isMainContent())
                throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isHeader() {{ return 0 == variant; }}
        
        public virtual bool isFooter() {{ return variant == 1; }}
        
        public virtual bool isMainContent() {{ return variant == 2; }}
        
        public override System.String ToString() {
            if (isHeader())
                return "header";
            else if (isFooter())
                return "footer";
            else if (isMainContent())
                return "mainContent";
            // Reached only if variant holds none of the three known values.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(ClickedAreaKind obj) {
            if (obj == null)
                return false;
            return variant == obj.variant;
        }
        
        public override bool Equals(object obj) {
            return obj is ClickedAreaKind && eq((ClickedAreaKind)obj);
        }
        
        /// <summary>
        /// Addition binds tighter than ^, so the whole sum is XORed with TYPE_HASH. For main
        /// content, 2 * (2 - 79) + 1601 = 1447, and the result is 1447 ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {{ return variant * (variant - 79) + 1601 ^ TYPE_HASH; }}
        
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

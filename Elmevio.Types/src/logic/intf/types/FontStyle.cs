using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using java.lang;
using com.ms.vjsharp.cor;
using elmevio.logic.intf.types;


namespace elmevio.logic.intf.types {
/// <summary>
/// Four-valued enumeration held as singletons. normal, italic, bold and boldItalic map to tags 0 to
/// 3.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FontStyle : ImmObject {

    private const int TYPE_HASH = 453024386;


    /// <summary>
    /// The private constructor is called only here, so these four are the only instances.
    /// </summary>
    private static readonly FontStyle CONST_NORMAL = new FontStyle(0);
    private static readonly FontStyle CONST_ITALIC = new FontStyle(1);
    private static readonly FontStyle CONST_BOLD = new FontStyle(2);
    private static readonly FontStyle CONST_BOLDITALIC = new FontStyle(3);

    private readonly int variant;

    FontStyle(int variant) {
        this.variant = variant;
    }

    /** Creates a new <tt>FontStyle</tt> instance as a(n) <tt>normal</tt>. */
    public static FontStyle createNormal() {
        FontStyle res = CONST_NORMAL;
        return res;
    }

    /** Creates a new <tt>FontStyle</tt> instance as a(n) <tt>italic</tt>. */
    public static FontStyle createItalic() {
        FontStyle res = CONST_ITALIC;
        return res;
    }

    /** Creates a new <tt>FontStyle</tt> instance as a(n) <tt>bold</tt>. */
    public static FontStyle createBold() {
        FontStyle res = CONST_BOLD;
        return res;
    }

    /** Creates a new <tt>FontStyle</tt> instance as a(n) <tt>boldItalic</tt>. */
    public static FontStyle createBoldItalic() {
        FontStyle res = CONST_BOLDITALIC;
        return res;
    }


    /**
     * Checks that this object is one of the variants <tt>normal</tt>,
     * <tt>italic</tt>, <tt>bold</tt> or <tt>boldItalic</tt>.
     *
     * Throws if none of the variants apply to this object.
     */
    public virtual void match() {
    
        if (isNormal()) {
    
        }
        else if (isItalic()) {
    
        }
        else if (isBold()) {
    
        }
        else if (isBoldItalic()) {
    
        }
        else {
            throw Err.errM(this);
        }    }

    /** Tests if this object is the variant <tt>normal</tt>. */
    public virtual bool isNormal() {
        bool res = variant == 0;
        return res;
    }

    /** Tests if this object is the variant <tt>italic</tt>. */
    public virtual bool isItalic() {
        bool res = variant == 1;
        return res;
    }

    /** Tests if this object is the variant <tt>bold</tt>. */
    public virtual bool isBold() {
        bool res = variant == 2;
        return res;
    }

    /** Tests if this object is the variant <tt>boldItalic</tt>. */
    public virtual bool isBoldItalic() {
        bool res = variant == 3;
        return res;
    }

    public override String ToString() {
        String res;


        if (isNormal()) {
            res = "normal";
    
        }
        else if (isItalic()) {
            res = "italic";
    
        }
        else if (isBold()) {
            res = "bold";
    
        }
        else if (isBoldItalic()) {
            res = "boldItalic";
    
        }
        else {
            // Reached only for a tag outside 0 to 3.
            throw SchemaException.err();
        }    return res;
    }

    public virtual bool eq(FontStyle obj) {
        bool res;
        if (obj == null) {
            res = false;
        }
        else {
            // Compares tags only. Because every value is a singleton, this agrees with reference
            // equality.
            res = variant == obj.variant;
        }
        return res;
    }

    public override bool Equals(Object obj) {
        bool res = obj is FontStyle && eq((FontStyle)obj);
        return res;
    }

    public override int GetHashCode() {
        // Not cached, since the value is cheap to compute. + binds tighter than ^, so this is
        // (variant * (variant - 79) + 1601) ^ TYPE_HASH. Tags 0 to 3 give 1601, 1523, 1447 and
        // 1373 before the XOR.
        int res = variant * (variant - 79) + 1601 ^ TYPE_HASH;
        return res;
    }


}
}

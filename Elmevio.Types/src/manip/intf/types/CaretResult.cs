/*
 * Represents a four-way result as a tagged value. Variant 0 is none, 1 carries an RSCaret, 2
 * carries an RSSel and 3 is removeSel. The tag and the optional payload are fixed at construction.
 * The two cases without a payload reuse static instances, while the caret and sel cases go through
 * the two-argument constructor, which requires a non-null payload. The is- predicates test the
 * tag, the as- accessors check the matching predicate before casting, and ToString, match and
 * matchUnpack test the same four cases in the same order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using java.util;
using java.lang;
using ocean.common;


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class CaretResult : ImmObject {
    private const int TYPE_HASH = 335828320;
    private int hash;
    /// <summary>
    /// Shared instance returned by every createNone call, so eq on two of them succeeds at the
    /// reference check.
    /// </summary>
    private static readonly CaretResult CONST_NONE = new CaretResult(0);
    private static readonly CaretResult CONST_REMOVESEL = new CaretResult(3);
    private readonly int variant;
    /// <summary>
    /// Null for variants 0 and 3; the RSCaret or RSSel for variants 1 and 2.
    /// </summary>
    private readonly object value;

    private CaretResult(int variant) {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }

    private CaretResult(int variant, Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static CaretResult createNone() {
        CaretResult result = CONST_NONE;
        return result;
    }

    public static CaretResult createCaret(RSCaret value) {
        CaretResult result = new CaretResult(1, value);
        return result;
    }

    public static CaretResult createSel(RSSel value) {
        CaretResult result = new CaretResult(2, value);
        return result;
    }

    public static CaretResult createRemoveSel() {
        CaretResult result = CONST_REMOVESEL;
        return result;
    }

    public virtual bool isNone() {
        bool result = (variant == 0);
        return result;
    }

    public virtual bool isCaret() {
        bool result = variant == 1;
        return result;
    }

    /// <summary>
    /// Requires isCaret first; the cast then holds because only createCaret builds variant 1, and
    /// it passes an RSCaret.
    /// </summary>
    public virtual RSCaret asCaret() {
        SchemaException.ensure(isCaret());
        RSCaret result = (RSCaret)value;
        return result;
    }

    public virtual bool isSel() {
        bool result = variant == 2;
        return result;
    }

    public virtual RSSel asSel() {
        SchemaException.ensure(isSel());
        RSSel result = (RSSel)value;
        return result;
    }

    public virtual bool isRemoveSel() {
        bool result = (variant == 3);
        return result;
    }

    /// <summary>
    /// Tests the four tags in order and returns without effect for any of them; any other tag
    /// reaches Err.errM(this).
    /// </summary>
    public virtual void match() {
        bool _0_;

        if (isNone())
            _0_ = false;
        else if (isCaret())
            _0_ = false;
        else if (isSel())
            _0_ = false;
        else {

            if (isRemoveSel())
                _0_ = false;
            else
                throw Err.errM(this);
            return;
        }
        return;
    }

    /// <summary>
    /// Same walk as match, but for variants 1 and 2 it also reads the payload through asCaret or
    /// asSel, which repeat the tag check.
    /// </summary>
    public virtual void matchUnpack() {
        bool _0_;

        if (isNone())
            _0_ = false;
        else if (isCaret()) {

            RSCaret _0__1 = this.asCaret();
            _0_ = false;
        }
        else if (isSel()) {

            RSSel _0__2 = this.asSel();
            _0_ = false;
        }
        else {

            if (isRemoveSel())
                _0_ = false;
            else
                throw Err.errM(this);
            return;
        }
        return;
    }

    /// <summary>
    /// Example: createNone prints "none", a caret c prints "caret(" + c + ")", and a tag outside 0
    /// to 3 reaches SchemaException.err().
    /// </summary>
    public override String ToString() {
        String result;
        if (isNone())
            result = "none";
        else if (isCaret())
            result = "caret(" + this.asCaret() + ")";
        else if (isSel())
            result = "sel(" + this.asSel() + ")";
        else if (isRemoveSel())
            result = "removeSel";
        else
            throw SchemaException.err();
        return result;
    }

    public virtual bool eq(CaretResult obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else
            result = variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value));
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = (obj is CaretResult && eq((CaretResult)obj));
        return result;
    }

    public override int GetHashCode() {
        if (hash == 0) {
            // Seed depends on the tag: variant 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives
            // 1447 and 3 gives 3*(3-79)+1601 = 1373.
            int result = variant * (variant - 79) + 1601;
            // A payload's hash is folded in with XOR, using StringImpl.hashCode for strings and
            // GetHashCode otherwise; variants without a payload are XORed with TYPE_HASH instead,
            // so none becomes 1601 ^ TYPE_HASH.
            result = value != null ? result ^ (!(value is System.String) ? (value.GetHashCode()) : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value)) : result ^ TYPE_HASH;
            // Zero is reserved to mean "not computed", so a zero result is replaced by TYPE_HASH.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] [com.ms.vjsharp.cor.JavaFlags(4227076)] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}

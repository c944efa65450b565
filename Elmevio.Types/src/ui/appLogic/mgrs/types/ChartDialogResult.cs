/*
 * Represents a chart dialog outcome with two cases: ok, which carries a ChartDesc, or cancel,
 * which carries nothing. The case is stored as an integer tag, 0 for ok and 1 for cancel, and the
 * payload is held in an untyped field. All cancel results are one shared instance. Callers should
 * test isOk before calling asOk, and match, matchUnpack and ToString raise an error for any other
 * tag.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
namespace elmevio.ui.appLogic.mgrs.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartDialogResult : ImmObject {
    private const int TYPE_HASH = -1834735005;
    private  int hash;

    /// <summary>
    /// Case tag: 0 is ok and 1 is cancel, which are the only values the factories produce.
    /// </summary>
    private  readonly int variant;
    /// <summary>
    /// Payload: the ChartDesc for ok and null for cancel.
    /// </summary>
    private  readonly Object value;

    /// <summary>
    /// Shared cancel instance, so createCancel allocates nothing and every cancel result is the
    /// same object.
    /// </summary>
    private  static readonly ChartDialogResult CONST_CANCEL = new ChartDialogResult(1);

    private ChartDialogResult(int variant) {
        
        this.variant = variant;
        this.value = null;
    }

    /// <summary>
    /// Requires a non-null payload, so createOk(null) fails here through SchemaException.ensure.
    /// </summary>
    private ChartDialogResult(int variant, Object value) {
        
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    
    
    public static ChartDialogResult createOk(ChartDesc value) {
        return new ChartDialogResult(0, value);
    }

    public static ChartDialogResult createCancel() {
        ChartDialogResult result = CONST_CANCEL;
        return result;
    }

    
    public virtual bool isOk() {
        bool result = (variant == 0);
        return result;
    }
    
    /// <summary>
    /// Checks that this is the ok case before casting the payload to ChartDesc.
    /// </summary>
    public virtual ChartDesc asOk() {
        SchemaException.ensure(isOk());
        ChartDesc result = (ChartDesc) value;
        return result;
    }
    
    public virtual bool isCancel() {
        bool result = (variant == 1);
        return result;
    }
    

    public virtual void match() {
        if (isOk()) {
        } else if (isCancel()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    /// <summary>
    /// Works like match, but in the ok case it also calls asOk, which repeats the ok check and the
    /// cast.
    /// </summary>
    public virtual void matchUnpack() {
        if (isOk()) {
            this.asOk();
        } else if (isCancel()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    

    public override String ToString() {
        String result;
        if (isOk()) {
            result = "ok(" + this.asOk() + ")";
        } else if (isCancel()) {
            result = "cancel";
        } else {
            throw SchemaException.err();
        }
        return result;
    }

    public virtual bool eq(ChartDialogResult obj) {
        bool result;
        if (obj == null)
            result = false;
        else if (this == obj)
            result = true;
        else {
            // Two results are equal when their tags match and their payloads are both null or
            // equal by Equals.
            result = variant == obj.variant
                && (value == null ? obj.value == null : obj.value != null
                        && value.Equals(obj.value));
        }
        return result;
    }

    public override bool Equals(object obj) {
        return obj is ChartDialogResult && eq((ChartDialogResult) obj);
    }

    public override int GetHashCode() {
        int result;
        if (hash == 0) {
            // The seed depends on the tag: variant 0 gives 0*(-79)+1601 = 1601, and variant 1
            // gives 1*(-78)+1601 = 1523.
            result = variant * (variant - 79) + 1601;
            // XORs in the payload hash, using StringImpl.hashCode for strings. When there is no
            // payload, as in the cancel case, it XORs in TYPE_HASH instead.
            result ^= (value != null) ? ((value is String) ? (com.ms.vjsharp.lang.StringImpl.hashCode(((String) value))) : value.GetHashCode()) : TYPE_HASH;
            // Zero is swapped for TYPE_HASH so that the hash == 0 test keeps meaning not yet
            // computed.
            hash = result != 0 ? result : TYPE_HASH;
        } 
        result = hash;
        return result;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        Object result = base.MemberwiseClone();
        return result;
    }
}
}

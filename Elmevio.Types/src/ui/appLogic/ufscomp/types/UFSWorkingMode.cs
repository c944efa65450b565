/*
 * Represents a working mode as a tagged value: four fixed modes are shared singletons with no
 * payload, while the fifth, custom, is built on each call and carries a CustomOptions object.
 * mkCustom builds that options object from its flags and passes it to createCustom. Callers test
 * the variant with the is methods and read the payload with asCustom, which requires the custom
 * variant.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
using System;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;
using static schema.runtime.err.SchemaException;
using java.lang;
using java.util;


using System.Windows.Forms;
using schema.runtime.@internal.datatypes;
using elmevio.ui.appLogic.ufscomp.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


/// <summary>
/// class UFSWorkingMode
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFSWorkingMode:ImmObject {
    private const int TYPE_HASH = 539744050;
    int hash;
    private static readonly UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(0);
    private static readonly UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(1);
    private static readonly UFSWorkingMode CONST_READONLY = new UFSWorkingMode(2);
    private static readonly UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(3);
    int variant;
    /// <summary>
    /// Null for the four fixed modes; for variant 4 it holds the CustomOptions given to
    /// createCustom.
    /// </summary>
    object value;

private UFSWorkingMode(int variant) {
 this.variant = variant;
 value = null;
 }

/// <summary>
/// Called only by createCustom; it checks that the payload is present.
/// </summary>
private UFSWorkingMode(int variant, object value) {
 ensure(value!=null);
 this.variant = variant;
 this.value = value;
 }


public static UFSWorkingMode createFullEdit() {
 return CONST_FULLEDIT;
 }


public static UFSWorkingMode createWithReady() {
 return CONST_WITHREADY;
 }


public static UFSWorkingMode createReadOnly() {
 return CONST_READONLY;
 }


public static UFSWorkingMode createOnlyUFN() {
 return CONST_ONLYUFN;
 }

public static UFSWorkingMode createCustom(CustomOptions value) {
 return new UFSWorkingMode(4, value);
 }

public static UFSWorkingMode mkCustom(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove) {
 return createCustom(CustomOptions.create(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove));
 }

public virtual bool isFullEdit() {
 return (variant==0);
}

public virtual bool isWithReady() {
 return (variant==1);
}

public virtual bool isReadOnly() {
 return (variant==2);
}

public virtual bool isOnlyUFN() {
 return (variant==3);
}

public virtual bool isCustom() {
 return (variant==4);
}

/// <summary>
/// Precondition: the variant is 4; the cast holds because createCustom is the only caller of the
/// constructor that stores a value.
/// </summary>
public virtual CustomOptions asCustom() {
 ensure(isCustom());
 return (CustomOptions)value;
}

public virtual void match() {
 if (isFullEdit()) 
 {

 {

 }
 }
 else
 if (isWithReady()) 
 {

 {

 }
 }
 else
 if (isReadOnly()) 
 {

 {

 }
 }
 else
 if (isOnlyUFN()) 
 {

 {

 }
 }
 else
 if (isCustom()) 
 {

 {

 }
 }
 else
 {
  throw Err.errM(this);

 }

}

/// <summary>
/// Like match, but the custom branch also reads the payload through asCustom.
/// </summary>
public virtual void matchUnpack() {
 if (isFullEdit()) 
 {

 {

 }
 }
 else
 if (isWithReady()) 
 {

 {

 }
 }
 else
 if (isReadOnly()) 
 {

 {

 }
 }
 else
 if (isOnlyUFN()) 
 {

 {

 }
 }
 else
 if (isCustom()) 
 {

 {
  asCustom();
 }
 }
 else
 {
  throw Err.errM(this);

 }

}


public override string ToString() {
 // Names the mode, and for custom appends the options text in parentheses, as in custom(...).
 return isFullEdit()?"fullEdit":isWithReady()?"withReady":isReadOnly()?"readOnly":isOnlyUFN()?"onlyUFN":isCustom()?"custom(" + asCustom() + ")":throw SchemaException.err();
}

public virtual bool eq(UFSWorkingMode obj) {
 if (obj==null) 
 {

 return false;
 }
 if (this==obj) 
 {

 return true;
 }
 // Variants must match and payloads must be both null or equal by Equals, so two custom modes
 // built separately from options that are Equals compare equal.
 return variant==obj.variant && (value==null?obj.value==null:obj.value!=null && value.Equals(obj.value));
}

public override bool Equals(object obj) {
 return (obj is UFSWorkingMode && eq((UFSWorkingMode)obj));
}

public override int GetHashCode() {
 if (hash==0) 
 {
 // Starts from variant * (variant - 79) + 1601, for example 1601 for fullEdit, then XORs in the
 // payload hash, or TYPE_HASH when there is none; a string payload would be hashed through
 // StringImpl.hashCode.
 int result = variant * (variant - 79) + 1601;
 result^=value!=null?(value is string?StringImpl.hashCode((string)value):value.GetHashCode()):TYPE_HASH;
 hash = result==0?TYPE_HASH:result;
 }
 return hash;
}

[JavaFlags(4227076)]

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone() {
 ObjectImpl.clone(this);
 return base.MemberwiseClone();
}

}
}

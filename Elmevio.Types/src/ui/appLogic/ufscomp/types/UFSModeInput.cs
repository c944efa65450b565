/*
 * Represents one of five fixed modes as a small integer variant, each backed by a single shared
 * instance that the create methods return. The is methods test the variant, and equality and
 * hashing depend on the variant alone.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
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
/// class UFSModeInput
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFSModeInput:ImmObject {
    private const int TYPE_HASH = 1980584485;
    private static readonly UFSModeInput CONST_FULLEDIT = new UFSModeInput(0);
    private static readonly UFSModeInput CONST_WORKWITHREADY = new UFSModeInput(1);
    private static readonly UFSModeInput CONST_READONLY = new UFSModeInput(2);
    private static readonly UFSModeInput CONST_ONLYUFN = new UFSModeInput(3);
    private static readonly UFSModeInput CONST_CUSTOM = new UFSModeInput(4);
/// <summary>
/// Holds 0 to 4 in the order fullEdit, workWithReady, readOnly, onlyUFN, custom, matching the
/// constants above.
/// </summary>
int variant;

private UFSModeInput(int variant) {
 this.variant = variant;
 }


public static UFSModeInput createFullEdit() {
 return CONST_FULLEDIT;
 }


public static UFSModeInput createWorkWithReady() {
 return CONST_WORKWITHREADY;
 }


public static UFSModeInput createReadOnly() {
 return CONST_READONLY;
 }


public static UFSModeInput createOnlyUFN() {
 return CONST_ONLYUFN;
 }


public static UFSModeInput createCustom() {
 return CONST_CUSTOM;
 }

/// <summary>
/// Tests the variants in order; a variant outside 0 to 4 reaches the else branch, which throws the
/// value returned by Err.errM(this).
/// </summary>
public virtual void match() {
 if (isFullEdit()) 
 {

 {

 }
 }
 else
 if (isWorkWithReady()) 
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

public virtual bool isFullEdit() {
 return (variant==0);
}

public virtual bool isWorkWithReady() {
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


public override string ToString() {
 // Maps each variant to its lower-case name, so variant 2 gives readOnly; any other variant throws
 // the result of SchemaException.err.
 return isFullEdit()?"fullEdit":isWorkWithReady()?"workWithReady":isReadOnly()?"readOnly":isOnlyUFN()?"onlyUFN":isCustom()?"custom":throw SchemaException.err();
}

public virtual bool eq(UFSModeInput obj) {
 return obj==null?false:variant==obj.variant;
}

public override bool Equals(object obj) {
 return (obj is UFSModeInput && eq((UFSModeInput)obj));
}

/// <summary>
/// Computes (variant * (variant - 79) + 1601) XOR TYPE_HASH, since addition binds tighter than XOR;
/// for variant 2 that is (2 * -77 + 1601) = 1447, XORed with TYPE_HASH.
/// </summary>
public override int GetHashCode() {
 return variant * (variant - 79) + 1601^TYPE_HASH;
}

[JavaFlags(4227076)]

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual object MemberwiseClone() {
 ObjectImpl.clone(this);
 return base.MemberwiseClone();
}

}
}

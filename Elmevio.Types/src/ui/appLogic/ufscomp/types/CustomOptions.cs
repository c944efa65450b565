/*
 * Holds an immutable bundle of thirteen options: nine booleans and four option objects of types
 * AddUFNames, ShowUFNames, ShowParams and ShowUserDefRel. New instances come only from create or
 * from a set method. Both go through the private constructor, copying every field and replacing
 * just the one given value, so the receiver never changes. create and the set methods for the four
 * object fields check those values against null, and GetHashCode relies on that when it
 * dereferences them. Equality compares all thirteen fields in declaration order, and the hash is
 * computed once and kept in the hash field.
 */
using System;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types {

/** A set of customizing options for ClassProofTreePanel. */
public class CustomOptions
   : schema.runtime.datatypes.ImmObject {

  /// <summary>
  /// Seed for the hash, and also the substitute value when the folded hash comes out as 0, so a
  /// computed hash is never 0.
  /// </summary>
  const int TYPE_HASH = 566899149;
  /// <summary>
  /// Cache for GetHashCode, where 0 means not yet computed. It is the only field written after
  /// construction; once a nonzero value is stored, later calls return it without folding the fields
  /// again.
  /// </summary>
  int hash = 0;

/** Property: whether we need different icons for UF names. */
  readonly bool differentIconsForUFNames;

/** Property: how new UF names can be inserted. */
  readonly AddUFNames addUFNames;

/** Property: whether we can edit the tree. */
  readonly bool isTreeEditable;

/** Property: whether we can edit UF names by selecting
  * "Edit UF Names..." on the custom menu of a class proof tree panel.
  */
  readonly bool canEditUFNames;

/** Property: whether UF expressions must be printed in default format,e.g,
  * whether the expression 5PLUS3 must always be printed as 5+3
  * regardless of any lexical conventions.
  */
  readonly bool useDefaultExprFormat;

/** Property: whether we want to use a dialog box to show UF names. */
  readonly ShowUFNames showUFNames;

/** Property: whether a "Show function" section must be added to each UF node. */
  readonly bool showFun;

/** Property: whether a "Show stack" section must be added to each UF node. */
  readonly bool showStack;

/** Property: what we must do with parameters. */
  readonly ShowParams showParams;

/** Property: what we must do with user-defined relations. */
  readonly ShowUserDefRel showUserDefRel;

/** Property: whether we must do "Show UF expression" for each UF node. */
  readonly bool showUFExpr;

/** Property: whether to add to the label of each UF node its type:
  * procedure/relation.
  */
  readonly bool showTypes;

/** Property: whether an asking for removing a node can be replied directly
  * without a confirmation dialog box.
  */
  readonly bool confirmRemove;

  /// <summary>
  /// Assigns the thirteen values as given, without any null checks. create and the set methods do
  /// those checks before calling it, and because it is private no other code can skip them. hash
  /// starts at 0 so that the first GetHashCode call computes it.
  /// </summary>
  private CustomOptions(
    bool/*!*/ differentIconsForUFNames, AddUFNames/*!*/ addUFNames,
    bool isTreeEditable, bool canEditUFNames,
    bool useDefaultExprFormat, ShowUFNames showUFNames,
    bool showFun, bool showStack, ShowParams/*!*/ showParams,
    ShowUserDefRel/*!*/ showUserDefRel,
    bool showUFExpr, bool showTypes, bool confirmRemove)
  { hash = 0;
    this.differentIconsForUFNames = differentIconsForUFNames;
    this.addUFNames = addUFNames;
    this.isTreeEditable = isTreeEditable;
    this.canEditUFNames = canEditUFNames;
    this.useDefaultExprFormat = useDefaultExprFormat;
    this.showUFNames = showUFNames;
    this.showFun = showFun;
    this.showStack = showStack;
    this.showParams = showParams;
    this.showUserDefRel = showUserDefRel;
    this.showUFExpr = showUFExpr;
    this.showTypes = showTypes;
    this.confirmRemove = confirmRemove;
  }

/** Makes a CustomOptions object. */
  public static CustomOptions/*!*/ create(
    bool/*!*/ differentIconsForUFNames, AddUFNames/*!*/ addUFNames,
    bool isTreeEditable, bool canEditUFNames,
    bool useDefaultExprFormat, ShowUFNames/*!*/ showUFNames,
    bool showFun, bool showStack, ShowParams/*!*/ showParams,
    ShowUserDefRel/*!*/ showUserDefRel,
    bool showUFExpr, bool showTypes, bool confirmRemove)
  { 
    SchemaException.ensure(true);
    // The four object-typed arguments are checked against null: addUFNames here, then showUFNames,
    // showParams and showUserDefRel. The nine booleans cannot be null.
    SchemaException.ensure(addUFNames != null);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(showUFNames != null);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(showParams != null);
    SchemaException.ensure(showUserDefRel != null);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    // Each call yields a new object, so two calls with the same arguments give instances that are
    // Equals to each other but are not the same reference.
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  /// <summary>
  /// The getters return the stored field unchanged. Every field is readonly, so an instance reports
  /// the same values for its whole life, and the four object getters return non-null values for
  /// instances built by create or a set method.
  /// </summary>
  public virtual bool getDifferentIconsForUFNames()
  { bool/*!*/ result = differentIconsForUFNames;
    return result;
  }

  public virtual AddUFNames/*!*/ getAddUFNames()
  { AddUFNames/*!*/ result = addUFNames;
    return result;
  }

  public virtual bool getIsTreeEditable()
  { bool/*!*/ result = isTreeEditable;
    return result;
  }

  public virtual bool getCanEditUFNames()
  { bool/*!*/ result = canEditUFNames;
    return result;
  }

  public virtual bool getUseDefaultExprFormat()
  { bool/*!*/ result = useDefaultExprFormat;
    return result;
  }

  public virtual ShowUFNames/*!*/ getShowUFNames()
  { ShowUFNames/*!*/ result = showUFNames;
    return result;
  }

  public virtual bool getShowFun()
  { bool/*!*/ result = showFun;
    return result;
  }

  public virtual bool getShowStack()
  { bool/*!*/ result = showStack;
    return result;
  }

  public virtual ShowParams/*!*/ getShowParams()
  { ShowParams/*!*/ result = showParams;
    return result;
  }

  public virtual ShowUserDefRel/*!*/ getShowUserDefRel()
  { ShowUserDefRel/*!*/ result = showUserDefRel;
    return result;
  }

  public virtual bool getShowUFExpr()
  { bool/*!*/ result = showUFExpr;
    return result;
  }

  public virtual bool getShowTypes()
  { bool/*!*/ result = showTypes;
    return result;
  }

  public virtual bool getConfirmRemove()
  { bool/*!*/ result = confirmRemove;
    return result;
  }

  /// <summary>
  /// Each set method follows the same copy pattern: it passes all current fields to the private
  /// constructor with one replaced and returns the new object. For example, b = a.setShowFun(true)
  /// leaves a.getShowFun() as it was, while b.getShowFun() is true and b's other twelve fields
  /// match a's. The caller must keep the returned value, and the new object starts with its own
  /// hash cache at 0.
  /// </summary>
  public virtual CustomOptions/*!*/ setDifferentIconsForUFNames(bool/*!*/ differentIconsForUFNames)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  /// <summary>
  /// Like create, this checks that the new AddUFNames is not null through SchemaException.ensure
  /// before copying. The same check guards setShowUFNames, setShowParams and setShowUserDefRel.
  /// </summary>
  public virtual CustomOptions/*!*/ setAddUFNames(AddUFNames/*!*/ addUFNames)
  { SchemaException.ensure(addUFNames != null);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setIsTreeEditable(bool isTreeEditable)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setCanEditUFNames(bool/*!*/ canEditUFNames)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setUseDefaultExprFormat(bool useDefaultExprFormat)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowUFNames(ShowUFNames/*!*/ showUFNames)
  { SchemaException.ensure(showUFNames != null);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowFun(bool showFun)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowStack(bool/*!*/ showStack)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowParams(ShowParams/*!*/ showParams)
  { SchemaException.ensure(showParams != null);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowUserDefRel(ShowUserDefRel/*!*/ showUserDefRel)
  { SchemaException.ensure(showUserDefRel != null);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowUFExpr(bool/*!*/ showUFExpr)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setShowTypes(bool showTypes)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  public virtual CustomOptions/*!*/ setConfirmRemove(bool/*!*/ confirmRemove)
  { 
    SchemaException.ensure(true);
    CustomOptions/*!*/ result = new CustomOptions
        (differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat,
        showUFNames, showFun, showStack, showParams,
        showUserDefRel, showUFExpr, showTypes, confirmRemove);
    return result;
  }

  /// <summary>
  /// Anything that is not a CustomOptions, including null, gives false; otherwise the comparison is
  /// done by eq. The is test also accepts instances of subclasses.
  /// </summary>
  public override bool Equals(object obj)
  { bool result = obj is CustomOptions && eq((CustomOptions)obj);
    return result;
  }

  public virtual bool eq(CustomOptions obj)
  { bool/*!*/ result;
    // Null gives false and the same reference gives true without reading any field. Otherwise the
    // thirteen per-field helpers run in declaration order, and the && chain stops at the first
    // field that differs.
    if (obj == null)
      result = false;
    else if (this == obj)
      result = true;
    else
      result =
        CustomOptions.eqDifferentIconsForUFNames(this, obj) &&
        CustomOptions.eqAddUFNames(this, obj) &&
        CustomOptions.eqIsTreeEditable(this, obj) &&
        CustomOptions.eqCanEditUFNames(this, obj) &&
        CustomOptions.eqUseDefaultExprFormat(this, obj) &&
        CustomOptions.eqShowUFNames(this, obj) &&
        CustomOptions.eqShowFun(this, obj) &&
        CustomOptions.eqShowStack(this, obj) &&
        CustomOptions.eqShowParams(this, obj) &&
        CustomOptions.eqShowUserDefRel(this, obj) &&
        CustomOptions.eqShowUFExpr(this, obj) &&
        CustomOptions.eqShowTypes(this, obj) &&
        CustomOptions.eqConfirmRemove(this, obj);
    return result;
  }

  /// <summary>
  /// The boolean helpers compare the two getter results with ==. Fields are read through the
  /// virtual getters, so a subclass that overrides a getter changes what is compared.
  /// </summary>
  static bool eqDifferentIconsForUFNames(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getDifferentIconsForUFNames() == o2.getDifferentIconsForUFNames();
    return result;
  }

  /// <summary>
  /// The helpers for the four object fields treat two nulls as equal and a single null as unequal.
  /// Otherwise they call the field type's own eq method, not Equals.
  /// </summary>
  static bool eqAddUFNames(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getAddUFNames() == null && o2.getAddUFNames() == null ||
      o1.getAddUFNames() != null && o2.getAddUFNames() != null &&
      o1.getAddUFNames().eq(o2.getAddUFNames());
    return result;
  }

  static bool eqIsTreeEditable(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getIsTreeEditable() == o2.getIsTreeEditable();
    return result;
  }

  static bool eqCanEditUFNames(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getCanEditUFNames() == o2.getCanEditUFNames();
    return result;
  }

  static bool eqUseDefaultExprFormat(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getUseDefaultExprFormat() == o2.getUseDefaultExprFormat();
    return result;
  }

  static bool eqShowUFNames(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowUFNames() == null && o2.getShowUFNames() == null ||
      o1.getShowUFNames() != null && o2.getShowUFNames() != null &&
      o1.getShowUFNames().eq(o2.getShowUFNames());
    return result;
  }

  static bool eqShowFun(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowFun() == o2.getShowFun();
    return result;
  }

  static bool eqShowStack(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowStack() == o2.getShowStack();
    return result;
  }

  static bool eqShowParams(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowParams() == null && o2.getShowParams() == null ||
      o1.getShowParams() != null && o2.getShowParams() != null &&
      o1.getShowParams().eq(o2.getShowParams());
    return result;
  }

  static bool eqShowUserDefRel(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowUserDefRel() == null && o2.getShowUserDefRel() == null ||
      o1.getShowUserDefRel() != null && o2.getShowUserDefRel() != null &&
      o1.getShowUserDefRel().eq(o2.getShowUserDefRel());
    return result;
  }

  static bool eqShowUFExpr(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowUFExpr() == o2.getShowUFExpr();
    return result;
  }

  static bool eqShowTypes(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getShowTypes() == o2.getShowTypes();
    return result;
  }

  static bool eqConfirmRemove(CustomOptions/*!*/ o1, CustomOptions/*!*/ o2)
  { bool/*!*/ result =
      o1.getConfirmRemove() == o2.getConfirmRemove();
    return result;
  }

  /// <summary>
  /// Builds one line of the form {differentIconsForUFNames=..., addUFNames=..., ...} from the
  /// getter results. All thirteen fields appear in declaration order, separated by a comma and a
  /// space.
  /// </summary>
  public override String/*!*/ ToString()
  { java.lang.StringBuffer/*!*/ result = new java.lang.StringBuffer();
    result.append("{");
    result.append("differentIconsForUFNames=");
    result.append(getDifferentIconsForUFNames());
    result.append(", ");
    result.append("addUFNames=");
    // The cast to object makes the call use the object overload of append, so the option object is
    // rendered through its own text form.
    result.append((object)getAddUFNames());
    result.append(", ");
    result.append("isTreeEditable=");
    result.append(getIsTreeEditable());
    result.append(", ");
    result.append("canEditUFNames=");
    result.append(getCanEditUFNames());
    result.append(", ");
    result.append("useDefaultExprFormat=");
    result.append(getUseDefaultExprFormat());
    result.append(", ");
    result.append("showUFNames=");
    result.append((object)getShowUFNames());
    result.append(", ");
    result.append("showFun=");
    result.append(getShowFun());
    result.append(", ");
    result.append("showStack=");
    result.append(getShowStack());
    result.append(", ");
    result.append("showParams=");
    result.append((object)getShowParams());
    result.append(", ");
    result.append("showUserDefRel=");
    result.append((object)getShowUserDefRel());
    result.append(", ");
    result.append("showUFExpr=");
    result.append(getShowUFExpr());
    result.append(", ");
    result.append("showTypes=");
    result.append(getShowTypes());
    result.append(", ");
    result.append("confirmRemove=");
    result.append(getConfirmRemove());
    result.append("}");
    String/*!*/ text = result.ToString();
    return text;
  }

  /// <summary>
  /// Computes the hash lazily on the first call and stores it in hash. Starting from TYPE_HASH,
  /// every field is folded in with XOR, in declaration order.
  /// </summary>
  public override int GetHashCode()
  { if (hash == 0) {
      hash = CustomOptions.TYPE_HASH;
      
      // Each boolean contributes one of two different constants chosen by its value, so true and
      // false fold in differently.
      hash ^= !differentIconsForUFNames ? -2144598240 : 2144598239;
      // Each object field contributes its own GetHashCode plus a fixed per-field offset, and the
      // sum wraps on overflow in C#'s default unchecked context. The field is dereferenced
      // directly, which relies on the null checks in create and the set methods.
      hash ^= (addUFNames.GetHashCode()) + -1643401018;
      hash ^= !isTreeEditable ? -2086941629 : 2086941628;
      hash ^= !canEditUFNames ? -530809166 : 530809165;
      hash ^= !useDefaultExprFormat ? 1849737737 : -1849737738;
      hash ^= (showUFNames.GetHashCode()) + -1572661686;
      hash ^= !showFun ? 336405005 : -336405006;
      hash ^= !showStack ? 1150696900 : -1150696901;
      hash ^= (showParams.GetHashCode()) + -1414795213;
      hash ^= (showUserDefRel.GetHashCode()) + 1066397228;
      hash ^= !showUFExpr ? 1297902924 : -1297902925;
      hash ^= !showTypes ? 1149609939 : -1149609940;
      hash ^= !confirmRemove ? -1537497109 : 1537497108;
      
      // A fold that lands exactly on 0 would look like an empty cache and be recomputed on every
      // call, so it is replaced by TYPE_HASH.
      if (hash == 0)
        hash = CustomOptions.TYPE_HASH;
    }
    return hash;
  }

  /// <summary>
  /// Declared public virtual with the same name as the protected Object.MemberwiseClone, so it
  /// hides the base method rather than overriding it. It returns the shallow field-by-field copy
  /// from base.MemberwiseClone, which also carries over the cached hash.
  /// </summary>
  public virtual Object/*!*/ MemberwiseClone()
  { com.ms.vjsharp.lang.ObjectImpl.clone(this);
    Object/*!*/ result = base.MemberwiseClone();
    return result;
  }
}

}

/*
 * Holds thirteen settings as one value object: nine booleans and four nested schema values
 * (AddUFNames, ShowUFNames, ShowParams, ShowUserDefRel). Every field is readonly except the cached
 * hash. create checks that the four nested values are non-null, and each setter returns a whole
 * new CustomOptions with one field replaced. For schema-driven reading, constructor() returns a
 * Constr whose FieldConstr hands out one sub-constructor per field, in the fixed order 0 to 12,
 * and collects each result when the next one is requested. FieldTraverser exposes the same fields
 * by index for writing.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CustomOptions : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// This is the same schema object ConfigMode exposes, since both read
    /// MetaSchemaConfiguration.SCHEMA in their static constructors.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "CustomOptions";

    static CustomOptions() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 566899149;

    /// <summary>
    /// Filled lazily by GetHashCode. 0 means not yet computed, and a computed 0 is stored as
    /// TYPE_HASH instead.
    /// </summary>
    private int hash;

    /// <summary>
    /// Field 0 in the order shared by eq, ToString, GetHashCode, FieldConstr and FieldTraverser.
    /// The fields below are declared in that same order, up to field 12.
    /// </summary>
    private readonly bool differentIconsForUFNames;

    /// <summary>
    /// Field 1, one of the four object-typed fields. create and setAddUFNames reject null here, and
    /// eqAddUFNames and GetHashCode call into it.
    /// </summary>
    private readonly elmevio.fileformat.types.config.AddUFNames addUFNames;

    private readonly bool isTreeEditable;

    private readonly bool canEditUFNames;

    private readonly bool useDefaultExprFormat;

    private readonly elmevio.fileformat.types.config.ShowUFNames showUFNames;

    private readonly bool showFun;

    private readonly bool showStack;

    private readonly elmevio.fileformat.types.config.ShowParams showParams;

    private readonly elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel;

    private readonly bool showUFExpr;

    private readonly bool showTypes;

    private readonly bool confirmRemove;

    /// <summary>
    /// Private, so every instance is built through create or a setter, which run the null checks on
    /// the four nested values first.
    /// </summary>
    private CustomOptions(bool differentIconsForUFNames, elmevio.fileformat.types.config.AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, elmevio.fileformat.types.config.ShowUFNames showUFNames, bool showFun, bool showStack, elmevio.fileformat.types.config.ShowParams showParams, elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove) {
      hash = 0;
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

    public static elmevio.fileformat.types.config.CustomOptions create(bool differentIconsForUFNames, elmevio.fileformat.types.config.AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, elmevio.fileformat.types.config.ShowUFNames showUFNames, bool showFun, bool showStack, elmevio.fileformat.types.config.ShowParams showParams, elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove) {
      // The ensure(true) calls stand at the positions of the boolean parameters and accept any
      // value. Only the four object-typed parameters are really checked, in parameter order, so a
      // null among them raises a SchemaException before anything is built.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(addUFNames != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(showUFNames != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(showParams != null);
      schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual bool getDifferentIconsForUFNames() {
      return differentIconsForUFNames;
    }

    public virtual elmevio.fileformat.types.config.AddUFNames getAddUFNames() {
      return addUFNames;
    }

    public virtual bool getIsTreeEditable() {
      return isTreeEditable;
    }

    public virtual bool getCanEditUFNames() {
      return canEditUFNames;
    }

    public virtual bool getUseDefaultExprFormat() {
      return useDefaultExprFormat;
    }

    public virtual elmevio.fileformat.types.config.ShowUFNames getShowUFNames() {
      return showUFNames;
    }

    public virtual bool getShowFun() {
      return showFun;
    }

    public virtual bool getShowStack() {
      return showStack;
    }

    public virtual elmevio.fileformat.types.config.ShowParams getShowParams() {
      return showParams;
    }

    public virtual elmevio.fileformat.types.config.ShowUserDefRel getShowUserDefRel() {
      return showUserDefRel;
    }

    public virtual bool getShowUFExpr() {
      return showUFExpr;
    }

    public virtual bool getShowTypes() {
      return showTypes;
    }

    public virtual bool getConfirmRemove() {
      return confirmRemove;
    }

    /// <summary>
    /// Each setter copies the other twelve fields from this instance into a new CustomOptions. The
    /// receiver is unchanged, and the new instance starts with an uncomputed hash.
    /// </summary>
    public virtual elmevio.fileformat.types.config.CustomOptions setDifferentIconsForUFNames(bool differentIconsForUFNames) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    /// <summary>
    /// Unlike the boolean setters, the four object-typed setters reject null, matching the checks
    /// in create.
    /// </summary>
    public virtual elmevio.fileformat.types.config.CustomOptions setAddUFNames(elmevio.fileformat.types.config.AddUFNames addUFNames) {
      schema.runtime.err.SchemaException.ensure(addUFNames != null);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setIsTreeEditable(bool isTreeEditable) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setCanEditUFNames(bool canEditUFNames) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setUseDefaultExprFormat(bool useDefaultExprFormat) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowUFNames(elmevio.fileformat.types.config.ShowUFNames showUFNames) {
      schema.runtime.err.SchemaException.ensure(showUFNames != null);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowFun(bool showFun) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowStack(bool showStack) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowParams(elmevio.fileformat.types.config.ShowParams showParams) {
      schema.runtime.err.SchemaException.ensure(showParams != null);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowUserDefRel(elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel) {
      schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowUFExpr(bool showUFExpr) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setShowTypes(bool showTypes) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public virtual elmevio.fileformat.types.config.CustomOptions setConfirmRemove(bool confirmRemove) {
      schema.runtime.err.SchemaException.ensure(true);
      return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove);
    }

    public override bool Equals(object obj) {
      return obj is CustomOptions && eq((CustomOptions) obj);
    }

    public virtual bool eq(CustomOptions obj) {
      if (obj == null) {
        return false;
      }
      // The same reference is equal at once. Otherwise all thirteen fields must match, and &&
      // stops at the first field that differs.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDifferentIconsForUFNames(this, obj) && eqAddUFNames(this, obj) && eqIsTreeEditable(this, obj) && eqCanEditUFNames(this, obj) && eqUseDefaultExprFormat(this, obj) && eqShowUFNames(this, obj) && eqShowFun(this, obj) && eqShowStack(this, obj) && eqShowParams(this, obj) && eqShowUserDefRel(this, obj) && eqShowUFExpr(this, obj) && eqShowTypes(this, obj) && eqConfirmRemove(this, obj);
    }

    /// <summary>
    /// Boolean fields compare by value. The helpers take both instances so that eq can chain them
    /// in field order.
    /// </summary>
    private static bool eqDifferentIconsForUFNames(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getDifferentIconsForUFNames() == o2.getDifferentIconsForUFNames();
    }

    /// <summary>
    /// Null-tolerant comparison, even though create and the setters never let a null in here. The
    /// result is equal when both are null, or when addUFNames1.eq accepts the other.
    /// </summary>
    private static bool eqAddUFNames(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      elmevio.fileformat.types.config.AddUFNames addUFNames1 = o1.getAddUFNames();
      elmevio.fileformat.types.config.AddUFNames addUFNames2 = o2.getAddUFNames();
      if (addUFNames1 == null) {
        return addUFNames2 == null;
      }
      return addUFNames2 != null && addUFNames1.eq(addUFNames2);
    }

    private static bool eqIsTreeEditable(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getIsTreeEditable() == o2.getIsTreeEditable();
    }

    private static bool eqCanEditUFNames(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getCanEditUFNames() == o2.getCanEditUFNames();
    }

    private static bool eqUseDefaultExprFormat(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getUseDefaultExprFormat() == o2.getUseDefaultExprFormat();
    }

    /// <summary>
    /// Same null-tolerant shape as eqAddUFNames, delegating to ShowUFNames.eq. eqShowParams and
    /// eqShowUserDefRel below follow it too.
    /// </summary>
    private static bool eqShowUFNames(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      elmevio.fileformat.types.config.ShowUFNames showUFNames1 = o1.getShowUFNames();
      elmevio.fileformat.types.config.ShowUFNames showUFNames2 = o2.getShowUFNames();
      if (showUFNames1 == null) {
        return showUFNames2 == null;
      }
      return showUFNames2 != null && showUFNames1.eq(showUFNames2);
    }

    private static bool eqShowFun(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getShowFun() == o2.getShowFun();
    }

    private static bool eqShowStack(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getShowStack() == o2.getShowStack();
    }

    private static bool eqShowParams(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      elmevio.fileformat.types.config.ShowParams showParams1 = o1.getShowParams();
      elmevio.fileformat.types.config.ShowParams showParams2 = o2.getShowParams();
      if (showParams1 == null) {
        return showParams2 == null;
      }
      return showParams2 != null && showParams1.eq(showParams2);
    }

    private static bool eqShowUserDefRel(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel1 = o1.getShowUserDefRel();
      elmevio.fileformat.types.config.ShowUserDefRel showUserDefRel2 = o2.getShowUserDefRel();
      if (showUserDefRel1 == null) {
        return showUserDefRel2 == null;
      }
      return showUserDefRel2 != null && showUserDefRel1.eq(showUserDefRel2);
    }

    private static bool eqShowUFExpr(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getShowUFExpr() == o2.getShowUFExpr();
    }

    private static bool eqShowTypes(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getShowTypes() == o2.getShowTypes();
    }

    private static bool eqConfirmRemove(elmevio.fileformat.types.config.CustomOptions o1, elmevio.fileformat.types.config.CustomOptions o2) {
      return o1.getConfirmRemove() == o2.getConfirmRemove();
    }

    /// <summary>
    /// Renders every field in declaration order as name=value pairs inside braces, as in
    /// {differentIconsForUFNames=false, addUFNames=..., ...}. Booleans go through StringBuffer's
    /// bool overload and nested values through their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("differentIconsForUFNames=");
      buffer.append(getDifferentIconsForUFNames());
      buffer.append(", ");
      buffer.append("addUFNames=");
      buffer.append((object) getAddUFNames());
      buffer.append(", ");
      buffer.append("isTreeEditable=");
      buffer.append(getIsTreeEditable());
      buffer.append(", ");
      buffer.append("canEditUFNames=");
      buffer.append(getCanEditUFNames());
      buffer.append(", ");
      buffer.append("useDefaultExprFormat=");
      buffer.append(getUseDefaultExprFormat());
      buffer.append(", ");
      buffer.append("showUFNames=");
      buffer.append((object) getShowUFNames());
      buffer.append(", ");
      buffer.append("showFun=");
      buffer.append(getShowFun());
      buffer.append(", ");
      buffer.append("showStack=");
      buffer.append(getShowStack());
      buffer.append(", ");
      buffer.append("showParams=");
      buffer.append((object) getShowParams());
      buffer.append(", ");
      buffer.append("showUserDefRel=");
      buffer.append((object) getShowUserDefRel());
      buffer.append(", ");
      buffer.append("showUFExpr=");
      buffer.append(getShowUFExpr());
      buffer.append(", ");
      buffer.append("showTypes=");
      buffer.append(getShowTypes());
      buffer.append(", ");
      buffer.append("confirmRemove=");
      buffer.append(getConfirmRemove());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed on the first call and reused afterwards.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each boolean XORs in one of two distinct constants, chosen by its value, so the setting
        // of every flag affects h.
        h ^= !differentIconsForUFNames ? -2144598240 : 2144598239;
        // Each nested value adds a per-field constant to its own hash code before the XOR, so the
        // same nested hash contributes differently at different fields.
        h ^= addUFNames.GetHashCode() + -1643401018;
        h ^= !isTreeEditable ? -2086941629 : 2086941628;
        h ^= !canEditUFNames ? -530809166 : 530809165;
        h ^= !useDefaultExprFormat ? 1849737737 : -1849737738;
        h ^= showUFNames.GetHashCode() + -1572661686;
        h ^= !showFun ? 336405005 : -336405006;
        h ^= !showStack ? 1150696900 : -1150696901;
        h ^= showParams.GetHashCode() + -1414795213;
        h ^= showUserDefRel.GetHashCode() + 1066397228;
        h ^= !showUFExpr ? 1297902924 : -1297902925;
        h ^= !showTypes ? 1149609939 : -1149609940;
        h ^= !confirmRemove ? -1537497109 : 1537497108;
        // If the XORs land exactly on 0, TYPE_HASH is stored instead, so the zero sentinel keeps
        // meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to treat this value as a struct, whose fields are reached through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Builds a fresh FieldTraverser over this instance on every call.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new CustomOptions.FieldTraverser(this);
    }

    /// <summary>
    /// A Constr is never reset: after done it rejects further fields and a second done, so each
    /// value read needs a new one.
    /// </summary>
    public static CustomOptions.Constr constructor() {
      return new CustomOptions.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field nextFieldConstr will hand out. next - 1 is the field whose
      /// sub-constructor is still open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done once all thirteen fields are collected. dispose refuses to build
      /// before that.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each ConstrOrNull field holds the open sub-constructor for its field, from nextFieldConstr
      /// until the following disposePrevious, and is null otherwise.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr differentIconsForUFNamesConstrOrNull;

      private elmevio.fileformat.types.config.AddUFNames.Constr addUFNamesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isTreeEditableConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr canEditUFNamesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr useDefaultExprFormatConstrOrNull;

      private elmevio.fileformat.types.config.ShowUFNames.Constr showUFNamesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showFunConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showStackConstrOrNull;

      private elmevio.fileformat.types.config.ShowParams.Constr showParamsConstrOrNull;

      private elmevio.fileformat.types.config.ShowUserDefRel.Constr showUserDefRelConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showUFExprConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showTypesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr confirmRemoveConstrOrNull;

      /// <summary>
      /// The Val fields receive each field's finished value from disposePrevious, and dispose
      /// passes them to create.
      /// </summary>
      private bool differentIconsForUFNamesVal;

      private elmevio.fileformat.types.config.AddUFNames addUFNamesVal;

      private bool isTreeEditableVal;

      private bool canEditUFNamesVal;

      private bool useDefaultExprFormatVal;

      private elmevio.fileformat.types.config.ShowUFNames showUFNamesVal;

      private bool showFunVal;

      private bool showStackVal;

      private elmevio.fileformat.types.config.ShowParams showParamsVal;

      private elmevio.fileformat.types.config.ShowUserDefRel showUserDefRelVal;

      private bool showUFExprVal;

      private bool showTypesVal;

      private bool confirmRemoveVal;

      /// <summary>
      /// The Val fields are left at their defaults of false and null until disposePrevious fills
      /// them.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        differentIconsForUFNamesConstrOrNull = null;
        addUFNamesConstrOrNull = null;
        isTreeEditableConstrOrNull = null;
        canEditUFNamesConstrOrNull = null;
        useDefaultExprFormatConstrOrNull = null;
        showUFNamesConstrOrNull = null;
        showFunConstrOrNull = null;
        showStackConstrOrNull = null;
        showParamsConstrOrNull = null;
        showUserDefRelConstrOrNull = null;
        showUFExprConstrOrNull = null;
        showTypesConstrOrNull = null;
        confirmRemoveConstrOrNull = null;
      }

      /// <summary>
      /// Wraps this Constr in a FieldConstr that shares its state through owner, so calls on the
      /// untyped view advance this Constr's counter and values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new CustomOptions.Constr.FieldConstr(this);
      }

      public virtual CustomOptions dispose() {
        // dispose is valid only after FieldConstr.done. The collected values then go through
        // create, so its null checks still apply to the nested values.
        schema.runtime.err.SchemaException.ensure(isDone);
        return CustomOptions.create(differentIconsForUFNamesVal, addUFNamesVal, isTreeEditableVal, canEditUFNamesVal, useDefaultExprFormatVal, showUFNamesVal, showFunVal, showStackVal, showParamsVal, showUserDefRelVal, showUFExprVal, showTypesVal, confirmRemoveVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.CustomOptions.Constr owner;

        /// <summary>
        /// Closes the sub-constructor opened by the previous nextFieldConstr call. Field next - 1
        /// is disposed, its value is stored in the matching Val field, and its constructor slot is
        /// cleared. With next at 0 nothing is open yet, so case -1 does nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.differentIconsForUFNamesConstrOrNull);
              // Boolean fields are read through a SimpleConstr, and its disposed value is
              // converted with asBool.
              owner.differentIconsForUFNamesVal = owner.differentIconsForUFNamesConstrOrNull.dispose().asBool();
              owner.differentIconsForUFNamesConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.addUFNamesConstrOrNull);
              // Nested fields come from the nested type's own Constr.dispose, which already yields
              // the typed value.
              owner.addUFNamesVal = owner.addUFNamesConstrOrNull.dispose();
              owner.addUFNamesConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.isTreeEditableConstrOrNull);
              owner.isTreeEditableVal = owner.isTreeEditableConstrOrNull.dispose().asBool();
              owner.isTreeEditableConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.canEditUFNamesConstrOrNull);
              owner.canEditUFNamesVal = owner.canEditUFNamesConstrOrNull.dispose().asBool();
              owner.canEditUFNamesConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.useDefaultExprFormatConstrOrNull);
              owner.useDefaultExprFormatVal = owner.useDefaultExprFormatConstrOrNull.dispose().asBool();
              owner.useDefaultExprFormatConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.showUFNamesConstrOrNull);
              owner.showUFNamesVal = owner.showUFNamesConstrOrNull.dispose();
              owner.showUFNamesConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.showFunConstrOrNull);
              owner.showFunVal = owner.showFunConstrOrNull.dispose().asBool();
              owner.showFunConstrOrNull = null;
              break;
            case 7 :
              schema.runtime.err.SchemaException.errN(owner.showStackConstrOrNull);
              owner.showStackVal = owner.showStackConstrOrNull.dispose().asBool();
              owner.showStackConstrOrNull = null;
              break;
            case 8 :
              schema.runtime.err.SchemaException.errN(owner.showParamsConstrOrNull);
              owner.showParamsVal = owner.showParamsConstrOrNull.dispose();
              owner.showParamsConstrOrNull = null;
              break;
            case 9 :
              schema.runtime.err.SchemaException.errN(owner.showUserDefRelConstrOrNull);
              owner.showUserDefRelVal = owner.showUserDefRelConstrOrNull.dispose();
              owner.showUserDefRelConstrOrNull = null;
              break;
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.showUFExprConstrOrNull);
              owner.showUFExprVal = owner.showUFExprConstrOrNull.dispose().asBool();
              owner.showUFExprConstrOrNull = null;
              break;
            case 11 :
              schema.runtime.err.SchemaException.errN(owner.showTypesConstrOrNull);
              owner.showTypesVal = owner.showTypesConstrOrNull.dispose().asBool();
              owner.showTypesConstrOrNull = null;
              break;
            case 12 :
              // The last field is disposed here only when done() runs, because no later
              // nextFieldConstr call follows it.
              schema.runtime.err.SchemaException.errN(owner.confirmRemoveConstrOrNull);
              owner.confirmRemoveVal = owner.confirmRemoveConstrOrNull.dispose().asBool();
              owner.confirmRemoveConstrOrNull = null;
              break;
            // Reached once next has passed 13, that is, after a request for a fourteenth field.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is collected before the counter advances, so callers must request
        /// fields strictly in order 0 to 12 and finish each sub-constructor before asking for the
        /// next. For example, on the third call next is 2: field 1's AddUFNames.Constr is disposed
        /// into addUFNamesVal, next becomes 3, and a SimpleConstr for isTreeEditable is returned.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // Boolean fields get a plain SimpleConstr, while nested fields get their type's own
              // Constr viewed through asUntyped.
              owner.differentIconsForUFNamesConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.differentIconsForUFNamesConstrOrNull;
              break;
            case 1 :
              owner.addUFNamesConstrOrNull = elmevio.fileformat.types.config.AddUFNames.constructor();
              result = owner.addUFNamesConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.isTreeEditableConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isTreeEditableConstrOrNull;
              break;
            case 3 :
              owner.canEditUFNamesConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.canEditUFNamesConstrOrNull;
              break;
            case 4 :
              owner.useDefaultExprFormatConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.useDefaultExprFormatConstrOrNull;
              break;
            case 5 :
              owner.showUFNamesConstrOrNull = elmevio.fileformat.types.config.ShowUFNames.constructor();
              result = owner.showUFNamesConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.showFunConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showFunConstrOrNull;
              break;
            case 7 :
              owner.showStackConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showStackConstrOrNull;
              break;
            case 8 :
              owner.showParamsConstrOrNull = elmevio.fileformat.types.config.ShowParams.constructor();
              result = owner.showParamsConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.showUserDefRelConstrOrNull = elmevio.fileformat.types.config.ShowUserDefRel.constructor();
              result = owner.showUserDefRelConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.showUFExprConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showUFExprConstrOrNull;
              break;
            case 11 :
              owner.showTypesConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showTypesConstrOrNull;
              break;
            case 12 :
              owner.confirmRemoveConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.confirmRemoveConstrOrNull;
              break;
            // A request beyond field 12 throws after next has already been advanced.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this struct is optional, so skipping throws. The preceding field is still
        /// collected, and next advanced, before the throw.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default either, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done is allowed once, and only after all thirteen fields were requested (next == 13).
          // It then collects the last field, confirmRemove, before marking the Constr done.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 13);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(CustomOptions.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// A read-only view over one CustomOptions. It keeps obj and builds per-field traversers on
    /// demand.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.CustomOptions obj;

      /// <summary>
      /// Indexes follow the same order as FieldConstr. Boolean fields are wrapped in a small
      /// traverser that yields a SimpleVal, while nested values are returned directly as schema
      /// traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new CustomOptions.FieldTraverser.DifferentIconsForUFNamesTraverser(this);
            break;
          case 1 :
            // Nested values are returned as they are, so traversal continues into their own schema
            // traversers.
            result = obj.getAddUFNames();
            break;
          case 2 :
            result = new CustomOptions.FieldTraverser.IsTreeEditableTraverser(this);
            break;
          case 3 :
            result = new CustomOptions.FieldTraverser.CanEditUFNamesTraverser(this);
            break;
          case 4 :
            result = new CustomOptions.FieldTraverser.UseDefaultExprFormatTraverser(this);
            break;
          case 5 :
            result = obj.getShowUFNames();
            break;
          case 6 :
            result = new CustomOptions.FieldTraverser.ShowFunTraverser(this);
            break;
          case 7 :
            result = new CustomOptions.FieldTraverser.ShowStackTraverser(this);
            break;
          case 8 :
            result = obj.getShowParams();
            break;
          case 9 :
            result = obj.getShowUserDefRel();
            break;
          case 10 :
            result = new CustomOptions.FieldTraverser.ShowUFExprTraverser(this);
            break;
          case 11 :
            result = new CustomOptions.FieldTraverser.ShowTypesTraverser(this);
            break;
          case 12 :
            result = new CustomOptions.FieldTraverser.ConfirmRemoveTraverser(this);
            break;
          // Indexes outside 0 to 12 throw.
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so none is reported as one.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(CustomOptions obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Each boolean traverser reads its field through owner.obj at call time and reports it as a
      /// simple bool value. The eight below follow the same pattern.
      /// </summary>
      public class DifferentIconsForUFNamesTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getDifferentIconsForUFNames());
        }

        /// <summary>
        /// Marks this field as a simple value, to be read through schemaSimpleTrav.
        /// </summary>
        public override bool schemaIsSimple() {
          return true;
        }

        public DifferentIconsForUFNamesTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Reads field 2 through its owner's obj.
      /// </summary>
      public class IsTreeEditableTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsTreeEditable());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsTreeEditableTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class CanEditUFNamesTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getCanEditUFNames());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CanEditUFNamesTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UseDefaultExprFormatTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getUseDefaultExprFormat());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UseDefaultExprFormatTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ShowFunTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowFun());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowFunTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ShowStackTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowStack());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowStackTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ShowUFExprTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowUFExpr());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowUFExprTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ShowTypesTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowTypes());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowTypesTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Reads field 12, the last in schema order.
      /// </summary>
      public class ConfirmRemoveTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.CustomOptions.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getConfirmRemove());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ConfirmRemoveTraverser(CustomOptions.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents an immutable two-way choice between an IdentExpr payload (tag 0, named "identExpr")
 * and an ExprKind payload (tag 1, named "valueExpr"). The payload is stored as one untyped value
 * next to an int tag. The factory methods create instances directly. Constr and ChoiceConstr build
 * one step by step: a variant is picked by name, the nested constructor returned for it is filled,
 * done() wraps the payload, and dispose() hands out the result. ChoiceTraverser goes the other way
 * and reports the variant name and payload to generic schema code.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSLinkParamExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to MetaSchemaElmevioGrs.SCHEMA, the same schema that every
    /// type in this document assigns.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSLinkParamExpr";

    static RSLinkParamExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -87254905;

    /// <summary>
    /// Cached hash code, filled lazily, so it is not readonly. The value 0 means "not yet
    /// computed", which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag that selects the payload type: 0 for IdentExpr and 1 for ExprKind. The is/as methods,
    /// ToString, ChoiceConstr and ChoiceTraverser all depend on this numbering.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private RSLinkParamExpr(int variant, object value) {
      hash = 0;
      // A null payload is refused here, so both factories must be given a value.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSLinkParamExpr createIdentExpr(elmevio.fileformat.types.query.IdentExpr value) {
      return new RSLinkParamExpr(0, value);
    }

    public static elmevio.fileformat.types.document.RSLinkParamExpr createValueExpr(elmevio.fileformat.types.document.ExprKind value) {
      return new RSLinkParamExpr(1, value);
    }

    public virtual bool isIdentExpr() {
      return variant == 0;
    }

    /// <summary>
    /// The tag is checked through SchemaException.ensure before the cast, so the cast is meant to
    /// be reached only for tag 0.
    /// </summary>
    public virtual elmevio.fileformat.types.query.IdentExpr asIdentExpr() {
      schema.runtime.err.SchemaException.ensure(isIdentExpr());
      return (elmevio.fileformat.types.query.IdentExpr) value;
    }

    public virtual bool isValueExpr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.document.ExprKind asValueExpr() {
      schema.runtime.err.SchemaException.ensure(isValueExpr());
      return (elmevio.fileformat.types.document.ExprKind) value;
    }

    public virtual void match() {
      if (!isIdentExpr() && !isValueExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isIdentExpr()) {
        asIdentExpr();
      } else if (isValueExpr()) {
        asValueExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// An IdentExpr payload prints as "identExpr(" + the payload's text + ")", and an ExprKind
    /// payload prints the same way with "valueExpr(". The last branch covers a tag other than 0 or
    /// 1.
    /// </summary>
    public override string ToString() {
      string name;
      if (isIdentExpr()) {
        name = new java.lang.StringBuffer().append("identExpr(").append((object) asIdentExpr()).append(")").ToString();
      } else if (isValueExpr()) {
        name = new java.lang.StringBuffer().append("valueExpr(").append((object) asValueExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSLinkParamExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two instances are equal when their tags match and their payloads are equal by the
      // payload's own Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSLinkParamExpr && eq((RSLinkParamExpr) obj);
    }

    /// <summary>
    /// The hash is computed once and cached. The seed is variant*(variant-79)+1601, which gives
    /// 1601 for tag 0 and 1*(-78)+1601 = 1523 for tag 1. The seed is XORed with the payload's hash,
    /// where a string payload uses StringImpl.hashCode. If the result is 0, TYPE_HASH is stored
    /// instead, because a stored 0 would look like "not computed" and force a recompute on every
    /// call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSLinkParamExpr.ChoiceTraverser(this);
    }

    public static RSLinkParamExpr.Constr constructor() {
      return new RSLinkParamExpr.Constr();
    }

    /// <summary>
    /// One-shot builder. chosen stays -1 until a variant is picked, and only the nested constructor
    /// for that variant is created. resultOrNull stays null until ChoiceConstr.done() fills it.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.query.IdentExpr.Constr identExprConstr;

      private elmevio.fileformat.types.document.ExprKind.Constr valueExprConstr;

      private elmevio.fileformat.types.document.RSLinkParamExpr resultOrNull;

      public Constr() {
        chosen = -1;
        identExprConstr = null;
        valueExprConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSLinkParamExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done() produced. resultOrNull goes through SchemaException.errN first, so
      /// call this only after done().
      /// </summary>
      public virtual RSLinkParamExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSLinkParamExpr.Constr owner;

        /// <summary>
        /// A variant name is accepted only while chosen is still -1, so a second pick on the same
        /// builder is refused. The names here must match those returned by
        /// ChoiceTraverser.getVariantName.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "identExpr")) {
            owner.chosen = 0;
            owner.identExprConstr = elmevio.fileformat.types.query.IdentExpr.constructor();
            result = owner.identExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueExpr")) {
            owner.chosen = 1;
            owner.valueExprConstr = elmevio.fileformat.types.document.ExprKind.constructor();
            result = owner.valueExprConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Each variant has a payload that must be built through typedVariantConstr, so this
        /// untyped form is always rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, because resultOrNull must still be null. It disposes the nested constructor
        /// of the chosen variant and wraps the payload with the matching factory. If no variant was
        /// picked, chosen is still -1 and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSLinkParamExpr.createIdentExpr(owner.identExprConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSLinkParamExpr.createValueExpr(owner.valueExprConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSLinkParamExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSLinkParamExpr obj;

      /// <summary>
      /// Returns the payload itself as the traverser, using the accessor that matches the tag.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isIdentExpr()) {
          value = obj.asIdentExpr();
        } else if (obj.isValueExpr()) {
          value = obj.asValueExpr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isIdentExpr()) {
          name = "identExpr";
        } else if (obj.isValueExpr()) {
          name = "valueExpr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSLinkParamExpr obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Holds one selected item that is either an attribute reference or a value expression, as an
 * immutable two-case union. Both cases carry a non-null payload. The factories createAttr and
 * createExpr set tag 0 or 1, and isAttr/asAttr and isExpr/asExpr read it back. For the schema
 * runtime it reads as a choice through ChoiceTraverser. It is built through Constr and
 * ChoiceConstr: choose attr or expr by name, fill the nested constructor, call done, then call
 * dispose. SelectedEntityField uses it as its first field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedAttrOrExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Same schema object as RSClipboard's, taken from MetaSchemaRSClipboard in the static
    /// constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SelectedAttrOrExpr";

    static SelectedAttrOrExpr() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Stored instead of a computed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 761832676;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 means attribute reference and 1 means value expression. There is no empty case, hence no
    /// shared constant or one-argument constructor.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both factories go through here, so the payload is never null.
    /// </summary>
    private SelectedAttrOrExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.clipboard.SelectedAttrOrExpr createAttr(elmevio.odl.intf.types.erschema.AttrRef value) {
      return new SelectedAttrOrExpr(0, value);
    }

    public static elmevio.reportschema.clipboard.SelectedAttrOrExpr createExpr(elmevio.odl.intf.types.query.ValueExpr value) {
      return new SelectedAttrOrExpr(1, value);
    }

    public virtual bool isAttr() {
      return variant == 0;
    }

    /// <summary>
    /// Fails the ensure check unless the tag is 0, so callers test isAttr first; asExpr does the
    /// same for tag 1.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.odl.intf.types.erschema.AttrRef) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.odl.intf.types.query.ValueExpr) value;
    }

    /// <summary>
    /// Throws only for a tag other than 0 or 1, which the factories never set.
    /// </summary>
    public virtual void match() {
      if (!isAttr() && !isExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the current case so its cast is checked; the payload is not returned.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAttr()) {
        asAttr();
      } else if (isExpr()) {
        asExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives attr(x) or expr(x), with x being the payload's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are equal by Equals; a null argument gives false.
    /// </summary>
    public virtual bool eq(SelectedAttrOrExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SelectedAttrOrExpr && eq((SelectedAttrOrExpr) obj);
    }

    /// <summary>
    /// The seed is 1601 for attr and 1 × (1 − 79) + 1601 = 1523 for expr, XORed with the payload's
    /// hash. A zero result is stored as TYPE_HASH so 0 keeps meaning not cached.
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

    /// <summary>
    /// Tells the schema runtime to read this object as a choice through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new SelectedAttrOrExpr.ChoiceTraverser(this);
    }

    public static SelectedAttrOrExpr.Constr constructor() {
      return new SelectedAttrOrExpr.Constr();
    }

    /// <summary>
    /// Builder state: chosen is -1 until a case is picked, then 0 or 1. Only the nested constructor
    /// of the picked case is ever created.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.erschema.AttrRef.Constr attrConstr;

      private elmevio.odl.intf.types.query.ValueExpr.Constr exprConstr;

      private elmevio.reportschema.clipboard.SelectedAttrOrExpr resultOrNull;

      public Constr() {
        chosen = -1;
        attrConstr = null;
        exprConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SelectedAttrOrExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done stored; resultOrNull is still null before done and is passed through
      /// SchemaException.errN.
      /// </summary>
      public virtual SelectedAttrOrExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.SelectedAttrOrExpr.Constr owner;

        /// <summary>
        /// Accepts attr or expr once per Constr and hands back that case's nested constructor for
        /// the caller to fill; other names throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attr")) {
            owner.chosen = 0;
            owner.attrConstr = elmevio.odl.intf.types.erschema.AttrRef.constructor();
            result = owner.attrConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "expr")) {
            owner.chosen = 1;
            owner.exprConstr = elmevio.odl.intf.types.query.ValueExpr.constructor();
            result = owner.exprConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both cases carry a payload, so any payload-less case name is rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Builds the result from the filled nested constructor through the matching factory. It
        /// can run only once, and throws if no case was chosen.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.SelectedAttrOrExpr.createAttr(owner.attrConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.SelectedAttrOrExpr.createExpr(owner.exprConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(SelectedAttrOrExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.SelectedAttrOrExpr obj;

      /// <summary>
      /// Returns the payload itself as the traverser, so the caller walks into the AttrRef or
      /// ValueExpr.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAttr()) {
          value = obj.asAttr();
        } else if (obj.isExpr()) {
          value = obj.asExpr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr accepts.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isAttr()) {
          name = "attr";
        } else if (obj.isExpr()) {
          name = "expr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(SelectedAttrOrExpr obj) {
        this.obj = obj;
      }
    }
  }
}

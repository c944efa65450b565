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
  public class EntityPart : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityPart";

    static EntityPart() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 510324374;

    private int hash;

    /// <summary>
    /// Tag selecting the payload type: 0 for entity, 1 for attr and 2 for fun.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload whose runtime type matches variant. The constructor rejects null.
    /// </summary>
    private readonly object value;

    private EntityPart(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// The payload's own create has already validated its fields. Only the null check in the
    /// constructor runs here.
    /// </summary>
    public static elmevio.reportschema.clipboard.EntityPart createEntity(elmevio.reportschema.clipboard.EntityClipboardExt value) {
      return new EntityPart(0, value);
    }

    public static elmevio.reportschema.clipboard.EntityPart createAttr(elmevio.reportschema.clipboard.AttributeClipboardExt value) {
      return new EntityPart(1, value);
    }

    public static elmevio.reportschema.clipboard.EntityPart createFun(elmevio.reportschema.clipboard.FunctionClipboardExt value) {
      return new EntityPart(2, value);
    }

    /// <summary>
    /// Convenience helpers that build the payload from its parts and wrap it in one step, so
    /// payload validation happens before tagging.
    /// </summary>
    public static elmevio.reportschema.clipboard.EntityPart mkEntity(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return createEntity(elmevio.reportschema.clipboard.EntityClipboardExt.create(tail, filedsOrNull));
    }

    public static elmevio.reportschema.clipboard.EntityPart mkAttr(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityField attribute) {
      return createAttr(elmevio.reportschema.clipboard.AttributeClipboardExt.create(tail, attribute));
    }

    public static elmevio.reportschema.clipboard.EntityPart mkFun(elmevio.odl.intf.types.erschema.FunctionRef @ref, elmevio.odl.intf.types.query.ValueExprs argsOrNull, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return createFun(elmevio.reportschema.clipboard.FunctionClipboardExt.create(@ref, argsOrNull, filedsOrNull));
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    /// <summary>
    /// Requires the entity tag before casting, so a wrong-variant call fails in ensure rather than
    /// at the cast.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityClipboardExt asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.reportschema.clipboard.EntityClipboardExt) value;
    }

    public virtual bool isAttr() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.clipboard.AttributeClipboardExt asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (elmevio.reportschema.clipboard.AttributeClipboardExt) value;
    }

    public virtual bool isFun() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.clipboard.FunctionClipboardExt asFun() {
      schema.runtime.err.SchemaException.ensure(isFun());
      return (elmevio.reportschema.clipboard.FunctionClipboardExt) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM unless the tag is one of the three known variants.
    /// </summary>
    public virtual void match() {
      if (!isEntity() && !isAttr() && !isFun()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current tag, which re-checks the tag and performs the cast, and
    /// throws through errM if no tag matches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isAttr()) {
        asAttr();
      } else if (isFun()) {
        asFun();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the payload inside its variant name, for example entity({tail=..., fileds=...}) for
    /// an entity part.
    /// </summary>
    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else if (isFun()) {
        name = new java.lang.StringBuffer().append("fun(").append((object) asFun()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when both tags match and the payloads are equal by their Equals, which for these
    /// payload types calls their typed eq.
    /// </summary>
    public virtual bool eq(EntityPart obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntityPart && eq((EntityPart) obj);
    }

    /// <summary>
    /// Starts from a per-tag seed variant*(variant-79)+1601, which gives 1601 for entity, 1523 for
    /// attr and 1447 for fun. It then XORs in the payload's hash, using the string hash routine if
    /// the payload is a string. A zero result is stored as TYPE_HASH.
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
    /// Marks this value as a variant, so the runtime reads it through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new EntityPart.ChoiceTraverser(this);
    }

    public static EntityPart.Constr constructor() {
      return new EntityPart.Constr();
    }

    /// <summary>
    /// Builder for a single variant. chosen is -1 until a variant name is picked, and then holds
    /// the same tag numbers as EntityPart. Only the sub-constructor for the chosen tag is created.
    /// resultOrNull stays null until ChoiceConstr.done builds the value.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.clipboard.EntityClipboardExt.Constr entityConstr;

      private elmevio.reportschema.clipboard.AttributeClipboardExt.Constr attrConstr;

      private elmevio.reportschema.clipboard.FunctionClipboardExt.Constr funConstr;

      private elmevio.reportschema.clipboard.EntityPart resultOrNull;

      public Constr() {
        chosen = -1;
        entityConstr = null;
        attrConstr = null;
        funConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityPart.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Passes resultOrNull to errN before returning it, so this is meant to run only after done.
      /// </summary>
      public virtual EntityPart dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.clipboard.EntityPart.Constr owner;

        /// <summary>
        /// Accepts one variant name, checked by the chosen == -1 guard, and maps it to its tag and
        /// a fresh payload constructor. For example, "attr" sets chosen to 1 and returns an
        /// AttributeClipboardExt builder. Names other than the three listed throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "entity")) {
            owner.chosen = 0;
            owner.entityConstr = elmevio.reportschema.clipboard.EntityClipboardExt.constructor();
            result = owner.entityConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attr")) {
            owner.chosen = 1;
            owner.attrConstr = elmevio.reportschema.clipboard.AttributeClipboardExt.constructor();
            result = owner.attrConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "fun")) {
            owner.chosen = 2;
            owner.funConstr = elmevio.reportschema.clipboard.FunctionClipboardExt.constructor();
            result = owner.funConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant here carries a payload, so the form without one is rejected.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once, guarded by resultOrNull being null. It disposes the chosen payload
        /// constructor, which fails if that payload was not completed, and wraps the result with
        /// the matching create* factory. It throws if no variant was chosen.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.clipboard.EntityPart.createEntity(owner.entityConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.clipboard.EntityPart.createAttr(owner.attrConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.clipboard.EntityPart.createFun(owner.funConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(EntityPart.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view of the union for the schema runtime.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.clipboard.EntityPart obj;

      /// <summary>
      /// Returns the payload itself, since each payload type is a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isEntity()) {
          value = obj.asEntity();
        } else if (obj.isAttr()) {
          value = obj.asAttr();
        } else if (obj.isFun()) {
          value = obj.asFun();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr.typedVariantConstr accepts, so a traversed value
      /// can be rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isEntity()) {
          name = "entity";
        } else if (obj.isAttr()) {
          name = "attr";
        } else if (obj.isFun()) {
          name = "fun";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(EntityPart obj) {
        this.obj = obj;
      }
    }
  }
}

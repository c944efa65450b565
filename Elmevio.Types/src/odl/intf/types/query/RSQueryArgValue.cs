/*
 * Holds an immutable two-way choice: either a value carrying a DataValueArray, or none. It stores
 * the choice as an integer variant tag next to an object payload. Instances come from the static
 * factories, where none is one shared instance, or from Constr and its ChoiceConstr, which a
 * schema-driven builder drives by naming one variant and then calling done. ChoiceTraverser goes
 * the other way and exposes the chosen variant's name and payload to generic schema traversal
 * code. Equality and the cached hash both use the tag and the payload, so two value instances with
 * equal arrays compare and hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryArgValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSQueryArgValue";

    static RSQueryArgValue() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 1031600354;

    /// <summary>
    /// Lazily cached hash, where zero means not yet computed. GetHashCode never stores zero, so the
    /// cache check stays valid.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared none instance handed out by createNone. eq still treats any none as equal, because
    /// each has tag 1 and a null payload.
    /// </summary>
    private static readonly RSQueryArgValue CONST_NONE = new RSQueryArgValue(1);

    /// <summary>
    /// Variant tag: 0 is value and 1 is none. The is/as methods, the traverser and the builder all
    /// test these exact numbers.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Payload-less constructor, used only for the none variant.
    /// </summary>
    private RSQueryArgValue(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor. It rejects null, so a value instance always carries an array.
    /// </summary>
    private RSQueryArgValue(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.RSQueryArgValue createValue(elmevio.odl.intf.types.datatypes.DataValueArray value) {
      return new RSQueryArgValue(0, value);
    }

    public static elmevio.odl.intf.types.query.RSQueryArgValue createNone() {
      return CONST_NONE;
    }

    public virtual bool isValue() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through SchemaException.ensure unless the tag is 0, so test isValue before calling it.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.DataValueArray asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.odl.intf.types.datatypes.DataValueArray) value;
    }

    public virtual bool isNone() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isValue() && !isNone()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Throws through Err.errM for an unknown tag. For the value case it also runs the asValue
    /// check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isValue()) {
        asValue();
      } else if (isNone()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else if (isNone()) {
        name = "none";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSQueryArgValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match, then payloads compare with Equals, with two null payloads counted equal.
      // For example, none equals none, but value never equals none.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSQueryArgValue && eq((RSQueryArgValue) obj);
    }

    /// <summary>
    /// Worked example: for value, h starts at 0*(0-79)+1601 = 1601 and is XORed with the array's
    /// hash. For none, h is 1*(1-79)+1601 = 1523 XORed with TYPE_HASH. A zero result is swapped for
    /// TYPE_HASH so the lazy cache is not recomputed forever.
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
      return new RSQueryArgValue.ChoiceTraverser(this);
    }

    public static RSQueryArgValue.Constr constructor() {
      return new RSQueryArgValue.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant is named, then becomes 0 or 1. resultOrNull stays null until
    /// done builds the instance.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.odl.intf.types.datatypes.DataValueArray.Constr valueConstr;

      private elmevio.odl.intf.types.query.RSQueryArgValue resultOrNull;

      public Constr() {
        chosen = -1;
        valueConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSQueryArgValue.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Passes resultOrNull to SchemaException.errN before returning it, so call this only after
      /// done has run on the ChoiceConstr.
      /// </summary>
      public virtual RSQueryArgValue dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.RSQueryArgValue.Constr owner;

        /// <summary>
        /// Handles variants that carry data; only "value" is accepted, and only while no variant is
        /// chosen. It creates the nested DataValueArray builder, whose untyped view the caller
        /// fills before done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "value")) {
            owner.chosen = 0;
            owner.valueConstr = elmevio.odl.intf.types.datatypes.DataValueArray.constructor();
            result = owner.valueConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles variants without data; only "none" is accepted, again once per builder.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once per builder. Tag 0 disposes the nested array builder into a value instance,
        /// and tag 1 uses the shared none. With no variant chosen (still -1) it throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.RSQueryArgValue.createValue(owner.valueConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSQueryArgValue.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.RSQueryArgValue obj;

      /// <summary>
      /// Returns the payload array as a traverser for value, and null for none, since none carries
      /// no data.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isValue()) {
          value = obj.asValue();
        } else if (obj.isNone()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isValue()) {
          name = "value";
        } else if (obj.isNone()) {
          name = "none";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSQueryArgValue obj) {
        this.obj = obj;
      }
    }
  }
}

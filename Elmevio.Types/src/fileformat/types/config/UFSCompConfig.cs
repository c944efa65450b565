/*
 * Holds an immutable pair of a user-mode flag and a non-null UFSCompOptions, and exposes it to the
 * schema runtime in two directions. For reading, schemaStructTrav returns a FieldTraverser that
 * gives field 0 as a simple boolean traverser and field 1 as the nested options object itself. For
 * building, constructor() returns a Constr, and its FieldConstr hands out one sub-constructor per
 * field in index order. Each pending sub-constructor is finalized when the next one is requested
 * or when done is called, and Constr.dispose then creates the instance. Setters return new
 * objects, and the hash is cached per instance once computed.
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
  public class UFSCompConfig : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Both static constructors assign this same MetaSchemaConfiguration schema, so it is shared
    /// with UFSCompOptions.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFSCompConfig";

    static UFSCompConfig() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -1554151245;

    /// <summary>
    /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero for that
    /// reason.
    /// </summary>
    private int hash;

    private readonly bool userMode;

    private readonly elmevio.fileformat.types.config.UFSCompOptions compOpts;

    private UFSCompConfig(bool userMode, elmevio.fileformat.types.config.UFSCompOptions compOpts) {
      hash = 0;
      this.userMode = userMode;
      this.compOpts = compOpts;
    }

    public static elmevio.fileformat.types.config.UFSCompConfig create(bool userMode, elmevio.fileformat.types.config.UFSCompOptions compOpts) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(compOpts != null);
      return new UFSCompConfig(userMode, compOpts);
    }

    public virtual bool getUserMode() {
      return userMode;
    }

    public virtual elmevio.fileformat.types.config.UFSCompOptions getCompOpts() {
      return compOpts;
    }

    /// <summary>
    /// Returns a new copy with the flag changed and an empty hash cache, and leaves the receiver
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.config.UFSCompConfig setUserMode(bool userMode) {
      schema.runtime.err.SchemaException.ensure(true);
      return new UFSCompConfig(userMode, compOpts);
    }

    public virtual elmevio.fileformat.types.config.UFSCompConfig setCompOpts(elmevio.fileformat.types.config.UFSCompOptions compOpts) {
      schema.runtime.err.SchemaException.ensure(compOpts != null);
      return new UFSCompConfig(userMode, compOpts);
    }

    public override bool Equals(object obj) {
      return obj is UFSCompConfig && eq((UFSCompConfig) obj);
    }

    /// <summary>
    /// Returns true early when both are the same object. Otherwise both fields must match, and
    /// compOpts is compared through UFSCompOptions.eq rather than by reference.
    /// </summary>
    public virtual bool eq(UFSCompConfig obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUserMode(this, obj) && eqCompOpts(this, obj);
    }

    private static bool eqUserMode(elmevio.fileformat.types.config.UFSCompConfig o1, elmevio.fileformat.types.config.UFSCompConfig o2) {
      return o1.getUserMode() == o2.getUserMode();
    }

    private static bool eqCompOpts(elmevio.fileformat.types.config.UFSCompConfig o1, elmevio.fileformat.types.config.UFSCompConfig o2) {
      elmevio.fileformat.types.config.UFSCompOptions compOpts1 = o1.getCompOpts();
      elmevio.fileformat.types.config.UFSCompOptions compOpts2 = o2.getCompOpts();
      // Treats two null options as equal, although create and setCompOpts both keep a null from
      // being stored.
      if (compOpts1 == null) {
        return compOpts2 == null;
      }
      return compOpts2 != null && compOpts1.eq(compOpts2);
    }

    /// <summary>
    /// Produces a nested form such as {userMode=..., compOpts={ufsWorkingMode=...}}, because the
    /// options object is appended through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userMode=");
      buffer.append(getUserMode());
      buffer.append(", ");
      buffer.append("compOpts=");
      buffer.append((object) getCompOpts());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Mixes each field in with XOR: the flag selects one of two fixed constants, and the options
      // hash is offset by another constant before mixing. If the result is zero, TYPE_HASH is
      // stored instead, so the cache still counts as filled and later calls skip the
      // recomputation.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !userMode ? 1766067873 : -1766067874;
        h ^= compOpts.GetHashCode() + -2099683041;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFSCompConfig.FieldTraverser(this);
    }

    public static UFSCompConfig.Constr constructor() {
      return new UFSCompConfig.Constr();
    }

    /// <summary>
    /// Collects field values while the schema runtime builds an instance. next counts how many
    /// field constructors have been handed out, and isDone is set once the struct is complete.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr userModeConstrOrNull;

      private elmevio.fileformat.types.config.UFSCompOptions.Constr compOptsConstrOrNull;

      private bool userModeVal;

      private elmevio.fileformat.types.config.UFSCompOptions compOptsVal;

      public Constr() {
        next = 0;
        isDone = false;
        userModeConstrOrNull = null;
        compOptsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFSCompConfig.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has run; create then repeats the non-null check on the
      /// collected options.
      /// </summary>
      public virtual UFSCompConfig dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFSCompConfig.create(userModeVal, compOptsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.UFSCompConfig.Constr owner;

        /// <summary>
        /// Finalizes the constructor handed out most recently, at index next minus one. At next 0
        /// nothing is pending. At 1 the user-mode SimpleConstr is read as a bool. At 2 the options
        /// constructor is disposed into compOptsVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.userModeConstrOrNull);
              owner.userModeVal = owner.userModeConstrOrNull.dispose().asBool();
              owner.userModeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.compOptsConstrOrNull);
              owner.compOptsVal = owner.compOptsConstrOrNull.dispose();
              owner.compOptsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be requested in order. The first call finds nothing pending, moves next to 1
        /// and returns a SimpleConstr for userMode. The second call disposes that into userModeVal,
        /// moves next to 2 and returns the options constructor. A third call disposes the options
        /// and then throws, because index 2 has no field.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.userModeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.userModeConstrOrNull;
              break;
            case 1 :
              owner.compOptsConstrOrNull = elmevio.fileformat.types.config.UFSCompOptions.constructor();
              result = owner.compOptsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional or defaulted, so both skip methods end in a SchemaException.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields were requested and that done has not already run. The
        /// disposePrevious call here is the only step that finalizes the options field.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFSCompConfig.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view of one instance, indexed the same way as FieldConstr: 0 for userMode and 1
    /// for compOpts.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.UFSCompConfig obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new UFSCompConfig.FieldTraverser.UserModeTraverser(this);
            break;
          case 1 :
            // UFSCompOptions is itself a SchemaTraverser, so the stored object is returned
            // directly without a wrapper.
            result = obj.getCompOpts();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFSCompConfig obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the bare bool so the runtime sees it as a simple value, read from the owning
      /// instance on each call.
      /// </summary>
      public class UserModeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.UFSCompConfig.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getUserMode());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UserModeTraverser(UFSCompConfig.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Models a two-way configuration mode as an int variant: 0 is readOnly and 1 is readWrite. The
 * private constructor is used only for the two shared constants that createReadOnly and
 * createReadWrite return, and equality and hashing depend only on the variant number. For
 * schema-driven reading, constructor() returns a Constr that takes one variant name through
 * ChoiceConstr.untypedVariantConstr and then done(); dispose() then returns the shared instance.
 * For writing, ChoiceTraverser reports the name back.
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
  public class ConfigMode : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ConfigMode";

    static ConfigMode() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -1470194651;

    private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);

    private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);

    private readonly int variant;

    private ConfigMode(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.config.ConfigMode createReadOnly() {
      return CONST_READONLY;
    }

    public static elmevio.fileformat.types.config.ConfigMode createReadWrite() {
      return CONST_READWRITE;
    }

    public virtual void match() {
      // Any variant other than 0 or 1 throws through ocean.common.Err.errM.
      if (!isReadOnly() && !isReadWrite()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isReadOnly() {
      return variant == 0;
    }

    public virtual bool isReadWrite() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isReadOnly()) {
        name = "readOnly";
      } else if (isReadWrite()) {
        name = "readWrite";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// A null argument is never equal. Otherwise only the variant numbers are compared, so
    /// instances of the same mode are equal.
    /// </summary>
    public virtual bool eq(ConfigMode obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ConfigMode && eq((ConfigMode) obj);
    }

    public override int GetHashCode() {
      // Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH. readOnly (0) XORs 1601 into TYPE_HASH,
      // and readWrite (1) XORs in 1*(-78)+1601 = 1523.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ConfigMode.ChoiceTraverser(this);
    }

    public static ConfigMode.Constr constructor() {
      return new ConfigMode.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is accepted, then holds 0 or 1 for done() to turn into an
      /// instance.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.ConfigMode resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ConfigMode.Constr.ChoiceConstr(this);
      }

      public virtual ConfigMode dispose() {
        // resultOrNull is still null until done() has run.
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.ConfigMode.Constr owner;

        /// <summary>
        /// Both modes are payload-free, so the typed path always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one variant name may be given per Constr. A repeat finds chosen already set and
          // fails.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "readOnly")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "readWrite")) {
            owner.chosen = 1;
          } else {
            // Any spelling other than exactly "readOnly" or "readWrite" is rejected.
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // A second done() fails here. Calling done() before any name is chosen reaches the
          // default branch and throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.ConfigMode.createReadOnly();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.ConfigMode.createReadWrite();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ConfigMode.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.ConfigMode obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // No value sits under either mode name.
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isReadOnly()) {
          name = "readOnly";
        } else if (obj.isReadWrite()) {
          name = "readWrite";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ConfigMode obj) {
        this.obj = obj;
      }
    }
  }
}

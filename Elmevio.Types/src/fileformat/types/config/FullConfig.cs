/*
 * Holds an immutable record of a Configuration, an optional config file path (FSPathOption) and a
 * quiet-mode flag. Schema code sees it as a struct with fields 0, 1 and 2 in that order. create
 * rejects a null config or configFile, and each setter returns a new FullConfig with one field
 * replaced. Constr and its FieldConstr build a value one field at a time: they nest
 * Configuration.Constr and FSPathOption.Constr for the first two fields and use a SimpleConstr for
 * the flag. FieldTraverser hands out the nested objects directly and wraps the flag in
 * QuietModeTraverser. Equality compares all three fields, and the hash is cached after first use.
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
  public class FullConfig : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FullConfig";

    static FullConfig() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 740296401;

    /// <summary>
    /// Zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.config.Configuration config;

    private readonly elmevio.fileformat.types.config.FSPathOption configFile;

    private readonly bool quietMode;

    private FullConfig(elmevio.fileformat.types.config.Configuration config, elmevio.fileformat.types.config.FSPathOption configFile, bool quietMode) {
      hash = 0;
      this.config = config;
      this.configFile = configFile;
      this.quietMode = quietMode;
    }

    /// <summary>
    /// A null config or configFile throws; the bool needs no check.
    /// </summary>
    public static elmevio.fileformat.types.config.FullConfig create(elmevio.fileformat.types.config.Configuration config, elmevio.fileformat.types.config.FSPathOption configFile, bool quietMode) {
      schema.runtime.err.SchemaException.ensure(config != null);
      schema.runtime.err.SchemaException.ensure(configFile != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new FullConfig(config, configFile, quietMode);
    }

    public virtual elmevio.fileformat.types.config.Configuration getConfig() {
      return config;
    }

    public virtual elmevio.fileformat.types.config.FSPathOption getConfigFile() {
      return configFile;
    }

    public virtual bool getQuietMode() {
      return quietMode;
    }

    /// <summary>
    /// Each setter leaves this instance untouched and copies the other two fields into the new one.
    /// </summary>
    public virtual elmevio.fileformat.types.config.FullConfig setConfig(elmevio.fileformat.types.config.Configuration config) {
      schema.runtime.err.SchemaException.ensure(config != null);
      return new FullConfig(config, configFile, quietMode);
    }

    public virtual elmevio.fileformat.types.config.FullConfig setConfigFile(elmevio.fileformat.types.config.FSPathOption configFile) {
      schema.runtime.err.SchemaException.ensure(configFile != null);
      return new FullConfig(config, configFile, quietMode);
    }

    public virtual elmevio.fileformat.types.config.FullConfig setQuietMode(bool quietMode) {
      schema.runtime.err.SchemaException.ensure(true);
      return new FullConfig(config, configFile, quietMode);
    }

    public override bool Equals(object obj) {
      return obj is FullConfig && eq((FullConfig) obj);
    }

    public virtual bool eq(FullConfig obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order config, configFile, quietMode, and && stops at the first
      // mismatch.
      return eqConfig(this, obj) && eqConfigFile(this, obj) && eqQuietMode(this, obj);
    }

    /// <summary>
    /// The null branches match the other eq helpers, but since create and every setter reject null,
    /// the last line decides the result.
    /// </summary>
    private static bool eqConfig(elmevio.fileformat.types.config.FullConfig o1, elmevio.fileformat.types.config.FullConfig o2) {
      elmevio.fileformat.types.config.Configuration config1 = o1.getConfig();
      elmevio.fileformat.types.config.Configuration config2 = o2.getConfig();
      if (config1 == null) {
        return config2 == null;
      }
      return config2 != null && config1.eq(config2);
    }

    private static bool eqConfigFile(elmevio.fileformat.types.config.FullConfig o1, elmevio.fileformat.types.config.FullConfig o2) {
      elmevio.fileformat.types.config.FSPathOption configFile1 = o1.getConfigFile();
      elmevio.fileformat.types.config.FSPathOption configFile2 = o2.getConfigFile();
      if (configFile1 == null) {
        return configFile2 == null;
      }
      return configFile2 != null && configFile1.eq(configFile2);
    }

    private static bool eqQuietMode(elmevio.fileformat.types.config.FullConfig o1, elmevio.fileformat.types.config.FullConfig o2) {
      return o1.getQuietMode() == o2.getQuietMode();
    }

    /// <summary>
    /// Nested values print through their own ToString, for example {config=..., configFile=none,
    /// quietMode=true}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("config=");
      buffer.append((object) getConfig());
      buffer.append(", ");
      buffer.append("configFile=");
      buffer.append((object) getConfigFile());
      buffer.append(", ");
      buffer.append("quietMode=");
      buffer.append(getQuietMode());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash, plus its own constant, is XORed into TYPE_HASH, and the flag adds one of
    /// two fixed constants. A result of 0 is replaced by TYPE_HASH so the cache is not recomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= config.GetHashCode() + 1615711378;
        h ^= configFile.GetHashCode() + -1263362770;
        h ^= !quietMode ? -2129858216 : 2129858215;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FullConfig.FieldTraverser(this);
    }

    public static FullConfig.Constr constructor() {
      return new FullConfig.Constr();
    }

    /// <summary>
    /// next counts the field constructors handed out, and each *ConstrOrNull holds a field's
    /// constructor while it is open. The matching *Val field receives the finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Set by nextFieldConstr and cleared once its value has moved into configVal.
      /// </summary>
      private elmevio.fileformat.types.config.Configuration.Constr configConstrOrNull;

      private elmevio.fileformat.types.config.FSPathOption.Constr configFileConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr quietModeConstrOrNull;

      private elmevio.fileformat.types.config.Configuration configVal;

      private elmevio.fileformat.types.config.FSPathOption configFileVal;

      /// <summary>
      /// Filled only when the third field is finished; dispose needs done to have run first.
      /// </summary>
      private bool quietModeVal;

      public Constr() {
        next = 0;
        isDone = false;
        configConstrOrNull = null;
        configFileConstrOrNull = null;
        quietModeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FullConfig.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then checks again that config and configFile were produced.
      /// </summary>
      public virtual FullConfig dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FullConfig.create(configVal, configFileVal, quietModeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.FullConfig.Constr owner;

        /// <summary>
        /// Finishes the constructor handed out last, chosen by next-1: 0 is config, 1 is
        /// configFile, 2 is quietMode, and -1 means none has been handed out yet. Example: after
        /// the third nextFieldConstr next is 3, so the call from done lands on case 2 and reads the
        /// flag with asBool.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.configConstrOrNull);
              owner.configVal = owner.configConstrOrNull.dispose();
              owner.configConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.configFileConstrOrNull);
              owner.configFileVal = owner.configFileConstrOrNull.dispose();
              owner.configFileConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.quietModeConstrOrNull);
              owner.quietModeVal = owner.quietModeConstrOrNull.dispose().asBool();
              owner.quietModeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before opening the next, so fields are built strictly in the
        /// order 0, 1, 2. A fourth call finishes the flag and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.configConstrOrNull = elmevio.fileformat.types.config.Configuration.constructor();
              result = owner.configConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.configFileConstrOrNull = elmevio.fileformat.types.config.FSPathOption.constructor();
              result = owner.configFileConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.quietModeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.quietModeConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Moves past the field and always throws, so none of the three fields may be skipped.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been handed out, finishes the last one and marks the
        /// builder done; a second done fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FullConfig.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.FullConfig obj;

      /// <summary>
      /// Fields 0 and 1 return the stored Configuration and FSPathOption, which are traversers
      /// themselves. Field 2 needs a wrapper because a bool is not a traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getConfig();
            break;
          case 1 :
            result = obj.getConfigFile();
            break;
          case 2 :
            result = new FullConfig.FieldTraverser.QuietModeTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as holding its default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FullConfig obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reports the flag as a simple bool read from the owning traverser's object when
      /// schemaSimpleTrav is called.
      /// </summary>
      public class QuietModeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.FullConfig.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getQuietMode());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public QuietModeTraverser(FullConfig.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

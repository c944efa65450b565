/*
 * Pairs an FSPath file name with a DataLimit as a two-field schema struct. Instances come either
 * from create, which rejects null for both fields, or from Constr, whose FieldConstr hands out
 * field constructors in a fixed order (fileName, then dataLimit) and finishes each one when the
 * next begins or when done is called. The setters return new instances instead of changing fields,
 * which is what lets GetHashCode cache its result in hash. FieldTraverser exposes the two fields
 * to the schema runtime by index 0 and 1.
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
  public class GrsWithLimit : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GrsWithLimit";

    static GrsWithLimit() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -639459667;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode fills it in on first use.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.config.FSPath fileName;

    private readonly elmevio.fileformat.types.config.DataLimit dataLimit;

    private GrsWithLimit(elmevio.fileformat.types.config.FSPath fileName, elmevio.fileformat.types.config.DataLimit dataLimit) {
      hash = 0;
      this.fileName = fileName;
      this.dataLimit = dataLimit;
    }

    public static elmevio.fileformat.types.config.GrsWithLimit create(elmevio.fileformat.types.config.FSPath fileName, elmevio.fileformat.types.config.DataLimit dataLimit) {
      schema.runtime.err.SchemaException.ensure(fileName != null);
      schema.runtime.err.SchemaException.ensure(dataLimit != null);
      return new GrsWithLimit(fileName, dataLimit);
    }

    public virtual elmevio.fileformat.types.config.FSPath getFileName() {
      return fileName;
    }

    public virtual elmevio.fileformat.types.config.DataLimit getDataLimit() {
      return dataLimit;
    }

    public virtual elmevio.fileformat.types.config.GrsWithLimit setFileName(elmevio.fileformat.types.config.FSPath fileName) {
      schema.runtime.err.SchemaException.ensure(fileName != null);
      return new GrsWithLimit(fileName, dataLimit);
    }

    public virtual elmevio.fileformat.types.config.GrsWithLimit setDataLimit(elmevio.fileformat.types.config.DataLimit dataLimit) {
      schema.runtime.err.SchemaException.ensure(dataLimit != null);
      return new GrsWithLimit(fileName, dataLimit);
    }

    public override bool Equals(object obj) {
      return obj is GrsWithLimit && eq((GrsWithLimit) obj);
    }

    public virtual bool eq(GrsWithLimit obj) {
      if (obj == null) {
        return false;
      }
      // A reference match skips the field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFileName(this, obj) && eqDataLimit(this, obj);
    }

    /// <summary>
    /// Compares file names with FSPath.eq. Two nulls count as equal, and one null against a value
    /// counts as unequal.
    /// </summary>
    private static bool eqFileName(elmevio.fileformat.types.config.GrsWithLimit o1, elmevio.fileformat.types.config.GrsWithLimit o2) {
      elmevio.fileformat.types.config.FSPath fileName1 = o1.getFileName();
      elmevio.fileformat.types.config.FSPath fileName2 = o2.getFileName();
      if (fileName1 == null) {
        return fileName2 == null;
      }
      return fileName2 != null && fileName1.eq(fileName2);
    }

    private static bool eqDataLimit(elmevio.fileformat.types.config.GrsWithLimit o1, elmevio.fileformat.types.config.GrsWithLimit o2) {
      elmevio.fileformat.types.config.DataLimit dataLimit1 = o1.getDataLimit();
      elmevio.fileformat.types.config.DataLimit dataLimit2 = o2.getDataLimit();
      if (dataLimit1 == null) {
        return dataLimit2 == null;
      }
      return dataLimit2 != null && dataLimit1.eq(dataLimit2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fileName=");
      buffer.append((object) getFileName());
      buffer.append(", ");
      buffer.append("dataLimit=");
      buffer.append((object) getDataLimit());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Both fields are readonly, so a computed hash stays valid for the life of the instance. If
      // the XOR result is 0, TYPE_HASH is stored instead, so 0 keeps meaning "not computed" and
      // the work is not repeated on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fileName.GetHashCode() + 2059860855;
        h ^= dataLimit.GetHashCode() + 382474977;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new GrsWithLimit.FieldTraverser(this);
    }

    public static GrsWithLimit.Constr constructor() {
      return new GrsWithLimit.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start. It is 0 before any field, 1 while fileName is open, and
      /// 2 once dataLimit has been started.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.config.FSPath.Constr fileNameConstrOrNull;

      private elmevio.fileformat.types.config.DataLimit.Constr dataLimitConstrOrNull;

      private elmevio.fileformat.types.config.FSPath fileNameVal;

      private elmevio.fileformat.types.config.DataLimit dataLimitVal;

      public Constr() {
        next = 0;
        isDone = false;
        fileNameConstrOrNull = null;
        dataLimitConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GrsWithLimit.Constr.FieldConstr(this);
      }

      public virtual GrsWithLimit dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        // create checks both values again, so a Constr whose finished fields left either value
        // null fails here instead of producing a half-filled struct.
        return GrsWithLimit.create(fileNameVal, dataLimitVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.GrsWithLimit.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 is the field whose constructor is still open: -1 means none has
          // started, 0 is fileName and 1 is dataLimit. The open constructor is disposed into its
          // value slot, and its reference is then cleared.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fileNameConstrOrNull);
              owner.fileNameVal = owner.fileNameConstrOrNull.dispose();
              owner.fileNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.dataLimitConstrOrNull);
              owner.dataLimitVal = owner.dataLimitConstrOrNull.dispose();
              owner.dataLimitConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Trace: the first call opens fileName and moves next from 0 to 1. The second call
          // finishes fileName, opens dataLimit and moves next from 1 to 2. A third call reaches
          // default and throws.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fileNameConstrOrNull = elmevio.fileformat.types.config.FSPath.constructor();
              result = owner.fileNameConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.dataLimitConstrOrNull = elmevio.fileformat.types.config.DataLimit.constructor();
              result = owner.dataLimitConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping an optional field always ends in a
        /// SchemaException, after the open field has been finished.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // No field has a default value, so this always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Both fields must have been started. The dataLimit constructor that is still open at
          // this point is finished by disposePrevious.
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(GrsWithLimit.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.GrsWithLimit obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        // Indexes follow the construction order: 0 is fileName and 1 is dataLimit. Any other index
        // throws.
        switch (fieldIndex) {
          case 0 :
            result = obj.getFileName();
            break;
          case 1 :
            result = obj.getDataLimit();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so this returns false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(GrsWithLimit obj) {
        this.obj = obj;
      }
    }
  }
}

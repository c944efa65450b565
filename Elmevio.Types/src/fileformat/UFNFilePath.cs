/*
 * Pairs two strings, ufnPath and ufnFile, as one value, and neither string may be null. The schema
 * runtime reads it through FieldTraverser, which returns a UfnPathTraverser for field 0 and a
 * UfnFileTraverser for field 1, each reporting its string as a simple value. Building runs through
 * Constr, which hands out one SimpleConstr per field and converts each finished simple value to a
 * string. Once done has run, both strings go to create. Setters return new instances, and equality
 * and the cached hash use the string contents.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFNFilePath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFNFilePath";

    static UFNFilePath() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1088368318;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string ufnPath;

    private readonly string ufnFile;

    private UFNFilePath(string ufnPath, string ufnFile) {
      hash = 0;
      this.ufnPath = ufnPath;
      this.ufnFile = ufnFile;
    }

    /// <summary>
    /// Both strings must be non-null, though an empty string passes the check.
    /// </summary>
    public static elmevio.fileformat.UFNFilePath create(string ufnPath, string ufnFile) {
      schema.runtime.err.SchemaException.ensure(ufnPath != null);
      schema.runtime.err.SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual string getUfnPath() {
      return ufnPath;
    }

    public virtual string getUfnFile() {
      return ufnFile;
    }

    /// <summary>
    /// Returns a new value with ufnPath replaced, carrying ufnFile over unchanged.
    /// </summary>
    public virtual elmevio.fileformat.UFNFilePath setUfnPath(string ufnPath) {
      schema.runtime.err.SchemaException.ensure(ufnPath != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual elmevio.fileformat.UFNFilePath setUfnFile(string ufnFile) {
      schema.runtime.err.SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public override bool Equals(object obj) {
      return obj is UFNFilePath && eq((UFNFilePath) obj);
    }

    /// <summary>
    /// Null gives false and the same instance gives true. Otherwise both strings must match by
    /// content, with the path compared first.
    /// </summary>
    public virtual bool eq(UFNFilePath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUfnPath(this, obj) && eqUfnFile(this, obj);
    }

    private static bool eqUfnPath(elmevio.fileformat.UFNFilePath o1, elmevio.fileformat.UFNFilePath o2) {
      string ufnPath1 = o1.getUfnPath();
      string ufnPath2 = o2.getUfnPath();
      if (ufnPath1 == null) {
        return ufnPath2 == null;
      }
      return ufnPath2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnPath1, (object) ufnPath2);
    }

    private static bool eqUfnFile(elmevio.fileformat.UFNFilePath o1, elmevio.fileformat.UFNFilePath o2) {
      string ufnFile1 = o1.getUfnFile();
      string ufnFile2 = o2.getUfnFile();
      if (ufnFile1 == null) {
        return ufnFile2 == null;
      }
      return ufnFile2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnFile1, (object) ufnFile2);
    }

    /// <summary>
    /// Example: a path a and a file b print as {ufnPath=a, ufnFile=b}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufnPath=");
      buffer.append(getUfnPath());
      buffer.append(", ");
      buffer.append("ufnFile=");
      buffer.append(getUfnFile());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once from the content hashes of both strings and then cached.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each string hash is offset by its own constant, so the same string stored as path or as
        // file adds a different term.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ufnPath) + 1379284594;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ufnFile) + 1378994121;
        // A zero result becomes the seed 1088368318, so the cache marker 0 is never stored.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFNFilePath.FieldTraverser(this);
    }

    public static UFNFilePath.Constr constructor() {
      return new UFNFilePath.Constr();
    }

    /// <summary>
    /// next counts the fields handed out, from 0 to 2. Each OrNull field holds the pending
    /// SimpleConstr of its string until the following step turns it into ufnPathVal or ufnFileVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr ufnPathConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ufnFileConstrOrNull;

      private string ufnPathVal;

      private string ufnFileVal;

      public Constr() {
        next = 0;
        isDone = false;
        ufnPathConstrOrNull = null;
        ufnFileConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFNFilePath.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. create then repeats the null checks on the two strings.
      /// </summary>
      public virtual UFNFilePath dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFNFilePath.create(ufnPathVal, ufnFileVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.UFNFilePath.Constr owner;

        /// <summary>
        /// next - 1 picks the field handed out last: -1 means nothing is pending, 0 is the path and
        /// 1 is the file. The simple value is read back with asString, and the pending constructor
        /// is then cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.ufnPathConstrOrNull);
              owner.ufnPathVal = owner.ufnPathConstrOrNull.dispose().asString();
              owner.ufnPathConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.ufnFileConstrOrNull);
              owner.ufnFileVal = owner.ufnFileConstrOrNull.dispose().asString();
              owner.ufnFileConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call returns the path's SimpleConstr and leaves next at 1. The second
        /// call finishes the path into ufnPathVal, returns the file's SimpleConstr and leaves next
        /// at 2. done then finishes the file.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.ufnPathConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ufnPathConstrOrNull;
              break;
            case 1 :
              owner.ufnFileConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ufnFileConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field can be skipped. The call finishes the previous field and advances the counter,
        /// then throws.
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
        /// Allowed once, and only after exactly two fields have been handed out. It finishes the
        /// file string, which no later call would finish.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFNFilePath.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.UFNFilePath obj;

      /// <summary>
      /// Strings are not traversers, so each index gets a new wrapper that reads the value through
      /// this traverser's obj. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new UFNFilePath.FieldTraverser.UfnPathTraverser(this);
            break;
          case 1 :
            result = new UFNFilePath.FieldTraverser.UfnFileTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither string field has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFNFilePath obj) {
        this.obj = obj;
      }

      public class UfnPathTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.UFNFilePath.FieldTraverser owner;

        /// <summary>
        /// Built from the path at the time of the call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUfnPath());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UfnPathTraverser(UFNFilePath.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UfnFileTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.UFNFilePath.FieldTraverser owner;

        /// <summary>
        /// Built from the file name at the time of the call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUfnFile());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UfnFileTraverser(UFNFilePath.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

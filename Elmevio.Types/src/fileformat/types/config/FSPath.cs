/*
 * Holds one non-null path string as an immutable value that schema code reads and builds as a
 * struct with a single string field. Code builds values with create, or field by field through
 * Constr: asUntyped returns a FieldConstr, that FieldConstr is given one field constructor and
 * then done, and Constr.dispose returns the FSPath. To read a value, schemaStructTrav returns a
 * FieldTraverser, and its field 0 is a PathTraverser that reports the string as a simple value.
 * setPath returns a new instance, and equality and the cached hash depend only on the path text.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  /// <summary>
  /// Instances never change after construction; hash is the only field that is assigned again, and
  /// it only caches a value derived from path.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FSPath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FSPath";

    static FSPath() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 2083173010;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode fills this lazily.
    /// </summary>
    private int hash;

    private readonly string path;

    /// <summary>
    /// Private, so every instance comes through create or setPath, and both reject a null path.
    /// </summary>
    private FSPath(string path) {
      hash = 0;
      this.path = path;
    }

    public static elmevio.fileformat.types.config.FSPath create(string path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new FSPath(path);
    }

    public virtual string getPath() {
      return path;
    }

    /// <summary>
    /// Returns a new FSPath instead of changing this one, so the caller must keep the result.
    /// </summary>
    public virtual elmevio.fileformat.types.config.FSPath setPath(string path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new FSPath(path);
    }

    public override bool Equals(object obj) {
      return obj is FSPath && eq((FSPath) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true; any other case compares the
    /// path text.
    /// </summary>
    public virtual bool eq(FSPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPath(this, obj);
    }

    /// <summary>
    /// Two null paths count as equal here, although create and setPath never let a path be null.
    /// </summary>
    private static bool eqPath(elmevio.fileformat.types.config.FSPath o1, elmevio.fileformat.types.config.FSPath o2) {
      string path1 = o1.getPath();
      string path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && com.ms.vjsharp.lang.StringImpl.equals(path1, (object) path2);
    }

    /// <summary>
    /// For the path a/b this produces {path=a/b}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      buffer.append(getPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once by XORing TYPE_HASH with the path's string hash plus a fixed offset. If the
    /// result is 0, TYPE_HASH is stored instead, so 0 keeps meaning "not computed" and the cached
    /// value is reused.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(path) + -605765259;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FSPath.FieldTraverser(this);
    }

    public static FSPath.Constr constructor() {
      return new FSPath.Constr();
    }

    /// <summary>
    /// next counts the field constructors handed out, pathConstrOrNull holds the one still open,
    /// and pathVal receives its finished string.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr pathConstrOrNull;

      private string pathVal;

      public Constr() {
        next = 0;
        isDone = false;
        pathConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FSPath.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Throws unless done has already run; the path then goes through create's null check.
      /// </summary>
      public virtual FSPath dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FSPath.create(pathVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.FSPath.Constr owner;

        /// <summary>
        /// Finishes the constructor handed out last, chosen by next-1: -1 means none has been
        /// handed out yet, and 0 means the path constructor, whose string is stored before the slot
        /// is cleared.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.pathConstrOrNull);
              owner.pathVal = owner.pathConstrOrNull.dispose().asString();
              owner.pathConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: on the first call next is 0, so nothing is finished, next becomes 1 and a fresh
        /// SimpleConstr is returned. A second call finishes the path and then throws, because only
        /// field 0 exists.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.pathConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.pathConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Moves past the field and then always throws, so the path field cannot be skipped.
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
        /// Requires exactly one field to have been handed out, then finishes it; a second done
        /// fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FSPath.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.FSPath obj;

      /// <summary>
      /// Only index 0 exists; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new FSPath.FieldTraverser.PathTraverser(this);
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

      public FieldTraverser(FSPath obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the path from the owning FieldTraverser's object only when schemaSimpleTrav is
      /// called.
      /// </summary>
      public class PathTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.FSPath.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getPath());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PathTraverser(FSPath.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

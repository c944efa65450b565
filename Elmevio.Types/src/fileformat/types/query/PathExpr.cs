/*
 * Represents one step of a path as an immutable pair of a value expression and a separator string,
 * readable and constructible by the schema runtime. The factory and setters reject null for either
 * field and always return a new object. Equality compares the element through its eq and the
 * separator by string value. FieldTraverser exposes the element directly and wraps the separator
 * as a simple string. Constr fills the two fields in order, taking the separator from a
 * SimpleConstr, and dispose yields the PathExpr once done has been called.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PathExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PathExpr";

    static PathExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1298619354;

    /// <summary>
    /// Cached hash, zero until first computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ValueExpr pathElem;

    private readonly string sep;

    private PathExpr(elmevio.fileformat.types.query.ValueExpr pathElem, string sep) {
      hash = 0;
      this.pathElem = pathElem;
      this.sep = sep;
    }

    /// <summary>
    /// Neither the element nor the separator may be null.
    /// </summary>
    public static elmevio.fileformat.types.query.PathExpr create(elmevio.fileformat.types.query.ValueExpr pathElem, string sep) {
      schema.runtime.err.SchemaException.ensure(pathElem != null);
      schema.runtime.err.SchemaException.ensure(sep != null);
      return new PathExpr(pathElem, sep);
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getPathElem() {
      return pathElem;
    }

    public virtual string getSep() {
      return sep;
    }

    /// <summary>
    /// Returns a fresh PathExpr with the new element and the existing separator.
    /// </summary>
    public virtual elmevio.fileformat.types.query.PathExpr setPathElem(elmevio.fileformat.types.query.ValueExpr pathElem) {
      schema.runtime.err.SchemaException.ensure(pathElem != null);
      return new PathExpr(pathElem, sep);
    }

    /// <summary>
    /// The separator is checked against null and then copied into a new object along with the
    /// element.
    /// </summary>
    public virtual elmevio.fileformat.types.query.PathExpr setSep(string sep) {
      schema.runtime.err.SchemaException.ensure(sep != null);
      return new PathExpr(pathElem, sep);
    }

    public override bool Equals(object obj) {
      return obj is PathExpr && eq((PathExpr) obj);
    }

    /// <summary>
    /// An identical reference is equal at once; otherwise both the element and the separator have
    /// to match.
    /// </summary>
    public virtual bool eq(PathExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPathElem(this, obj) && eqSep(this, obj);
    }

    private static bool eqPathElem(elmevio.fileformat.types.query.PathExpr o1, elmevio.fileformat.types.query.PathExpr o2) {
      elmevio.fileformat.types.query.ValueExpr pathElem1 = o1.getPathElem();
      elmevio.fileformat.types.query.ValueExpr pathElem2 = o2.getPathElem();
      if (pathElem1 == null) {
        return pathElem2 == null;
      }
      return pathElem2 != null && pathElem1.eq(pathElem2);
    }

    /// <summary>
    /// Separators are compared by string content through StringImpl.equals, not by reference, so
    /// two distinct strings with the same text match.
    /// </summary>
    private static bool eqSep(elmevio.fileformat.types.query.PathExpr o1, elmevio.fileformat.types.query.PathExpr o2) {
      string sep1 = o1.getSep();
      string sep2 = o2.getSep();
      if (sep1 == null) {
        return sep2 == null;
      }
      return sep2 != null && com.ms.vjsharp.lang.StringImpl.equals(sep1, (object) sep2);
    }

    /// <summary>
    /// Renders as {pathElem=..., sep=...}, with the separator appended as plain text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pathElem=");
      buffer.append((object) getPathElem());
      buffer.append(", ");
      buffer.append("sep=");
      buffer.append(getSep());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes the element's hash and the separator's string hash, each with its own offset, into the
    /// seed. The string hash follows content, which keeps the hash in line with eqSep. A zero
    /// result falls back to the seed so the cache stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pathElem.GetHashCode() + -265421148;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sep) + 1227388174;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PathExpr.FieldTraverser(this);
    }

    public static PathExpr.Constr constructor() {
      return new PathExpr.Constr();
    }

    /// <summary>
    /// Collects a PathExpr field by field: the element through a nested ValueExpr constructor, then
    /// the separator through a simple-value constructor.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ValueExpr.Constr pathElemConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr sepConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr pathElemVal;

      private string sepVal;

      public Constr() {
        next = 0;
        isDone = false;
        pathElemConstrOrNull = null;
        sepConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PathExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails if done has not run; otherwise the collected values go through create's null checks.
      /// </summary>
      public virtual PathExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PathExpr.create(pathElemVal, sepVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.PathExpr.Constr owner;

        /// <summary>
        /// Finalizes the most recently opened field. At index 0 the element constructor is disposed
        /// into pathElemVal, and at index 1 the simple value is read as a string into sepVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.pathElemConstrOrNull);
              owner.pathElemVal = owner.pathElemConstrOrNull.dispose();
              owner.pathElemConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.sepConstrOrNull);
              owner.sepVal = owner.sepConstrOrNull.dispose().asString();
              owner.sepConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call opens a ValueExpr constructor and sets next to 1. The second
        /// finalizes the element, returns a SimpleConstr for the separator and sets next to 2. A
        /// third would store the separator and then throw, because no field 2 exists.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.pathElemConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.pathElemConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.sepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.sepConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Never completes normally: it finalizes the open field and increments next, then throws.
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
        /// Requires both fields opened and done not yet called. sepVal is set only here, which
        /// dispose depends on.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PathExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.PathExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getPathElem();
            break;
          case 1 :
            // The separator string is wrapped in a traverser, while the element at index 0 is
            // returned as its own traverser.
            result = new PathExpr.FieldTraverser.SepTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever marked as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PathExpr obj) {
        this.obj = obj;
      }

      public class SepTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.PathExpr.FieldTraverser owner;

        /// <summary>
        /// Reads the separator through the owning traverser's object when asked and hands it over
        /// as a simple string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getSep());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SepTraverser(PathExpr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

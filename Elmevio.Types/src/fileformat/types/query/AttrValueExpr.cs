/*
 * Holds an immutable record of four parts, an EnvRef, an AttrRef, a LinkPath and a DataType,
 * together with the schema runtime hooks to build it and to walk it. Code builds a value either
 * through create, which checks every part is non-null, or through Constr, whose FieldConstr takes
 * the four fields strictly in order, each from its own sub-constructor, and ends in create.
 * FieldTraverser returns the fields by index 0 to 3 in that same order. Equals, GetHashCode and
 * ToString each cover all four fields.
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
  public class AttrValueExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Comes from MetaSchemaElmevioGrs.SCHEMA in the static constructor, so it is the same object
    /// as the SCHEMA of the other types here.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrValueExpr";

    static AttrValueExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1780435979;

    /// <summary>
    /// Hash cache; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.EnvRef envRef;

    private readonly elmevio.fileformat.types.erschema.AttrRef attrRef;

    private readonly elmevio.fileformat.types.query.LinkPath linkPath;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    /// <summary>
    /// Performs no checks itself. Its only callers, create and the four setters, check each
    /// incoming argument, so all four fields of any instance are non-null.
    /// </summary>
    private AttrValueExpr(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.erschema.AttrRef attrRef, elmevio.fileformat.types.query.LinkPath linkPath, elmevio.fileformat.types.datatypes.DataType type) {
      hash = 0;
      this.envRef = envRef;
      this.attrRef = attrRef;
      this.linkPath = linkPath;
      this.type = type;
    }

    /// <summary>
    /// The checked entry point for building a value. A null in any position is refused before the
    /// object exists.
    /// </summary>
    public static elmevio.fileformat.types.query.AttrValueExpr create(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.erschema.AttrRef attrRef, elmevio.fileformat.types.query.LinkPath linkPath, elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.fileformat.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef getAttrRef() {
      return attrRef;
    }

    public virtual elmevio.fileformat.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// Copy-on-write setter: the result shares the other three fields with the receiver, and its
    /// cached hash is reset to 0. The other three setters work the same way for their own field.
    /// </summary>
    public virtual elmevio.fileformat.types.query.AttrValueExpr setEnvRef(elmevio.fileformat.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.fileformat.types.query.AttrValueExpr setAttrRef(elmevio.fileformat.types.erschema.AttrRef attrRef) {
      schema.runtime.err.SchemaException.ensure(attrRef != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.fileformat.types.query.AttrValueExpr setLinkPath(elmevio.fileformat.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    public virtual elmevio.fileformat.types.query.AttrValueExpr setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new AttrValueExpr(envRef, attrRef, linkPath, type);
    }

    /// <summary>
    /// Non-AttrValueExpr arguments, null included, fail the is-test, so eq is only reached with a
    /// correctly typed object.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is AttrValueExpr && eq((AttrValueExpr) obj);
    }

    public virtual bool eq(AttrValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, and the && chain returns at the first mismatch.
      // Example: two values that differ only in type run all four helpers, and the last one
      // decides.
      return eqEnvRef(this, obj) && eqAttrRef(this, obj) && eqLinkPath(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: both null gives true, exactly one null gives false, and otherwise
    /// the EnvRef's own eq decides. The other three helpers apply the same rule to their field.
    /// </summary>
    private static bool eqEnvRef(elmevio.fileformat.types.query.AttrValueExpr o1, elmevio.fileformat.types.query.AttrValueExpr o2) {
      elmevio.fileformat.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.fileformat.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqAttrRef(elmevio.fileformat.types.query.AttrValueExpr o1, elmevio.fileformat.types.query.AttrValueExpr o2) {
      elmevio.fileformat.types.erschema.AttrRef attrRef1 = o1.getAttrRef();
      elmevio.fileformat.types.erschema.AttrRef attrRef2 = o2.getAttrRef();
      if (attrRef1 == null) {
        return attrRef2 == null;
      }
      return attrRef2 != null && attrRef1.eq(attrRef2);
    }

    private static bool eqLinkPath(elmevio.fileformat.types.query.AttrValueExpr o1, elmevio.fileformat.types.query.AttrValueExpr o2) {
      elmevio.fileformat.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.fileformat.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqType(elmevio.fileformat.types.query.AttrValueExpr o1, elmevio.fileformat.types.query.AttrValueExpr o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Renders {envRef=..., attrRef=..., linkPath=..., type=...}, with each part appended as an
    /// object.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("attrRef=");
      buffer.append((object) getAttrRef());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached. The fields are read without null checks because instances never
    /// hold null fields. Each field's hash, shifted by its own constant, is XOR-ed into a value
    /// that starts at TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= attrRef.GetHashCode() + 1216427410;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= type.GetHashCode() + -605623158;
        // A zero result is replaced by TYPE_HASH, so the cache never holds the value that means
        // "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a struct, so the runtime asks schemaStructTrav for its fields.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// A fresh traverser on each call; it only holds a reference to this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttrValueExpr.FieldTraverser(this);
    }

    public static AttrValueExpr.Constr constructor() {
      return new AttrValueExpr.Constr();
    }

    /// <summary>
    /// Builder driven through FieldConstr. Callers start fields 0 to 3 with nextFieldConstr, call
    /// done, and then read the finished value with dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of fields started. The sub-constructor for field next - 1 may still be open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Open sub-constructor for envRef while that field is being built, and null otherwise. The
      /// three slots after it follow the same rule.
      /// </summary>
      private elmevio.fileformat.types.query.EnvRef.Constr envRefConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrRef.Constr attrRefConstrOrNull;

      private elmevio.fileformat.types.query.LinkPath.Constr linkPathConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      /// <summary>
      /// Finished envRef value, filled when its sub-constructor is disposed. The next three fields
      /// do the same for their parts.
      /// </summary>
      private elmevio.fileformat.types.query.EnvRef envRefVal;

      private elmevio.fileformat.types.erschema.AttrRef attrRefVal;

      private elmevio.fileformat.types.query.LinkPath linkPathVal;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      public Constr() {
        next = 0;
        isDone = false;
        envRefConstrOrNull = null;
        attrRefConstrOrNull = null;
        linkPathConstrOrNull = null;
        typeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrValueExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Refuses to run before done. It then passes the four collected values through create.
      /// </summary>
      public virtual AttrValueExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrValueExpr.create(envRefVal, attrRefVal, linkPathVal, typeVal);
      }

      /// <summary>
      /// Field-by-field constructor that shares all its state with the owning Constr, so several
      /// FieldConstr objects from asUntyped act on one build.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.AttrValueExpr.Constr owner;

        /// <summary>
        /// Closes the field started last by disposing its sub-constructor into the matching value
        /// field. Example: with next at 3, case 2 moves the LinkPath into linkPathVal and clears
        /// linkPathConstrOrNull.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // next is 0 and no field has started yet.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.envRefConstrOrNull);
              owner.envRefVal = owner.envRefConstrOrNull.dispose();
              owner.envRefConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrRefConstrOrNull);
              owner.attrRefVal = owner.attrRefConstrOrNull.dispose();
              owner.attrRefConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.linkPathConstrOrNull);
              owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
              owner.linkPathConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            // next - 1 above 3 means more fields were started than the record has.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then opens field next. Example: the fourth call disposes
        /// the LinkPath, sets next to 4 and returns a DataType constructor.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next is incremented before the switch, so a fifth call leaves it at 5 and throws.
          // After that, done's check next == 4 always fails.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.envRefConstrOrNull = elmevio.fileformat.types.query.EnvRef.constructor();
              result = owner.envRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attrRefConstrOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
              result = owner.attrRefConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.linkPathConstrOrNull = elmevio.fileformat.types.query.LinkPath.constructor();
              result = owner.linkPathConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional, so this always throws, after first closing the previous field and
        /// moving next on.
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
        /// Needs a first call and all four fields started. It then closes the fourth field, the
        /// DataType, and marks the build finished for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttrValueExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes one instance's fields to the traversal runtime by index in construction order.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.AttrValueExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEnvRef();
            break;
          case 1 :
            result = obj.getAttrRef();
            break;
          case 2 :
            result = obj.getLinkPath();
            break;
          case 3 :
            result = obj.getType();
            break;
          default :
            // Indices outside 0..3 are refused.
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field carries a default value, so the answer is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttrValueExpr obj) {
        this.obj = obj;
      }
    }
  }
}

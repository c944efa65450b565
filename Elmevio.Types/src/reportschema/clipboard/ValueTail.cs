/*
 * Immutable record of six fields: a TailKind, a TailIdent, an element entity reference, a data
 * type, a list flag and a root link path. create and every setter check the reference fields for
 * null and return a fresh instance, so a value never changes apart from its lazily cached hash.
 * Constr assembles a value one field at a time in the fixed order kind, ident, elemType, tailType,
 * isList, rootPath. FieldTraverser exposes the fields under the same indexes, so both switch
 * tables and this order must stay in step.
 */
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
  public class ValueTail : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueTail";

    static ValueTail() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 1238251841;

    /// <summary>
    /// Cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.TailKind kind;

    private readonly elmevio.reportschema.clipboard.TailIdent ident;

    private readonly elmevio.odl.intf.types.erschema.EntityRef elemType;

    private readonly elmevio.odl.intf.types.datatypes.DataType tailType;

    /// <summary>
    /// Plain bool, so unlike the other fields it has no null check, and traversal wraps it in
    /// IsListTraverser.
    /// </summary>
    private readonly bool isList;

    private readonly elmevio.odl.intf.types.query.LinkPath rootPath;

    private ValueTail(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef elemType, elmevio.odl.intf.types.datatypes.DataType tailType, bool isList, elmevio.odl.intf.types.query.LinkPath rootPath) {
      hash = 0;
      this.kind = kind;
      this.ident = ident;
      this.elemType = elemType;
      this.tailType = tailType;
      this.isList = isList;
      this.rootPath = rootPath;
    }

    /// <summary>
    /// Entry point for new values. Every reference field must be non-null, and GetHashCode relies
    /// on that when it calls their GetHashCode without null checks.
    /// </summary>
    public static elmevio.reportschema.clipboard.ValueTail create(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef elemType, elmevio.odl.intf.types.datatypes.DataType tailType, bool isList, elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(elemType != null);
      schema.runtime.err.SchemaException.ensure(tailType != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.TailKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.clipboard.TailIdent getIdent() {
      return ident;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getElemType() {
      return elemType;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getTailType() {
      return tailType;
    }

    public virtual bool getIsList() {
      return isList;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getRootPath() {
      return rootPath;
    }

    /// <summary>
    /// Each setter checks its replacement and copies the other five fields into a new instance.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ValueTail setKind(elmevio.reportschema.clipboard.TailKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setIdent(elmevio.reportschema.clipboard.TailIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setElemType(elmevio.odl.intf.types.erschema.EntityRef elemType) {
      schema.runtime.err.SchemaException.ensure(elemType != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setTailType(elmevio.odl.intf.types.datatypes.DataType tailType) {
      schema.runtime.err.SchemaException.ensure(tailType != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setIsList(bool isList) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setRootPath(elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
    }

    public override bool Equals(object obj) {
      return obj is ValueTail && eq((ValueTail) obj);
    }

    /// <summary>
    /// Compares by reference first, then field by field in declaration order, stopping at the first
    /// mismatch.
    /// </summary>
    public virtual bool eq(ValueTail obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqIdent(this, obj) && eqElemType(this, obj) && eqTailType(this, obj) && eqIsList(this, obj) && eqRootPath(this, obj);
    }

    /// <summary>
    /// The null branches let the helper stand alone; values made through create always reach the eq
    /// call.
    /// </summary>
    private static bool eqKind(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.reportschema.clipboard.TailKind kind1 = o1.getKind();
      elmevio.reportschema.clipboard.TailKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqIdent(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.reportschema.clipboard.TailIdent ident1 = o1.getIdent();
      elmevio.reportschema.clipboard.TailIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqElemType(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.erschema.EntityRef elemType1 = o1.getElemType();
      elmevio.odl.intf.types.erschema.EntityRef elemType2 = o2.getElemType();
      if (elemType1 == null) {
        return elemType2 == null;
      }
      return elemType2 != null && elemType1.eq(elemType2);
    }

    private static bool eqTailType(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.datatypes.DataType tailType1 = o1.getTailType();
      elmevio.odl.intf.types.datatypes.DataType tailType2 = o2.getTailType();
      if (tailType1 == null) {
        return tailType2 == null;
      }
      return tailType2 != null && tailType1.eq(tailType2);
    }

    private static bool eqIsList(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      return o1.getIsList() == o2.getIsList();
    }

    private static bool eqRootPath(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.query.LinkPath rootPath1 = o1.getRootPath();
      elmevio.odl.intf.types.query.LinkPath rootPath2 = o2.getRootPath();
      if (rootPath1 == null) {
        return rootPath2 == null;
      }
      return rootPath2 != null && rootPath1.eq(rootPath2);
    }

    /// <summary>
    /// Renders as {kind=..., ident=..., elemType=..., tailType=..., isList=..., rootPath=...},
    /// using each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("elemType=");
      buffer.append((object) getElemType());
      buffer.append(", ");
      buffer.append("tailType=");
      buffer.append((object) getTailType());
      buffer.append(", ");
      buffer.append("isList=");
      buffer.append(getIsList());
      buffer.append(", ");
      buffer.append("rootPath=");
      buffer.append((object) getRootPath());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash, offset by its own constant, into TYPE_HASH, and isList contributes
    /// one of two fixed constants. A result of 0 is stored as TYPE_HASH so that the 0 cache marker
    /// keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= ident.GetHashCode() + -1605243232;
        h ^= elemType.GetHashCode() + -1508219719;
        h ^= tailType.GetHashCode() + 2100086010;
        h ^= !isList ? -1790170681 : 1790170680;
        h ^= rootPath.GetHashCode() + -1666364041;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ValueTail.FieldTraverser(this);
    }

    public static ValueTail.Constr constructor() {
      return new ValueTail.Constr();
    }

    /// <summary>
    /// Builder driven by the schema runtime through FieldConstr. For each field it holds either the
    /// pending sub-constructor (the ...ConstrOrNull fields) or, once that field is finished, its
    /// value (the ...Val fields).
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 up to 6.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.TailKind.Constr kindConstrOrNull;

      private elmevio.reportschema.clipboard.TailIdent.Constr identConstrOrNull;

      private elmevio.odl.intf.types.erschema.EntityRef.Constr elemTypeConstrOrNull;

      private elmevio.odl.intf.types.datatypes.DataType.Constr tailTypeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isListConstrOrNull;

      private elmevio.odl.intf.types.query.LinkPath.Constr rootPathConstrOrNull;

      private elmevio.reportschema.clipboard.TailKind kindVal;

      private elmevio.reportschema.clipboard.TailIdent identVal;

      private elmevio.odl.intf.types.erschema.EntityRef elemTypeVal;

      private elmevio.odl.intf.types.datatypes.DataType tailTypeVal;

      private bool isListVal;

      private elmevio.odl.intf.types.query.LinkPath rootPathVal;

      public Constr() {
        next = 0;
        isDone = false;
        kindConstrOrNull = null;
        identConstrOrNull = null;
        elemTypeConstrOrNull = null;
        tailTypeConstrOrNull = null;
        isListConstrOrNull = null;
        rootPathConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueTail.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run; create then repeats the non-null checks on the collected
      /// values.
      /// </summary>
      public virtual ValueTail dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ValueTail.create(kindVal, identVal, elemTypeVal, tailTypeVal, isListVal, rootPathVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.ValueTail.Constr owner;

        /// <summary>
        /// Finishes the field handed out last, at index next - 1, by disposing its sub-constructor
        /// into the matching value field and clearing it; -1 means nothing was handed out yet. For
        /// example, after the third nextFieldConstr call next is 3, so the fourth call disposes the
        /// elemType constructor (case 2) before it starts tailType.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.identConstrOrNull);
              owner.identVal = owner.identConstrOrNull.dispose();
              owner.identConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.elemTypeConstrOrNull);
              owner.elemTypeVal = owner.elemTypeConstrOrNull.dispose();
              owner.elemTypeConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.tailTypeConstrOrNull);
              owner.tailTypeVal = owner.tailTypeConstrOrNull.dispose();
              owner.tailTypeConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.isListConstrOrNull);
              // The list flag is built by a generic SimpleConstr and read back as a bool.
              owner.isListVal = owner.isListConstrOrNull.dispose().asBool();
              owner.isListConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.rootPathConstrOrNull);
              owner.rootPathVal = owner.rootPathConstrOrNull.dispose();
              owner.rootPathConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Must be called in field order. Each call closes the previous field, advances next and
        /// returns an untyped constructor for the field at the old index. A seventh call first
        /// finishes rootPath, then reaches the default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.kindConstrOrNull = elmevio.reportschema.clipboard.TailKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.identConstrOrNull = elmevio.reportschema.clipboard.TailIdent.constructor();
              result = owner.identConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.elemTypeConstrOrNull = elmevio.odl.intf.types.erschema.EntityRef.constructor();
              result = owner.elemTypeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.tailTypeConstrOrNull = elmevio.odl.intf.types.datatypes.DataType.constructor();
              result = owner.tailTypeConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.isListConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isListConstrOrNull;
              break;
            case 5 :
              owner.rootPathConstrOrNull = elmevio.odl.intf.types.query.LinkPath.constructor();
              result = owner.rootPathConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finishes the previous field and advances, then always ends in the thrown exception, so
        /// no field can be skipped.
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
        /// Allowed once, and only after all six fields were started (next == 6). disposePrevious
        /// then finishes rootPath, the last field, so dispose has every value.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 6);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ValueTail.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.ValueTail obj;

      /// <summary>
      /// Indexes match the order Constr uses. Reference fields are SchemaTraversers themselves and
      /// are returned as they are, while the bool at index 4 is wrapped in IsListTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getKind();
            break;
          case 1 :
            result = obj.getIdent();
            break;
          case 2 :
            result = obj.getElemType();
            break;
          case 3 :
            result = obj.getTailType();
            break;
          case 4 :
            result = new ValueTail.FieldTraverser.IsListTraverser(this);
            break;
          case 5 :
            result = obj.getRootPath();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ValueTail obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the list flag as a simple boolean value, reading it through the owning traverser
      /// on each call.
      /// </summary>
      public class IsListTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.ValueTail.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsList());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsListTraverser(ValueTail.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

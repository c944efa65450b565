/*
 * Immutable pair of an ident string and an RSQueryVarRef that the schema runtime can also read and
 * build field by field. schemaStructTrav returns a FieldTraverser exposing field 0 (ident, wrapped
 * as a simple string value) and field 1 (the query object itself). constructor returns a Constr
 * whose FieldConstr is driven in a fixed order: nextFieldConstr for ident, nextFieldConstr for
 * query, then done. After that, Constr.dispose builds the VarRef through create. The same field
 * numbering appears in the traverser switch, both builder switches and the count checked in done,
 * so all of them must change together.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VarRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Not owned by this type: the static constructor copies MetaSchemaRSClipboard.SCHEMA into it.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "VarRef";

    static VarRef() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1739800564;

    /// <summary>
    /// 0 until GetHashCode first runs, and never 0 afterwards.
    /// </summary>
    private int hash;

    private readonly string ident;

    private readonly elmevio.odl.intf.types.query.RSQueryVarRef query;

    private VarRef(string ident, elmevio.odl.intf.types.query.RSQueryVarRef query) {
      hash = 0;
      this.ident = ident;
      this.query = query;
    }

    public static elmevio.reportschema.document.VarRef create(string ident, elmevio.odl.intf.types.query.RSQueryVarRef query) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(query != null);
      return new VarRef(ident, query);
    }

    public virtual string getIdent() {
      return ident;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryVarRef getQuery() {
      return query;
    }

    public virtual elmevio.reportschema.document.VarRef setIdent(string ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new VarRef(ident, query);
    }

    public virtual elmevio.reportschema.document.VarRef setQuery(elmevio.odl.intf.types.query.RSQueryVarRef query) {
      schema.runtime.err.SchemaException.ensure(query != null);
      return new VarRef(ident, query);
    }

    public override bool Equals(object obj) {
      return obj is VarRef && eq((VarRef) obj);
    }

    public virtual bool eq(VarRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIdent(this, obj) && eqQuery(this, obj);
    }

    private static bool eqIdent(elmevio.reportschema.document.VarRef o1, elmevio.reportschema.document.VarRef o2) {
      string ident1 = o1.getIdent();
      string ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && com.ms.vjsharp.lang.StringImpl.equals(ident1, (object) ident2);
    }

    private static bool eqQuery(elmevio.reportschema.document.VarRef o1, elmevio.reportschema.document.VarRef o2) {
      elmevio.odl.intf.types.query.RSQueryVarRef query1 = o1.getQuery();
      elmevio.odl.intf.types.query.RSQueryVarRef query2 = o2.getQuery();
      if (query1 == null) {
        return query2 == null;
      }
      return query2 != null && query1.eq(query2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ident=");
      buffer.append(getIdent());
      buffer.append(", ");
      buffer.append("query=");
      buffer.append((object) getQuery());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the offset-shifted hashes of ident and then query. A zero outcome is
    /// replaced by TYPE_HASH so that the cache check above stays meaningful.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
        h ^= query.GetHashCode() + -1597348488;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversal code to treat a VarRef as a struct and reach its fields through
    /// schemaStructTrav rather than as a simple value.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new traverser over this instance on every call. The traverser reads the live
    /// readonly fields, so it never sees stale data.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new VarRef.FieldTraverser(this);
    }

    public static VarRef.Constr constructor() {
      return new VarRef.Constr();
    }

    /// <summary>
    /// Field-by-field builder. next holds the index of the next field to open, and the OrNull
    /// fields hold the sub-builder of the field currently open. The Val fields collect finished
    /// values until dispose hands them to create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr identConstrOrNull;

      private elmevio.odl.intf.types.query.RSQueryVarRef.Constr queryConstrOrNull;

      private string identVal;

      private elmevio.odl.intf.types.query.RSQueryVarRef queryVal;

      public Constr() {
        next = 0;
        isDone = false;
        identConstrOrNull = null;
        queryConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a new FieldConstr, but all of them share this Constr's counter and
      /// values. Steps taken through one wrapper are seen by the others.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new VarRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done has completed. create then repeats the non-null checks on identVal
      /// and queryVal.
      /// </summary>
      public virtual VarRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return VarRef.create(identVal, queryVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.VarRef.Constr owner;

        /// <summary>
        /// Closes the sub-builder of the field opened last, at index next - 1. Example: with next
        /// at 1, case 0 turns the ident SimpleConstr into a string via asString and clears it. With
        /// next at 2, case 1 takes the finished RSQueryVarRef. With next at 0 (case -1) nothing has
        /// been opened yet, so there is nothing to close.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.identConstrOrNull);
              owner.identVal = owner.identConstrOrNull.dispose().asString();
              owner.identConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.queryConstrOrNull);
              owner.queryVal = owner.queryConstrOrNull.dispose();
              owner.queryConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First closes the previous field, then opens the field at index next and advances the
        /// counter. Call 1 yields a SimpleConstr for ident, and call 2 the untyped view of an
        /// RSQueryVarRef builder. A third call still closes query but then throws, because only two
        /// fields exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.identConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.identConstrOrNull;
              break;
            case 1 :
              owner.queryConstrOrNull = elmevio.odl.intf.types.query.RSQueryVarRef.constructor();
              result = owner.queryConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so every call ends in the thrown error after closing the
        /// previous field and moving the counter on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so skipping to a default is always refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepted once, and only after both fields were opened (next is 2). It then closes the
        /// query builder, which no later nextFieldConstr call would close, and marks the Constr
        /// finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(VarRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.VarRef obj;

      /// <summary>
      /// Index 0 gets a fresh IdentTraverser, because a plain string cannot traverse itself. Index
      /// 1 returns the stored RSQueryVarRef directly as its own traverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new VarRef.FieldTraverser.IdentTraverser(this);
            break;
          case 1 :
            result = obj.getQuery();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false: no VarRef field is treated as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(VarRef obj) {
        this.obj = obj;
      }

      public class IdentTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.VarRef.FieldTraverser owner;

        /// <summary>
        /// Wraps the current ident as a string SimpleVal on each call, reaching it through the
        /// owning traverser's VarRef.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getIdent());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdentTraverser(VarRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable pair of an ExprFormatKind and a BreakSymbolFormat, both required, that the
 * schema runtime can build and read back as a two-field struct. create rejects null for either
 * part, and setKind and setBreakSymbol return new instances after the same checks. Constr
 * assembles the two parts by nesting each part's own constructor. FieldConstr hands out kind
 * first, then breakSymbol, and finishes each one when the next is requested or at done.
 * FieldTraverser returns the stored parts themselves as the field traversers.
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
  public class ExprFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprFormat";

    static ExprFormat() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -693211540;

    /// <summary>
    /// Caches the hash, which is filled in lazily; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ExprFormatKind kind;

    private readonly elmevio.reportschema.document.BreakSymbolFormat breakSymbol;

    private ExprFormat(elmevio.reportschema.document.ExprFormatKind kind, elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.kind = kind;
      this.breakSymbol = breakSymbol;
    }

    public static elmevio.reportschema.document.ExprFormat create(elmevio.reportschema.document.ExprFormatKind kind, elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.reportschema.document.ExprFormatKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    public virtual elmevio.reportschema.document.ExprFormat setKind(elmevio.reportschema.document.ExprFormatKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public virtual elmevio.reportschema.document.ExprFormat setBreakSymbol(elmevio.reportschema.document.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new ExprFormat(kind, breakSymbol);
    }

    public override bool Equals(object obj) {
      return obj is ExprFormat && eq((ExprFormat) obj);
    }

    public virtual bool eq(ExprFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares kind and break symbol each with its own eq, not by reference.
      return eqKind(this, obj) && eqBreakSymbol(this, obj);
    }

    /// <summary>
    /// Handles null on both sides even though create never lets a null part in.
    /// </summary>
    private static bool eqKind(elmevio.reportschema.document.ExprFormat o1, elmevio.reportschema.document.ExprFormat o2) {
      elmevio.reportschema.document.ExprFormatKind kind1 = o1.getKind();
      elmevio.reportschema.document.ExprFormatKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqBreakSymbol(elmevio.reportschema.document.ExprFormat o1, elmevio.reportschema.document.ExprFormat o2) {
      elmevio.reportschema.document.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.reportschema.document.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("breakSymbol=");
      buffer.append((object) getBreakSymbol());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Both parts are non-null by construction, so GetHashCode can be called on them directly.
        // Each part's hash is offset by a different constant before the XOR, so equal hashes in
        // the two parts don't simply cancel out.
        h ^= kind.GetHashCode() + -605906716;
        h ^= breakSymbol.GetHashCode() + 910608423;
        // Replaces zero with TYPE_HASH so the cache test above keeps working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ExprFormat.FieldTraverser(this);
    }

    public static ExprFormat.Constr constructor() {
      return new ExprFormat.Constr();
    }

    public class Constr {
      /// <summary>
      /// Gives the next field to hand out: 0 for kind, 1 for breakSymbol, and 2 once both have been
      /// started.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Holds the nested constructor for kind only until the following call finishes it into
      /// kindVal.
      /// </summary>
      private elmevio.reportschema.document.ExprFormatKind.Constr kindConstrOrNull;

      private elmevio.reportschema.document.BreakSymbolFormat.Constr breakSymbolConstrOrNull;

      private elmevio.reportschema.document.ExprFormatKind kindVal;

      private elmevio.reportschema.document.BreakSymbolFormat breakSymbolVal;

      public Constr() {
        next = 0;
        isDone = false;
        kindConstrOrNull = null;
        breakSymbolConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprFormat.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; the two finished parts then go through create, which rejects either part if
      /// it is still null.
      /// </summary>
      public virtual ExprFormat dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ExprFormat.create(kindVal, breakSymbolVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.ExprFormat.Constr owner;

        private void disposePrevious() {
          // Finishes the constructor handed out by the previous call, chosen by next - 1. After
          // kind's constructor, next is 1, so case 0 stores kindVal. After breakSymbol's, next is
          // 2, so case 1 stores breakSymbolVal. At the start, next is 0 and nothing is pending.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.breakSymbolConstrOrNull);
              owner.breakSymbolVal = owner.breakSymbolConstrOrNull.dispose();
              owner.breakSymbolConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Order is fixed: the first call gives kind's constructor, the second gives breakSymbol's,
        /// and a third throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.kindConstrOrNull = elmevio.reportschema.document.ExprFormatKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.breakSymbolConstrOrNull = elmevio.reportschema.document.BreakSymbolFormat.constructor();
              result = owner.breakSymbolConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started and done not yet called; disposePrevious here
        /// is what finishes breakSymbol, since no later nextFieldConstr would.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ExprFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.ExprFormat obj;

      /// <summary>
      /// Field indexes follow FieldConstr's order; the parts are SchemaTraversers themselves, so
      /// they are returned without wrapping.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getKind();
            break;
          case 1 :
            result = obj.getBreakSymbol();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false: neither field is reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ExprFormat obj) {
        this.obj = obj;
      }
    }
  }
}

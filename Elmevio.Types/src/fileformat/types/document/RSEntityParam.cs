/*
 * Defines an immutable record of a required title, a required EntityRef and an optional display
 * expression (a ValueExpr), compared by value and exposed to the schema runtime. create and the
 * setters check that title and ref are non-null, while the display expression may be null on every
 * path. Constr builds an instance field by field in schema order, with the display expression
 * either built or skipped as an optional field, and FieldTraverser reads fields back by the same
 * indices 0 to 2.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntityParam : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSEntityParam";

    static RSEntityParam() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1820093079;

    /// <summary>
    /// Cached hash, with 0 meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly string title;

    private readonly elmevio.fileformat.types.erschema.EntityRef @ref;

    /// <summary>
    /// May be null; it is read through tryGetDisplayExpr.
    /// </summary>
    private readonly elmevio.fileformat.types.query.ValueExpr displayExpr;

    private RSEntityParam(string title, elmevio.fileformat.types.erschema.EntityRef @ref, elmevio.fileformat.types.query.ValueExpr displayExpr) {
      hash = 0;
      this.title = title;
      this.@ref = @ref;
      this.displayExpr = displayExpr;
    }

    /// <summary>
    /// Only title and ref are checked; null for the display expression leaves it absent.
    /// </summary>
    public static elmevio.fileformat.types.document.RSEntityParam create(string title, elmevio.fileformat.types.erschema.EntityRef @ref, elmevio.fileformat.types.query.ValueExpr displayExprOrNull) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new RSEntityParam(title, @ref, displayExprOrNull);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getRef() {
      return @ref;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr tryGetDisplayExpr() {
      return displayExpr;
    }

    public virtual elmevio.fileformat.types.document.RSEntityParam setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSEntityParam(title, @ref, displayExpr);
    }

    public virtual elmevio.fileformat.types.document.RSEntityParam setRef(elmevio.fileformat.types.erschema.EntityRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new RSEntityParam(title, @ref, displayExpr);
    }

    /// <summary>
    /// Accepts null to remove the display expression; no check is made.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSEntityParam setDisplayExpr(elmevio.fileformat.types.query.ValueExpr displayExprOrNull) {
      return new RSEntityParam(title, @ref, displayExprOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSEntityParam && eq((RSEntityParam) obj);
    }

    /// <summary>
    /// Value equality over title, ref and display expression, in that order; two records that both
    /// lack a display expression compare equal on that field.
    /// </summary>
    public virtual bool eq(RSEntityParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTitle(this, obj) && eqRef(this, obj) && eqDisplayExpr(this, obj);
    }

    private static bool eqTitle(elmevio.fileformat.types.document.RSEntityParam o1, elmevio.fileformat.types.document.RSEntityParam o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqRef(elmevio.fileformat.types.document.RSEntityParam o1, elmevio.fileformat.types.document.RSEntityParam o2) {
      elmevio.fileformat.types.erschema.EntityRef ref1 = o1.getRef();
      elmevio.fileformat.types.erschema.EntityRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqDisplayExpr(elmevio.fileformat.types.document.RSEntityParam o1, elmevio.fileformat.types.document.RSEntityParam o2) {
      elmevio.fileformat.types.query.ValueExpr displayExpr1 = o1.tryGetDisplayExpr();
      elmevio.fileformat.types.query.ValueExpr displayExpr2 = o2.tryGetDisplayExpr();
      if (displayExpr1 == null) {
        return displayExpr2 == null;
      }
      return displayExpr2 != null && displayExpr1.eq(displayExpr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("displayExpr=");
      buffer.append((object) tryGetDisplayExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Cached like the hash of the other records: TYPE_HASH XOR per-field terms, with a result of 0
    /// replaced by TYPE_HASH. title and ref are dereferenced directly because create forbids null
    /// for them, while an absent display expression adds just its field constant in place of a
    /// hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= displayExpr != null ? displayExpr.GetHashCode() + 1210261127 : 1210261127;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSEntityParam.FieldTraverser(this);
    }

    public static RSEntityParam.Constr constructor() {
      return new RSEntityParam.Constr();
    }

    /// <summary>
    /// Collects field values during construction; next is the index of the next field, and
    /// displayExprVal stays null unless a display expression is built.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef.Constr refConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr displayExprConstrOrNull;

      private string titleVal;

      private elmevio.fileformat.types.erschema.EntityRef refVal;

      private elmevio.fileformat.types.query.ValueExpr displayExprVal;

      public Constr() {
        next = 0;
        isDone = false;
        titleConstrOrNull = null;
        refConstrOrNull = null;
        displayExprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSEntityParam.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create checks title and ref again and passes the display expression
      /// through unchanged, null included.
      /// </summary>
      public virtual RSEntityParam dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSEntityParam.create(titleVal, refVal, displayExprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSEntityParam.Constr owner;

        /// <summary>
        /// Finishes field next-1. Only field 2 can be skipped, so it alone is checked for a missing
        /// builder before disposing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              owner.titleVal = owner.titleConstrOrNull.dispose().asString();
              owner.titleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.refConstrOrNull);
              owner.refVal = owner.refConstrOrNull.dispose();
              owner.refConstrOrNull = null;
              break;
            case 2 :
              if (owner.displayExprConstrOrNull != null) {
                owner.displayExprVal = owner.displayExprConstrOrNull.dispose();
                owner.displayExprConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens field owner.next (0 title, 1 ref, 2 display expression) and advances next; calling
        /// it past field 2 throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleConstrOrNull;
              break;
            case 1 :
              owner.refConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.refConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.displayExprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.displayExprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finishes the previous field and skips the next one. Only field 2 is optional, and
        /// skipping it leaves displayExprVal null; skipping any other field throws. A record
        /// without a display expression is built by nextFieldConstr, nextFieldConstr,
        /// skipNextOptField, done: the skip disposes ref and sets next to 3, and done finds no
        /// display builder to dispose.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.displayExprVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires next to be 3, meaning all three fields were opened or skipped, and then
        /// finishes the last one.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSEntityParam.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSEntityParam obj;

      /// <summary>
      /// Index 2 returns null when the display expression is absent.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSEntityParam.FieldTraverser.TitleTraverser(this);
            break;
          case 1 :
            result = obj.getRef();
            break;
          case 2 :
            result = obj.tryGetDisplayExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so none is reported as defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSEntityParam obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the title string as a simple value, because a string is not itself a traverser.
      /// </summary>
      public class TitleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSEntityParam.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTitle());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleTraverser(RSEntityParam.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

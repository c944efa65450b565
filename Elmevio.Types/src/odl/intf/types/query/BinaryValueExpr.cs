/*
 * Represents an immutable binary query expression: two operand ValueExprs, e1 and e2, joined by a
 * BinaryExprKind. create rejects null parts, and each set method returns a changed copy with a
 * fresh hash cache while the original stays as it was. Equality compares the parts in the order
 * e1, e2, kind, and the hash is computed once and cached. Constr and its FieldConstr build an
 * instance field by field in that same fixed order, while FieldTraverser exposes the fields by
 * index 0, 1 and 2 for generic schema traversal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BinaryValueExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "BinaryValueExpr";

    static BinaryValueExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 1132157925;

    /// <summary>
    /// Cached hash, with 0 meaning not yet computed, as in BinaryExprKind.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExpr e1;

    private readonly elmevio.odl.intf.types.query.ValueExpr e2;

    private readonly elmevio.odl.intf.types.query.BinaryExprKind kind;

    /// <summary>
    /// Performs no null checks; create and the three set methods check their arguments before
    /// calling it.
    /// </summary>
    private BinaryValueExpr(elmevio.odl.intf.types.query.ValueExpr e1, elmevio.odl.intf.types.query.ValueExpr e2, elmevio.odl.intf.types.query.BinaryExprKind kind) {
      hash = 0;
      this.e1 = e1;
      this.e2 = e2;
      this.kind = kind;
    }

    /// <summary>
    /// All three parts must be non-null; GetHashCode depends on this because it calls GetHashCode
    /// on each field.
    /// </summary>
    public static elmevio.odl.intf.types.query.BinaryValueExpr create(elmevio.odl.intf.types.query.ValueExpr e1, elmevio.odl.intf.types.query.ValueExpr e2, elmevio.odl.intf.types.query.BinaryExprKind kind) {
      schema.runtime.err.SchemaException.ensure(e1 != null);
      schema.runtime.err.SchemaException.ensure(e2 != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new BinaryValueExpr(e1, e2, kind);
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getE1() {
      return e1;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getE2() {
      return e2;
    }

    public virtual elmevio.odl.intf.types.query.BinaryExprKind getKind() {
      return kind;
    }

    /// <summary>
    /// Keeps e2 and kind from this instance; the copy recomputes its own hash on first use.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.BinaryValueExpr setE1(elmevio.odl.intf.types.query.ValueExpr e1) {
      schema.runtime.err.SchemaException.ensure(e1 != null);
      return new BinaryValueExpr(e1, e2, kind);
    }

    public virtual elmevio.odl.intf.types.query.BinaryValueExpr setE2(elmevio.odl.intf.types.query.ValueExpr e2) {
      schema.runtime.err.SchemaException.ensure(e2 != null);
      return new BinaryValueExpr(e1, e2, kind);
    }

    public virtual elmevio.odl.intf.types.query.BinaryValueExpr setKind(elmevio.odl.intf.types.query.BinaryExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new BinaryValueExpr(e1, e2, kind);
    }

    public override bool Equals(object obj) {
      return obj is BinaryValueExpr && eq((BinaryValueExpr) obj);
    }

    public virtual bool eq(BinaryValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in field order, so kind is compared only when both operands match; operand
      // comparison goes through ValueExpr.eq and so descends into nested expressions.
      return eqE1(this, obj) && eqE2(this, obj) && eqKind(this, obj);
    }

    /// <summary>
    /// Null-tolerant: two null operands count as equal, although create never lets a null operand
    /// in.
    /// </summary>
    private static bool eqE1(elmevio.odl.intf.types.query.BinaryValueExpr o1, elmevio.odl.intf.types.query.BinaryValueExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr e11 = o1.getE1();
      elmevio.odl.intf.types.query.ValueExpr e12 = o2.getE1();
      if (e11 == null) {
        return e12 == null;
      }
      return e12 != null && e11.eq(e12);
    }

    private static bool eqE2(elmevio.odl.intf.types.query.BinaryValueExpr o1, elmevio.odl.intf.types.query.BinaryValueExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr e21 = o1.getE2();
      elmevio.odl.intf.types.query.ValueExpr e22 = o2.getE2();
      if (e21 == null) {
        return e22 == null;
      }
      return e22 != null && e21.eq(e22);
    }

    private static bool eqKind(elmevio.odl.intf.types.query.BinaryValueExpr o1, elmevio.odl.intf.types.query.BinaryValueExpr o2) {
      elmevio.odl.intf.types.query.BinaryExprKind kind1 = o1.getKind();
      elmevio.odl.intf.types.query.BinaryExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Produces text such as {e1=..., e2=..., kind=add}, with each part shown by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("e1=");
      buffer.append((object) getE1());
      buffer.append(", ");
      buffer.append("e2=");
      buffer.append((object) getE2());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant before the XOR, so a given hash contributes
    /// differently in the e1 slot than in the e2 slot, and an expression with its operands swapped
    /// does not simply hash the same.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= e1.GetHashCode() + -1345880644;
        h ^= e2.GetHashCode() + -1345880643;
        h ^= kind.GetHashCode() + -605906716;
        // Zero is replaced by TYPE_HASH so the cached value never looks uncomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new BinaryValueExpr.FieldTraverser(this);
    }

    public static BinaryValueExpr.Constr constructor() {
      return new BinaryValueExpr.Constr();
    }

    /// <summary>
    /// Order of use: take asUntyped, call nextFieldConstr three times (e1, e2, kind) and fill each
    /// returned nested constructor, call done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to start; FieldConstr advances it from 0 through 3.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by done; dispose requires it, and a second done is rejected.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Nested constructors for the field in progress; each is set when its field starts and
      /// cleared once its value is disposed into the matching Val field.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExpr.Constr e1ConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr.Constr e2ConstrOrNull;

      private elmevio.odl.intf.types.query.BinaryExprKind.Constr kindConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr e1Val;

      private elmevio.odl.intf.types.query.ValueExpr e2Val;

      private elmevio.odl.intf.types.query.BinaryExprKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        e1ConstrOrNull = null;
        e2ConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new BinaryValueExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then checks each value for null again before building the instance.
      /// </summary>
      public virtual BinaryValueExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return BinaryValueExpr.create(e1Val, e2Val, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.BinaryValueExpr.Constr owner;

        /// <summary>
        /// Finishes the field started last (index next-1): it disposes that nested constructor into
        /// its value and clears it; -1 means no field has been started yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.e1ConstrOrNull);
              owner.e1Val = owner.e1ConstrOrNull.dispose();
              owner.e1ConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.e2ConstrOrNull);
              owner.e2Val = owner.e2ConstrOrNull.dispose();
              owner.e2ConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call finishes nothing and starts e1 (next becomes 1), the second
        /// finishes e1 and starts e2, the third finishes e2 and starts kind, and a fourth would
        /// finish kind and then throw at index 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.e1ConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.e1ConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.e2ConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.e2ConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.kindConstrOrNull = elmevio.odl.intf.types.query.BinaryExprKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so after finishing the previous field and advancing next this
        /// throws the exception built by SchemaException.err.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Throws the exception built by SchemaException.err, since the code gives none of the
        /// three fields a default value.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all three fields were started (next == 3), finishes kind through
        /// disposePrevious, and only then marks the constructor done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(BinaryValueExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.BinaryValueExpr obj;

      /// <summary>
      /// Field indices follow the order FieldConstr builds them in: 0 is e1, 1 is e2, 2 is kind,
      /// and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getE1();
            break;
          case 1 :
            result = obj.getE2();
            break;
          case 2 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, matching skipNextDefField, which accepts no defaulted
      /// fields.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(BinaryValueExpr obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Wraps a single ValueExprWithText as an immutable schema struct with one field. create and
 * setExpr pass the expression through SchemaException.ensure(expr != null) and always produce a
 * fresh instance. Constr assembles an instance through the runtime's field-constructor protocol:
 * its FieldConstr opens field 0 with nextFieldConstr, collects the child constructor's result when
 * done is called, and only then may dispose call create. FieldTraverser exposes that same field 0
 * for reading.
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
  public class RSQueryVarRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSQueryVarRef";

    static RSQueryVarRef() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and fallback when the mixed result is 0.
    /// </summary>
    private const int TYPE_HASH = 14843347;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExprWithText expr;

    private RSQueryVarRef(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      hash = 0;
      this.expr = expr;
    }

    public static elmevio.odl.intf.types.query.RSQueryVarRef create(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSQueryVarRef(expr);
    }

    public virtual elmevio.odl.intf.types.query.ValueExprWithText getExpr() {
      return expr;
    }

    /// <summary>
    /// Returns a new instance; the readonly expr of this one is left as it was.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.RSQueryVarRef setExpr(elmevio.odl.intf.types.query.ValueExprWithText expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSQueryVarRef(expr);
    }

    public override bool Equals(object obj) {
      return obj is RSQueryVarRef && eq((RSQueryVarRef) obj);
    }

    public virtual bool eq(RSQueryVarRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.RSQueryVarRef o1, elmevio.odl.intf.types.query.RSQueryVarRef o2) {
      elmevio.odl.intf.types.query.ValueExprWithText expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExprWithText expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Starts from TYPE_HASH, XORs in the expression's hash plus a fixed offset, and replaces a 0
      // result with TYPE_HASH so the cache test above stays meaningful.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSQueryVarRef.FieldTraverser(this);
    }

    public static RSQueryVarRef.Constr constructor() {
      return new RSQueryVarRef.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open; the field in progress is next - 1.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Pending child constructor for field 0, set by nextFieldConstr and cleared once
      /// disposePrevious moves its result into exprVal.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExprWithText.Constr exprConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExprWithText exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSQueryVarRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone; create then applies its own null check
      /// to exprVal.
      /// </summary>
      public virtual RSQueryVarRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSQueryVarRef.create(exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.RSQueryVarRef.Constr owner;

        private void disposePrevious() {
          // Switches on the field opened last: -1 means nextFieldConstr has not run, 0 means the
          // expression constructor is open and its result must be collected before moving on.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // next is read and advanced before the switch, so the disposePrevious of the following
          // call sees this field. Only field 0 exists; a second call throws.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.odl.intf.types.query.ValueExprWithText.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The single field is not optional, so this advances past it and then always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // Requires exactly one prior nextFieldConstr call (next == 1) and no earlier done;
          // disposePrevious then stores the expression for dispose.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSQueryVarRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.RSQueryVarRef obj;

      /// <summary>
      /// Index 0 yields the stored expression, itself a SchemaTraverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this type has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSQueryVarRef obj) {
        this.obj = obj;
      }
    }
  }
}

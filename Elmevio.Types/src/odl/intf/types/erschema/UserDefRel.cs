/*
 * Immutable pair of a Relationship and its EqConds that also takes part in the schema runtime's
 * generic traversal and construction. As a value it follows the same pattern as its siblings: a
 * null-checking create, copy-returning setters, field-wise equality and a cached hash.
 * FieldTraverser exposes the two fields by index, 0 for rel and 1 for eqConds. Constr builds an
 * instance field by field in that same order: each nextFieldConstr call finishes the previous
 * field's nested constructor and starts the next, done finishes the last one, and dispose then
 * calls create with the collected values.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserDefRel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Schema shared with MetaSchemaDatatypes, assigned in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UserDefRel";

    static UserDefRel() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -1153043937;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.Relationship rel;

    private readonly elmevio.odl.intf.types.erschema.EqConds eqConds;

    private UserDefRel(elmevio.odl.intf.types.erschema.Relationship rel, elmevio.odl.intf.types.erschema.EqConds eqConds) {
      hash = 0;
      this.rel = rel;
      this.eqConds = eqConds;
    }

    public static elmevio.odl.intf.types.erschema.UserDefRel create(elmevio.odl.intf.types.erschema.Relationship rel, elmevio.odl.intf.types.erschema.EqConds eqConds) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      schema.runtime.err.SchemaException.ensure(eqConds != null);
      return new UserDefRel(rel, eqConds);
    }

    public virtual elmevio.odl.intf.types.erschema.Relationship getRel() {
      return rel;
    }

    public virtual elmevio.odl.intf.types.erschema.EqConds getEqConds() {
      return eqConds;
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel setRel(elmevio.odl.intf.types.erschema.Relationship rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UserDefRel(rel, eqConds);
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel setEqConds(elmevio.odl.intf.types.erschema.EqConds eqConds) {
      schema.runtime.err.SchemaException.ensure(eqConds != null);
      return new UserDefRel(rel, eqConds);
    }

    public override bool Equals(object obj) {
      return obj is UserDefRel && eq((UserDefRel) obj);
    }

    public virtual bool eq(UserDefRel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRel(this, obj) && eqEqConds(this, obj);
    }

    private static bool eqRel(elmevio.odl.intf.types.erschema.UserDefRel o1, elmevio.odl.intf.types.erschema.UserDefRel o2) {
      elmevio.odl.intf.types.erschema.Relationship rel1 = o1.getRel();
      elmevio.odl.intf.types.erschema.Relationship rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    private static bool eqEqConds(elmevio.odl.intf.types.erschema.UserDefRel o1, elmevio.odl.intf.types.erschema.UserDefRel o2) {
      elmevio.odl.intf.types.erschema.EqConds eqConds1 = o1.getEqConds();
      elmevio.odl.intf.types.erschema.EqConds eqConds2 = o2.getEqConds();
      if (eqConds1 == null) {
        return eqConds2 == null;
      }
      return eqConds2 != null && eqConds1.eq(eqConds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("eqConds=");
      buffer.append((object) getEqConds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        h ^= eqConds.GetHashCode() + 340272373;
        // 0 is reserved as the empty-cache marker, so a computed 0 is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the traversal runtime to treat this value as a struct and to ask schemaStructTrav for
    /// its fields.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UserDefRel.FieldTraverser(this);
    }

    public static UserDefRel.Constr constructor() {
      return new UserDefRel.Constr();
    }

    /// <summary>
    /// Field-by-field builder. next is the index of the next field to start, and the OrNull fields
    /// hold the nested constructor of the field in progress until disposePrevious turns it into
    /// relVal or eqCondsVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.erschema.Relationship.Constr relConstrOrNull;

      private elmevio.odl.intf.types.erschema.EqConds.Constr eqCondsConstrOrNull;

      private elmevio.odl.intf.types.erschema.Relationship relVal;

      private elmevio.odl.intf.types.erschema.EqConds eqCondsVal;

      public Constr() {
        next = 0;
        isDone = false;
        relConstrOrNull = null;
        eqCondsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UserDefRel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after done has run; create then repeats the null checks on both collected
      /// values.
      /// </summary>
      public virtual UserDefRel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UserDefRel.create(relVal, eqCondsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.erschema.UserDefRel.Constr owner;

        /// <summary>
        /// Finishes the field started by the last nextFieldConstr call, which is next - 1. A value
        /// of -1 means no field has been started, 0 finishes rel and 1 finishes eqConds, and each
        /// case clears its nested constructor afterwards.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.relConstrOrNull);
              owner.relVal = owner.relConstrOrNull.dispose();
              owner.relConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.eqCondsConstrOrNull);
              owner.eqCondsVal = owner.eqCondsConstrOrNull.dispose();
              owner.eqCondsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Worked order: the first call sees next 0, finishes nothing, starts rel and leaves next
        /// at 1. The second call finishes rel, starts eqConds and leaves next at 2. A third call
        /// would reach the default branch in disposePrevious and raise an error, so a caller must
        /// switch to done after two fields.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.relConstrOrNull = elmevio.odl.intf.types.erschema.Relationship.constructor();
              result = owner.relConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.eqCondsConstrOrNull = elmevio.odl.intf.types.erschema.EqConds.constructor();
              result = owner.eqCondsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional or defaulted, so skipping either kind of field ends in an
        /// error.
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
        /// Requires both fields to have been started; with next at 2, disposePrevious finishes
        /// eqConds before isDone is set, and a second done call is refused.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UserDefRel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.erschema.UserDefRel obj;

      /// <summary>
      /// Maps index 0 to rel and 1 to eqConds, matching the order in which Constr builds them; any
      /// other index is an error.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRel();
            break;
          case 1 :
            result = obj.getEqConds();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this type is reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UserDefRel obj) {
        this.obj = obj;
      }
    }
  }
}

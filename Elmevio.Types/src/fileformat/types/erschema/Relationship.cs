/*
 * Immutable record of a relationship between two entity references, with a quantity for each side;
 * all four parts are required. create and every setter reject null and return a fresh instance, so
 * an existing Relationship never changes. The fixed field order entFrom, entTo, qtyFrom, qtyTo is
 * shared by equality, ToString, hashing, the traverser's indices 0 to 3 and the constructor's
 * sequence. Constr builds one field at a time: each nextFieldConstr closes the previous field's
 * nested constructor and opens the next. done closes the fourth field before dispose calls create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Relationship : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Relationship";

    static Relationship() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -97531304;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityRef entFrom;

    private readonly elmevio.fileformat.types.erschema.EntityRef entTo;

    private readonly elmevio.fileformat.types.erschema.RelQty qtyFrom;

    private readonly elmevio.fileformat.types.erschema.RelQty qtyTo;

    private Relationship(elmevio.fileformat.types.erschema.EntityRef entFrom, elmevio.fileformat.types.erschema.EntityRef entTo, elmevio.fileformat.types.erschema.RelQty qtyFrom, elmevio.fileformat.types.erschema.RelQty qtyTo) {
      hash = 0;
      this.entFrom = entFrom;
      this.entTo = entTo;
      this.qtyFrom = qtyFrom;
      this.qtyTo = qtyTo;
    }

    /// <summary>
    /// All four arguments are checked before construction, and a null in any of them fails its
    /// ensure check, so no partial instance is made.
    /// </summary>
    public static elmevio.fileformat.types.erschema.Relationship create(elmevio.fileformat.types.erschema.EntityRef entFrom, elmevio.fileformat.types.erschema.EntityRef entTo, elmevio.fileformat.types.erschema.RelQty qtyFrom, elmevio.fileformat.types.erschema.RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(entFrom != null);
      schema.runtime.err.SchemaException.ensure(entTo != null);
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEntFrom() {
      return entFrom;
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEntTo() {
      return entTo;
    }

    public virtual elmevio.fileformat.types.erschema.RelQty getQtyFrom() {
      return qtyFrom;
    }

    public virtual elmevio.fileformat.types.erschema.RelQty getQtyTo() {
      return qtyTo;
    }

    /// <summary>
    /// Each setter copies the other three fields into a new Relationship. Chaining setters
    /// therefore allocates one object per call.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.Relationship setEntFrom(elmevio.fileformat.types.erschema.EntityRef entFrom) {
      schema.runtime.err.SchemaException.ensure(entFrom != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    }

    public virtual elmevio.fileformat.types.erschema.Relationship setEntTo(elmevio.fileformat.types.erschema.EntityRef entTo) {
      schema.runtime.err.SchemaException.ensure(entTo != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    }

    public virtual elmevio.fileformat.types.erschema.Relationship setQtyFrom(elmevio.fileformat.types.erschema.RelQty qtyFrom) {
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    }

    public virtual elmevio.fileformat.types.erschema.Relationship setQtyTo(elmevio.fileformat.types.erschema.RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
    }

    public override bool Equals(object obj) {
      return obj is Relationship && eq((Relationship) obj);
    }

    /// <summary>
    /// The field checks short-circuit in field order, so a mismatch in entFrom skips comparing the
    /// rest.
    /// </summary>
    public virtual bool eq(Relationship obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntFrom(this, obj) && eqEntTo(this, obj) && eqQtyFrom(this, obj) && eqQtyTo(this, obj);
    }

    /// <summary>
    /// Each helper compares one field with that type's eq. The null branches only apply to null
    /// fields, which create never allows.
    /// </summary>
    private static bool eqEntFrom(elmevio.fileformat.types.erschema.Relationship o1, elmevio.fileformat.types.erschema.Relationship o2) {
      elmevio.fileformat.types.erschema.EntityRef entFrom1 = o1.getEntFrom();
      elmevio.fileformat.types.erschema.EntityRef entFrom2 = o2.getEntFrom();
      if (entFrom1 == null) {
        return entFrom2 == null;
      }
      return entFrom2 != null && entFrom1.eq(entFrom2);
    }

    private static bool eqEntTo(elmevio.fileformat.types.erschema.Relationship o1, elmevio.fileformat.types.erschema.Relationship o2) {
      elmevio.fileformat.types.erschema.EntityRef entTo1 = o1.getEntTo();
      elmevio.fileformat.types.erschema.EntityRef entTo2 = o2.getEntTo();
      if (entTo1 == null) {
        return entTo2 == null;
      }
      return entTo2 != null && entTo1.eq(entTo2);
    }

    private static bool eqQtyFrom(elmevio.fileformat.types.erschema.Relationship o1, elmevio.fileformat.types.erschema.Relationship o2) {
      elmevio.fileformat.types.erschema.RelQty qtyFrom1 = o1.getQtyFrom();
      elmevio.fileformat.types.erschema.RelQty qtyFrom2 = o2.getQtyFrom();
      if (qtyFrom1 == null) {
        return qtyFrom2 == null;
      }
      return qtyFrom2 != null && qtyFrom1.eq(qtyFrom2);
    }

    private static bool eqQtyTo(elmevio.fileformat.types.erschema.Relationship o1, elmevio.fileformat.types.erschema.Relationship o2) {
      elmevio.fileformat.types.erschema.RelQty qtyTo1 = o1.getQtyTo();
      elmevio.fileformat.types.erschema.RelQty qtyTo2 = o2.getQtyTo();
      if (qtyTo1 == null) {
        return qtyTo2 == null;
      }
      return qtyTo2 != null && qtyTo1.eq(qtyTo2);
    }

    /// <summary>
    /// Output has the form {entFrom=..., entTo=..., qtyFrom=..., qtyTo=...}, with each part
    /// rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entFrom=");
      buffer.append((object) getEntFrom());
      buffer.append(", ");
      buffer.append("entTo=");
      buffer.append((object) getEntTo());
      buffer.append(", ");
      buffer.append("qtyFrom=");
      buffer.append((object) getQtyFrom());
      buffer.append(", ");
      buffer.append("qtyTo=");
      buffer.append((object) getQtyTo());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash plus a different offset per field. The distinct
    /// offsets mean that swapping entFrom and entTo usually changes the result, whereas plain XOR
    /// would not. A zero total is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entFrom.GetHashCode() + 298420197;
        h ^= entTo.GetHashCode() + -1608625802;
        h ^= qtyFrom.GetHashCode() + -1760045008;
        h ^= qtyTo.GetHashCode() + -1597359999;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Relationship.FieldTraverser(this);
    }

    public static Relationship.Constr constructor() {
      return new Relationship.Constr();
    }

    public class Constr {
      /// <summary>
      /// Count of fields issued so far, from 0 to 4. The field at next-1 is the one whose
      /// constructor may still be open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// There is one slot per field for its nested constructor while it is open. Each slot is
      /// nulled once its value has been disposed into the matching Val field.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntityRef.Constr entFromConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef.Constr entToConstrOrNull;

      private elmevio.fileformat.types.erschema.RelQty.Constr qtyFromConstrOrNull;

      private elmevio.fileformat.types.erschema.RelQty.Constr qtyToConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef entFromVal;

      private elmevio.fileformat.types.erschema.EntityRef entToVal;

      private elmevio.fileformat.types.erschema.RelQty qtyFromVal;

      private elmevio.fileformat.types.erschema.RelQty qtyToVal;

      public Constr() {
        next = 0;
        isDone = false;
        entFromConstrOrNull = null;
        entToConstrOrNull = null;
        qtyFromConstrOrNull = null;
        qtyToConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Relationship.Constr.FieldConstr(this);
      }

      /// <summary>
      /// create re-checks that all four values are present. This holds once done has run with next
      /// == 4.
      /// </summary>
      public virtual Relationship dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Relationship.create(entFromVal, entToVal, qtyFromVal, qtyToVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.Relationship.Constr owner;

        /// <summary>
        /// Closes the field numbered next-1. Example: after the third nextFieldConstr next is 3, so
        /// the following call disposes qtyFromConstrOrNull into qtyFromVal. With next at 0 there is
        /// nothing to close, and past 4 it throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entFromConstrOrNull);
              owner.entFromVal = owner.entFromConstrOrNull.dispose();
              owner.entFromConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.entToConstrOrNull);
              owner.entToVal = owner.entToConstrOrNull.dispose();
              owner.entToConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.qtyFromConstrOrNull);
              owner.qtyFromVal = owner.qtyFromConstrOrNull.dispose();
              owner.qtyFromConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.qtyToConstrOrNull);
              owner.qtyToVal = owner.qtyToConstrOrNull.dispose();
              owner.qtyToConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Four calls are needed, in order: entFrom and entTo receive EntityRef constructors, then
        /// qtyFrom and qtyTo receive RelQty constructors. A fifth call closes qtyTo and then
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entFromConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entFromConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.entToConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entToConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.qtyFromConstrOrNull = elmevio.fileformat.types.erschema.RelQty.constructor();
              result = owner.qtyFromConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.qtyToConstrOrNull = elmevio.fileformat.types.erschema.RelQty.constructor();
              result = owner.qtyToConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping is refused: the previous field is closed and next advanced, then the call
        /// throws.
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
        /// Requires all four fields to have been issued (next == 4). It closes qtyTo, the only
        /// field still open, then marks completion. Calling it early, or a second time, fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Relationship.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.Relationship obj;

      /// <summary>
      /// Indices follow the order Constr uses. The EntityRef and RelQty values are returned
      /// directly as traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntFrom();
            break;
          case 1 :
            result = obj.getEntTo();
            break;
          case 2 :
            result = obj.getQtyFrom();
            break;
          case 3 :
            result = obj.getQtyTo();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field reports a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Relationship obj) {
        this.obj = obj;
      }
    }
  }
}

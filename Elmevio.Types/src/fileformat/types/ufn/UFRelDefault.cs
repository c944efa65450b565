/*
 * Wraps one required RelRef as an immutable record, which the schema runtime can read as a
 * one-field struct and rebuild field by field. Instances come only from create or setRel. Both
 * check rel against null, and setRel returns a new instance. Equality compares the RelRef with eq,
 * and the hash is computed on first use and kept in the hash field. To build an instance,
 * Constr.asUntyped hands out a FieldConstr: nextFieldConstr starts field 0, then done must run
 * before Constr.dispose passes the collected RelRef to create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFRelDefault : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFRelDefault";

    static UFRelDefault() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1789514535;

    /// <summary>
    /// Cached hash. The value 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.RelRef rel;

    private UFRelDefault(elmevio.fileformat.types.erschema.RelRef rel) {
      hash = 0;
      this.rel = rel;
    }

    public static elmevio.fileformat.types.ufn.UFRelDefault create(elmevio.fileformat.types.erschema.RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelDefault(rel);
    }

    public virtual elmevio.fileformat.types.erschema.RelRef getRel() {
      return rel;
    }

    public virtual elmevio.fileformat.types.ufn.UFRelDefault setRel(elmevio.fileformat.types.erschema.RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UFRelDefault(rel);
    }

    public override bool Equals(object obj) {
      return obj is UFRelDefault && eq((UFRelDefault) obj);
    }

    public virtual bool eq(UFRelDefault obj) {
      // A null argument gives false and the same reference gives true, before any field is
      // compared.
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRel(this, obj);
    }

    private static bool eqRel(elmevio.fileformat.types.ufn.UFRelDefault o1, elmevio.fileformat.types.ufn.UFRelDefault o2) {
      elmevio.fileformat.types.erschema.RelRef rel1 = o1.getRel();
      elmevio.fileformat.types.erschema.RelRef rel2 = o2.getRel();
      // Both null counts as equal and one null as unequal; otherwise RelRef.eq decides.
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed lazily: TYPE_HASH is XORed with rel's hash plus a fixed offset. If the XOR comes
      // out as 0, TYPE_HASH (-1789514535) is stored instead, because a stored 0 would make every
      // later call recompute.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFRelDefault.FieldTraverser(this);
    }

    public static UFRelDefault.Constr constructor() {
      return new UFRelDefault.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start. After field 0 has been started it is 1, which done
      /// requires.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.RelRef.Constr relConstrOrNull;

      /// <summary>
      /// Set from the field-0 constructor when disposePrevious runs; dispose passes it to create.
      /// </summary>
      private elmevio.fileformat.types.erschema.RelRef relVal;

      public Constr() {
        next = 0;
        isDone = false;
        relConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFRelDefault.Constr.FieldConstr(this);
      }

      public virtual UFRelDefault dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFRelDefault.create(relVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFRelDefault.Constr owner;

        private void disposePrevious() {
          // Switches on next - 1, the field started most recently. At -1 nothing has started yet.
          // At 0 the RelRef constructor is pending: it goes through errN, its result is stored in
          // relVal and the reference is cleared. Any higher value throws.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.relConstrOrNull);
              owner.relVal = owner.relConstrOrNull.dispose();
              owner.relConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // Finishes the previous field before advancing next, so each value is stored before the
          // next field begins. Only index 0 is valid: a second call disposes the RelRef and then
          // throws in the default branch.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.relConstrOrNull = elmevio.fileformat.types.erschema.RelRef.constructor();
              result = owner.relConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          // The type has no optional field. After finishing the pending field and advancing next,
          // this method therefore always ends in the thrown err().
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // The type has no field with a default, so this always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done is accepted once, and only after field 0 was started. It then disposes that
          // field's constructor so relVal is set before isDone lets Constr.dispose run.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFRelDefault.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFRelDefault obj;

      /// <summary>
      /// Index 0 returns the RelRef itself as the traverser for that field; every other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRel();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // Always false, since no field of this type has a default.
        return false;
      }

      public FieldTraverser(UFRelDefault obj) {
        this.obj = obj;
      }
    }
  }
}

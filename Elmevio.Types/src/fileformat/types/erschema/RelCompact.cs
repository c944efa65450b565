/*
 * Represents an immutable relationship record: two entity name strings, a RelQty for each side,
 * and optional EqConds conditions. Instances come from create, which rejects null in every field
 * except conds. Each setter returns a new instance with one field replaced. The nested Constr
 * builds an instance from a schema-driven stream of fields visited in the fixed order 0 to 4, and
 * FieldTraverser exposes the same five fields under those indices, so the two numberings must stay
 * aligned. Equality compares field by field, and the hash is computed once and cached.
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
  public class RelCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelCompact";

    static RelCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash computation, and the value stored when the computation yields zero.
    /// </summary>
    private const int TYPE_HASH = 761579626;

    /// <summary>
    /// Hash cache; 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string ent1;

    private readonly string ent2;

    private readonly elmevio.fileformat.types.erschema.RelQty qty1;

    private readonly elmevio.fileformat.types.erschema.RelQty qty2;

    /// <summary>
    /// The only field allowed to be null, meaning the relationship carries no conditions.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.EqConds conds;

    /// <summary>
    /// Performs no checks. create validates every required field, and each setter validates the one
    /// field it replaces while copying the others from an instance that was already valid.
    /// </summary>
    private RelCompact(string ent1, string ent2, elmevio.fileformat.types.erschema.RelQty qty1, elmevio.fileformat.types.erschema.RelQty qty2, elmevio.fileformat.types.erschema.EqConds conds) {
      hash = 0;
      this.ent1 = ent1;
      this.ent2 = ent2;
      this.qty1 = qty1;
      this.qty2 = qty2;
      this.conds = conds;
    }

    /// <summary>
    /// Validates the four required fields in order; condsOrNull is passed through unchecked, so
    /// null is accepted there.
    /// </summary>
    public static elmevio.fileformat.types.erschema.RelCompact create(string ent1, string ent2, elmevio.fileformat.types.erschema.RelQty qty1, elmevio.fileformat.types.erschema.RelQty qty2, elmevio.fileformat.types.erschema.EqConds condsOrNull) {
      schema.runtime.err.SchemaException.ensure(ent1 != null);
      schema.runtime.err.SchemaException.ensure(ent2 != null);
      schema.runtime.err.SchemaException.ensure(qty1 != null);
      schema.runtime.err.SchemaException.ensure(qty2 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
    }

    public virtual string getEnt1() {
      return ent1;
    }

    public virtual string getEnt2() {
      return ent2;
    }

    public virtual elmevio.fileformat.types.erschema.RelQty getQty1() {
      return qty1;
    }

    public virtual elmevio.fileformat.types.erschema.RelQty getQty2() {
      return qty2;
    }

    public virtual elmevio.fileformat.types.erschema.EqConds tryGetConds() {
      return conds;
    }

    public virtual elmevio.fileformat.types.erschema.RelCompact setEnt1(string ent1) {
      schema.runtime.err.SchemaException.ensure(ent1 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.fileformat.types.erschema.RelCompact setEnt2(string ent2) {
      schema.runtime.err.SchemaException.ensure(ent2 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.fileformat.types.erschema.RelCompact setQty1(elmevio.fileformat.types.erschema.RelQty qty1) {
      schema.runtime.err.SchemaException.ensure(qty1 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.fileformat.types.erschema.RelCompact setQty2(elmevio.fileformat.types.erschema.RelQty qty2) {
      schema.runtime.err.SchemaException.ensure(qty2 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    /// <summary>
    /// No check: passing null removes the conditions from the copy.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelCompact setConds(elmevio.fileformat.types.erschema.EqConds condsOrNull) {
      return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RelCompact && eq((RelCompact) obj);
    }

    /// <summary>
    /// Short-circuits on identity, then compares the five fields in declaration order and stops at
    /// the first difference.
    /// </summary>
    public virtual bool eq(RelCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt1(this, obj) && eqEnt2(this, obj) && eqQty1(this, obj) && eqQty2(this, obj) && eqConds(this, obj);
    }

    /// <summary>
    /// Compares by string value through StringImpl.equals rather than by reference; two nulls count
    /// as equal.
    /// </summary>
    private static bool eqEnt1(elmevio.fileformat.types.erschema.RelCompact o1, elmevio.fileformat.types.erschema.RelCompact o2) {
      string ent11 = o1.getEnt1();
      string ent12 = o2.getEnt1();
      if (ent11 == null) {
        return ent12 == null;
      }
      return ent12 != null && com.ms.vjsharp.lang.StringImpl.equals(ent11, (object) ent12);
    }

    private static bool eqEnt2(elmevio.fileformat.types.erschema.RelCompact o1, elmevio.fileformat.types.erschema.RelCompact o2) {
      string ent21 = o1.getEnt2();
      string ent22 = o2.getEnt2();
      if (ent21 == null) {
        return ent22 == null;
      }
      return ent22 != null && com.ms.vjsharp.lang.StringImpl.equals(ent21, (object) ent22);
    }

    private static bool eqQty1(elmevio.fileformat.types.erschema.RelCompact o1, elmevio.fileformat.types.erschema.RelCompact o2) {
      elmevio.fileformat.types.erschema.RelQty qty11 = o1.getQty1();
      elmevio.fileformat.types.erschema.RelQty qty12 = o2.getQty1();
      if (qty11 == null) {
        return qty12 == null;
      }
      return qty12 != null && qty11.eq(qty12);
    }

    private static bool eqQty2(elmevio.fileformat.types.erschema.RelCompact o1, elmevio.fileformat.types.erschema.RelCompact o2) {
      elmevio.fileformat.types.erschema.RelQty qty21 = o1.getQty2();
      elmevio.fileformat.types.erschema.RelQty qty22 = o2.getQty2();
      if (qty21 == null) {
        return qty22 == null;
      }
      return qty22 != null && qty21.eq(qty22);
    }

    /// <summary>
    /// conds is the field where the null branches matter. Two records without conditions compare
    /// equal here, and a record with conditions never equals one without.
    /// </summary>
    private static bool eqConds(elmevio.fileformat.types.erschema.RelCompact o1, elmevio.fileformat.types.erschema.RelCompact o2) {
      elmevio.fileformat.types.erschema.EqConds conds1 = o1.tryGetConds();
      elmevio.fileformat.types.erschema.EqConds conds2 = o2.tryGetConds();
      if (conds1 == null) {
        return conds2 == null;
      }
      return conds2 != null && conds1.eq(conds2);
    }

    /// <summary>
    /// Produces {ent1=..., ent2=..., qty1=..., qty2=..., conds=...}, with the RelQty and EqConds
    /// parts rendered by their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent1=");
      buffer.append(getEnt1());
      buffer.append(", ");
      buffer.append("ent2=");
      buffer.append(getEnt2());
      buffer.append(", ");
      buffer.append("qty1=");
      buffer.append((object) getQty1());
      buffer.append(", ");
      buffer.append("qty2=");
      buffer.append((object) getQty2());
      buffer.append(", ");
      buffer.append("conds=");
      buffer.append((object) tryGetConds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. When
    /// conds is absent, its term is the constant alone. The result is computed at most once per
    /// instance and kept in hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // ent1 and ent2 are non-null because create and the setters check them, so
        // StringImpl.hashCode always receives a string.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ent1) + -606080522;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ent2) + -606080521;
        h ^= qty1.GetHashCode() + -605717109;
        h ^= qty2.GetHashCode() + -605717108;
        h ^= conds != null ? conds.GetHashCode() + -1610448319 : -1610448319;
        // Storing TYPE_HASH instead of 0 keeps a computed result from looking like an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Presents the record to schema traversal as a struct with the five indexed fields of
    /// FieldTraverser.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RelCompact.FieldTraverser(this);
    }

    public static RelCompact.Constr constructor() {
      return new RelCompact.Constr();
    }

    /// <summary>
    /// Works as a cursor over the fields. next is the index of the field to open next. The
    /// ConstrOrNull fields hold the constructor of the field that is currently open. The Val fields
    /// collect the finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr ent1ConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ent2ConstrOrNull;

      private elmevio.fileformat.types.erschema.RelQty.Constr qty1ConstrOrNull;

      private elmevio.fileformat.types.erschema.RelQty.Constr qty2ConstrOrNull;

      private elmevio.fileformat.types.erschema.EqConds.Constr condsConstrOrNull;

      private string ent1Val;

      private string ent2Val;

      private elmevio.fileformat.types.erschema.RelQty qty1Val;

      private elmevio.fileformat.types.erschema.RelQty qty2Val;

      private elmevio.fileformat.types.erschema.EqConds condsVal;

      public Constr() {
        next = 0;
        isDone = false;
        ent1ConstrOrNull = null;
        ent2ConstrOrNull = null;
        qty1ConstrOrNull = null;
        qty2ConstrOrNull = null;
        condsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelCompact.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires FieldConstr.done to have run. create then fails for any required value that is
      /// still null.
      /// </summary>
      public virtual RelCompact dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RelCompact.create(ent1Val, ent2Val, qty1Val, qty2Val, condsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.RelCompact.Constr owner;

        /// <summary>
        /// Finalizes the field opened most recently, at index next - 1, by storing its value and
        /// clearing its constructor; with next at 0 nothing is open. Example: after fields 0, 1 and
        /// 2 are opened next is 3, so this disposes qty1ConstrOrNull into qty1Val.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.ent1ConstrOrNull);
              // Entity names arrive through generic simple constructors and are read back as
              // strings.
              owner.ent1Val = owner.ent1ConstrOrNull.dispose().asString();
              owner.ent1ConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.ent2ConstrOrNull);
              owner.ent2Val = owner.ent2ConstrOrNull.dispose().asString();
              owner.ent2ConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.qty1ConstrOrNull);
              owner.qty1Val = owner.qty1ConstrOrNull.dispose();
              owner.qty1ConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.qty2ConstrOrNull);
              owner.qty2Val = owner.qty2ConstrOrNull.dispose();
              owner.qty2ConstrOrNull = null;
              break;
            case 4 :
              // The conds constructor can be missing because skipNextOptField moves past field 4
              // without opening one. In that case condsVal has already been set to null.
              if (owner.condsConstrOrNull != null) {
                owner.condsVal = owner.condsConstrOrNull.dispose();
                owner.condsConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening field next, then advances next. Each field
        /// therefore gets at most one constructor, and fields are finished strictly in order.
        /// Asking for a field beyond 4 fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.ent1ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ent1ConstrOrNull;
              break;
            case 1 :
              owner.ent2ConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ent2ConstrOrNull;
              break;
            case 2 :
              owner.qty1ConstrOrNull = elmevio.fileformat.types.erschema.RelQty.constructor();
              result = owner.qty1ConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.qty2ConstrOrNull = elmevio.fileformat.types.erschema.RelQty.constructor();
              result = owner.qty2ConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.condsConstrOrNull = elmevio.fileformat.types.erschema.EqConds.constructor();
              result = owner.condsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only conds, index 4, is optional, and skipping it records null. For any other index the
        /// call fails after next has already advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 4 :
              owner.condsVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, so this always fails, matching FieldTraverser.isDefault,
        /// which reports false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to have been opened or skipped, so next must be 5. It then
        /// finalizes field 4 if it was opened. done may run only once.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RelCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the same field numbering: 0 ent1, 1 ent2, 2 qty1, 3 qty2, 4 conds. Any other
    /// index fails.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.RelCompact obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RelCompact.FieldTraverser.Ent1Traverser(this);
            break;
          case 1 :
            result = new RelCompact.FieldTraverser.Ent2Traverser(this);
            break;
          case 2 :
            // RelQty and EqConds are SchemaTraversers themselves and are returned directly, while
            // the strings need wrapper traversers.
            result = obj.getQty1();
            break;
          case 3 :
            result = obj.getQty2();
            break;
          case 4 :
            // Yields null when the record has no conditions.
            result = obj.tryGetConds();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RelCompact obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps ent1 as a simple string value, reading it through the owning traverser's record at
      /// each call.
      /// </summary>
      public class Ent1Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.RelCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEnt1());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Ent1Traverser(RelCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as Ent1Traverser, but for ent2.
      /// </summary>
      public class Ent2Traverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.RelCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEnt2());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public Ent2Traverser(RelCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Pairs an EntityRef with a ValueExpr condition in an immutable value and connects it to the
 * schema runtime. FieldTraverser returns both fields directly as traversers, field 0 the entity
 * and field 1 the condition, because both are schema objects themselves. Constr builds an instance
 * field by field: FieldConstr hands out an EntityRef constructor and then a ValueExpr constructor,
 * finishing each when the next is requested or done is called. dispose then passes the collected
 * values to create. Setters return new instances and never change the receiver.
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
  public class WhereDomain : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "WhereDomain";

    static WhereDomain() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = -234709909;

    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef entity;

    private readonly elmevio.odl.intf.types.query.ValueExpr condition;

    /// <summary>
    /// Private so that every instance is made by create or a setter, both of which reject a null
    /// entity or a null condition.
    /// </summary>
    private WhereDomain(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.ValueExpr condition) {
      hash = 0;
      this.entity = entity;
      this.condition = condition;
    }

    public static elmevio.odl.intf.types.query.WhereDomain create(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.ValueExpr condition) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereDomain(entity, condition);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getCondition() {
      return condition;
    }

    /// <summary>
    /// Returns a copy with the new entity and the current condition.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.WhereDomain setEntity(elmevio.odl.intf.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new WhereDomain(entity, condition);
    }

    /// <summary>
    /// Returns a copy with the new condition and the current entity.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.WhereDomain setCondition(elmevio.odl.intf.types.query.ValueExpr condition) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new WhereDomain(entity, condition);
    }

    public override bool Equals(object obj) {
      // Objects of any other type, and null, are unequal without reaching eq.
      return obj is WhereDomain && eq((WhereDomain) obj);
    }

    public virtual bool eq(WhereDomain obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity short-cuts the comparison. Otherwise the entity must match first and then the
      // condition.
      return eqEntity(this, obj) && eqCondition(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.query.WhereDomain o1, elmevio.odl.intf.types.query.WhereDomain o2) {
      elmevio.odl.intf.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.odl.intf.types.erschema.EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      // Each side is compared with its own type's eq. Two nulls are equal and a single null is
      // unequal.
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqCondition(elmevio.odl.intf.types.query.WhereDomain o1, elmevio.odl.intf.types.query.WhereDomain o2) {
      elmevio.odl.intf.types.query.ValueExpr condition1 = o1.getCondition();
      elmevio.odl.intf.types.query.ValueExpr condition2 = o2.getCondition();
      if (condition1 == null) {
        return condition2 == null;
      }
      return condition2 != null && condition1.eq(condition2);
    }

    /// <summary>
    /// The output looks like {entity=..., condition=...}, using each field's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("condition=");
      buffer.append((object) getCondition());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Computed once: TYPE_HASH XOR (entity hash + one constant) XOR (condition hash + another).
      // A 0 result is replaced by TYPE_HASH so the cache sentinel keeps working.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= condition.GetHashCode() + -97590837;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new WhereDomain.FieldTraverser(this);
    }

    public static WhereDomain.Constr constructor() {
      return new WhereDomain.Constr();
    }

    /// <summary>
    /// next is the index of the next field to start. Each ...ConstrOrNull field holds the open
    /// sub-constructor of the field in progress, and each ...Val field holds a finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.erschema.EntityRef.Constr entityConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr.Constr conditionConstrOrNull;

      private elmevio.odl.intf.types.erschema.EntityRef entityVal;

      private elmevio.odl.intf.types.query.ValueExpr conditionVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        conditionConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new WhereDomain.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create rechecks both values for null.
      /// </summary>
      public virtual WhereDomain dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return WhereDomain.create(entityVal, conditionVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.WhereDomain.Constr owner;

        private void disposePrevious() {
          // next - 1 selects the open field: -1 means none has started yet, 0 is the entity and 1
          // is the condition. Clearing the slot after dispose leaves nothing open.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityConstrOrNull);
              owner.entityVal = owner.entityConstrOrNull.dispose();
              owner.entityConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.conditionConstrOrNull);
              owner.conditionVal = owner.conditionConstrOrNull.dispose();
              owner.conditionConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: call one (next 0) returns an EntityRef constructor and sets next to 1. Call two
        /// finishes the entity, returns a ValueExpr constructor and sets next to 2. A third call
        /// finishes the condition and then throws, because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entityConstrOrNull = elmevio.odl.intf.types.erschema.EntityRef.constructor();
              result = owner.entityConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.conditionConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.conditionConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finishes the open field and advances, then throws a SchemaException; neither field can
        /// be skipped this way.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws; no field of this struct has a default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs both fields started and done not yet called. It finishes the condition, the last
        /// open field, and marks the owner ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(WhereDomain.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.WhereDomain obj;

      /// <summary>
      /// Index 0 yields the entity and index 1 the condition, each returned as its own traverser;
      /// any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntity();
            break;
          case 1 :
            result = obj.getCondition();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Both fields are always reported as non-default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(WhereDomain obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Immutable wrapper around a single non-null EqConds value, with generic read and build access for
 * the schema runtime. Everything delegates to that one field: equality calls EqConds.eq, hashing
 * uses its GetHashCode, and ToString appends it as an object. Constr handles field 0 by opening an
 * EqConds constructor and handing out its untyped view. On done it disposes that constructor into
 * condsVal so that dispose can call create. Traversal returns the EqConds itself as field 0.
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
  public class RelSQLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelSQLMapping";

    static RelSQLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -922841991;

    /// <summary>
    /// Lazily filled hash cache, where 0 means unset.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EqConds conds;

    private RelSQLMapping(elmevio.fileformat.types.erschema.EqConds conds) {
      hash = 0;
      this.conds = conds;
    }

    public static elmevio.fileformat.types.erschema.RelSQLMapping create(elmevio.fileformat.types.erschema.EqConds conds) {
      schema.runtime.err.SchemaException.ensure(conds != null);
      return new RelSQLMapping(conds);
    }

    public virtual elmevio.fileformat.types.erschema.EqConds getConds() {
      return conds;
    }

    /// <summary>
    /// Produces a new mapping and leaves this one as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.RelSQLMapping setConds(elmevio.fileformat.types.erschema.EqConds conds) {
      schema.runtime.err.SchemaException.ensure(conds != null);
      return new RelSQLMapping(conds);
    }

    public override bool Equals(object obj) {
      return obj is RelSQLMapping && eq((RelSQLMapping) obj);
    }

    public virtual bool eq(RelSQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqConds(this, obj);
    }

    /// <summary>
    /// Compares the conditions structurally through EqConds.eq rather than by reference. Both sides
    /// are non-null for instances made through create.
    /// </summary>
    private static bool eqConds(elmevio.fileformat.types.erschema.RelSQLMapping o1, elmevio.fileformat.types.erschema.RelSQLMapping o2) {
      elmevio.fileformat.types.erschema.EqConds conds1 = o1.getConds();
      elmevio.fileformat.types.erschema.EqConds conds2 = o2.getConds();
      if (conds1 == null) {
        return conds2 == null;
      }
      return conds2 != null && conds1.eq(conds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("conds=");
      buffer.append((object) getConds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Combines TYPE_HASH with the conds hash plus a fixed per-field offset. A zero result is
    /// replaced by TYPE_HASH so that the 0 "unset" marker stays distinct.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= conds.GetHashCode() + -1610448319;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RelSQLMapping.FieldTraverser(this);
    }

    public static RelSQLMapping.Constr constructor() {
      return new RelSQLMapping.Constr();
    }

    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Typed constructor for conds while it is being filled. It is kept here so it can be
      /// disposed later, and cleared afterwards.
      /// </summary>
      private elmevio.fileformat.types.erschema.EqConds.Constr condsConstrOrNull;

      private elmevio.fileformat.types.erschema.EqConds condsVal;

      public Constr() {
        next = 0;
        isDone = false;
        condsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelSQLMapping.Constr.FieldConstr(this);
      }

      public virtual RelSQLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RelSQLMapping.create(condsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.RelSQLMapping.Constr owner;

        /// <summary>
        /// next-1 names the field issued last. At -1 there is nothing to close. At 0 the nested
        /// EqConds constructor is disposed into condsVal and the slot cleared. Anything else
        /// throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.condsConstrOrNull);
              owner.condsVal = owner.condsConstrOrNull.dispose();
              owner.condsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// next is advanced before the sub-constructor is created, so the following disposePrevious
        /// sees next-1 == 0 and collects conds. The caller receives only the untyped view.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.condsConstrOrNull = elmevio.fileformat.types.erschema.EqConds.constructor();
              result = owner.condsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping is refused: the previous field is closed and the counter advanced, then the
        /// call throws.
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
        /// Valid only after conds has been issued (next == 1). It closes conds and marks the
        /// builder complete, which dispose requires.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RelSQLMapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.RelSQLMapping obj;

      /// <summary>
      /// EqConds is itself a schema traverser, so the stored value is returned as it is, without a
      /// wrapper.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getConds();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RelSQLMapping obj) {
        this.obj = obj;
      }
    }
  }
}

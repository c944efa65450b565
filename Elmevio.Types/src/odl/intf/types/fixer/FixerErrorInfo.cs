/*
 * Holds an immutable pair of a query fixer message and the location of the error, and requires
 * both parts to be non-null when it is built. The setters return a fresh instance instead of
 * changing this one, and the hash is computed lazily and cached in a field. Schema-driven code
 * reads an instance through FieldTraverser, which exposes the two fields at index 0 and 1. It
 * builds one through Constr, filled field by field via the untyped FieldConstr and then turned
 * into an instance by dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FixerErrorInfo : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to the shared MetaSchemaDatatypes schema, not to a schema
    /// specific to this type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FixerErrorInfo";

    static FixerErrorInfo() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 1135132052;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet (see GetHashCode).
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.fixer.QueryFixerMsg msg;

    private readonly elmevio.odl.intf.types.fixer.FixerErrorLocation location;

    private FixerErrorInfo(elmevio.odl.intf.types.fixer.QueryFixerMsg msg, elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      hash = 0;
      this.msg = msg;
      this.location = location;
    }

    /// <summary>
    /// Every instance passes through here or a setter, since the constructor is private. Both
    /// values are required to be non-null, so getMsg and getLocation return non-null values.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.FixerErrorInfo create(elmevio.odl.intf.types.fixer.QueryFixerMsg msg, elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      schema.runtime.err.SchemaException.ensure(msg != null);
      schema.runtime.err.SchemaException.ensure(location != null);
      return new FixerErrorInfo(msg, location);
    }

    public virtual elmevio.odl.intf.types.fixer.QueryFixerMsg getMsg() {
      return msg;
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorLocation getLocation() {
      return location;
    }

    /// <summary>
    /// Builds a new instance with the replaced message and the current location; this instance is
    /// unchanged, so callers must use the return value.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo setMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
      schema.runtime.err.SchemaException.ensure(msg != null);
      return new FixerErrorInfo(msg, location);
    }

    public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo setLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation location) {
      schema.runtime.err.SchemaException.ensure(location != null);
      return new FixerErrorInfo(msg, location);
    }

    public override bool Equals(object obj) {
      return obj is FixerErrorInfo && eq((FixerErrorInfo) obj);
    }

    /// <summary>
    /// Structural equality: the same reference short-circuits to true; otherwise both message and
    /// location must match by their own eq.
    /// </summary>
    public virtual bool eq(FixerErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMsg(this, obj) && eqLocation(this, obj);
    }

    /// <summary>
    /// Two null messages count as equal and one null as unequal; otherwise QueryFixerMsg.eq
    /// decides.
    /// </summary>
    private static bool eqMsg(elmevio.odl.intf.types.fixer.FixerErrorInfo o1, elmevio.odl.intf.types.fixer.FixerErrorInfo o2) {
      elmevio.odl.intf.types.fixer.QueryFixerMsg msg1 = o1.getMsg();
      elmevio.odl.intf.types.fixer.QueryFixerMsg msg2 = o2.getMsg();
      if (msg1 == null) {
        return msg2 == null;
      }
      return msg2 != null && msg1.eq(msg2);
    }

    private static bool eqLocation(elmevio.odl.intf.types.fixer.FixerErrorInfo o1, elmevio.odl.intf.types.fixer.FixerErrorInfo o2) {
      elmevio.odl.intf.types.fixer.FixerErrorLocation location1 = o1.getLocation();
      elmevio.odl.intf.types.fixer.FixerErrorLocation location2 = o2.getLocation();
      if (location1 == null) {
        return location2 == null;
      }
      return location2 != null && location1.eq(location2);
    }

    /// <summary>
    /// Renders as {msg=..., location=...} using each part's ToString; with a filter location the
    /// tail reads location=filter}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("msg=");
      buffer.append((object) getMsg());
      buffer.append(", ");
      buffer.append("location=");
      buffer.append((object) getLocation());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes TYPE_HASH with each field's hash plus a fixed offset and caches the result. A computed
    /// 0 is stored as TYPE_HASH so the cached 0 keeps meaning "not computed" and the work is not
    /// repeated; immutability keeps the cached value valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= msg.GetHashCode() + 1227382833;
        h ^= location.GetHashCode() + 401659141;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FixerErrorInfo.FieldTraverser(this);
    }

    public static FixerErrorInfo.Constr constructor() {
      return new FixerErrorInfo.Constr();
    }

    /// <summary>
    /// Mutable builder for schema readers. Fields must be supplied in order, msg (index 0) then
    /// location (index 1). next holds the index of the next field to start, and isDone records that
    /// FieldConstr.done has run.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-builder of the field being filled; set when the field is started and cleared once its
      /// value is moved into msgVal or locationVal.
      /// </summary>
      private elmevio.odl.intf.types.fixer.QueryFixerMsg.Constr msgConstrOrNull;

      private elmevio.odl.intf.types.fixer.FixerErrorLocation.Constr locationConstrOrNull;

      private elmevio.odl.intf.types.fixer.QueryFixerMsg msgVal;

      private elmevio.odl.intf.types.fixer.FixerErrorLocation locationVal;

      public Constr() {
        next = 0;
        isDone = false;
        msgConstrOrNull = null;
        locationConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FixerErrorInfo.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Usable only after done; create then requires both collected values to be non-null.
      /// </summary>
      public virtual FixerErrorInfo dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FixerErrorInfo.create(msgVal, locationVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.FixerErrorInfo.Constr owner;

        /// <summary>
        /// Finishes the field started last (index next - 1): disposes its sub-builder into the
        /// value field and clears it. With next at 0 nothing was started yet, and indexes past 1
        /// are rejected.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.msgConstrOrNull);
              owner.msgVal = owner.msgConstrOrNull.dispose();
              owner.msgConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.locationConstrOrNull);
              owner.locationVal = owner.locationConstrOrNull.dispose();
              owner.locationConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then starts the one at next. Trace: the first call finishes
        /// nothing, returns the msg builder and sets next to 1. The second stores msgVal, returns
        /// the location builder and sets next to 2. A third would store locationVal and then throw
        /// at field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.msgConstrOrNull = elmevio.odl.intf.types.fixer.QueryFixerMsg.constructor();
              result = owner.msgConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.locationConstrOrNull = elmevio.odl.intf.types.fixer.FixerErrorLocation.constructor();
              result = owner.locationConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping throws, after closing the previous field and
        /// advancing next.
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
        /// Allowed once, and only after both fields were started (next == 2). It stores the
        /// location value through disposePrevious before marking the builder done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FixerErrorInfo.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.FixerErrorInfo obj;

      /// <summary>
      /// Index 0 yields the message and 1 the location, each itself a traverser; any other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getMsg();
            break;
          case 1 :
            result = obj.getLocation();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, since neither field has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FixerErrorInfo obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Holds an immutable pair of AttributeFixerMsg parts, attr1 and attr2, and connects it to the
 * schema runtime for reading and building. create and each set method reject a null part, and the
 * set methods return a new object. Equality and hashing both defer to the two parts, and the hash
 * is cached after the first call. Building goes through Constr and its FieldConstr, which hand out
 * one AttributeFixerMsg builder per field in order and collect each part when the next is
 * requested or done is called. Reading returns the part objects themselves as field traversers.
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
  public class JoinFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "JoinFixerMsg";

    static JoinFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1667970039;

    /// <summary>
    /// Lazy hash cache in which zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1;

    private readonly elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2;

    private JoinFixerMsg(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1, elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      hash = 0;
      this.attr1 = attr1;
      this.attr2 = attr2;
    }

    /// <summary>
    /// Rejects null for either part, so instances from here, from the set methods and from
    /// Constr.dispose all have both parts set.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.JoinFixerMsg create(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1, elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      schema.runtime.err.SchemaException.ensure(attr1 != null);
      schema.runtime.err.SchemaException.ensure(attr2 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg getAttr1() {
      return attr1;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg getAttr2() {
      return attr2;
    }

    /// <summary>
    /// Returns a new instance with attr1 replaced; the receiver keeps its old part.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg setAttr1(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1) {
      schema.runtime.err.SchemaException.ensure(attr1 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    /// <summary>
    /// Returns a new instance with attr2 replaced; null is rejected as in create.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg setAttr2(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      schema.runtime.err.SchemaException.ensure(attr2 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    public override bool Equals(object obj) {
      return obj is JoinFixerMsg && eq((JoinFixerMsg) obj);
    }

    /// <summary>
    /// Compares the parts with AttributeFixerMsg.eq, so two distinct instances holding equal parts
    /// are equal.
    /// </summary>
    public virtual bool eq(JoinFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttr1(this, obj) && eqAttr2(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls match, a null against a non-null does not, and otherwise
    /// AttributeFixerMsg.eq decides.
    /// </summary>
    private static bool eqAttr1(elmevio.odl.intf.types.fixer.JoinFixerMsg o1, elmevio.odl.intf.types.fixer.JoinFixerMsg o2) {
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr11 = o1.getAttr1();
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr12 = o2.getAttr1();
      if (attr11 == null) {
        return attr12 == null;
      }
      return attr12 != null && attr11.eq(attr12);
    }

    private static bool eqAttr2(elmevio.odl.intf.types.fixer.JoinFixerMsg o1, elmevio.odl.intf.types.fixer.JoinFixerMsg o2) {
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr21 = o1.getAttr2();
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr22 = o2.getAttr2();
      if (attr21 == null) {
        return attr22 == null;
      }
      return attr22 != null && attr21.eq(attr22);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attr1=");
      // The cast to object makes each part appear through its own string form.
      buffer.append((object) getAttr1());
      buffer.append(", ");
      buffer.append("attr2=");
      buffer.append((object) getAttr2());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Cached on the first call. The parts' hashes are called directly, which relies on create
    /// having rejected null parts.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two offsets differ by one, so equal attr1 and attr2 hashes do not cancel to zero in
        // the XOR.
        h ^= attr1.GetHashCode() + -1612140272;
        h ^= attr2.GetHashCode() + -1612140271;
        // Zero marks an empty cache, so a zero mix is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new traverser on each call, pointing at this immutable value.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new JoinFixerMsg.FieldTraverser(this);
    }

    public static JoinFixerMsg.Constr constructor() {
      return new JoinFixerMsg.Constr();
    }

    /// <summary>
    /// Single-use builder driven by FieldConstr. It nests one AttributeFixerMsg builder per field.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Count of field builders handed out so far, from 0 to 2.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Holds the field builder still being filled, and is set to null once its part is collected.
      /// </summary>
      private elmevio.odl.intf.types.fixer.AttributeFixerMsg.Constr attr1ConstrOrNull;

      private elmevio.odl.intf.types.fixer.AttributeFixerMsg.Constr attr2ConstrOrNull;

      /// <summary>
      /// Finished parts, which stay null until collected. The create call in dispose rejects a null
      /// part.
      /// </summary>
      private elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1Val;

      private elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2Val;

      public Constr() {
        next = 0;
        isDone = false;
        attr1ConstrOrNull = null;
        attr2ConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new JoinFixerMsg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. done required both builders to be handed out and
      /// collected the second one, so both parts are present when create checks them.
      /// </summary>
      public virtual JoinFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return JoinFixerMsg.create(attr1Val, attr2Val);
      }

      /// <summary>
      /// Struct view of Constr that the schema runtime calls field by field.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.JoinFixerMsg.Constr owner;

        /// <summary>
        /// Collects the part whose builder was handed out last, at owner.next - 1. A value of -1
        /// means none yet, 0 stores attr1 and 1 stores attr2. The nested builder's dispose gives
        /// the finished AttributeFixerMsg directly.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.attr1ConstrOrNull);
              owner.attr1Val = owner.attr1ConstrOrNull.dispose();
              owner.attr1ConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attr2ConstrOrNull);
              owner.attr2Val = owner.attr2ConstrOrNull.dispose();
              owner.attr2ConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: the first call returns attr1's builder and sets next to 1. The second call
        /// collects attr1, returns attr2's builder and sets next to 2. A third call collects attr2
        /// and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.attr1ConstrOrNull = elmevio.odl.intf.types.fixer.AttributeFixerMsg.constructor();
              // The runtime gets the nested builder's untyped view, while the typed Constr is kept
              // here so its value can be collected later.
              result = owner.attr1ConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attr2ConstrOrNull = elmevio.odl.intf.types.fixer.AttributeFixerMsg.constructor();
              result = owner.attr2ConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Ends in a SchemaException in every case, after collecting the pending part and raising
        /// next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws; no field here has a default to skip to.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// One-time close: it requires that done has not run and that both builders were handed
        /// out, then collects attr2.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(JoinFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct, with fields in the same order that Constr fills them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.JoinFixerMsg obj;

      /// <summary>
      /// Fields 0 and 1 return the AttributeFixerMsg parts themselves, which are schema traversers
      /// in their own right. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getAttr1();
            break;
          case 1 :
            result = obj.getAttr2();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(JoinFixerMsg obj) {
        this.obj = obj;
      }
    }
  }
}

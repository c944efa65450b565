/*
 * Holds an immutable record of an integer position and two rows, begin and end, and exposes it to
 * the schema runtime for reading and building. create and the setters reject null rows and return
 * new instances, so a value never changes after it is made. FieldTraverser walks the fields by
 * index 0, 1, 2 and wraps the int in a PosTraverser, because a plain int is not a traverser.
 * Constr fills the fields in the same order, taking pos from a SimpleConstr and each row from its
 * own RSIterRow constructor, and builds the result through create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIterCondSel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSIterCondSel";

    static RSIterCondSel() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1748825759;

    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed, so each new instance starts at 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Any int is accepted here; only the two rows carry a non-null rule.
    /// </summary>
    private readonly int pos;

    private readonly elmevio.fileformat.types.document.RSIterRow begin;

    private readonly elmevio.fileformat.types.document.RSIterRow end;

    private RSIterCondSel(int pos, elmevio.fileformat.types.document.RSIterRow begin, elmevio.fileformat.types.document.RSIterRow end) {
      hash = 0;
      this.pos = pos;
      this.begin = begin;
      this.end = end;
    }

    /// <summary>
    /// Only begin and end are tested for null, since pos is an int and has nothing to rule out.
    /// Every instance therefore holds two non-null rows.
    /// </summary>
    public static elmevio.fileformat.types.document.RSIterCondSel create(int pos, elmevio.fileformat.types.document.RSIterRow begin, elmevio.fileformat.types.document.RSIterRow end) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(begin != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSIterCondSel(pos, begin, end);
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual elmevio.fileformat.types.document.RSIterRow getBegin() {
      return begin;
    }

    public virtual elmevio.fileformat.types.document.RSIterRow getEnd() {
      return end;
    }

    /// <summary>
    /// Returns a copy with a new pos that shares begin and end with this instance; the copy
    /// computes its own hash on first use.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSIterCondSel setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSIterCondSel(pos, begin, end);
    }

    public virtual elmevio.fileformat.types.document.RSIterCondSel setBegin(elmevio.fileformat.types.document.RSIterRow begin) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      return new RSIterCondSel(pos, begin, end);
    }

    public virtual elmevio.fileformat.types.document.RSIterCondSel setEnd(elmevio.fileformat.types.document.RSIterRow end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSIterCondSel(pos, begin, end);
    }

    public override bool Equals(object obj) {
      return obj is RSIterCondSel && eq((RSIterCondSel) obj);
    }

    public virtual bool eq(RSIterCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // pos is compared as a plain int before either row, so the rows' eq methods run only when
      // the positions match.
      return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
    }

    private static bool eqPos(elmevio.fileformat.types.document.RSIterCondSel o1, elmevio.fileformat.types.document.RSIterCondSel o2) {
      return o1.getPos() == o2.getPos();
    }

    private static bool eqBegin(elmevio.fileformat.types.document.RSIterCondSel o1, elmevio.fileformat.types.document.RSIterCondSel o2) {
      elmevio.fileformat.types.document.RSIterRow begin1 = o1.getBegin();
      elmevio.fileformat.types.document.RSIterRow begin2 = o2.getBegin();
      if (begin1 == null) {
        return begin2 == null;
      }
      return begin2 != null && begin1.eq(begin2);
    }

    private static bool eqEnd(elmevio.fileformat.types.document.RSIterCondSel o1, elmevio.fileformat.types.document.RSIterCondSel o2) {
      elmevio.fileformat.types.document.RSIterRow end1 = o1.getEnd();
      elmevio.fileformat.types.document.RSIterRow end2 = o2.getEnd();
      if (end1 == null) {
        return end2 == null;
      }
      return end2 != null && end1.eq(end2);
    }

    /// <summary>
    /// Yields text such as {pos=5, begin=..., end=...}, with pos appended as a number and each row
    /// through its own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("begin=");
      buffer.append((object) getBegin());
      buffer.append(", ");
      buffer.append("end=");
      buffer.append((object) getEnd());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// pos enters the mix directly as an int plus its offset, while the rows contribute their own
    /// hash codes. begin and end use different offsets, so swapping two distinct rows usually
    /// changes the result. A mix of 0 is replaced by TYPE_HASH so the not-computed marker stays
    /// distinct.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pos + 1227385604;
        h ^= begin.GetHashCode() + -1611676327;
        h ^= end.GetHashCode() + 1227374987;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSIterCondSel.FieldTraverser(this);
    }

    public static RSIterCondSel.Constr constructor() {
      return new RSIterCondSel.Constr();
    }

    /// <summary>
    /// Builds an RSIterCondSel field by field. next counts the fields started (0 to 3), the
    /// ConstrOrNull slots hold the constructor of the field in progress, and the Val slots hold
    /// finished values. The sequence is asUntyped, then three nextFieldConstr calls, then done,
    /// then dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr posConstrOrNull;

      private elmevio.fileformat.types.document.RSIterRow.Constr beginConstrOrNull;

      private elmevio.fileformat.types.document.RSIterRow.Constr endConstrOrNull;

      /// <summary>
      /// Receives the position once the field 0 SimpleConstr is closed, and stays 0 until then.
      /// </summary>
      private int posVal;

      private elmevio.fileformat.types.document.RSIterRow beginVal;

      private elmevio.fileformat.types.document.RSIterRow endVal;

      public Constr() {
        next = 0;
        isDone = false;
        posConstrOrNull = null;
        beginConstrOrNull = null;
        endConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSIterCondSel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; the collected values go through create, which rechecks the rows.
      /// </summary>
      public virtual RSIterCondSel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSIterCondSel.create(posVal, beginVal, endVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSIterCondSel.Constr owner;

        /// <summary>
        /// Closes the field opened last, found as next - 1. With next at 1, the pos SimpleConstr is
        /// disposed and read with asInt. With next at 2 or 3, the begin or end row constructor is
        /// disposed into its Val slot. Each slot is cleared once its value is taken.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose().asInt();
              owner.posConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.beginConstrOrNull);
              owner.beginVal = owner.beginConstrOrNull.dispose();
              owner.beginConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.endConstrOrNull);
              owner.endVal = owner.endConstrOrNull.dispose();
              owner.endConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Field 0 hands out the SimpleConstr directly, because a simple value needs no struct
        /// wrapper. Fields 1 and 2 each get the untyped view of their own fresh RSIterRow
        /// constructor. A fourth call closes end and then throws with next already at 4.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.posConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.posConstrOrNull;
              break;
            case 1 :
              owner.beginConstrOrNull = elmevio.fileformat.types.document.RSIterRow.constructor();
              result = owner.beginConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.endConstrOrNull = elmevio.fileformat.types.document.RSIterRow.constructor();
              result = owner.endConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so skipping throws after the previous field is closed and the
        /// counter advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this throws at once.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields opened and no earlier done, then closes end before flagging
        /// completion; two opened fields fail the next == 3 check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSIterCondSel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index 0 gives a PosTraverser, and indexes 1 and 2 give the begin and end rows themselves.
    /// This order must stay aligned with FieldConstr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSIterCondSel obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSIterCondSel.FieldTraverser.PosTraverser(this);
            break;
          case 1 :
            result = obj.getBegin();
            break;
          case 2 :
            result = obj.getEnd();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// False for every index, since none of the three fields has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSIterCondSel obj) {
        this.obj = obj;
      }

      /// <summary>
      /// A new instance is made on each tryGetField(0) call. It reads pos only when asked, through
      /// the owning FieldTraverser's record.
      /// </summary>
      public class PosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSIterCondSel.FieldTraverser owner;

        /// <summary>
        /// Wraps the int in a SimpleVal via createInt on every call; nothing is cached.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getPos());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PosTraverser(RSIterCondSel.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

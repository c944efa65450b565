/*
 * Holds an immutable pair of RSSelPtr values, begin and end. create and the setters check both for
 * null, and the setters return a new instance. Begin is field 0 and end is field 1, an order
 * shared by the builder in Constr.FieldConstr and by FieldTraverser. To build one, call
 * nextFieldConstr twice, fill each returned constructor, then call done(). dispose() finally
 * passes the two finished values to create.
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
  public class RSNormalCondSel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSNormalCondSel";

    static RSNormalCondSel() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -216720848;

    /// <summary>
    /// Cached hash code. 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSSelPtr begin;

    private readonly elmevio.fileformat.types.document.RSSelPtr end;

    /// <summary>
    /// Does no null checks itself. create and the setters do them first.
    /// </summary>
    private RSNormalCondSel(elmevio.fileformat.types.document.RSSelPtr begin, elmevio.fileformat.types.document.RSSelPtr end) {
      hash = 0;
      this.begin = begin;
      this.end = end;
    }

    public static elmevio.fileformat.types.document.RSNormalCondSel create(elmevio.fileformat.types.document.RSSelPtr begin, elmevio.fileformat.types.document.RSSelPtr end) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSNormalCondSel(begin, end);
    }

    public virtual elmevio.fileformat.types.document.RSSelPtr getBegin() {
      return begin;
    }

    public virtual elmevio.fileformat.types.document.RSSelPtr getEnd() {
      return end;
    }

    /// <summary>
    /// Returns a new selection with begin replaced and end carried over unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSNormalCondSel setBegin(elmevio.fileformat.types.document.RSSelPtr begin) {
      schema.runtime.err.SchemaException.ensure(begin != null);
      return new RSNormalCondSel(begin, end);
    }

    public virtual elmevio.fileformat.types.document.RSNormalCondSel setEnd(elmevio.fileformat.types.document.RSSelPtr end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSNormalCondSel(begin, end);
    }

    public override bool Equals(object obj) {
      return obj is RSNormalCondSel && eq((RSNormalCondSel) obj);
    }

    public virtual bool eq(RSNormalCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares begin first and compares end only if begin matches.
      return eqBegin(this, obj) && eqEnd(this, obj);
    }

    /// <summary>
    /// Two null pointers count as equal and a single null counts as different. Otherwise
    /// RSSelPtr.eq decides. eqEnd follows the same pattern.
    /// </summary>
    private static bool eqBegin(elmevio.fileformat.types.document.RSNormalCondSel o1, elmevio.fileformat.types.document.RSNormalCondSel o2) {
      elmevio.fileformat.types.document.RSSelPtr begin1 = o1.getBegin();
      elmevio.fileformat.types.document.RSSelPtr begin2 = o2.getBegin();
      if (begin1 == null) {
        return begin2 == null;
      }
      return begin2 != null && begin1.eq(begin2);
    }

    private static bool eqEnd(elmevio.fileformat.types.document.RSNormalCondSel o1, elmevio.fileformat.types.document.RSNormalCondSel o2) {
      elmevio.fileformat.types.document.RSSelPtr end1 = o1.getEnd();
      elmevio.fileformat.types.document.RSSelPtr end2 = o2.getEnd();
      if (end1 == null) {
        return end2 == null;
      }
      return end2 != null && end1.eq(end2);
    }

    /// <summary>
    /// Produces text of the form "{begin=B, end=E}", using each pointer's own string.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("begin=");
      buffer.append((object) getBegin());
      buffer.append(", ");
      buffer.append("end=");
      buffer.append((object) getEnd());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash gets its own constant added before the XOR, so equal begin and end
    /// pointers do not cancel to zero. A total of 0 becomes TYPE_HASH so that the cache marker is
    /// never stored.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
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
      return new RSNormalCondSel.FieldTraverser(this);
    }

    public static RSNormalCondSel.Constr constructor() {
      return new RSNormalCondSel.Constr();
    }

    /// <summary>
    /// next counts the fields started so far, from 0 to 2. The ...ConstrOrNull fields hold the
    /// constructor still being filled, and the ...Val fields hold finished pointers.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSSelPtr.Constr beginConstrOrNull;

      private elmevio.fileformat.types.document.RSSelPtr.Constr endConstrOrNull;

      private elmevio.fileformat.types.document.RSSelPtr beginVal;

      private elmevio.fileformat.types.document.RSSelPtr endVal;

      public Constr() {
        next = 0;
        isDone = false;
        beginConstrOrNull = null;
        endConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSNormalCondSel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done(). create re-checks that both pointers are non-null.
      /// </summary>
      public virtual RSNormalCondSel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSNormalCondSel.create(beginVal, endVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSNormalCondSel.Constr owner;

        /// <summary>
        /// owner.next - 1 is the field started last. After the first nextFieldConstr call next is
        /// 1, so begin is finished on the next step. At done() next is 2, so end is finished. At -1
        /// nothing has been started yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.beginConstrOrNull);
              owner.beginVal = owner.beginConstrOrNull.dispose();
              owner.beginConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.endConstrOrNull);
              owner.endVal = owner.endConstrOrNull.dispose();
              owner.endConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, starts field number next and advances next. A third call
        /// leaves next at 3 and throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.beginConstrOrNull = elmevio.fileformat.types.document.RSSelPtr.constructor();
              result = owner.beginConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.endConstrOrNull = elmevio.fileformat.types.document.RSSelPtr.constructor();
              result = owner.endConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Advances and then throws, because neither begin nor end may be left out.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, which matches FieldTraverser.isDefault always returning
        /// false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started (next == 2) and done() not to have run yet. It
        /// then finishes end, the field still in progress.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSNormalCondSel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSNormalCondSel obj;

      /// <summary>
      /// Index 0 returns begin and index 1 returns end, the same numbering the builder uses. Any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getBegin();
            break;
          case 1 :
            result = obj.getEnd();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSNormalCondSel obj) {
        this.obj = obj;
      }
    }
  }
}

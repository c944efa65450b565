/*
 * Models an immutable margin made of four Length values: left, right, top and bottom. create and
 * each setter require a non-null length, and the setters return a new instance instead of changing
 * this one. The fields are numbered 0 left, 1 right, 2 top and 3 bottom. Constr.FieldConstr builds
 * them one after another in that order, and FieldTraverser reads them back by the same index.
 * Equality compares the sides pairwise through Length.eq, and the hash is computed once and
 * cached.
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
  public class RSMargin : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSMargin";

    static RSMargin() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -172554417;

    /// <summary>
    /// Cached hash code. 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.@base.Length left;

    private readonly elmevio.fileformat.types.@base.Length right;

    private readonly elmevio.fileformat.types.@base.Length top;

    private readonly elmevio.fileformat.types.@base.Length bottom;

    /// <summary>
    /// Does no null checks itself. create and the setters check before calling it.
    /// </summary>
    private RSMargin(elmevio.fileformat.types.@base.Length left, elmevio.fileformat.types.@base.Length right, elmevio.fileformat.types.@base.Length top, elmevio.fileformat.types.@base.Length bottom) {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    public static elmevio.fileformat.types.document.RSMargin create(elmevio.fileformat.types.@base.Length left, elmevio.fileformat.types.@base.Length right, elmevio.fileformat.types.@base.Length top, elmevio.fileformat.types.@base.Length bottom) {
      schema.runtime.err.SchemaException.ensure(left != null);
      schema.runtime.err.SchemaException.ensure(right != null);
      schema.runtime.err.SchemaException.ensure(top != null);
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new RSMargin(left, right, top, bottom);
    }

    public virtual elmevio.fileformat.types.@base.Length getLeft() {
      return left;
    }

    public virtual elmevio.fileformat.types.@base.Length getRight() {
      return right;
    }

    public virtual elmevio.fileformat.types.@base.Length getTop() {
      return top;
    }

    public virtual elmevio.fileformat.types.@base.Length getBottom() {
      return bottom;
    }

    /// <summary>
    /// Returns a new margin with only left replaced. The other three lengths carry over, and this
    /// instance keeps its readonly values.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSMargin setLeft(elmevio.fileformat.types.@base.Length left) {
      schema.runtime.err.SchemaException.ensure(left != null);
      return new RSMargin(left, right, top, bottom);
    }

    public virtual elmevio.fileformat.types.document.RSMargin setRight(elmevio.fileformat.types.@base.Length right) {
      schema.runtime.err.SchemaException.ensure(right != null);
      return new RSMargin(left, right, top, bottom);
    }

    public virtual elmevio.fileformat.types.document.RSMargin setTop(elmevio.fileformat.types.@base.Length top) {
      schema.runtime.err.SchemaException.ensure(top != null);
      return new RSMargin(left, right, top, bottom);
    }

    public virtual elmevio.fileformat.types.document.RSMargin setBottom(elmevio.fileformat.types.@base.Length bottom) {
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new RSMargin(left, right, top, bottom);
    }

    public override bool Equals(object obj) {
      return obj is RSMargin && eq((RSMargin) obj);
    }

    public virtual bool eq(RSMargin obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first side that differs, checking in field order left, right, top, bottom.
      return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// Two null lengths count as equal and a single null counts as different. Otherwise Length.eq
    /// decides. The same pattern is repeated for the other three sides.
    /// </summary>
    private static bool eqLeft(elmevio.fileformat.types.document.RSMargin o1, elmevio.fileformat.types.document.RSMargin o2) {
      elmevio.fileformat.types.@base.Length left1 = o1.getLeft();
      elmevio.fileformat.types.@base.Length left2 = o2.getLeft();
      if (left1 == null) {
        return left2 == null;
      }
      return left2 != null && left1.eq(left2);
    }

    private static bool eqRight(elmevio.fileformat.types.document.RSMargin o1, elmevio.fileformat.types.document.RSMargin o2) {
      elmevio.fileformat.types.@base.Length right1 = o1.getRight();
      elmevio.fileformat.types.@base.Length right2 = o2.getRight();
      if (right1 == null) {
        return right2 == null;
      }
      return right2 != null && right1.eq(right2);
    }

    private static bool eqTop(elmevio.fileformat.types.document.RSMargin o1, elmevio.fileformat.types.document.RSMargin o2) {
      elmevio.fileformat.types.@base.Length top1 = o1.getTop();
      elmevio.fileformat.types.@base.Length top2 = o2.getTop();
      if (top1 == null) {
        return top2 == null;
      }
      return top2 != null && top1.eq(top2);
    }

    private static bool eqBottom(elmevio.fileformat.types.document.RSMargin o1, elmevio.fileformat.types.document.RSMargin o2) {
      elmevio.fileformat.types.@base.Length bottom1 = o1.getBottom();
      elmevio.fileformat.types.@base.Length bottom2 = o2.getBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    /// <summary>
    /// Produces text of the form "{left=L, right=R, top=T, bottom=B}", where each letter is that
    /// Length's own string.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("left=");
      buffer.append((object) getLeft());
      buffer.append(", ");
      buffer.append("right=");
      buffer.append((object) getRight());
      buffer.append(", ");
      buffer.append("top=");
      buffer.append((object) getTop());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append((object) getBottom());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each side's hash gets its own constant added before the XOR. Without that, the same length
    /// on two sides would XOR to zero and drop out of the result. A total of 0 is replaced by
    /// TYPE_HASH so that the "not computed" marker is never stored.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= left.GetHashCode() + -605881001;
        h ^= right.GetHashCode() + -1596780852;
        h ^= top.GetHashCode() + 1227389445;
        h ^= bottom.GetHashCode() + 1587274619;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSMargin.FieldTraverser(this);
    }

    public static RSMargin.Constr constructor() {
      return new RSMargin.Constr();
    }

    /// <summary>
    /// Builder state. next counts how many fields have been started. Each ...ConstrOrNull holds the
    /// nested constructor of a field still in progress, and each ...Val holds a finished length.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.@base.Length.Constr leftConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr rightConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr topConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr bottomConstrOrNull;

      private elmevio.fileformat.types.@base.Length leftVal;

      private elmevio.fileformat.types.@base.Length rightVal;

      private elmevio.fileformat.types.@base.Length topVal;

      private elmevio.fileformat.types.@base.Length bottomVal;

      public Constr() {
        next = 0;
        isDone = false;
        leftConstrOrNull = null;
        rightConstrOrNull = null;
        topConstrOrNull = null;
        bottomConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSMargin.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Passing the finished values through create repeats the non-null checks on all four
      /// lengths.
      /// </summary>
      public virtual RSMargin dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSMargin.create(leftVal, rightVal, topVal, bottomVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSMargin.Constr owner;

        /// <summary>
        /// owner.next - 1 is the index of the field started last. It is -1 before any field was
        /// started, so there is nothing to finish. Otherwise that field's constructor is disposed
        /// into its value and cleared. For example, after the second nextFieldConstr call next is
        /// 2, so this finishes right (index 1).
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.leftConstrOrNull);
              owner.leftVal = owner.leftConstrOrNull.dispose();
              owner.leftConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.rightConstrOrNull);
              owner.rightVal = owner.rightConstrOrNull.dispose();
              owner.rightConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.topConstrOrNull);
              owner.topVal = owner.topConstrOrNull.dispose();
              owner.topConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.bottomConstrOrNull);
              owner.bottomVal = owner.bottomConstrOrNull.dispose();
              owner.bottomConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then starts the field at index next and advances next. A
        /// fifth call still raises next to 5 before the default branch throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.leftConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.leftConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.rightConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.rightConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.topConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.topConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.bottomConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.bottomConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Advances past the field and then throws, because none of the four lengths may be left
        /// out.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, which matches FieldTraverser.isDefault returning false for
        /// every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all four fields were started (next == 4) and that done() has not run yet.
        /// It then finishes bottom, which is still in progress.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSMargin.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSMargin obj;

      /// <summary>
      /// Uses the same 0–3 order as the builder. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getLeft();
            break;
          case 1 :
            result = obj.getRight();
            break;
          case 2 :
            result = obj.getTop();
            break;
          case 3 :
            result = obj.getBottom();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSMargin obj) {
        this.obj = obj;
      }
    }
  }
}

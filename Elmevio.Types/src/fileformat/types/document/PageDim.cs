/*
 * Holds an immutable page size made of a width and a height, both Length, plus an RSPageOrient,
 * all required non-null. The set methods return copies with one field replaced. Equality and the
 * cached hash cover all three fields. FieldTraverser hands the fields to the schema runtime at
 * indexes 0, 1 and 2, and Constr rebuilds a value in the same order. Each nextFieldConstr call
 * finishes the previous field's nested constructor before starting the next. done finishes the
 * third field, and dispose creates the PageDim.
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
  public class PageDim : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PageDim";

    static PageDim() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of GetHashCode, and the value it stores instead when the mix comes to zero.
    /// </summary>
    private const int TYPE_HASH = 861078361;

    /// <summary>
    /// Cached hash. Zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.@base.Length width;

    private readonly elmevio.fileformat.types.@base.Length height;

    private readonly elmevio.fileformat.types.document.RSPageOrient orient;

    private PageDim(elmevio.fileformat.types.@base.Length width, elmevio.fileformat.types.@base.Length height, elmevio.fileformat.types.document.RSPageOrient orient) {
      hash = 0;
      this.width = width;
      this.height = height;
      this.orient = orient;
    }

    /// <summary>
    /// All three parts must be non-null, because GetHashCode dereferences each of them without a
    /// check.
    /// </summary>
    public static elmevio.fileformat.types.document.PageDim create(elmevio.fileformat.types.@base.Length width, elmevio.fileformat.types.@base.Length height, elmevio.fileformat.types.document.RSPageOrient orient) {
      schema.runtime.err.SchemaException.ensure(width != null);
      schema.runtime.err.SchemaException.ensure(height != null);
      schema.runtime.err.SchemaException.ensure(orient != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.fileformat.types.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.fileformat.types.@base.Length getHeight() {
      return height;
    }

    public virtual elmevio.fileformat.types.document.RSPageOrient getOrient() {
      return orient;
    }

    /// <summary>
    /// Only the width changes. Height and orientation are carried into the new instance, and this
    /// one stays as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.document.PageDim setWidth(elmevio.fileformat.types.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.fileformat.types.document.PageDim setHeight(elmevio.fileformat.types.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.fileformat.types.document.PageDim setOrient(elmevio.fileformat.types.document.RSPageOrient orient) {
      schema.runtime.err.SchemaException.ensure(orient != null);
      return new PageDim(width, height, orient);
    }

    public override bool Equals(object obj) {
      return obj is PageDim && eq((PageDim) obj);
    }

    /// <summary>
    /// Identity short-circuits. Otherwise width, height and orientation must each match by their
    /// own eq, checked in that order and stopping at the first difference.
    /// </summary>
    public virtual bool eq(PageDim obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj);
    }

    /// <summary>
    /// Null on both sides counts as equal. Otherwise Length.eq decides.
    /// </summary>
    private static bool eqWidth(elmevio.fileformat.types.document.PageDim o1, elmevio.fileformat.types.document.PageDim o2) {
      elmevio.fileformat.types.@base.Length width1 = o1.getWidth();
      elmevio.fileformat.types.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.fileformat.types.document.PageDim o1, elmevio.fileformat.types.document.PageDim o2) {
      elmevio.fileformat.types.@base.Length height1 = o1.getHeight();
      elmevio.fileformat.types.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    private static bool eqOrient(elmevio.fileformat.types.document.PageDim o1, elmevio.fileformat.types.document.PageDim o2) {
      elmevio.fileformat.types.document.RSPageOrient orient1 = o1.getOrient();
      elmevio.fileformat.types.document.RSPageOrient orient2 = o2.getOrient();
      if (orient1 == null) {
        return orient2 == null;
      }
      return orient2 != null && orient1.eq(orient2);
    }

    /// <summary>
    /// Gives {width=..., height=..., orient=...}, with each part shown through its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append((object) getHeight());
      buffer.append(", ");
      buffer.append("orient=");
      buffer.append((object) getOrient());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixed once and cached. Each field hash, plus its own offset, is XORed into TYPE_HASH. If
    /// width and height had equal hashes, a plain XOR would drop both, but their different offsets
    /// keep them from cancelling outright. A zero outcome is replaced by TYPE_HASH so the
    /// zero-means-unset check stays valid.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        h ^= orient.GetHashCode() + 1961882005;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// The index order width, height, orient is the order Constr expects.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PageDim.FieldTraverser(this);
    }

    public static PageDim.Constr constructor() {
      return new PageDim.Constr();
    }

    /// <summary>
    /// Builder. next counts the nested field constructors started so far. The *ConstrOrNull fields
    /// hold the constructor in progress, and the *Val fields collect finished values until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.@base.Length.Constr widthConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr heightConstrOrNull;

      private elmevio.fileformat.types.document.RSPageOrient.Constr orientConstrOrNull;

      private elmevio.fileformat.types.@base.Length widthVal;

      private elmevio.fileformat.types.@base.Length heightVal;

      private elmevio.fileformat.types.document.RSPageOrient orientVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
        heightConstrOrNull = null;
        orientConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PageDim.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. create repeats the null checks on the collected values.
      /// </summary>
      public virtual PageDim dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PageDim.create(widthVal, heightVal, orientVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.PageDim.Constr owner;

        /// <summary>
        /// Finishes the field started last, chosen by next-1: -1 means none has started, 0 stores
        /// width, 1 stores height, and 2 stores orient. Each nested constructor reference is
        /// cleared once its value is stored.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.widthConstrOrNull);
              owner.widthVal = owner.widthConstrOrNull.dispose();
              owner.widthConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.heightConstrOrNull);
              owner.heightVal = owner.heightConstrOrNull.dispose();
              owner.heightConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.orientConstrOrNull);
              owner.orientVal = owner.orientConstrOrNull.dispose();
              owner.orientConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: calls with next at 0, 1 and 2 return Length, Length and RSPageOrient
        /// constructors, each call first storing the previous field. A fourth call stores orient
        /// and then throws, because index 3 has no field.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.widthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.widthConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.heightConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.heightConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.orientConstrOrNull = elmevio.fileformat.types.document.RSPageOrient.constructor();
              result = owner.orientConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping fields is not supported for this type: both skip methods throw.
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
        /// Accepts a single call, and only after all three fields were started (next == 3).
        /// Finishing the third field here is what sets orientVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PageDim.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.PageDim obj;

      /// <summary>
      /// Each field is itself a SchemaTraverser, so it is returned directly. Any other index
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getWidth();
            break;
          case 1 :
            result = obj.getHeight();
            break;
          case 2 :
            result = obj.getOrient();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no field as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PageDim obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * An immutable two-field record: a moreData flag and a non-null TreeDataLimitsArray of children.
 * The schema runtime builds it field by field through Constr and walks it as a struct through
 * FieldTraverser. Fields must be supplied in the fixed order moreData (index 0) and then children
 * (index 1); both are required and neither can be skipped. Every setter returns a new instance.
 * The hash code is computed lazily and cached in the only mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArrDataLimits : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ArrDataLimits";

    static ArrDataLimits() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for the hash mix, and also the value stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 9953667;

    /// <summary>
    /// Zero means "not yet computed"; GetHashCode fills it on first use and keeps it non-zero from
    /// then on.
    /// </summary>
    private int hash;

    private readonly bool moreData;

    private readonly elmevio.fileformat.types.datatypes.TreeDataLimitsArray children;

    private ArrDataLimits(bool moreData, elmevio.fileformat.types.datatypes.TreeDataLimitsArray children) {
      hash = 0;
      this.moreData = moreData;
      this.children = children;
    }

    /// <summary>
    /// The only public way to make an instance from values; it rejects a null children array, so
    /// getChildren on any instance built here is non-null.
    /// </summary>
    public static elmevio.fileformat.types.datatypes.ArrDataLimits create(bool moreData, elmevio.fileformat.types.datatypes.TreeDataLimitsArray children) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(children != null);
      return new ArrDataLimits(moreData, children);
    }

    public virtual bool getMoreData() {
      return moreData;
    }

    public virtual elmevio.fileformat.types.datatypes.TreeDataLimitsArray getChildren() {
      return children;
    }

    /// <summary>
    /// Returns a copy with the flag changed and the same children reference; the receiver is not
    /// modified.
    /// </summary>
    public virtual elmevio.fileformat.types.datatypes.ArrDataLimits setMoreData(bool moreData) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ArrDataLimits(moreData, children);
    }

    /// <summary>
    /// Same non-null rule as create, so a setter cannot bring in a null children array.
    /// </summary>
    public virtual elmevio.fileformat.types.datatypes.ArrDataLimits setChildren(elmevio.fileformat.types.datatypes.TreeDataLimitsArray children) {
      schema.runtime.err.SchemaException.ensure(children != null);
      return new ArrDataLimits(moreData, children);
    }

    public override bool Equals(object obj) {
      return obj is ArrDataLimits && eq((ArrDataLimits) obj);
    }

    public virtual bool eq(ArrDataLimits obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMoreData(this, obj) && eqChildren(this, obj);
    }

    private static bool eqMoreData(elmevio.fileformat.types.datatypes.ArrDataLimits o1, elmevio.fileformat.types.datatypes.ArrDataLimits o2) {
      return o1.getMoreData() == o2.getMoreData();
    }

    /// <summary>
    /// Null is handled on both sides, so two instances with null children compare equal. Otherwise
    /// comparison is delegated to the children array's eq.
    /// </summary>
    private static bool eqChildren(elmevio.fileformat.types.datatypes.ArrDataLimits o1, elmevio.fileformat.types.datatypes.ArrDataLimits o2) {
      elmevio.fileformat.types.datatypes.TreeDataLimitsArray children1 = o1.getChildren();
      elmevio.fileformat.types.datatypes.TreeDataLimitsArray children2 = o2.getChildren();
      if (children1 == null) {
        return children2 == null;
      }
      return children2 != null && children1.eq(children2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("moreData=");
      buffer.append(getMoreData());
      buffer.append(", ");
      buffer.append("children=");
      buffer.append((object) getChildren());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Lazy and cached. Because a computed zero is replaced by TYPE_HASH, the cache can never be
    /// mistaken for "not computed" and recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two constants are bitwise complements of each other, so the flag changes every bit
        // of this term.
        h ^= !moreData ? 1718803984 : -1718803985;
        // Uses children.GetHashCode directly, which relies on children being non-null, as create
        // and setChildren enforce.
        h ^= children.GetHashCode() + 160142159;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ArrDataLimits.FieldTraverser(this);
    }

    public static ArrDataLimits.Constr constructor() {
      return new ArrDataLimits.Constr();
    }

    /// <summary>
    /// next counts the field constructors handed out so far (0, 1 or 2). The OrNull fields hold the
    /// one still pending, and the Val fields hold the values already taken from them.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr moreDataConstrOrNull;

      private elmevio.fileformat.types.datatypes.TreeDataLimitsArray.Constr childrenConstrOrNull;

      private bool moreDataVal;

      private elmevio.fileformat.types.datatypes.TreeDataLimitsArray childrenVal;

      public Constr() {
        next = 0;
        isDone = false;
        moreDataConstrOrNull = null;
        childrenConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ArrDataLimits.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; it goes through create, so the children-not-null check is applied
      /// again.
      /// </summary>
      public virtual ArrDataLimits dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ArrDataLimits.create(moreDataVal, childrenVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.datatypes.ArrDataLimits.Constr owner;

        /// <summary>
        /// Looks at the field handed out last (next - 1). With -1, nothing has been handed out yet.
        /// With 0, the bool is taken from the moreData constructor. With 1, the children array is
        /// taken. The pending constructor is cleared after it is consumed.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.moreDataConstrOrNull);
              owner.moreDataVal = owner.moreDataConstrOrNull.dispose().asBool();
              owner.moreDataConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.childrenConstrOrNull);
              owner.childrenVal = owner.childrenConstrOrNull.dispose();
              owner.childrenConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call has next = 0, consumes nothing and returns a SimpleConstr for
        /// moreData, leaving next = 1. The second call stores moreDataVal and returns the children
        /// constructor, leaving next = 2. A third call stores childrenVal and then throws in the
        /// default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.moreDataConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.moreDataConstrOrNull;
              break;
            case 1 :
              owner.childrenConstrOrNull = elmevio.fileformat.types.datatypes.TreeDataLimitsArray.constructor();
              result = owner.childrenConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this struct is optional, so a skip always ends in an error after the pending
        /// field has been consumed.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so there is nothing to skip to.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been requested (next == 2). It then stores the pending
        /// children value, which is why dispose can only succeed after this.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ArrDataLimits.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.datatypes.ArrDataLimits obj;

      /// <summary>
      /// Index 0 wraps the bool in a MoreDataTraverser. Index 1 returns the children array itself,
      /// since that type is already a traverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ArrDataLimits.FieldTraverser.MoreDataTraverser(this);
            break;
          case 1 :
            result = obj.getChildren();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so no field is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ArrDataLimits obj) {
        this.obj = obj;
      }

      public class MoreDataTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.datatypes.ArrDataLimits.FieldTraverser owner;

        /// <summary>
        /// The flag is read from the owning object on each call, wrapped as a bool SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getMoreData());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public MoreDataTraverser(ArrDataLimits.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

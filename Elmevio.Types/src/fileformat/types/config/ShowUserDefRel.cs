/*
 * Holds an immutable pair of flags, showSeparateFolder and showInEntity, and connects it to the
 * schema runtime in both directions. Values come from create or from the set methods, which return
 * a new instance and leave the receiver unchanged. FieldTraverser lets the runtime read the two
 * flags by index as boolean simple values. Constr, through its FieldConstr view, lets the runtime
 * build an instance field by field in index order and then collect it with dispose. Equality and
 * the cached hash code depend on the two flags alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowUserDefRel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from MetaSchemaConfiguration.SCHEMA, so this type
    /// reports the same schema object as XMLFile and Zoom.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ShowUserDefRel";

    static ShowUserDefRel() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 1740554492;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; the flags it is built from are
    /// readonly, so a cached value never goes stale.
    /// </summary>
    private int hash;

    private readonly bool showSeparateFolder;

    private readonly bool showInEntity;

    /// <summary>
    /// Private, so instances come only from create, the set methods or Constr.dispose; hash starts
    /// at 0 so the first GetHashCode call computes it.
    /// </summary>
    private ShowUserDefRel(bool showSeparateFolder, bool showInEntity) {
      hash = 0;
      this.showSeparateFolder = showSeparateFolder;
      this.showInEntity = showInEntity;
    }

    public static elmevio.fileformat.types.config.ShowUserDefRel create(bool showSeparateFolder, bool showInEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUserDefRel(showSeparateFolder, showInEntity);
    }

    public virtual bool getShowSeparateFolder() {
      return showSeparateFolder;
    }

    public virtual bool getShowInEntity() {
      return showInEntity;
    }

    /// <summary>
    /// Returns a new instance with only this flag replaced and the other copied, so callers must
    /// keep the return value; for example create(false, true).setShowSeparateFolder(true) yields
    /// {showSeparateFolder=true, showInEntity=true}.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUserDefRel(showSeparateFolder, showInEntity);
    }

    /// <summary>
    /// Same copy-on-set rule as setShowSeparateFolder, replacing only showInEntity and carrying
    /// showSeparateFolder over.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ShowUserDefRel setShowInEntity(bool showInEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUserDefRel(showSeparateFolder, showInEntity);
    }

    public override bool Equals(object obj) {
      // A null or any object that is not a ShowUserDefRel fails the is test and gives false;
      // everything else is decided by eq, which must stay consistent with GetHashCode.
      return obj is ShowUserDefRel && eq((ShowUserDefRel) obj);
    }

    /// <summary>
    /// Returns false on null and true on the same reference before comparing the two flags one by
    /// one.
    /// </summary>
    public virtual bool eq(ShowUserDefRel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqShowSeparateFolder(this, obj) && eqShowInEntity(this, obj);
    }

    private static bool eqShowSeparateFolder(elmevio.fileformat.types.config.ShowUserDefRel o1, elmevio.fileformat.types.config.ShowUserDefRel o2) {
      return o1.getShowSeparateFolder() == o2.getShowSeparateFolder();
    }

    private static bool eqShowInEntity(elmevio.fileformat.types.config.ShowUserDefRel o1, elmevio.fileformat.types.config.ShowUserDefRel o2) {
      return o1.getShowInEntity() == o2.getShowInEntity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("showSeparateFolder=");
      buffer.append(getShowSeparateFolder());
      buffer.append(", ");
      buffer.append("showInEntity=");
      buffer.append(getShowInEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each flag XORs in one of two constants that are bitwise complements of each other. Because
    /// of that, (true, false) and (false, true) produce the same hash, which is allowed because eq
    /// still tells them apart.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !showSeparateFolder ? 1713414369 : -1713414370;
        h ^= !showInEntity ? 51794730 : -51794731;
        // A computed 0 is replaced by TYPE_HASH, so 0 keeps meaning not computed and the value is
        // not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a struct, which goes together with schemaStructTrav below returning
    /// its field view.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ShowUserDefRel.FieldTraverser(this);
    }

    /// <summary>
    /// Each build needs a fresh Constr, because a Constr keeps its progress in next and isDone and
    /// cannot be reset.
    /// </summary>
    public static ShowUserDefRel.Constr constructor() {
      return new ShowUserDefRel.Constr();
    }

    /// <summary>
    /// Collects field values for a build driven by the runtime: call asUntyped, call
    /// nextFieldConstr for field 0 and fill it, call nextFieldConstr for field 1 and fill it, call
    /// done, then call dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of field constructors handed out so far, from 0 to 2; next - 1 is the field whose
      /// SimpleConstr is still open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set only by done; dispose refuses to build until it is true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Non-null only between nextFieldConstr handing it out and disposePrevious reading its
      /// value.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr showSeparateFolderConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showInEntityConstrOrNull;

      /// <summary>
      /// Plain values read out of the SimpleConstrs; they stay false until disposePrevious sets
      /// them.
      /// </summary>
      private bool showSeparateFolderVal;

      private bool showInEntityVal;

      public Constr() {
        next = 0;
        isDone = false;
        showSeparateFolderConstrOrNull = null;
        showInEntityConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a new FieldConstr, but every one of them shares this Constr's state, so
      /// two views advance the same counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ShowUserDefRel.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Passes the collected values through create, so a built value takes the same path as one
      /// created directly.
      /// </summary>
      public virtual ShowUserDefRel dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ShowUserDefRel.create(showSeparateFolderVal, showInEntityVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.ShowUserDefRel.Constr owner;

        /// <summary>
        /// Closes the constructor of the field handed out last, stores its boolean and drops the
        /// reference. It does nothing while next is 0 and throws if next - 1 is outside 0..1.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.showSeparateFolderConstrOrNull);
              owner.showSeparateFolderVal = owner.showSeparateFolderConstrOrNull.dispose().asBool();
              owner.showSeparateFolderConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.showInEntityConstrOrNull);
              owner.showInEntityVal = owner.showInEntityConstrOrNull.dispose().asBool();
              owner.showInEntityConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call closes nothing, returns field 0's constructor and sets next to 1.
        /// The second call stores field 0's flag, returns field 1's constructor and sets next to 2.
        /// A third call stores field 1's flag and then throws, because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.showSeparateFolderConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showSeparateFolderConstrOrNull;
              break;
            case 1 :
              owner.showInEntityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showInEntityConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping a field of either kind ends in a SchemaException, so the only way through is to
        /// supply both fields.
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
        /// Rejects a second done and any call made before both fields were handed out. It then
        /// closes field 1, so its flag is stored before isDone lets dispose build.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ShowUserDefRel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one instance by field index, with 0 for showSeparateFolder and 1 for
    /// showInEntity; any other index throws. Each tryGetField call creates a new child traverser
    /// that reads through obj when asked.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.ShowUserDefRel obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ShowUserDefRel.FieldTraverser.ShowSeparateFolderTraverser(this);
            break;
          case 1 :
            result = new ShowUserDefRel.FieldTraverser.ShowInEntityTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, so no field is reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ShowUserDefRel obj) {
        this.obj = obj;
      }

      public class ShowSeparateFolderTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUserDefRel.FieldTraverser owner;

        /// <summary>
        /// Wraps the current flag in a boolean SimpleVal on each call, reaching the instance
        /// through the owning FieldTraverser.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowSeparateFolder());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowSeparateFolderTraverser(ShowUserDefRel.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ShowInEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUserDefRel.FieldTraverser owner;

        /// <summary>
        /// Same as ShowSeparateFolderTraverser, for showInEntity.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowInEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowInEntityTraverser(ShowUserDefRel.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Defines SchemaPrivileges, an immutable pair of a currGroup (GroupOption) and privilegeGroups
 * (PrivilegeGroups), both required. Values come from create or from copy-on-write setters that
 * swap one part; both paths reject null parts. The nested Constr builds a value incrementally: its
 * FieldConstr opens a child constructor for currGroup and then for privilegeGroups, finalising
 * each one when the next step begins. done then closes the last field, and dispose hands both
 * results to create. FieldTraverser exposes the same two fields by index so generic code can walk
 * the structure.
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
  /// <summary>
  /// Every instance passes through create, a set method or Constr.dispose, so both parts are always
  /// non-null.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SchemaPrivileges : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SchemaPrivileges";

    static SchemaPrivileges() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for the hash mix, and the replacement used when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -2089721725;

    /// <summary>
    /// Cached hash; 0 marks it as not yet computed, so the first GetHashCode call fills it in.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.GroupOption currGroup;

    private readonly elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups;

    /// <summary>
    /// Only the checked entry points call this; it sets the cache to 0 so a copied instance does
    /// not inherit another value's hash.
    /// </summary>
    private SchemaPrivileges(elmevio.fileformat.types.erschema.GroupOption currGroup, elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups) {
      hash = 0;
      this.currGroup = currGroup;
      this.privilegeGroups = privilegeGroups;
    }

    /// <summary>
    /// Both ensure checks run before construction, so GetHashCode can call GetHashCode on either
    /// field without a null test.
    /// </summary>
    public static elmevio.fileformat.types.erschema.SchemaPrivileges create(elmevio.fileformat.types.erschema.GroupOption currGroup, elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups) {
      schema.runtime.err.SchemaException.ensure(currGroup != null);
      schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    public virtual elmevio.fileformat.types.erschema.GroupOption getCurrGroup() {
      return currGroup;
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroups getPrivilegeGroups() {
      return privilegeGroups;
    }

    /// <summary>
    /// Returns a new value with currGroup replaced and privilegeGroups shared; the receiver is left
    /// as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.SchemaPrivileges setCurrGroup(elmevio.fileformat.types.erschema.GroupOption currGroup) {
      schema.runtime.err.SchemaException.ensure(currGroup != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    /// <summary>
    /// Mirror of setCurrGroup for privilegeGroups.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.SchemaPrivileges setPrivilegeGroups(elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups) {
      schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
      return new SchemaPrivileges(currGroup, privilegeGroups);
    }

    /// <summary>
    /// Yields false for null or for a different type; otherwise delegates to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is SchemaPrivileges && eq((SchemaPrivileges) obj);
    }

    /// <summary>
    /// Identity and null are settled first; otherwise both parts must match, with currGroup
    /// compared before privilegeGroups.
    /// </summary>
    public virtual bool eq(SchemaPrivileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCurrGroup(this, obj) && eqPrivilegeGroups(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and a single null as unequal before calling GroupOption.eq; values
    /// made through create always take the eq path.
    /// </summary>
    private static bool eqCurrGroup(elmevio.fileformat.types.erschema.SchemaPrivileges o1, elmevio.fileformat.types.erschema.SchemaPrivileges o2) {
      elmevio.fileformat.types.erschema.GroupOption currGroup1 = o1.getCurrGroup();
      elmevio.fileformat.types.erschema.GroupOption currGroup2 = o2.getCurrGroup();
      if (currGroup1 == null) {
        return currGroup2 == null;
      }
      return currGroup2 != null && currGroup1.eq(currGroup2);
    }

    private static bool eqPrivilegeGroups(elmevio.fileformat.types.erschema.SchemaPrivileges o1, elmevio.fileformat.types.erschema.SchemaPrivileges o2) {
      elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups1 = o1.getPrivilegeGroups();
      elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroups2 = o2.getPrivilegeGroups();
      if (privilegeGroups1 == null) {
        return privilegeGroups2 == null;
      }
      return privilegeGroups2 != null && privilegeGroups1.eq(privilegeGroups2);
    }

    /// <summary>
    /// Builds a string of the form {currGroup=..., privilegeGroups=...} from each part's own string
    /// form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("currGroup=");
      buffer.append((object) getCurrGroup());
      buffer.append(", ");
      buffer.append("privilegeGroups=");
      buffer.append((object) getPrivilegeGroups());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call: TYPE_HASH is XORed with each field's hash plus that field's
    /// constant, and the result is cached. If the result is 0, TYPE_HASH is stored instead, so the
    /// cache always ends up non-zero and the work is not repeated.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= currGroup.GetHashCode() + 1393738781;
        h ^= privilegeGroups.GetHashCode() + -182229867;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct for the traversal runtime, which then uses schemaStructTrav to
    /// reach its fields.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new SchemaPrivileges.FieldTraverser(this);
    }

    public static SchemaPrivileges.Constr constructor() {
      return new SchemaPrivileges.Constr();
    }

    /// <summary>
    /// Step-by-step builder. Use asUntyped, then call nextFieldConstr twice (currGroup, then
    /// privilegeGroups), then done, then dispose. Calls made out of this order fail their checks.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Cursor over the two fields, from 0 to 2; next - 1 names the field whose child builder may
      /// still be open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Open child builder for currGroup; it becomes null again once its value is stored in
      /// currGroupVal.
      /// </summary>
      private elmevio.fileformat.types.erschema.GroupOption.Constr currGroupConstrOrNull;

      private elmevio.fileformat.types.erschema.PrivilegeGroups.Constr privilegeGroupsConstrOrNull;

      private elmevio.fileformat.types.erschema.GroupOption currGroupVal;

      private elmevio.fileformat.types.erschema.PrivilegeGroups privilegeGroupsVal;

      public Constr() {
        next = 0;
        isDone = false;
        currGroupConstrOrNull = null;
        privilegeGroupsConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a separate wrapper, but all of them drive this same Constr.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SchemaPrivileges.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only once done has completed; create then checks the two collected values again.
      /// </summary>
      public virtual SchemaPrivileges dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return SchemaPrivileges.create(currGroupVal, privilegeGroupsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.SchemaPrivileges.Constr owner;

        /// <summary>
        /// Closes whichever field was opened last. With next at 1, case 0 disposes the currGroup
        /// builder into currGroupVal; with next at 0 there is nothing to close. Nulling the child
        /// afterwards prevents a second dispose of the same builder.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.currGroupConstrOrNull);
              owner.currGroupVal = owner.currGroupConstrOrNull.dispose();
              owner.currGroupConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.privilegeGroupsConstrOrNull);
              owner.privilegeGroupsVal = owner.privilegeGroupsConstrOrNull.dispose();
              owner.privilegeGroupsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the pending field before opening the next one, so the values are stored in field
        /// order. Trace: the first call moves next from 0 to 1 and returns the currGroup builder;
        /// the second disposes it and returns the privilegeGroups builder; a third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.currGroupConstrOrNull = elmevio.fileformat.types.erschema.GroupOption.constructor();
              result = owner.currGroupConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.privilegeGroupsConstrOrNull = elmevio.fileformat.types.erschema.PrivilegeGroups.constructor();
              result = owner.privilegeGroupsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in a SchemaException after closing the
        /// pending field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// There are no defaulted fields, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Checks that done has not run before and that both fields were opened (next == 2). It
        /// then disposes the privilegeGroups builder and sets isDone, which dispose requires.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(SchemaPrivileges.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index-based read access for generic traversal: 0 is currGroup and 1 is privilegeGroups, in
    /// the same order as Constr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.SchemaPrivileges obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getCurrGroup();
            break;
          case 1 :
            result = obj.getPrivilegeGroups();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false; no field of this type has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(SchemaPrivileges obj) {
        this.obj = obj;
      }
    }
  }
}

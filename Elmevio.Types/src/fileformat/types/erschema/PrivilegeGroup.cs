/*
 * Holds an immutable record of a group name string and three nested schema values, a
 * PrivilegeKind, a Privileges and a DangerousFuncs, all required to be non-null. Reading goes
 * through FieldTraverser, which exposes field 0 as a simple string and fields 1 to 3 as the nested
 * objects themselves. Building goes through Constr and its FieldConstr view, which accept exactly
 * four field constructors in order and assemble the record through create once done has run.
 * Setters return modified copies, and the only field written after construction is the lazily
 * cached hash.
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
  public class PrivilegeGroup : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PrivilegeGroup";

    static PrivilegeGroup() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value cached when the mixed result is zero.
    /// </summary>
    private const int TYPE_HASH = 1222468206;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it on first use.
    /// </summary>
    private int hash;

    private readonly string groupName;

    private readonly elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind;

    private readonly elmevio.fileformat.types.erschema.Privileges negativeP;

    private readonly elmevio.fileformat.types.erschema.DangerousFuncs forbidden;

    private PrivilegeGroup(string groupName, elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind, elmevio.fileformat.types.erschema.Privileges negativeP, elmevio.fileformat.types.erschema.DangerousFuncs forbidden) {
      hash = 0;
      this.groupName = groupName;
      this.privilegeKind = privilegeKind;
      this.negativeP = negativeP;
      this.forbidden = forbidden;
    }

    /// <summary>
    /// All four arguments are checked with SchemaException.ensure before construction.
    /// Constr.dispose builds through this method too, so records from either path hold non-null
    /// fields.
    /// </summary>
    public static elmevio.fileformat.types.erschema.PrivilegeGroup create(string groupName, elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind, elmevio.fileformat.types.erschema.Privileges negativeP, elmevio.fileformat.types.erschema.DangerousFuncs forbidden) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      schema.runtime.err.SchemaException.ensure(privilegeKind != null);
      schema.runtime.err.SchemaException.ensure(negativeP != null);
      schema.runtime.err.SchemaException.ensure(forbidden != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual string getGroupName() {
      return groupName;
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeKind getPrivilegeKind() {
      return privilegeKind;
    }

    public virtual elmevio.fileformat.types.erschema.Privileges getNegativeP() {
      return negativeP;
    }

    public virtual elmevio.fileformat.types.erschema.DangerousFuncs getForbidden() {
      return forbidden;
    }

    /// <summary>
    /// Returns a copy with only the group name replaced; the copy's hash starts at 0 and is
    /// recomputed on demand.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup setGroupName(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup setPrivilegeKind(elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind) {
      schema.runtime.err.SchemaException.ensure(privilegeKind != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup setNegativeP(elmevio.fileformat.types.erschema.Privileges negativeP) {
      schema.runtime.err.SchemaException.ensure(negativeP != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public virtual elmevio.fileformat.types.erschema.PrivilegeGroup setForbidden(elmevio.fileformat.types.erschema.DangerousFuncs forbidden) {
      schema.runtime.err.SchemaException.ensure(forbidden != null);
      return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
    }

    public override bool Equals(object obj) {
      return obj is PrivilegeGroup && eq((PrivilegeGroup) obj);
    }

    /// <summary>
    /// A reference-identity shortcut comes first, then the four fields are compared in declaration
    /// order, stopping at the first mismatch. The name compares by string content and the nested
    /// values through their own eq methods.
    /// </summary>
    public virtual bool eq(PrivilegeGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqGroupName(this, obj) && eqPrivilegeKind(this, obj) && eqNegativeP(this, obj) && eqForbidden(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal, and a null against a value counts as different; otherwise
    /// StringImpl.equals compares content.
    /// </summary>
    private static bool eqGroupName(elmevio.fileformat.types.erschema.PrivilegeGroup o1, elmevio.fileformat.types.erschema.PrivilegeGroup o2) {
      string groupName1 = o1.getGroupName();
      string groupName2 = o2.getGroupName();
      if (groupName1 == null) {
        return groupName2 == null;
      }
      return groupName2 != null && com.ms.vjsharp.lang.StringImpl.equals(groupName1, (object) groupName2);
    }

    /// <summary>
    /// Uses the same null rule as eqGroupName, but hands the final test to PrivilegeKind.eq.
    /// </summary>
    private static bool eqPrivilegeKind(elmevio.fileformat.types.erschema.PrivilegeGroup o1, elmevio.fileformat.types.erschema.PrivilegeGroup o2) {
      elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind1 = o1.getPrivilegeKind();
      elmevio.fileformat.types.erschema.PrivilegeKind privilegeKind2 = o2.getPrivilegeKind();
      if (privilegeKind1 == null) {
        return privilegeKind2 == null;
      }
      return privilegeKind2 != null && privilegeKind1.eq(privilegeKind2);
    }

    /// <summary>
    /// Uses the same null rule, but hands the final test to Privileges.eq.
    /// </summary>
    private static bool eqNegativeP(elmevio.fileformat.types.erschema.PrivilegeGroup o1, elmevio.fileformat.types.erschema.PrivilegeGroup o2) {
      elmevio.fileformat.types.erschema.Privileges negativeP1 = o1.getNegativeP();
      elmevio.fileformat.types.erschema.Privileges negativeP2 = o2.getNegativeP();
      if (negativeP1 == null) {
        return negativeP2 == null;
      }
      return negativeP2 != null && negativeP1.eq(negativeP2);
    }

    /// <summary>
    /// Uses the same null rule, but hands the final test to DangerousFuncs.eq.
    /// </summary>
    private static bool eqForbidden(elmevio.fileformat.types.erschema.PrivilegeGroup o1, elmevio.fileformat.types.erschema.PrivilegeGroup o2) {
      elmevio.fileformat.types.erschema.DangerousFuncs forbidden1 = o1.getForbidden();
      elmevio.fileformat.types.erschema.DangerousFuncs forbidden2 = o2.getForbidden();
      if (forbidden1 == null) {
        return forbidden2 == null;
      }
      return forbidden2 != null && forbidden1.eq(forbidden2);
    }

    /// <summary>
    /// Produces {groupName=..., privilegeKind=..., negativeP=..., forbidden=...}; the nested values
    /// are formatted through their own string conversion.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("groupName=");
      buffer.append(getGroupName());
      buffer.append(", ");
      buffer.append("privilegeKind=");
      buffer.append((object) getPrivilegeKind());
      buffer.append(", ");
      buffer.append("negativeP=");
      buffer.append((object) getNegativeP());
      buffer.append(", ");
      buffer.append("forbidden=");
      buffer.append((object) getForbidden());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant and XORed into TYPE_HASH; the nested values
    /// contribute through their GetHashCode overrides. If the four steps happen to yield 0,
    /// TYPE_HASH is stored instead, because 0 is the not-computed marker and caching it would
    /// repeat the computation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(groupName) + -719453606;
        h ^= privilegeKind.GetHashCode() + -120749419;
        h ^= negativeP.GetHashCode() + -746590357;
        h ^= forbidden.GetHashCode() + -2027679575;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PrivilegeGroup.FieldTraverser(this);
    }

    public static PrivilegeGroup.Constr constructor() {
      return new PrivilegeGroup.Constr();
    }

    /// <summary>
    /// Builder state shared by every FieldConstr view. next counts the field constructors handed
    /// out so far, each ConstrOrNull field holds the sub-constructor for the field in progress, and
    /// each Val field receives its finished value when that sub-constructor is disposed.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr groupNameConstrOrNull;

      private elmevio.fileformat.types.erschema.PrivilegeKind.Constr privilegeKindConstrOrNull;

      private elmevio.fileformat.types.erschema.Privileges.Constr negativePConstrOrNull;

      private elmevio.fileformat.types.erschema.DangerousFuncs.Constr forbiddenConstrOrNull;

      private string groupNameVal;

      private elmevio.fileformat.types.erschema.PrivilegeKind privilegeKindVal;

      private elmevio.fileformat.types.erschema.Privileges negativePVal;

      private elmevio.fileformat.types.erschema.DangerousFuncs forbiddenVal;

      public Constr() {
        next = 0;
        isDone = false;
        groupNameConstrOrNull = null;
        privilegeKindConstrOrNull = null;
        negativePConstrOrNull = null;
        forbiddenConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PrivilegeGroup.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires that FieldConstr.done has run. The four collected values then go through create,
      /// whose non-null checks cover any field that never received a value.
      /// </summary>
      public virtual PrivilegeGroup dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PrivilegeGroup.create(groupNameVal, privilegeKindVal, negativePVal, forbiddenVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.PrivilegeGroup.Constr owner;

        /// <summary>
        /// Finishes field next minus 1. Example: after the fourth nextFieldConstr call next is 4,
        /// so the call made by done lands on case 3 and stores forbiddenVal. Case 0 reads the name
        /// through SimpleConstr.dispose().asString(); cases 1 to 3 use the nested types' own
        /// Constr.dispose.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.groupNameConstrOrNull);
              owner.groupNameVal = owner.groupNameConstrOrNull.dispose().asString();
              owner.groupNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.privilegeKindConstrOrNull);
              owner.privilegeKindVal = owner.privilegeKindConstrOrNull.dispose();
              owner.privilegeKindConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.negativePConstrOrNull);
              owner.negativePVal = owner.negativePConstrOrNull.dispose();
              owner.negativePConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.forbiddenConstrOrNull);
              owner.forbiddenVal = owner.forbiddenConstrOrNull.dispose();
              owner.forbiddenConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Stores the previous field before opening the next, which forces the order groupName,
        /// privilegeKind, negativeP, forbidden. next is advanced before the switch, and indexes
        /// past 3 reach the default branch, which throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.groupNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.groupNameConstrOrNull;
              break;
            case 1 :
              owner.privilegeKindConstrOrNull = elmevio.fileformat.types.erschema.PrivilegeKind.constructor();
              result = owner.privilegeKindConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.negativePConstrOrNull = elmevio.fileformat.types.erschema.Privileges.constructor();
              result = owner.negativePConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.forbiddenConstrOrNull = elmevio.fileformat.types.erschema.DangerousFuncs.constructor();
              result = owner.forbiddenConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// None of the four fields is optional, so this always ends by throwing, after storing the
        /// previous field and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping one is always rejected.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run before and that all four fields were started (next equals
        /// 4). The closing disposePrevious stores forbiddenVal, which no later nextFieldConstr call
        /// would collect.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PrivilegeGroup.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.PrivilegeGroup obj;

      /// <summary>
      /// Only the group name needs a wrapper traverser. The three nested values are themselves
      /// SchemaTraversers and are returned directly, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new PrivilegeGroup.FieldTraverser.GroupNameTraverser(this);
            break;
          case 1 :
            result = obj.getPrivilegeKind();
            break;
          case 2 :
            result = obj.getNegativeP();
            break;
          case 3 :
            result = obj.getForbidden();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, because every field of this record carries its own value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PrivilegeGroup obj) {
        this.obj = obj;
      }

      public class GroupNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.PrivilegeGroup.FieldTraverser owner;

        /// <summary>
        /// Reads groupName from the owner's obj each time it is called and wraps it as a simple
        /// string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getGroupName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public GroupNameTraverser(PrivilegeGroup.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents an immutable struct with one required string field, groupName, and exposes it to the
 * schema runtime. FieldTraverser serves field 0 as a string SimpleVal through GroupNameTraverser.
 * Constr and FieldConstr rebuild an instance: nextFieldConstr returns a SimpleConstr for
 * groupName, done collects that string into Constr, and dispose turns it into a GroupRef through
 * create. Equality and the lazily cached hash depend only on groupName.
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
  public class GroupRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupRef";

    static GroupRef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 570993076;

    /// <summary>
    /// Zero stands for "not computed yet"; GetHashCode keeps a computed hash from ever being stored
    /// as zero.
    /// </summary>
    private int hash;

    private readonly string groupName;

    private GroupRef(string groupName) {
      hash = 0;
      this.groupName = groupName;
    }

    /// <summary>
    /// A null name fails the ensure check, so every GroupRef built here or by setGroupName carries
    /// a non-null name.
    /// </summary>
    public static elmevio.fileformat.types.erschema.GroupRef create(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new GroupRef(groupName);
    }

    public virtual string getGroupName() {
      return groupName;
    }

    /// <summary>
    /// Produces a separate GroupRef with the new name; this object and its cached hash stay
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.GroupRef setGroupName(string groupName) {
      schema.runtime.err.SchemaException.ensure(groupName != null);
      return new GroupRef(groupName);
    }

    public override bool Equals(object obj) {
      return obj is GroupRef && eq((GroupRef) obj);
    }

    public virtual bool eq(GroupRef obj) {
      if (obj == null) {
        return false;
      }
      // Returns immediately for the same object; otherwise the names are compared.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqGroupName(this, obj);
    }

    private static bool eqGroupName(elmevio.fileformat.types.erschema.GroupRef o1, elmevio.fileformat.types.erschema.GroupRef o2) {
      string groupName1 = o1.getGroupName();
      string groupName2 = o2.getGroupName();
      if (groupName1 == null) {
        return groupName2 == null;
      }
      // String contents are compared, so two separately built refs with the same name are equal.
      return groupName2 != null && com.ms.vjsharp.lang.StringImpl.equals(groupName1, (object) groupName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("groupName=");
      buffer.append(getGroupName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // XORs TYPE_HASH with the name's string hash plus a fixed offset. If that gives 0,
        // TYPE_HASH itself is cached so later calls skip the computation.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(groupName) + -719453606;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new GroupRef.FieldTraverser(this);
    }

    public static GroupRef.Constr constructor() {
      return new GroupRef.Constr();
    }

    public class Constr {
      /// <summary>
      /// Counts the fields requested so far; it must be exactly 1 when done is called.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr groupNameConstrOrNull;

      /// <summary>
      /// Receives the name when its SimpleConstr is finished. If it is still null at dispose,
      /// create rejects it.
      /// </summary>
      private string groupNameVal;

      public Constr() {
        next = 0;
        isDone = false;
        groupNameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupRef.Constr.FieldConstr(this);
      }

      public virtual GroupRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return GroupRef.create(groupNameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.GroupRef.Constr owner;

        private void disposePrevious() {
          // next - 1 names the field whose constructor is still open. For −1 there is none yet.
          // For 0 the SimpleConstr is finished, its string is kept in groupNameVal and the
          // reference is dropped. Any other value throws.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.groupNameConstrOrNull);
              owner.groupNameVal = owner.groupNameConstrOrNull.dispose().asString();
              owner.groupNameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Field 0 is the only field. On a second request disposePrevious has already stored the
          // name and next has moved to 2, and then this switch throws.
          switch (field) {
            case 0 :
              owner.groupNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.groupNameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Closes any open field and advances the cursor, but then throws on every call, so a skip
        /// never succeeds.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // Throws on every call; groupName cannot be left to a default.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Guards against done before groupName was requested and against a second done. The
          // single open field is closed only after both checks pass.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(GroupRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.GroupRef obj;

      /// <summary>
      /// Only index 0, groupName, is served; other indexes throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new GroupRef.FieldTraverser.GroupNameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Never reports a default, whatever index is asked for.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(GroupRef obj) {
        this.obj = obj;
      }

      public class GroupNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.GroupRef.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the GroupRef being traversed each time it is asked and returns it as
        /// a string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getGroupName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public GroupNameTraverser(GroupRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelationshipsFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelationshipsFixerMsgType";

    static RelationshipsFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 935698740;

    private int hash;

    /// <summary>
    /// Case tag: 0 noRelationship, 1 unkRelationship, 2 noHierarchySupported, 3
    /// incorrectJoinColumnsType. The is*, as*, ToString, traverser and constructor branches all
    /// rely on this mapping and must change together.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the current case. Its runtime type follows from variant, which is what makes the
    /// casts in the as* methods hold.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// A null payload is rejected here, whichever case is being built.
    /// </summary>
    private RelationshipsFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createNoRelationship(string value) {
      return new RelationshipsFixerMsgType(0, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createUnkRelationship(elmevio.odl.intf.types.fixer.RelationshipFixerMsg value) {
      return new RelationshipsFixerMsgType(1, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createNoHierarchySupported(string value) {
      return new RelationshipsFixerMsgType(2, value);
    }

    public static elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType createIncorrectJoinColumnsType(elmevio.odl.intf.types.fixer.JoinFixerMsg value) {
      return new RelationshipsFixerMsgType(3, value);
    }

    public virtual bool isNoRelationship() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure unless the tag is 0, so callers test isNoRelationship first or go
    /// through matchUnpack.
    /// </summary>
    public virtual string asNoRelationship() {
      schema.runtime.err.SchemaException.ensure(isNoRelationship());
      return (string) value;
    }

    public virtual bool isUnkRelationship() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg asUnkRelationship() {
      schema.runtime.err.SchemaException.ensure(isUnkRelationship());
      return (elmevio.odl.intf.types.fixer.RelationshipFixerMsg) value;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 2;
    }

    public virtual string asNoHierarchySupported() {
      schema.runtime.err.SchemaException.ensure(isNoHierarchySupported());
      return (string) value;
    }

    public virtual bool isIncorrectJoinColumnsType() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg asIncorrectJoinColumnsType() {
      schema.runtime.err.SchemaException.ensure(isIncorrectJoinColumnsType());
      return (elmevio.odl.intf.types.fixer.JoinFixerMsg) value;
    }

    /// <summary>
    /// Throws the error built by Err.errM when the tag is none of the four known cases; it does not
    /// read the payload.
    /// </summary>
    public virtual void match() {
      if (!isNoRelationship() && !isUnkRelationship() && !isNoHierarchySupported() && !isIncorrectJoinColumnsType()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but it also calls the as* accessor of the current case, which runs that
    /// accessor's tag check and cast on the payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNoRelationship()) {
        asNoRelationship();
      } else if (isUnkRelationship()) {
        asUnkRelationship();
      } else if (isNoHierarchySupported()) {
        asNoHierarchySupported();
      } else if (isIncorrectJoinColumnsType()) {
        asIncorrectJoinColumnsType();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the case name in lowerCamel with the payload in parentheses, for example
    /// noRelationship(x) for a string payload x. Message payloads print through their own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNoRelationship()) {
        name = new java.lang.StringBuffer().append("noRelationship(").append(asNoRelationship()).append(")").ToString();
      } else if (isUnkRelationship()) {
        name = new java.lang.StringBuffer().append("unkRelationship(").append((object) asUnkRelationship()).append(")").ToString();
      } else if (isNoHierarchySupported()) {
        name = new java.lang.StringBuffer().append("noHierarchySupported(").append(asNoHierarchySupported()).append(")").ToString();
      } else if (isIncorrectJoinColumnsType()) {
        name = new java.lang.StringBuffer().append("incorrectJoinColumnsType(").append((object) asIncorrectJoinColumnsType()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are equal by Equals. Two unkRelationship values
    /// therefore compare their RelationshipFixerMsg contents field by field.
    /// </summary>
    public virtual bool eq(RelationshipsFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RelationshipsFixerMsgType && eq((RelationshipsFixerMsgType) obj);
    }

    /// <summary>
    /// The seed depends only on the tag: variant * (variant - 79) + 1601 gives 1601, 1523, 1447 and
    /// 1373 for tags 0 to 3. The payload's hash is XORed in, using StringImpl.hashCode for strings
    /// and GetHashCode for messages. A result of 0 is stored as TYPE_HASH so that 0 keeps meaning
    /// not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a variant, through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RelationshipsFixerMsgType.ChoiceTraverser(this);
    }

    public static RelationshipsFixerMsgType.Constr constructor() {
      return new RelationshipsFixerMsgType.Constr();
    }

    /// <summary>
    /// Builder for the variant. chosen stays -1 until a case is picked, and only that case's
    /// sub-constructor field is ever set. done fills resultOrNull and dispose returns it.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr noRelationshipConstr;

      private elmevio.odl.intf.types.fixer.RelationshipFixerMsg.Constr unkRelationshipConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noHierarchySupportedConstr;

      private elmevio.odl.intf.types.fixer.JoinFixerMsg.Constr incorrectJoinColumnsTypeConstr;

      private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        noRelationshipConstr = null;
        unkRelationshipConstr = null;
        noHierarchySupportedConstr = null;
        incorrectJoinColumnsTypeConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelationshipsFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Guarded by errN on resultOrNull. It returns the value that done built, and the same
      /// instance on repeated calls.
      /// </summary>
      public virtual RelationshipsFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.Constr owner;

        /// <summary>
        /// Picks the case by exact name, once per builder; a second call fails the chosen == -1
        /// check. String cases get a SimpleConstr. Message cases get that message type's own
        /// Constr, returned through asUntyped so the caller fills its fields. An unknown name
        /// throws and leaves chosen at -1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noRelationship")) {
            owner.chosen = 0;
            owner.noRelationshipConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noRelationshipConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unkRelationship")) {
            owner.chosen = 1;
            owner.unkRelationshipConstr = elmevio.odl.intf.types.fixer.RelationshipFixerMsg.constructor();
            result = owner.unkRelationshipConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noHierarchySupported")) {
            owner.chosen = 2;
            owner.noHierarchySupportedConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noHierarchySupportedConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "incorrectJoinColumnsType")) {
            owner.chosen = 3;
            owner.incorrectJoinColumnsTypeConstr = elmevio.odl.intf.types.fixer.JoinFixerMsg.constructor();
            result = owner.incorrectJoinColumnsTypeConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every case carries a payload, so picking a case without a value constructor always
        /// throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Runs once; a second call fails the resultOrNull check. It disposes the chosen
        /// sub-constructor into a payload and builds the value through the matching create*
        /// factory, so a null string payload fails there. With no case chosen (chosen -1), the
        /// default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createNoRelationship(owner.noRelationshipConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createUnkRelationship(owner.unkRelationshipConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createNoHierarchySupported(owner.noHierarchySupportedConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.createIncorrectJoinColumnsType(owner.incorrectJoinColumnsTypeConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RelationshipsFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view. tryGetValue wraps string payloads in a fresh simple traverser. Message
    /// payloads are returned directly, because RelationshipFixerMsg and JoinFixerMsg are assignable
    /// to SchemaTraverser.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNoRelationship()) {
          value = new RelationshipsFixerMsgType.ChoiceTraverser.NoRelationshipTraverser(this);
        } else if (obj.isUnkRelationship()) {
          value = obj.asUnkRelationship();
        } else if (obj.isNoHierarchySupported()) {
          value = new RelationshipsFixerMsgType.ChoiceTraverser.NoHierarchySupportedTraverser(this);
        } else if (obj.isIncorrectJoinColumnsType()) {
          value = obj.asIncorrectJoinColumnsType();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must stay identical to the ones typedVariantConstr compares against, so a name
      /// read here selects the same case when a value is rebuilt.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNoRelationship()) {
          name = "noRelationship";
        } else if (obj.isUnkRelationship()) {
          name = "unkRelationship";
        } else if (obj.isNoHierarchySupported()) {
          name = "noHierarchySupported";
        } else if (obj.isIncorrectJoinColumnsType()) {
          name = "incorrectJoinColumnsType";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RelationshipsFixerMsgType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the noRelationship string as a string SimpleVal. It reads through
      /// asNoRelationship, so it throws if the owner's tag is not 0; NoHierarchySupportedTraverser
      /// below does the same for tag 2.
      /// </summary>
      public class NoRelationshipTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoRelationship());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoRelationshipTraverser(RelationshipsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class NoHierarchySupportedTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.RelationshipsFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asNoHierarchySupported());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoHierarchySupportedTraverser(RelationshipsFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StackFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object, taken from MetaSchemaDatatypes.SCHEMA in the static constructor; the
    /// other fixer message types reference the same one.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "StackFixerMsgType";

    static StackFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Fallback stored by GetHashCode when the computed hash is 0.
    /// </summary>
    private const int TYPE_HASH = -1774491903;

    private int hash;

    /// <summary>
    /// Case tag. The create* factories below define which number means which case, and every is*,
    /// ToString, traverser and constructor branch must use the same mapping.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// For int cases this is a boxed java.lang.Integer, so as* unboxes it through intValue and eq
    /// compares the boxed values with Equals.
    /// </summary>
    private readonly object value;

    private StackFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Boxes the position: createPosOutsideStack(3) stores tag 0 with Integer 3. createNoGroupAtPos
    /// and createVRPosOutsideStack do the same for tags 2 and 8.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createPosOutsideStack(int value) {
      return new StackFixerMsgType(0, new java.lang.Integer(value));
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createPosOutsideItems(elmevio.odl.intf.types.fixer.ItemPosFixerMsg value) {
      return new StackFixerMsgType(1, value);
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createNoGroupAtPos(int value) {
      return new StackFixerMsgType(2, new java.lang.Integer(value));
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createNoEntityItemAtPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg value) {
      return new StackFixerMsgType(3, value);
    }

    /// <summary>
    /// A null string fails the constructor's null check.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createCannotParamForHierarchy(string value) {
      return new StackFixerMsgType(4, value);
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createNoPkEntityItemAtPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg value) {
      return new StackFixerMsgType(5, value);
    }

    /// <summary>
    /// Tags 1, 3, 6, 7 and 9 all hold an ItemPosFixerMsg and differ only by tag. eq and GetHashCode
    /// therefore treat the same position under two different tags as different values.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createUnkEntityItemAtPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg value) {
      return new StackFixerMsgType(6, value);
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createVRNoValueItemAtPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg value) {
      return new StackFixerMsgType(7, value);
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createVRPosOutsideStack(int value) {
      return new StackFixerMsgType(8, new java.lang.Integer(value));
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createVRPosOutsideItems(elmevio.odl.intf.types.fixer.ItemPosFixerMsg value) {
      return new StackFixerMsgType(9, value);
    }

    /// <summary>
    /// Builds the EntityItemPosFixerMsg from entity and pos, then wraps it as tag 5, the only case
    /// with that payload type.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.StackFixerMsgType mkNoPkEntityItemAtPos(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      return createNoPkEntityItemAtPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.create(entity, pos));
    }

    /// <summary>
    /// Builds an ItemPosFixerMsg from the two ints, then wraps it as an unkEntityItemAtPos case,
    /// tag 6.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.StackFixerMsgType mkUnkEntityItemAtPos(int stack, int item) {
      return createUnkEntityItemAtPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(stack, item));
    }

    public virtual bool isPosOutsideStack() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure unless the tag is 0, then unboxes the stored Integer. The other int
    /// accessors, for tags 2 and 8, work the same way.
    /// </summary>
    public virtual int asPosOutsideStack() {
      schema.runtime.err.SchemaException.ensure(isPosOutsideStack());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isPosOutsideItems() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg asPosOutsideItems() {
      schema.runtime.err.SchemaException.ensure(isPosOutsideItems());
      return (elmevio.odl.intf.types.fixer.ItemPosFixerMsg) value;
    }

    public virtual bool isNoGroupAtPos() {
      return variant == 2;
    }

    public virtual int asNoGroupAtPos() {
      schema.runtime.err.SchemaException.ensure(isNoGroupAtPos());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isNoEntityItemAtPos() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg asNoEntityItemAtPos() {
      schema.runtime.err.SchemaException.ensure(isNoEntityItemAtPos());
      return (elmevio.odl.intf.types.fixer.ItemPosFixerMsg) value;
    }

    public virtual bool isCannotParamForHierarchy() {
      return variant == 4;
    }

    public virtual string asCannotParamForHierarchy() {
      schema.runtime.err.SchemaException.ensure(isCannotParamForHierarchy());
      return (string) value;
    }

    public virtual bool isNoPkEntityItemAtPos() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg asNoPkEntityItemAtPos() {
      schema.runtime.err.SchemaException.ensure(isNoPkEntityItemAtPos());
      return (elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg) value;
    }

    public virtual bool isUnkEntityItemAtPos() {
      return variant == 6;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg asUnkEntityItemAtPos() {
      schema.runtime.err.SchemaException.ensure(isUnkEntityItemAtPos());
      return (elmevio.odl.intf.types.fixer.ItemPosFixerMsg) value;
    }

    public virtual bool isVRNoValueItemAtPos() {
      return variant == 7;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg asVRNoValueItemAtPos() {
      schema.runtime.err.SchemaException.ensure(isVRNoValueItemAtPos());
      return (elmevio.odl.intf.types.fixer.ItemPosFixerMsg) value;
    }

    public virtual bool isVRPosOutsideStack() {
      return variant == 8;
    }

    public virtual int asVRPosOutsideStack() {
      schema.runtime.err.SchemaException.ensure(isVRPosOutsideStack());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isVRPosOutsideItems() {
      return variant == 9;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg asVRPosOutsideItems() {
      schema.runtime.err.SchemaException.ensure(isVRPosOutsideItems());
      return (elmevio.odl.intf.types.fixer.ItemPosFixerMsg) value;
    }

    /// <summary>
    /// Throws the error built by Err.errM when the tag is outside the ten known cases; it does not
    /// read the payload.
    /// </summary>
    public virtual void match() {
      if (!isPosOutsideStack() && !isPosOutsideItems() && !isNoGroupAtPos() && !isNoEntityItemAtPos() && !isCannotParamForHierarchy() && !isNoPkEntityItemAtPos() && !isUnkEntityItemAtPos() && !isVRNoValueItemAtPos() && !isVRPosOutsideStack() && !isVRPosOutsideItems()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests the tags in order 0 to 9 and calls the matching as* accessor, which re-checks the tag
    /// and performs the cast or unboxing.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPosOutsideStack()) {
        asPosOutsideStack();
      } else if (isPosOutsideItems()) {
        asPosOutsideItems();
      } else if (isNoGroupAtPos()) {
        asNoGroupAtPos();
      } else if (isNoEntityItemAtPos()) {
        asNoEntityItemAtPos();
      } else if (isCannotParamForHierarchy()) {
        asCannotParamForHierarchy();
      } else if (isNoPkEntityItemAtPos()) {
        asNoPkEntityItemAtPos();
      } else if (isUnkEntityItemAtPos()) {
        asUnkEntityItemAtPos();
      } else if (isVRNoValueItemAtPos()) {
        asVRNoValueItemAtPos();
      } else if (isVRPosOutsideStack()) {
        asVRPosOutsideStack();
      } else if (isVRPosOutsideItems()) {
        asVRPosOutsideItems();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Writes the case name with a lowercase first letter, then the payload in parentheses: tag 8
    /// with value 4 gives vRPosOutsideStack(4). Int payloads print as numbers and messages through
    /// their own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPosOutsideStack()) {
        name = new java.lang.StringBuffer().append("posOutsideStack(").append(asPosOutsideStack()).append(")").ToString();
      } else if (isPosOutsideItems()) {
        name = new java.lang.StringBuffer().append("posOutsideItems(").append((object) asPosOutsideItems()).append(")").ToString();
      } else if (isNoGroupAtPos()) {
        name = new java.lang.StringBuffer().append("noGroupAtPos(").append(asNoGroupAtPos()).append(")").ToString();
      } else if (isNoEntityItemAtPos()) {
        name = new java.lang.StringBuffer().append("noEntityItemAtPos(").append((object) asNoEntityItemAtPos()).append(")").ToString();
      } else if (isCannotParamForHierarchy()) {
        name = new java.lang.StringBuffer().append("cannotParamForHierarchy(").append(asCannotParamForHierarchy()).append(")").ToString();
      } else if (isNoPkEntityItemAtPos()) {
        name = new java.lang.StringBuffer().append("noPkEntityItemAtPos(").append((object) asNoPkEntityItemAtPos()).append(")").ToString();
      } else if (isUnkEntityItemAtPos()) {
        name = new java.lang.StringBuffer().append("unkEntityItemAtPos(").append((object) asUnkEntityItemAtPos()).append(")").ToString();
      } else if (isVRNoValueItemAtPos()) {
        name = new java.lang.StringBuffer().append("vRNoValueItemAtPos(").append((object) asVRNoValueItemAtPos()).append(")").ToString();
      } else if (isVRPosOutsideStack()) {
        name = new java.lang.StringBuffer().append("vRPosOutsideStack(").append(asVRPosOutsideStack()).append(")").ToString();
      } else if (isVRPosOutsideItems()) {
        name = new java.lang.StringBuffer().append("vRPosOutsideItems(").append((object) asVRPosOutsideItems()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires the same tag and Equals-equal payloads. For int cases that means equal boxed
    /// integers, so createNoGroupAtPos(2) equals another createNoGroupAtPos(2) but not
    /// createPosOutsideStack(2).
    /// </summary>
    public virtual bool eq(StackFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is StackFixerMsgType && eq((StackFixerMsgType) obj);
    }

    /// <summary>
    /// The seed comes from the tag, variant * (variant - 79) + 1601: 1601 for tag 0, 1231 for tag 5
    /// and 971 for tag 9. It is XORed with the payload hash, using StringImpl.hashCode for the
    /// string case and GetHashCode otherwise, including the boxed ints. A zero result is replaced
    /// by TYPE_HASH, so a cached 0 always means not yet computed.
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
      return new StackFixerMsgType.ChoiceTraverser(this);
    }

    public static StackFixerMsgType.Constr constructor() {
      return new StackFixerMsgType.Constr();
    }

    /// <summary>
    /// Builder for the variant. chosen is -1 until typedVariantConstr picks a case, and only that
    /// case's sub-constructor field is set. Int and string cases use a SimpleConstr; message cases
    /// use the payload type's own Constr. done sets resultOrNull once.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr posOutsideStackConstr;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr posOutsideItemsConstr;

      private schema.runtime.accessors.constructors.SimpleConstr noGroupAtPosConstr;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr noEntityItemAtPosConstr;

      private schema.runtime.accessors.constructors.SimpleConstr cannotParamForHierarchyConstr;

      private elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.Constr noPkEntityItemAtPosConstr;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr unkEntityItemAtPosConstr;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr vRNoValueItemAtPosConstr;

      private schema.runtime.accessors.constructors.SimpleConstr vRPosOutsideStackConstr;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr vRPosOutsideItemsConstr;

      private elmevio.odl.intf.types.fixer.StackFixerMsgType resultOrNull;

      /// <summary>
      /// Starts with no case chosen and no sub-constructors, so calling done before
      /// typedVariantConstr falls to the default branch.
      /// </summary>
      public Constr() {
        chosen = -1;
        posOutsideStackConstr = null;
        posOutsideItemsConstr = null;
        noGroupAtPosConstr = null;
        noEntityItemAtPosConstr = null;
        cannotParamForHierarchyConstr = null;
        noPkEntityItemAtPosConstr = null;
        unkEntityItemAtPosConstr = null;
        vRNoValueItemAtPosConstr = null;
        vRPosOutsideStackConstr = null;
        vRPosOutsideItemsConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new StackFixerMsgType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Guarded by errN on resultOrNull, so it yields a value only after ChoiceConstr.done has
      /// run. Repeated calls return the same instance.
      /// </summary>
      public virtual StackFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.StackFixerMsgType.Constr owner;

        /// <summary>
        /// Picks a case by exact name, which must match what getVariantName reports. Only one pick
        /// is allowed per builder; a second call fails the chosen == -1 check. For message cases
        /// the returned UntypedConstr comes from asUntyped on the nested builder, so its fields are
        /// filled there and disposed in done. An unknown name throws with chosen still -1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "posOutsideStack")) {
            owner.chosen = 0;
            owner.posOutsideStackConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.posOutsideStackConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "posOutsideItems")) {
            owner.chosen = 1;
            owner.posOutsideItemsConstr = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
            result = owner.posOutsideItemsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noGroupAtPos")) {
            owner.chosen = 2;
            owner.noGroupAtPosConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.noGroupAtPosConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noEntityItemAtPos")) {
            owner.chosen = 3;
            owner.noEntityItemAtPosConstr = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
            result = owner.noEntityItemAtPosConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cannotParamForHierarchy")) {
            owner.chosen = 4;
            owner.cannotParamForHierarchyConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.cannotParamForHierarchyConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noPkEntityItemAtPos")) {
            owner.chosen = 5;
            owner.noPkEntityItemAtPosConstr = elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.constructor();
            result = owner.noPkEntityItemAtPosConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unkEntityItemAtPos")) {
            owner.chosen = 6;
            owner.unkEntityItemAtPosConstr = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
            result = owner.unkEntityItemAtPosConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "vRNoValueItemAtPos")) {
            owner.chosen = 7;
            owner.vRNoValueItemAtPosConstr = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
            result = owner.vRNoValueItemAtPosConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "vRPosOutsideStack")) {
            owner.chosen = 8;
            owner.vRPosOutsideStackConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.vRPosOutsideStackConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "vRPosOutsideItems")) {
            owner.chosen = 9;
            owner.vRPosOutsideItemsConstr = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
            result = owner.vRPosOutsideItemsConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every case has a payload, so picking a case without a value constructor always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once, guarded by resultOrNull being null. Int cases read their SimpleConstr
        /// through asInt and the string case through asString; message cases dispose their nested
        /// builder. Each result goes through the matching create* factory, so a null string payload
        /// fails there. chosen -1 reaches the default branch and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createPosOutsideStack(owner.posOutsideStackConstr.dispose().asInt());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createPosOutsideItems(owner.posOutsideItemsConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createNoGroupAtPos(owner.noGroupAtPosConstr.dispose().asInt());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createNoEntityItemAtPos(owner.noEntityItemAtPosConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createCannotParamForHierarchy(owner.cannotParamForHierarchyConstr.dispose().asString());
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createNoPkEntityItemAtPos(owner.noPkEntityItemAtPosConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createUnkEntityItemAtPos(owner.unkEntityItemAtPosConstr.dispose());
              break;
            case 7 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRNoValueItemAtPos(owner.vRNoValueItemAtPosConstr.dispose());
              break;
            case 8 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRPosOutsideStack(owner.vRPosOutsideStackConstr.dispose().asInt());
              break;
            case 9 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.StackFixerMsgType.createVRPosOutsideItems(owner.vRPosOutsideItemsConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(StackFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view. tryGetValue wraps int and string payloads in fresh simple traversers that
    /// re-read the payload through the owner. Message payloads are returned directly, because
    /// ItemPosFixerMsg and EntityItemPosFixerMsg are assignable to SchemaTraverser.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.StackFixerMsgType obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPosOutsideStack()) {
          value = new StackFixerMsgType.ChoiceTraverser.PosOutsideStackTraverser(this);
        } else if (obj.isPosOutsideItems()) {
          value = obj.asPosOutsideItems();
        } else if (obj.isNoGroupAtPos()) {
          value = new StackFixerMsgType.ChoiceTraverser.NoGroupAtPosTraverser(this);
        } else if (obj.isNoEntityItemAtPos()) {
          // Returned as it is: the ItemPosFixerMsg payload is itself the traverser for this case.
          value = obj.asNoEntityItemAtPos();
        } else if (obj.isCannotParamForHierarchy()) {
          value = new StackFixerMsgType.ChoiceTraverser.CannotParamForHierarchyTraverser(this);
        } else if (obj.isNoPkEntityItemAtPos()) {
          value = obj.asNoPkEntityItemAtPos();
        } else if (obj.isUnkEntityItemAtPos()) {
          value = obj.asUnkEntityItemAtPos();
        } else if (obj.isVRNoValueItemAtPos()) {
          value = obj.asVRNoValueItemAtPos();
        } else if (obj.isVRPosOutsideStack()) {
          value = new StackFixerMsgType.ChoiceTraverser.VRPosOutsideStackTraverser(this);
        } else if (obj.isVRPosOutsideItems()) {
          value = obj.asVRPosOutsideItems();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These are the same strings that typedVariantConstr compares and that ToString prints
      /// before the parenthesis, so a value can be rebuilt from the name read here.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isPosOutsideStack()) {
          name = "posOutsideStack";
        } else if (obj.isPosOutsideItems()) {
          name = "posOutsideItems";
        } else if (obj.isNoGroupAtPos()) {
          name = "noGroupAtPos";
        } else if (obj.isNoEntityItemAtPos()) {
          name = "noEntityItemAtPos";
        } else if (obj.isCannotParamForHierarchy()) {
          name = "cannotParamForHierarchy";
        } else if (obj.isNoPkEntityItemAtPos()) {
          name = "noPkEntityItemAtPos";
        } else if (obj.isUnkEntityItemAtPos()) {
          name = "unkEntityItemAtPos";
        } else if (obj.isVRNoValueItemAtPos()) {
          name = "vRNoValueItemAtPos";
        } else if (obj.isVRPosOutsideStack()) {
          name = "vRPosOutsideStack";
        } else if (obj.isVRPosOutsideItems()) {
          name = "vRPosOutsideItems";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(StackFixerMsgType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the tag-0 payload as an int SimpleVal. It reads through asPosOutsideStack, so it
      /// throws if the owner's tag is not 0; the traversers below follow the same pattern for tags
      /// 2, 4 and 8.
      /// </summary>
      public class PosOutsideStackTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.StackFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asPosOutsideStack());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PosOutsideStackTraverser(StackFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class NoGroupAtPosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.StackFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asNoGroupAtPos());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NoGroupAtPosTraverser(StackFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// The only string-valued case, so it uses createString where its siblings use createInt.
      /// </summary>
      public class CannotParamForHierarchyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.StackFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asCannotParamForHierarchy());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CannotParamForHierarchyTraverser(StackFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      public class VRPosOutsideStackTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.StackFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asVRPosOutsideStack());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VRPosOutsideStackTraverser(StackFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

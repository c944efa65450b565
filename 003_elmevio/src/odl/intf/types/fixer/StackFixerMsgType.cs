using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StackFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1774491903;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private StackFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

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

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createCannotParamForHierarchy(string value) {
      return new StackFixerMsgType(4, value);
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType createNoPkEntityItemAtPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg value) {
      return new StackFixerMsgType(5, value);
    }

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

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType mkNoPkEntityItemAtPos(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      return createNoPkEntityItemAtPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.create(entity, pos));
    }

    public static elmevio.odl.intf.types.fixer.StackFixerMsgType mkUnkEntityItemAtPos(int stack, int item) {
      return createUnkEntityItemAtPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg.create(stack, item));
    }

    public virtual bool isPosOutsideStack() {
      return variant == 0;
    }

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

    public virtual void match() {
      if (!isPosOutsideStack() && !isPosOutsideItems() && !isNoGroupAtPos() && !isNoEntityItemAtPos() && !isCannotParamForHierarchy() && !isNoPkEntityItemAtPos() && !isUnkEntityItemAtPos() && !isVRNoValueItemAtPos() && !isVRPosOutsideStack() && !isVRPosOutsideItems()) {
        throw ocean.common.Err.errM(this);
      }
    }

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
  }
}

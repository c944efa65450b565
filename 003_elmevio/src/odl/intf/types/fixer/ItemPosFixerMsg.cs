using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ItemPosFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1392365024;

    private int hash;

    private readonly int stack;

    private readonly int item;

    private ItemPosFixerMsg(int stack, int item) {
      hash = 0;
      this.stack = stack;
      this.item = item;
    }

    public static elmevio.odl.intf.types.fixer.ItemPosFixerMsg create(int stack, int item) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ItemPosFixerMsg(stack, item);
    }

    public virtual int getStack() {
      return stack;
    }

    public virtual int getItem() {
      return item;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg setStack(int stack) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ItemPosFixerMsg(stack, item);
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg setItem(int item) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ItemPosFixerMsg(stack, item);
    }

    public override bool Equals(object obj) {
      return obj is ItemPosFixerMsg && eq((ItemPosFixerMsg) obj);
    }

    public virtual bool eq(ItemPosFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqStack(this, obj) && eqItem(this, obj);
    }

    private static bool eqStack(elmevio.odl.intf.types.fixer.ItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.ItemPosFixerMsg o2) {
      return o1.getStack() == o2.getStack();
    }

    private static bool eqItem(elmevio.odl.intf.types.fixer.ItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.ItemPosFixerMsg o2) {
      return o1.getItem() == o2.getItem();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("stack=");
      buffer.append(getStack());
      buffer.append(", ");
      buffer.append("item=");
      buffer.append(getItem());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= stack + -1595535560;
        h ^= item + -605955997;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

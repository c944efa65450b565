/*
 * Holds an immutable pair of ints, stack and item, and connects it to the schema runtime for both
 * reading and building. Values come from create or from the set methods, and each set method
 * returns a new object instead of changing this one. Equality compares both ints, and the hash is
 * computed once and then cached. To build a value, constructor() gives a Constr whose FieldConstr
 * must get field 0 and then field 1 through nextFieldConstr, then done, and then Constr.dispose.
 * To read a value, schemaStructTrav returns a FieldTraverser whose per-field traversers wrap each
 * int as a simple value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ItemPosFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The same MetaSchemaDatatypes.SCHEMA object is assigned here and in the other fixer message
    /// types shown, once, in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ItemPosFixerMsg";

    static ItemPosFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value stored when the mixed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1392365024;

    /// <summary>
    /// Lazy hash cache in which zero means not yet computed, so GetHashCode never stores zero here.
    /// </summary>
    private int hash;

    private readonly int stack;

    private readonly int item;

    private ItemPosFixerMsg(int stack, int item) {
      hash = 0;
      this.stack = stack;
      this.item = item;
    }

    /// <summary>
    /// The only public way to make a new value besides the set methods and Constr.dispose, because
    /// the constructor is private. Any int is accepted for either field.
    /// </summary>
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

    /// <summary>
    /// Copy-on-write: returns a new instance with stack replaced and item kept. This object does
    /// not change, so callers must use the returned value.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg setStack(int stack) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ItemPosFixerMsg(stack, item);
    }

    /// <summary>
    /// Returns a new instance with item replaced and stack kept; the receiver is left as it was.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg setItem(int item) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ItemPosFixerMsg(stack, item);
    }

    /// <summary>
    /// Only another ItemPosFixerMsg can be equal. The is test also makes null return false before
    /// the cast is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ItemPosFixerMsg && eq((ItemPosFixerMsg) obj);
    }

    public virtual bool eq(ItemPosFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the field comparison.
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

    /// <summary>
    /// Computed on the first call and then served from the hash field.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets its own offset before the XOR. If both fields used one offset, stack ==
        // item would cancel to zero; with two different offsets it cannot.
        h ^= stack + -1595535560;
        h ^= item + -605955997;
        // Zero is the not-yet-computed marker, so a mixed result of zero is stored as TYPE_HASH
        // instead. Otherwise the hash would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct, through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new traverser on each call; it only keeps a reference to this immutable value.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ItemPosFixerMsg.FieldTraverser(this);
    }

    public static ItemPosFixerMsg.Constr constructor() {
      return new ItemPosFixerMsg.Constr();
    }

    /// <summary>
    /// Mutable, single-use builder driven by FieldConstr. next counts the field constructors handed
    /// out, the OrNull fields hold the one still being filled, and the Val fields receive finished
    /// values.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 2. next - 1 is the field whose constructor
      /// may still be pending.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to build a value before it is set.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Non-null only between handing out field 0's constructor and collecting its value.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr stackConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr itemConstrOrNull;

      /// <summary>
      /// Stays 0 until collected. dispose reads these only after done, by which time both have been
      /// collected.
      /// </summary>
      private int stackVal;

      private int itemVal;

      public Constr() {
        next = 0;
        isDone = false;
        stackConstrOrNull = null;
        itemConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ItemPosFixerMsg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. done itself required both fields to be started and collected
      /// the second one, so both values are set when create is called.
      /// </summary>
      public virtual ItemPosFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ItemPosFixerMsg.create(stackVal, itemVal);
      }

      /// <summary>
      /// Untyped view that the schema runtime drives. Example: nextFieldConstr returns field 0
      /// (stack); a second nextFieldConstr collects stack and returns field 1 (item); done collects
      /// item. next ends at 2.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr owner;

        /// <summary>
        /// Finishes the field constructor handed out last, found at owner.next - 1. A value of -1
        /// means none was handed out yet, 0 collects stack as an int, and 1 collects item as an
        /// int. After collecting, the sub-constructor is released.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.stackConstrOrNull);
              owner.stackVal = owner.stackConstrOrNull.dispose().asInt();
              owner.stackConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.itemConstrOrNull);
              owner.itemVal = owner.itemConstrOrNull.dispose().asInt();
              owner.itemConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Collects the previous field before starting the next one, so fields are filled strictly
        /// in order. A third call collects item, raises next to 3, and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next is raised before the switch, so it stays raised even when the default case
          // throws.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.stackConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.stackConstrOrNull;
              break;
            case 1 :
              owner.itemConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.itemConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Ends in a SchemaException in every case. Before throwing, it collects the pending field
        /// and raises next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws; none of these fields can be skipped to a default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Closes the builder once. It requires that done has not run and that exactly two fields
        /// were started, then collects the pending field.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // With next == 2, disposePrevious below takes case 1, so only item is collected here.
          // stack was collected when field 1 was requested.
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ItemPosFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side: field indexes 0 and 1 map to stack and item, the same order that Constr fills
    /// them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg obj;

      /// <summary>
      /// Builds a fresh traverser on each call; any index other than 0 or 1 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ItemPosFixerMsg.FieldTraverser.StackTraverser(this);
            break;
          case 1 :
            result = new ItemPosFixerMsg.FieldTraverser.ItemTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this type is ever reported as default, for any index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ItemPosFixerMsg obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps stack as an int SimpleVal, read through the outer traverser's value.
      /// </summary>
      public class StackTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getStack());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public StackTraverser(ItemPosFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same as StackTraverser, but reports item.
      /// </summary>
      public class ItemTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getItem());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ItemTraverser(ItemPosFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}



/*
 * A mutable handle over an immutable array stored in an LValue: each read fetches the current
 * array, and each write builds a new array and stores it back through the LValue. Child handles
 * from getArray, getRecord and getCol use an ItemLValue as their storage. A write to a child
 * therefore replaces the element in this array, which in turn writes through this handle's own
 * LValue.
 */
namespace zalvoza.ocean.datatypes {
  public class MutArray {

    LValue arr;

    public MutArray(LValue arr) {
      this.arr = arr;
    }

    public virtual ImmArray getImm() {
      // Reads the stored value fresh on every call, so changes made through other handles on the
      // same LValue are seen; the cast throws if the value is not an ImmArray.
      return (ImmArray) arr.get();
    }

    public virtual LValue getLValue(int index) {
      return new ItemLValue(this, index);
    }

    public virtual ImmObj get(int index) {
      return getImm().get(index);
    }

    public virtual void put(int index, ImmObj obj) {
      arr.set(getImm().put(index, obj));
    }

    public virtual void add(ImmObj obj) {
      arr.set(getImm().add(obj));
    }

    public virtual void remove(int index) {
      arr.set(getImm().remove(index));
    }

    public virtual int find(ImmObj obj) {
      return getImm().find(obj);
    }

    public virtual int size() {
      return getImm().size();
    }

    public virtual MutArray getArray(int index) {
      return new MutArray(getLValue(index));
    }

    public virtual MutRecord getRecord(int index) {
      return new MutRecord(getLValue(index));
    }

    public virtual MutCol getCol(int index) {
      return new MutCol(getLValue(index));
    }

    /// <summary>
    /// Binds a position, not an element; after remove shifts elements, it reads and writes whatever
    /// then sits at that index.
    /// </summary>
    public class ItemLValue : LValue {
      private MutArray owner;
      public readonly int index;

      public virtual ImmObj get() {
        return owner.get(index);
      }

      public virtual void set(ImmObj v) {
        owner.put(index, v);
      }

      public ItemLValue(MutArray owner, int index) {
        this.owner = owner;
        this.index = index;
      }
    }
  }
}

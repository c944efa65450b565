

/*
 * A mutable handle over an immutable record of named fields held in an LValue. Reads reload the
 * record, and put, removeKey and both putAll overloads store a newly derived record back. Children
 * from getArray, getRecord and getCol write through an ItemLValue keyed by field name, so nested
 * edits reach this handle's storage.
 */
namespace zalvoza.ocean.datatypes {
  public class MutRecord {

    LValue rec;

    /// <summary>
    /// With no outer slot, the record lives in its own ObjectLValue starting from the empty record,
    /// making this handle a root.
    /// </summary>
    public MutRecord() : this(new ObjectLValue(ImmRecord.ZERO)) {
    }

    public MutRecord(LValue rec) {
      this.rec = rec;
    }

    public virtual ImmRecord getImm() {
      // The cast throws if the stored value is not an ImmRecord.
      return (ImmRecord) rec.get();
    }

    public virtual LValue getLValue(string name) {
      return new ItemLValue(this, name);
    }

    public virtual ImmObj get(string name) {
      return getImm().get(name);
    }

    public virtual void put(string name, ImmObj obj) {
      rec.set(getImm().put(name, obj));
    }

    public virtual void removeKey(string name) {
      rec.set(getImm().removeKey(name));
    }

    public virtual void putAll(ImmRecord newAttr) {
      rec.set(getImm().putAll(newAttr));
    }

    public virtual void putAll(Struct newAttr) {
      rec.set(getImm().putAll(newAttr));
    }

    public virtual MutArray getArray(string name) {
      return new MutArray(getLValue(name));
    }

    public virtual MutRecord getRecord(string name) {
      return new MutRecord(getLValue(name));
    }

    public virtual MutCol getCol(string name) {
      return new MutCol(getLValue(name));
    }

    public class ItemLValue : LValue {
      private MutRecord owner;
      public readonly string name;

      public virtual ImmObj get() {
        return owner.get(name);
      }

      /// <summary>
      /// Writes the field through put, which replaces the whole record in the owner's storage.
      /// </summary>
      public virtual void set(ImmObj v) {
        owner.put(name, v);
      }

      public ItemLValue(MutRecord owner, string name) {
        this.owner = owner;
        this.name = name;
      }
    }
  }
}

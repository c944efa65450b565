

/*
 * A mutable handle over an immutable collection of id-keyed entries that also have positions.
 * Every read reloads the collection from the LValue. Every change (put, add, insert, move,
 * removeKey) derives a new collection and stores it back, so all handles over the same LValue see
 * one current value. Children from getArray, getRecord and getCol write through an ItemLValue
 * keyed by id, which reaches this collection's LValue in turn.
 */
namespace zalvoza.ocean.datatypes {
  public class MutCol {

    LValue col;

    public MutCol(LValue col) {
      this.col = col;
    }

    public virtual ImmCol getImm() {
      // The cast throws if the stored value is not an ImmCol.
      return (ImmCol) col.get();
    }

    public virtual LValue asLValue() {
      // Exposes the underlying slot so callers can replace the whole collection at once.
      return col;
    }

    public virtual LValue getLValue(string id) {
      return new ItemLValue(this, id);
    }

    public virtual ImmObj get(string id) {
      return getImm().get(id);
    }

    public virtual void put(string id, ImmObj obj) {
      col.set(getImm().put(id, obj));
    }

    public virtual void removeKey(string id) {
      col.set(getImm().removeKey(id));
    }

    public virtual string getID(int index) {
      return getImm().getID(index);
    }

    public virtual void add(string id, ImmObj obj) {
      col.set(getImm().add(id, obj));
    }

    public virtual void insert(int pos, string id, ImmObj obj) {
      col.set(getImm().insert(pos, id, obj));
    }

    public virtual void move(int oldpos, int newpos) {
      col.set(getImm().move(oldpos, newpos));
    }

    public virtual bool hasID(string id) {
      return getImm().hasID(id);
    }

    public virtual int size() {
      return getImm().size();
    }

    public virtual int findID(string id) {
      return getImm().findID(id);
    }

    public virtual MutArray getArray(string id) {
      return new MutArray(getLValue(id));
    }

    public virtual MutRecord getRecord(string id) {
      return new MutRecord(getLValue(id));
    }

    public virtual MutCol getCol(string id) {
      return new MutCol(getLValue(id));
    }

    /// <summary>
    /// Bound to an id rather than a position; its get and set go through this collection's get and
    /// put with that id.
    /// </summary>
    public class ItemLValue : LValue {
      private MutCol owner;
      public readonly string id;

      public virtual ImmObj get() {
        return owner.get(id);
      }

      public virtual void set(ImmObj v) {
        owner.put(id, v);
      }

      public ItemLValue(MutCol owner, string id) {
        this.owner = owner;
        this.id = id;
      }
    }
  }
}

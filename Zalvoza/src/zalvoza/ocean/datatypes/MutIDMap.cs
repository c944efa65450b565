

/*
 * A mutable handle over an immutable id-to-value map held in an LValue. Reads reload the map each
 * time, and put and removeKey store a newly derived map back. Child handles write through an
 * ItemLValue keyed by id, so nested changes propagate up through this handle's LValue.
 */
namespace zalvoza.ocean.datatypes {

  public class MutIDMap {

    LValue map;

    public MutIDMap(LValue map) {
      this.map = map;
    }

    public virtual ImmIDMap getImm() {
      // The cast throws if the stored value is not an ImmIDMap.
      return (ImmIDMap) map.get();
    }

    public virtual LValue asLValue() {
      return map;
    }

    public virtual LValue getLValue(string id) {
      return new ItemLValue(this, id);
    }

    public virtual ImmObj get(string id) {
      return getImm().get(id);
    }

    public virtual void put(string id, ImmObj obj) {
      map.set(getImm().put(id, obj));
    }

    public virtual void removeKey(string id) {
      map.set(getImm().removeKey(id));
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
    /// Getting or setting through it calls this map's get and put with the fixed id.
    /// </summary>
    public class ItemLValue : LValue {
      private MutIDMap owner;
      public readonly string id;

      public virtual ImmObj get() {
        return owner.get(id);
      }

      public virtual void set(ImmObj v) {
        owner.put(id, v);
      }

      public ItemLValue(MutIDMap owner, string id) {
        this.owner = owner;
        this.id = id;
      }
    }
  }
}

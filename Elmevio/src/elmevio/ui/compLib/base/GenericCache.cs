/*
 * Keeps a size-bounded set of Cacheable values keyed by objects in a PrioHash. Each hit lowers an
 * entry's priority by one. When a new value doesn't fit, clean removes entries through
 * tryRemoveMax, disposing each one and subtracting its size, until enough room is free.
 */
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.@base.impl;
using elmevio.ui.compLib.@base;

namespace elmevio.ui.compLib.@base {

/**
 * Modified copy of IconCache class.
 * - saves com.ms.win32.User32.DestroyIcon call
 * - renamed get() method to tryGet
 * - added tryPut method
 */
public class GenericCache {
	private GenericCache(int cacheSize) {
		this.cacheSize = cacheSize;
		curSize = 0;
		ph = PrioHashImpl.create();
	}

	public static GenericCache create(int cacheSize) {
		GenericCache a = new GenericCache(cacheSize);
		return a;
	}
	
	// ---------------------
	private readonly int cacheSize;
	private readonly PrioHash ph;
	
	private int curSize;

	private class CacheEntry : PrioVal {
		public CacheEntry(Cacheable value) {
			this.value = value;
			this.prio = 0;
		}

		public virtual long getPriority() {
			long p =  prio;
			return p;
		}

		public virtual void setPriority(long prio) {
			this.prio = prio;
		}

		public virtual object getValue() {
			object v = value;
			return v;
		}

		private readonly Cacheable value;
		private long prio;
  };
	// ---------
	public virtual Cacheable tryGet(object key) {
		CacheEntry e = (CacheEntry)ph.tryGet(key);
		Cacheable v;
		if(e != null) {
			// An entry read twice drops to priority -2 while one never read stays at 0. update
			// pushes the changed priority back into the hash.
			e.setPriority(e.getPriority() - 1);
			ph.update(key);
			v = (Cacheable)(e.getValue());
		} else {
			v = null;
		}
		return v;
	}
	
	public virtual Cacheable tryPut(object key, Cacheable value) {
		Cacheable v;
		// This lookup counts as a hit. Putting a key that is already present lowers its priority
		// and returns the passed value without storing it.
		if(tryGet(key) == null) {
			int freeSpace = cacheSize - curSize;
			// Cleaning is attempted only when free space is too small. If it fails, the value is
			// returned without being stored.
			if(freeSpace < value.getSize() && clean(value.getSize()) == false) {  // can't make freeSpace for value
				v = value;
			} else if(ph.tryPut(key, new CacheEntry(value)) == null) {
				v = null;
			} else {
				curSize += value.getSize();
				v = value;
			}
		} else {
			v = value;
		}
		return v;
	}
	
	/**
	 * Does not alter objects in cache!
	 */
	private bool clean(int desiredFreeSpace) {
		PrioVal pv = null;
		bool ret;
		// A value larger than the whole cache can never fit, so nothing is evicted.
		if(desiredFreeSpace > cacheSize) {
			ret = false;
		} else {
			ret = true;
			// Example: with cacheSize 100, curSize 90 and desiredFreeSpace 30, entries are removed
			// until curSize is 70 or less. If the hash empties first, the result is false.
			while(ret && desiredFreeSpace > cacheSize - curSize) {
				pv = ph.tryRemoveMax();
				if(pv == null) {
					ret = false;
				} else {
					curSize -= ((Cacheable)pv.getValue()).getSize();
					((Cacheable)pv.getValue()).dispose();
				}
			}
		}
		return ret;	
	}
}
}

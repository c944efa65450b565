namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// Superclass for generated mutable struct instances in the Schema language.
	/// </summary>
	public abstract partial class StructMut : Struct {
		// Note: mut is null if this.getType().mutFields == null;
		// IF false, mutRecord will not be called!!!!

		private partial class Mut {
			public Mut(MutRecord mut, Struct rec, Struct old) {
				this.mut = mut;
				this.rec = rec;
				this.old = old;
			}
			private readonly MutRecord mut;
			private readonly Struct rec;
			private readonly Struct old;
			public virtual void commit() {
				// Push differences between rec and old to the mutrecord.

				StructType t = rec.getType();
				for(int i=0, len = t.fields.Length; i < len; i++) {
					java.lang.reflect.Field f = t.fields[i];
					object newVal = StructUtils.safeGet(rec,f);
					object oldVal = StructUtils.safeGet(old,f);
					// Reference comparison, so only a changed reference is pushed; a mutation made
					// in place to the same object is not detected.
					if (newVal != oldVal) {
						if (newVal != null) {
							mut.put(t.names[i], ImmObj.boxObj(newVal));
						} else {
							// A field set to null removes its key rather than storing null.
							mut.removeKey(t.names[i]);
						}
						// old is updated field by field so the next commit pushes only later
						// changes.
						StructUtils.safeSet(old, f, newVal);
					}
				}
			}
		}

		// Must check that getType().mutFields != null
		public class MutField : LValue {
			private readonly StructMut owner;
			private readonly java.lang.reflect.Field f;

			public virtual void set(ImmObj v) {
				StructUtils.safeSet(owner, f, v);
				// Each set commits at once, pushing every changed field of the owner.
				owner.doCommit();
			}
			public virtual ImmObj get() {
				ImmObj result = (ImmObj)StructUtils.safeGet(owner, f);
				return result;
			}

			public MutField(StructMut owner, java.lang.reflect.Field f) {
				this.owner = owner;
				this.f = f;
			}
		}

		public StructMut() {
			// Check if we should initialize
			if (this.getType().mutFields != null) {
				this.initMuts();
			}
		}

		/* {SURFACE}
		 * Copys fields from <code>ImmRecord</code> type into this structure.
		 */
		public virtual void setImm(ImmRecord r) {
			StructType t = this.getType();
			for (int i=0,len = t.fields.Length; i < len; i++) {
				java.lang.reflect.Field f = t.fields[i];
				ImmObj valObj = r.get(t.names[i]);
				// Keys missing from the record set the field to null.
				StructUtils.safeSet(this, f, valObj == null ? null : valObj.unbox(f.getType()));
			}
		}

		public void setMut(MutRecord r) {
			setImm(r.getImm());
			try {
				// The shallow copy is the baseline that commit compares against, so setImm must
				// run first for it to match the record.
				mut = new Mut(r, this, (Struct)this.MemberwiseClone());
			} catch (java.lang.CloneNotSupportedException e) {
				throw zalvoza.ocean.common.Err.err(e);
			}
		}
		
		// Push their differences up to mutRecord
		public void doCommit() {
			if (mut != null) {
				mut.commit();
			}
		}
		
		private LValue getMutField(java.lang.reflect.Field f) {
			return new MutField(this, f);
		}

		/// <summary>
		/// Each public mut_x field gets the LValue of its field x.
		/// </summary>
		private void initMuts() {
			StructType.MutField[] muts = this.getType().mutFields;
			for (int i = 0; i < muts.Length; i++) {
				StructUtils.safeSet(this, muts[i].mutf, getMutField(muts[i].immf));
			}
		}

		private Mut mut;
	}
}

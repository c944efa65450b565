/*
 * Immutable-style list of Towar values backed by an ObjectArray. Every modifying method wraps the
 * array's result in a new Towary, and add, put and insert reject null elements. The schema runtime
 * reads the list through Towarytrav, which yields each element as its own traverser. It builds a
 * list through Constr, which appends each finished Towar when the next element is started or when
 * done is called.
 */
using System;
using BrateTec.ds;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace BrateTec.ds {


public class Towary: SchemaTraverser,schema.runtime.datatypes.ImmObject {


	/// <summary>
	/// Shared empty list that every Constr starts from.
	/// </summary>
	public static readonly Towary EMPTY = new Towary();
	
	public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

	public const String TYPE_NAME = "Towary";
	
	private readonly ObjectArray arr;

	private Towary(ObjectArray arr) {
		this.arr = arr;
	}

	public Towary() 
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
	}

	/// <summary>
	/// Equality and hashing both come straight from the underlying ObjectArray.
	/// </summary>
	public virtual bool eq(Towary obj) {
		bool ret = this.arr.Equals(obj.arr);
		return ret;
	}

	public override bool Equals(Object obj) {
		bool ret =( (obj is Towary) && this.eq((Towary)(obj)));
		return ret;
	}

	public virtual int size() {
		int ret = this.arr.size();
		return ret;
	}

	public virtual Towary add(Towar elem) {
		schema.runtime.err.SchemaException.ensure((!Object.ReferenceEquals(elem, null)));
		Towary ret = new Towary(this.arr.add(elem));
		return ret;
	}

	public virtual Towary put(int i, Towar elem) {
		schema.runtime.err.SchemaException.ensure((!Object.ReferenceEquals(elem, null)));
		Towary ret = new Towary(this.arr.put(i, elem));
		return ret;
	}

	public virtual Towary insert(int pos, Towar elem) {
		schema.runtime.err.SchemaException.ensure((!Object.ReferenceEquals(elem, null)));
		Towary ret = new Towary(this.arr.insert(pos, elem));
		return ret;
	}

	public virtual Towary remove(int index) {
		Towary ret = new Towary(this.arr.remove(index));
		return ret;
	}

	public virtual Towary move(int oldpos, int newpos) {
		Towary ret = new Towary(this.arr.move(oldpos, newpos));
		return ret;
	}

	/// <summary>
	/// Appends obj's elements one at a time after this list's elements, so [a, b].concat([c]) gives
	/// [a, b, c]. An empty obj returns this same instance.
	/// </summary>
	public virtual Towary concat(Towary obj) {
		Towary ret = this;
		for (int i = 0;(i < obj.size());(i)++) {
	    	ret = ret.add(obj.get(i));
		}
		return ret;
	}

	public virtual Towar get(int ix) {
		Towar ret = (Towar)this.arr.get(ix);
		return ret;
	}

	public virtual int find(Towar elem) {
		int ret = this.arr.find(elem);
		return ret;
	}

	/// <summary>
	/// Separators are written only between elements, so an empty list gives [] and a single element
	/// gives [x].
	/// </summary>
	public override String ToString() {
		java.lang.StringBuffer buff = new java.lang.StringBuffer();
		buff.append("[");
		for (int i = 0;(i < this.size());(i)++) {
	    	buff.append(this.get(i));
	    	if ((i < (this.size() - 1))) {
	    	    buff.append(", ");
	    	}
		}
		buff.append("]");
		String ret = buff.ToString();
		return ret;
	}

	public override int GetHashCode() {
		int ret = this.arr.GetHashCode();
		return ret;
	}

	public override bool schemaIsArray() {
		bool ret = true;
		return ret;
	}

	public override ArrayTraverser schemaArrayTrav() {
		ArrayTraverser ret = new Towary.Towarytrav(this);
		return ret;
	}


	/// <summary>
	/// Cursor over the list, where i is the index of the next element. next checks hasNext through
	/// SchemaException.ensure before reading. Elements are returned as they are, since Towar is
	/// itself a SchemaTraverser.
	/// </summary>
	internal class Towarytrav: ArrayTraverser {
		private int i = 0;
		private Towary arr;
		
		public override SchemaTraverser next() {
			SchemaException.ensure(this.hasNext());
			i++;
			SchemaTraverser ret = this.arr.get(i - 1);
			return ret;
		}

		public override bool hasNext() {
			bool ret =( (i < this.arr.size()));
			return ret;
		}

		public Towarytrav(Towary arr) {
			this.arr = arr;
			i = 0;
		}
	}


	public class Constr {
		private Towary constructed;
		private bool isDone;
	
		public Constr() 
			: base() {
			constructed = Towary.EMPTY;
			isDone = false;
		}
		
		public virtual UntypedConstr asUntyped() {
			UntypedConstr ret = new Towary.Constr.TowaryasUntyped(this);
			return ret;
		}

		public virtual Towary dispose() {
			schema.runtime.err.SchemaException.ensure(this.isDone);
			Towary ret = this.constructed;
			return ret;
		}


		/// <summary>
		/// nextOrNull is the element builder handed out last, and disposePrevious appends its
		/// finished Towar to outer.constructed. Each nextElemConstr settles the previous element
		/// before starting a new one, and done settles the last. So each started element must be
		/// complete before the next call.
		/// </summary>
		internal class TowaryasUntyped: ArrayConstr {
			private Towar.Constr nextOrNull;
			private Towary.Constr outer;


			private void disposePrevious() {
				if (!Object.ReferenceEquals(this.nextOrNull, null)) {
				    this.outer.constructed =  outer.constructed.add(nextOrNull.dispose());
				}
			}

			public override UntypedConstr nextElemConstr() {
				this.disposePrevious();
				nextOrNull = Towar.constructor();
				UntypedConstr ret = this.nextOrNull.asUntyped();
				return ret;
			}

			public override void done() {
				// done may run only once for each builder.
				schema.runtime.err.SchemaException.ensure((this.outer.isDone ^ (1 != 0)));
				this.disposePrevious();
				this.outer.isDone = true;
			}

			internal TowaryasUntyped(Constr outer) 
				: base() {
				this.outer = outer;
				this.nextOrNull = null;
			}
		}
	}


	public static Constr constructor() {
		Constr ret = new Constr();
		return ret;
	}
}}

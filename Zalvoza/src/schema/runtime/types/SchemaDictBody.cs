/*
 * Provides an immutable list of SchemaDictBodyElem values backed by an ObjectArray. Each editing
 * method leaves the receiver untouched and returns a new SchemaDictBody wrapping the array
 * returned by the matching ObjectArray operation. add, put and insert reject null elements.
 * Equality and hashing come straight from the backing array. Constr.ArrayBuilder builds a body one
 * element at a time, each through its own nested constructor, and ArrayTrav walks the elements in
 * index order.
 */
#pragma warning disable 109
namespace schema.runtime.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaDictBody : schema.runtime.accessors.traversers.SchemaTraverser , schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty body over ObjectArray.ZERO, used as the builder's starting point.
		/// </summary>
		public static readonly  schema.runtime.types.SchemaDictBody EMPTY = new schema.runtime.types.SchemaDictBody();
		public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
		public const  string TYPE_NAME = "SchemaDictBody";
		/// <summary>
		/// Readonly backing array; edits produce new wrappers rather than changing this field.
		/// </summary>
		private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;
		private SchemaDictBody(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public SchemaDictBody() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		/// <summary>
		/// Requires a non-null obj, because its array is read directly; Equals performs the type
		/// test first.
		/// </summary>
		public virtual bool eq(schema.runtime.types.SchemaDictBody obj) {
			bool result = this.arr.Equals((object)obj.arr);
			return result;
		}
		public override bool Equals(object obj) {
			int same;
			if (!(obj is schema.runtime.types.SchemaDictBody) || !this.eq((schema.runtime.types.SchemaDictBody) obj)) {
				same = 0;
			}
			else {
				same = 1;
			}
			bool result = same != 0;
			return result;
		}
		public virtual int size() {
			int count = this.arr.size();
			return count;
		}
		/// <summary>
		/// The ensure call rejects a null element, and the result wraps the array returned by
		/// ObjectArray.add.
		/// </summary>
		public virtual schema.runtime.types.SchemaDictBody add(schema.runtime.types.SchemaDictBodyElem elem) {
			int notNull;
			if (elem == null) {
				notNull = 0;
			}
			else {
				notNull = 1;
			}
			schema.runtime.err.SchemaException.ensure(notNull != 0);
			schema.runtime.types.SchemaDictBody result = new schema.runtime.types.SchemaDictBody(this.arr.add((object)elem));
			return result;
		}
		/// <summary>
		/// Follows the same null rule as add and leaves index handling to ObjectArray.put.
		/// </summary>
		public virtual schema.runtime.types.SchemaDictBody put(int i, schema.runtime.types.SchemaDictBodyElem elem) {
			int notNull;
			if (elem == null) {
				notNull = 0;
			}
			else {
				notNull = 1;
			}
			schema.runtime.err.SchemaException.ensure(notNull != 0);
			schema.runtime.types.SchemaDictBody result = new schema.runtime.types.SchemaDictBody(this.arr.put(i, (object)elem));
			return result;
		}
		public virtual schema.runtime.types.SchemaDictBody insert(int pos, schema.runtime.types.SchemaDictBodyElem elem) {
			int notNull;
			if (elem == null) {
				notNull = 0;
			}
			else {
				notNull = 1;
			}
			schema.runtime.err.SchemaException.ensure(notNull != 0);
			schema.runtime.types.SchemaDictBody result = new schema.runtime.types.SchemaDictBody(this.arr.insert(pos, (object)elem));
			return result;
		}
		/// <summary>
		/// Needs no null check because no element is supplied; bounds handling is left to
		/// ObjectArray.
		/// </summary>
		public virtual schema.runtime.types.SchemaDictBody remove(int index) {
			schema.runtime.types.SchemaDictBody result = new schema.runtime.types.SchemaDictBody(this.arr.remove(index));
			return result;
		}
		public virtual schema.runtime.types.SchemaDictBody move(int oldpos, int newpos) {
			schema.runtime.types.SchemaDictBody result = new schema.runtime.types.SchemaDictBody(this.arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Appends the elements of obj one at a time through add, creating an intermediate body for
		/// each; an empty obj returns this unchanged. For example, [a] concat [b, c] goes from [a]
		/// to [a, b] to [a, b, c].
		/// </summary>
		public virtual schema.runtime.types.SchemaDictBody concat(schema.runtime.types.SchemaDictBody obj) {
			schema.runtime.types.SchemaDictBody acc = this;
			int i;
			for (i = 0; i < obj.size(); i++) {
				acc = acc.add(obj.get(i));
			}
			return acc;
		}
		/// <summary>
		/// Casts the stored object back to SchemaDictBodyElem; add, put and insert are the only
		/// ways elements are stored, and each takes that type.
		/// </summary>
		public virtual schema.runtime.types.SchemaDictBodyElem get(int ix) {
			schema.runtime.types.SchemaDictBodyElem elem = (schema.runtime.types.SchemaDictBodyElem) this.arr.get(ix);
			schema.runtime.types.SchemaDictBodyElem result = elem;
			return result;
		}
		public virtual int find(schema.runtime.types.SchemaDictBodyElem elem) {
			int pos = this.arr.find((object)elem);
			return pos;
		}
		/// <summary>
		/// Joins the elements with comma and space inside brackets: two elements x and y give [x,
		/// y], and an empty body gives [].
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			int i;
			for (i = 0; i < this.size(); i++) {
				buf.append((object)this.get(i));
				if (i < this.size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");
			System.String text = buf.ToString();
			return text;
		}
		public override int GetHashCode() {
			int h = this.arr.GetHashCode();
			return h;
		}
		public override bool schemaIsArray() {
			bool result = true;
			return result;
		}
		public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
			schema.runtime.accessors.traversers.ArrayTraverser trav = new SchemaDictBody.ArrayTrav(this);
			return trav;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static SchemaDictBody.Constr constructor() {
			SchemaDictBody.Constr constr = new SchemaDictBody.Constr();
			return constr;
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Body built so far; it grows by one element each time ArrayBuilder finishes an
			/// element.
			/// </summary>
			private schema.runtime.types.SchemaDictBody constructed;
			private bool isDone;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.constructed = schema.runtime.types.SchemaDictBody.EMPTY;
				this.isDone = false;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				schema.runtime.accessors.constructors.UntypedConstr untyped = new SchemaDictBody.Constr.ArrayBuilder(this);
				return untyped;
			}
			/// <summary>
			/// Allowed only after ArrayBuilder.done, which appends the last pending element.
			/// </summary>
			public virtual schema.runtime.types.SchemaDictBody dispose() {
				schema.runtime.err.SchemaException.ensure(this.isDone);
				schema.runtime.types.SchemaDictBody result = this.constructed;
				return result;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object copy = base.MemberwiseClone();
				return copy;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString() {
				System.String text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return text;
			}
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class ArrayBuilder : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// nextElemConstr call.
				/// </summary>
				private schema.runtime.types.SchemaDictBodyElem.Constr nextOrNull;
				private SchemaDictBody.Constr builder;
				/// <summary>
				/// Appends the pending element, if any, to the body built so far. With no element
				/// started it does nothing, so an empty array builds as EMPTY.
				/// </summary>
				private void disposePrevious() {
					if (this.nextOrNull != null) {
						this.builder.constructed = this.builder.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Closes the previous element before opening a new one, so elements land in the
				/// order they were started.
				/// </summary>
				public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
					this.disposePrevious();
					this.nextOrNull = schema.runtime.types.SchemaDictBodyElem.constructor();
					schema.runtime.accessors.constructors.UntypedConstr untyped = this.nextOrNull.asUntyped();
					return untyped;
				}
				/// <summary>
				/// Runs only once, guarded by isDone XOR true, and appends the final element before
				/// marking the builder done.
				/// </summary>
				public override void done() {
					bool toggle = true;
					schema.runtime.err.SchemaException.ensure(this.builder.isDone ^ toggle);
					this.disposePrevious();
					this.builder.isDone = true;
				}
				public ArrayBuilder(SchemaDictBody.Constr builder) {
					this.builder = builder;
					com.ms.vjsharp.lang.ObjectImpl.getClass(builder);
					this.nextOrNull = null;
				}
			}
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ArrayTrav : schema.runtime.accessors.traversers.ArrayTraverser
		{
			private int index;
			private schema.runtime.types.SchemaDictBody body;
			/// <summary>
			/// Checks hasNext, advances the cursor and returns the element at the old position;
			/// each element is itself a traverser.
			/// </summary>
			public override schema.runtime.accessors.traversers.SchemaTraverser next() {
				schema.runtime.err.SchemaException.ensure(this.hasNext());
				this.index++;
				schema.runtime.accessors.traversers.SchemaTraverser elem = this.body.get(this.index - 1);
				return elem;
			}
			/// <summary>
			/// True while the cursor is below the body's size, so an empty body returns false from
			/// the start.
			/// </summary>
			public override bool hasNext() {
				bool result = (this.index < this.body.size() ? 1 : 0) != 0;
				return result;
			}
			public ArrayTrav(schema.runtime.types.SchemaDictBody body) {
				this.body = body;
				com.ms.vjsharp.lang.ObjectImpl.getClass(body);
				this.index = 0;
			}
		}
	}
}

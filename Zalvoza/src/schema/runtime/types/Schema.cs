/*
 * Holds an immutable schema record made of a name, a TypeDefMap of type definitions and a
 * HintArray of hints. create and each setter require all three to be non-null. The setters never
 * modify the instance; they return a new Schema that copies the other two fields. Equality
 * compares the three fields in turn, and hashing mixes their hashes into a cached value.
 * Constr.StructBuilder fills the fields strictly in the order name, typeDefs, hints, finishing
 * each nested constructor before starting the next. StructTrav exposes the same three fields by
 * index 0 to 2.
 */
#pragma warning disable 109
namespace schema.runtime.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Schema : schema.runtime.accessors.traversers.SchemaTraverser , schema.runtime.datatypes.ImmObject
	{
		public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
		public const  string TYPE_NAME = "Schema";
		private const int TYPE_HASH = -1824120383;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly  System.String name;
		private readonly  schema.runtime.types.TypeDefMap typeDefs;
		private readonly  schema.runtime.types.HintArray hints;
		/// <summary>
		/// Private, so every instance is made through create or a setter, both of which check for
		/// null first.
		/// </summary>
		private Schema(System.String name, schema.runtime.types.TypeDefMap typeDefs, schema.runtime.types.HintArray hints) {
			this.hash = 0;
			this.name = name;
			this.typeDefs = typeDefs;
			this.hints = hints;
		}
		/// <summary>
		/// Factory enforcing the non-null rule on all three fields; the ensure checks run in the
		/// order name, typeDefs, hints.
		/// </summary>
		public static schema.runtime.types.Schema create(System.String name, schema.runtime.types.TypeDefMap typeDefs, schema.runtime.types.HintArray hints) {
			int hasName;
			if (name == null) {
				hasName = 0;
			}
			else {
				hasName = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasName != 0);
			int hasTypeDefs;
			if (typeDefs == null) {
				hasTypeDefs = 0;
			}
			else {
				hasTypeDefs = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasTypeDefs != 0);
			int hasHints;
			if (hints == null) {
				hasHints = 0;
			}
			else {
				hasHints = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasHints != 0);
			schema.runtime.types.Schema created = new schema.runtime.types.Schema(name,typeDefs,hints);
			return created;
		}
		public virtual System.String getName() {
			System.String result = this.name;
			return result;
		}
		public virtual schema.runtime.types.TypeDefMap getTypeDefs() {
			schema.runtime.types.TypeDefMap result = this.typeDefs;
			return result;
		}
		public virtual schema.runtime.types.HintArray getHints() {
			schema.runtime.types.HintArray result = this.hints;
			return result;
		}
		/// <summary>
		/// Copy on write: returns a new Schema with the new name and the same typeDefs and hints.
		/// The new instance starts with hash 0 and computes its own.
		/// </summary>
		public virtual schema.runtime.types.Schema setName(System.String name) {
			int hasName;
			if (name == null) {
				hasName = 0;
			}
			else {
				hasName = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasName != 0);
			schema.runtime.types.Schema updated = new schema.runtime.types.Schema(name,this.typeDefs,this.hints);
			return updated;
		}
		public virtual schema.runtime.types.Schema setTypeDefs(schema.runtime.types.TypeDefMap typeDefs) {
			int hasTypeDefs;
			if (typeDefs == null) {
				hasTypeDefs = 0;
			}
			else {
				hasTypeDefs = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasTypeDefs != 0);
			schema.runtime.types.Schema updated = new schema.runtime.types.Schema(this.name,typeDefs,this.hints);
			return updated;
		}
		public virtual schema.runtime.types.Schema setHints(schema.runtime.types.HintArray hints) {
			int hasHints;
			if (hints == null) {
				hasHints = 0;
			}
			else {
				hasHints = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasHints != 0);
			schema.runtime.types.Schema updated = new schema.runtime.types.Schema(this.name,this.typeDefs,hints);
			return updated;
		}
		public override bool Equals(object obj) {
			int same;
			if (!(obj is schema.runtime.types.Schema) || !this.eq((schema.runtime.types.Schema) obj)) {
				same = 0;
			}
			else {
				same = 1;
			}
			bool result = same != 0;
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise name, typeDefs and hints
		/// must all match, and the check stops at the first difference.
		/// </summary>
		public virtual bool eq(schema.runtime.types.Schema obj) {
			bool result;
			if (obj == null) {
				result = false;
			}
			else {
				if (this == obj) {
					result = true;
				}
				else {
					int same;
					if (!Schema.eqName(this,obj) || !Schema.eqTypeDefs(this,obj) || !Schema.eqHints(this,obj)) {
						same = 0;
					}
					else {
						same = 1;
					}
					result = same != 0;
				}
			}
			return result;
		}
		/// <summary>
		/// Null-aware string comparison: both null counts as equal, one null as different, and
		/// otherwise StringImpl.equals decides.
		/// </summary>
		private static bool eqName(schema.runtime.types.Schema o1, schema.runtime.types.Schema o2) {
			System.String name1 = o1.getName();
			System.String name2 = o2.getName();
			int same;
			if (name1 == null) {
				if (name2 != null) {
					same = 0;
				}
				else {
					same = 1;
				}
			}
			else {
				if (name2 != null) {
					if (com.ms.vjsharp.lang.StringImpl.equals(name1,(object)name2)) {
						same = 1;
					}
					else {
						same = 0;
					}
				}
				else {
					same = 0;
				}
			}
			bool result = same != 0;
			return result;
		}
		/// <summary>
		/// Uses the same null handling as eqName and delegates to TypeDefMap.eq when both maps are
		/// present.
		/// </summary>
		private static bool eqTypeDefs(schema.runtime.types.Schema o1, schema.runtime.types.Schema o2) {
			schema.runtime.types.TypeDefMap defs1 = o1.getTypeDefs();
			schema.runtime.types.TypeDefMap defs2 = o2.getTypeDefs();
			int same;
			if (defs1 == null) {
				if (defs2 != null) {
					same = 0;
				}
				else {
					same = 1;
				}
			}
			else {
				if (defs2 != null) {
					if (defs1.eq(defs2)) {
						same = 1;
					}
					else {
						same = 0;
					}
				}
				else {
					same = 0;
				}
			}
			bool result = same != 0;
			return result;
		}
		/// <summary>
		/// Uses the same null handling as eqName and delegates to HintArray.eq when both arrays are
		/// present.
		/// </summary>
		private static bool eqHints(schema.runtime.types.Schema o1, schema.runtime.types.Schema o2) {
			schema.runtime.types.HintArray hints1 = o1.getHints();
			schema.runtime.types.HintArray hints2 = o2.getHints();
			int same;
			if (hints1 == null) {
				if (hints2 != null) {
					same = 0;
				}
				else {
					same = 1;
				}
			}
			else {
				if (hints2 != null) {
					if (hints1.eq(hints2)) {
						same = 1;
					}
					else {
						same = 0;
					}
				}
				else {
					same = 0;
				}
			}
			bool result = same != 0;
			return result;
		}
		/// <summary>
		/// Produces {Name=..., TypeDefs=..., Hints=...}, using each field's own string form.
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("Name=");
			buf.append(this.getName());
			buf.append(", ");
			buf.append("TypeDefs=");
			buf.append((object)this.getTypeDefs());
			buf.append(", ");
			buf.append("Hints=");
			buf.append((object)this.getHints());
			buf.append("}");
			System.String text = buf.ToString();
			return text;
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a constant for that field, so
		/// equal hashes in different fields contribute differently. It relies on all three fields
		/// being non-null, as create and the setters ensure. A result of 0 becomes TYPE_HASH so the
		/// cached value is never taken for not computed.
		/// </summary>
		public override int GetHashCode() {
			int h;
			if (this.hash == 0) {
				h = schema.runtime.types.Schema.TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061;
				h ^= this.typeDefs.GetHashCode() + 2118781112;
				h ^= this.hints.GetHashCode() + -1606008964;
				this.hash = h != 0 ? h : schema.runtime.types.Schema.TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public override bool schemaIsStruct() {
			bool result = true;
			return result;
		}
		/// <summary>
		/// A Schema is traversed as a struct of three fields through a new StructTrav.
		/// </summary>
		public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
			schema.runtime.accessors.traversers.StructTraverser trav = new Schema.StructTrav(this);
			return trav;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Schema.Constr constructor() {
			Schema.Constr constr = new Schema.Constr();
			return constr;
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, equal to the number of fields started so far;
			/// next-1 is the field still awaiting disposal.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Nested constructors for the field currently being filled; each is reset to null once
			/// its value has been taken.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			private schema.runtime.types.TypeDefMap.Constr typeDefsConstrOrNull;
			private schema.runtime.types.HintArray.Constr hintsConstrOrNull;
			/// <summary>
			/// Finished field values, set as each nested constructor is disposed. dispose passes
			/// them to create, which rejects any field left null.
			/// </summary>
			private System.String nameVal;
			private schema.runtime.types.TypeDefMap typeDefsVal;
			private schema.runtime.types.HintArray hintsVal;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.nameConstrOrNull = null;
				this.typeDefsConstrOrNull = null;
				this.hintsConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				schema.runtime.accessors.constructors.UntypedConstr untyped = new Schema.Constr.StructBuilder(this);
				return untyped;
			}
			/// <summary>
			/// Allowed only after StructBuilder.done. The object is built through create, so the
			/// non-null checks apply here too.
			/// </summary>
			public virtual schema.runtime.types.Schema dispose() {
				schema.runtime.err.SchemaException.ensure(this.isDone);
				schema.runtime.types.Schema result = schema.runtime.types.Schema.create(this.nameVal,this.typeDefsVal,this.hintsVal);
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
			public class StructBuilder : schema.runtime.accessors.constructors.StructConstr
			{
				private Schema.Constr builder;
				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr call and stores its
				/// value. With next at 0 nothing has started, so case -1 does nothing; with next at
				/// 1 the name constructor is disposed into nameVal, and so on. The errN calls check
				/// the pending constructor before it is disposed.
				/// </summary>
				private void disposePrevious() {
					int previous = this.builder.next - 1;
					switch(previous) {
						case -1: 
						{
							break;
						}
						case 0: 
						{
							schema.runtime.err.SchemaException.errN(this.builder.nameConstrOrNull);
							this.builder.nameVal = this.builder.nameConstrOrNull.dispose().asString();
							this.builder.nameConstrOrNull = null;
							break;
						}
						case 1: 
						{
							schema.runtime.err.SchemaException.errN(this.builder.typeDefsConstrOrNull);
							this.builder.typeDefsVal = this.builder.typeDefsConstrOrNull.dispose();
							this.builder.typeDefsConstrOrNull = null;
							break;
						}
						case 2: 
						{
							schema.runtime.err.SchemaException.errN(this.builder.hintsConstrOrNull);
							this.builder.hintsVal = this.builder.hintsConstrOrNull.dispose();
							this.builder.hintsConstrOrNull = null;
							break;
						}
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Finishes the previous field, then starts the field at the current index and
				/// advances next. The first call returns a SimpleConstr for the name and sets next
				/// to 1. The second stores the name and returns a TypeDefMap constructor, and the
				/// third stores typeDefs and returns a HintArray constructor. A fourth call
				/// disposes the hints constructor and then throws on index 3.
				/// </summary>
				public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					this.disposePrevious();
					int index;
					this.builder.next = (index = this.builder.next) + 1;
					schema.runtime.accessors.constructors.UntypedConstr field;
					switch(index) {
						case 0: 
						{
							this.builder.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							field = this.builder.nameConstrOrNull;
							break;
						}
						case 1: 
						{
							this.builder.typeDefsConstrOrNull = schema.runtime.types.TypeDefMap.constructor();
							field = this.builder.typeDefsConstrOrNull.asUntyped();
							break;
						}
						case 2: 
						{
							this.builder.hintsConstrOrNull = schema.runtime.types.HintArray.constructor();
							field = this.builder.hintsConstrOrNull.asUntyped();
							break;
						}
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
					return field;
				}
				/// <summary>
				/// Every skip ends in a SchemaException, but the pending field is disposed and next
				/// is advanced before the throw.
				/// </summary>
				public override void skipNextOptField() {
					this.disposePrevious();
					this.builder.next = this.builder.next + 1;
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Skips of default fields are rejected unconditionally.
				/// </summary>
				public override void skipNextDefField() {
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Can run only once, because isDone XOR true is true only while isDone is false.
				/// It requires all three fields to have been started (next == 3), then disposes the
				/// hints constructor so hintsVal is set before dispose is called.
				/// </summary>
				public override void done() {
					bool toggle = true;
					schema.runtime.err.SchemaException.ensure(this.builder.isDone ^ toggle);
					schema.runtime.err.SchemaException.ensure(this.builder.next == 3);
					this.disposePrevious();
					this.builder.isDone = true;
				}
				public StructBuilder(Schema.Constr builder) {
					this.builder = builder;
					com.ms.vjsharp.lang.ObjectImpl.getClass(builder);
				}
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class StructTrav : schema.runtime.accessors.traversers.StructTraverser
		{
			private Schema owner;
			/// <summary>
			/// Index 0 wraps the name in a NameTrav, since a plain string is not a traverser.
			/// Indexes 1 and 2 return the TypeDefMap and the HintArray themselves, and any other
			/// index throws.
			/// </summary>
			public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				int index = fieldIndex;
				schema.runtime.accessors.traversers.SchemaTraverser field;
				switch(index) {
					case 0: 
					{
						field = new Schema.StructTrav.NameTrav(this);
						break;
					}
					case 1: 
					{
						field = this.owner.getTypeDefs();
						break;
					}
					case 2: 
					{
						field = this.owner.getHints();
						break;
					}
					default: 
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				return field;
			}
			/// <summary>
			/// No field of a Schema is reported as holding a default value.
			/// </summary>
			public override bool isDefault(int fieldIndex) {
				bool result = false;
				return result;
			}
			public StructTrav(Schema owner) {
				this.owner = owner;
				com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class NameTrav : schema.runtime.accessors.traversers.SchemaTraverser
			{
				private Schema.StructTrav parent;
				/// <summary>
				/// Reads the owner's current name through the parent traverser and presents it as a
				/// string simple value.
				/// </summary>
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
					schema.runtime.accessors.types.SimpleVal val = schema.runtime.accessors.types.SimpleVal.createString(this.parent.owner.getName());
					return val;
				}
				public override bool schemaIsSimple() {
					bool result = true;
					return result;
				}
				public NameTrav(Schema.StructTrav parent) {
					this.parent = parent;
					com.ms.vjsharp.lang.ObjectImpl.getClass(parent);
				}
			}
		}
	}
}

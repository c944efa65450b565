/*
 * Represents an immutable choice of primitive type hint: a Java hint carrying a JavaTypeHint, or
 * one of the binary and immRef markers, which carry no payload. Variant 0 holds the Java payload.
 * Variants 1 and 2 are shared static instances handed out by createBinary and createImmRef.
 * Equality and hashing compare the variant tag and the payload, and the hash is cached on first
 * use. The nested Constr assembles a hint through a VariantBuilder that accepts one variant name,
 * and VariantTrav reports a built hint under the same names, so building and traversing
 * round-trip.
 */
#pragma warning disable 109
namespace schema.runtime.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrimitiveTypeHint : schema.runtime.accessors.traversers.SchemaTraverser , schema.runtime.datatypes.ImmObject
	{
		public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
		public const  string TYPE_NAME = "PrimitiveTypeHint";
		private const int TYPE_HASH = 81825480;
		/// <summary>
		/// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instances for the variants without a payload. They are created once in the static
		/// constructor, so every binary or immRef hint is the same object and eq succeeds on its
		/// reference check.
		/// </summary>
		private static readonly  schema.runtime.types.PrimitiveTypeHint CONST_BINARY;
		private static readonly  schema.runtime.types.PrimitiveTypeHint CONST_IMMREF;
		/// <summary>
		/// Variant tag: 0 is Java, 1 is binary and 2 is immRef, as tested by isJava, isBinary and
		/// isImmRef.
		/// </summary>
		private readonly  int variant;
		/// <summary>
		/// Payload for the Java variant only; it is null for the two shared instances.
		/// </summary>
		private readonly  object value;
		static PrimitiveTypeHint() {
			CONST_BINARY = new PrimitiveTypeHint(1);
			CONST_IMMREF = new PrimitiveTypeHint(2);
		}
		private PrimitiveTypeHint(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Constructor for a hint with a payload. The ensure call requires a non-null value, so
		/// createJava(null) is rejected here rather than producing a Java hint without a
		/// JavaTypeHint.
		/// </summary>
		private PrimitiveTypeHint(int variant, object value) {
			this.hash = 0;
			int notNull;
			if (value == null) {
				notNull = 0;
			}
			else {
				notNull = 1;
			}
			schema.runtime.err.SchemaException.ensure(notNull != 0);
			this.variant = variant;
			this.value = value;
		}
		public static schema.runtime.types.PrimitiveTypeHint createJava(schema.runtime.types.JavaTypeHint value) {
			schema.runtime.types.PrimitiveTypeHint hint = new schema.runtime.types.PrimitiveTypeHint(0,(object)value);
			return hint;
		}
		public static schema.runtime.types.PrimitiveTypeHint createBinary() {
			schema.runtime.types.PrimitiveTypeHint hint = schema.runtime.types.PrimitiveTypeHint.CONST_BINARY;
			return hint;
		}
		public static schema.runtime.types.PrimitiveTypeHint createImmRef() {
			schema.runtime.types.PrimitiveTypeHint hint = schema.runtime.types.PrimitiveTypeHint.CONST_IMMREF;
			return hint;
		}
		/// <summary>
		/// Builds the JavaTypeHint from a simple type and a boxing flag, then wraps it as variant
		/// 0.
		/// </summary>
		public static schema.runtime.types.PrimitiveTypeHint mkJava(schema.runtime.types.JavaSimpleTypeHint type, bool isBoxed) {
			schema.runtime.types.PrimitiveTypeHint hint = schema.runtime.types.PrimitiveTypeHint.createJava(schema.runtime.types.JavaTypeHint.create(type,isBoxed));
			return hint;
		}
		public virtual bool isJava() {
			int java;
			if (this.variant != 0) {
				java = 0;
			}
			else {
				java = 1;
			}
			bool result = java != 0;
			return result;
		}
		/// <summary>
		/// Guarded cast: the ensure call refuses non-Java hints before the payload is read, so
		/// callers test isJava first.
		/// </summary>
		public virtual schema.runtime.types.JavaTypeHint asJava() {
			schema.runtime.err.SchemaException.ensure(this.isJava());
			schema.runtime.types.JavaTypeHint result = (schema.runtime.types.JavaTypeHint)this.value;
			return result;
		}
		public virtual bool isBinary() {
			bool result = (this.variant == 1 ? 1 : 0) != 0;
			return result;
		}
		public virtual bool isImmRef() {
			bool result = (this.variant == 2 ? 1 : 0) != 0;
			return result;
		}
		/// <summary>
		/// Checks that the tag is one of the three known variants and raises Err.errM otherwise;
		/// for a valid hint it does nothing.
		/// </summary>
		public virtual void match() {
			if (this.isJava()) {
			}
			else {
				if (!this.isBinary() && !this.isImmRef()) {
					throw ocean.common.Err.errM(this);
				}
			}
		}
		/// <summary>
		/// Works like match, but for the Java variant it also runs asJava, so the payload access
		/// and its guard are exercised.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isJava()) {
				this.asJava();
			}
			else {
				if (!this.isBinary() && !this.isImmRef()) {
					throw ocean.common.Err.errM(this);
				}
			}
		}
		/// <summary>
		/// Renders java(&lt;payload&gt;), binary or immRef; any other tag raises a SchemaException.
		/// </summary>
		public override System.String ToString() {
			System.String text;
			if (this.isJava()) {
				text = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("java(").append((object)this.asJava()).ToString()).append(")").ToString();
			}
			else {
				if (this.isBinary()) {
					text = "binary";
				}
				else {
					if (this.isImmRef()) {
						text = "immRef";
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the tags must match and
		/// the payloads must be both null or equal by Equals. Two separate createJava hints with
		/// equal JavaTypeHint payloads are equal, while a Java hint never equals the binary
		/// singleton because the tags differ.
		/// </summary>
		public virtual bool eq(schema.runtime.types.PrimitiveTypeHint obj) {
			bool result;
			if (obj == null) {
				result = false;
			}
			else {
				if (this == obj) {
					result = true;
				}
				else {
					int same = 0;
					if (this.variant == obj.variant) {
						int sameValue;
						if (this.value == null) {
							if (obj.value != null) {
								sameValue = 0;
							}
							else {
								sameValue = 1;
							}
						}
						else {
							if (obj.value != null) {
								if (this.value.Equals(obj.value)) {
									sameValue = 1;
								}
								else {
									sameValue = 0;
								}
							}
							else {
								sameValue = 0;
							}
						}
						if (sameValue != 0) {
							same = 1;
						}
					}
					result = same != 0;
				}
			}
			return result;
		}
		/// <summary>
		/// The type test comes first, so null or any other type yields false without reaching eq.
		/// </summary>
		public override bool Equals(object obj) {
			int same;
			if (!(obj is schema.runtime.types.PrimitiveTypeHint) || !this.eq((schema.runtime.types.PrimitiveTypeHint) obj)) {
				same = 0;
			}
			else {
				same = 1;
			}
			bool result = same != 0;
			return result;
		}
		/// <summary>
		/// Seeds the hash from the tag as variant*(variant-79)+1601, then XORs in the payload hash,
		/// or TYPE_HASH when there is no payload. For binary the seed is 1*(1-79)+1601 = 1523,
		/// which is XORed with TYPE_HASH; for Java it is 1601 XOR the JavaTypeHint hash. A result
		/// of 0 is replaced by TYPE_HASH so that 0 keeps meaning not computed.
		/// </summary>
		public override int GetHashCode() {
			int h;
			if (this.hash == 0) {
				h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					int prev = h;
					object o = this.value;
					// String payloads are hashed through StringImpl.hashCode, and other payloads
					// through their own GetHashCode.
					h = prev ^ (!(o is System.String) ? o.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o));
				}
				else {
					h ^= schema.runtime.types.PrimitiveTypeHint.TYPE_HASH;
				}
				this.hash = h != 0 ? h : schema.runtime.types.PrimitiveTypeHint.TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public override bool schemaIsVariant() {
			bool result = true;
			return result;
		}
		/// <summary>
		/// Each call creates a new traverser bound to this hint, and traversal treats the hint as a
		/// variant.
		/// </summary>
		public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
			schema.runtime.accessors.traversers.VariantTraverser trav = new PrimitiveTypeHint.VariantTrav(this);
			return trav;
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static PrimitiveTypeHint.Constr constructor() {
			PrimitiveTypeHint.Constr constr = new PrimitiveTypeHint.Constr();
			return constr;
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private schema.runtime.types.JavaTypeHint.Constr javaConstr;
			/// <summary>
			/// Holds -1 until a variant name is accepted, then 0, 1 or 2, matching the hint tags.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set once by VariantBuilder.done; dispose reads it after the errN check.
			/// </summary>
			private schema.runtime.types.PrimitiveTypeHint resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.javaConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			/// <summary>
			/// The returned builder writes into this Constr, so every view obtained from asUntyped
			/// shares one variant choice.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				schema.runtime.accessors.constructors.UntypedConstr untyped = new PrimitiveTypeHint.Constr.VariantBuilder(this);
				return untyped;
			}
			public virtual schema.runtime.types.PrimitiveTypeHint dispose() {
				schema.runtime.err.SchemaException.errN(this.resultOrNull);
				schema.runtime.types.PrimitiveTypeHint result = this.resultOrNull;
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
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr
			{
				private PrimitiveTypeHint.Constr builder;
				/// <summary>
				/// Only the java variant carries a payload, so only it gets a nested constructor,
				/// and the caller fills that JavaTypeHint constructor through the returned untyped
				/// view. Any other name is rejected, and so is a second variant choice.
				/// </summary>
				public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
					schema.runtime.err.SchemaException.ensure(this.builder.chosen == -1);
					schema.runtime.accessors.constructors.UntypedConstr untyped;
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName,(object)"java")) {
						this.builder.chosen = 0;
						this.builder.javaConstr = schema.runtime.types.JavaTypeHint.constructor();
						untyped = this.builder.javaConstr.asUntyped();
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
					return untyped;
				}
				/// <summary>
				/// Accepts the names binary and immRef, which carry no payload; the ensure check
				/// allows only one choice per builder.
				/// </summary>
				public override void untypedVariantConstr(System.String variantName) {
					schema.runtime.err.SchemaException.ensure(this.builder.chosen == -1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName,(object)"binary")) {
						this.builder.chosen = 1;
					}
					else {
						if (com.ms.vjsharp.lang.StringImpl.equals(variantName,(object)"immRef")) {
							this.builder.chosen = 2;
						}
						else {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Builds the hint from the chosen tag and may run only once, because resultOrNull
				/// must still be null. For the java case the nested JavaTypeHint constructor is
				/// disposed here, so it must already be complete. If no variant was chosen, chosen
				/// is still -1 and the default branch throws.
				/// </summary>
				public override void done() {
					int notBuilt;
					if (this.builder.resultOrNull != null) {
						notBuilt = 0;
					}
					else {
						notBuilt = 1;
					}
					schema.runtime.err.SchemaException.ensure(notBuilt != 0);
					switch(this.builder.chosen) {
						case 0: 
						{
							this.builder.resultOrNull = schema.runtime.types.PrimitiveTypeHint.createJava(this.builder.javaConstr.dispose());
							break;
						}
						case 1: 
						{
							this.builder.resultOrNull = schema.runtime.types.PrimitiveTypeHint.createBinary();
							break;
						}
						case 2: 
						{
							this.builder.resultOrNull = schema.runtime.types.PrimitiveTypeHint.createImmRef();
							break;
						}
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				public VariantBuilder(PrimitiveTypeHint.Constr builder) {
					this.builder = builder;
					com.ms.vjsharp.lang.ObjectImpl.getClass(builder);
				}
			}
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class VariantTrav : schema.runtime.accessors.traversers.VariantTraverser
		{
			private PrimitiveTypeHint hint;
			/// <summary>
			/// Java hints expose their JavaTypeHint as the variant value; binary and immRef have no
			/// value and return null.
			/// </summary>
			public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				schema.runtime.accessors.traversers.SchemaTraverser result;
				if (this.hint.isJava()) {
					result = this.hint.asJava();
				}
				else {
					if (this.hint.isBinary()) {
						result = null;
					}
					else {
						if (this.hint.isImmRef()) {
							result = null;
						}
						else {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				return result;
			}
			/// <summary>
			/// Returns the same names that VariantBuilder accepts, so a traversed hint can be
			/// rebuilt from its name.
			/// </summary>
			public override System.String getVariantName() {
				System.String name;
				if (this.hint.isJava()) {
					name = "java";
				}
				else {
					if (this.hint.isBinary()) {
						name = "binary";
					}
					else {
						if (this.hint.isImmRef()) {
							name = "immRef";
						}
						else {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				return name;
			}
			public VariantTrav(PrimitiveTypeHint hint) {
				this.hint = hint;
				com.ms.vjsharp.lang.ObjectImpl.getClass(hint);
			}
		}
	}
}

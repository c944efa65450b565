/*
 * Represents a parameter type as one of five variants: decimal, boolean, text, datetime, or an
 * entity that carries a string. The variants are stored as codes 0 to 4, and only an entity has a
 * payload. Values are built either through the static create methods or step by step through
 * Constr and its VariantBuilder. They are read back through the is/as methods or through
 * VariantTrav, which reports the variant name and, for an entity, a simple string traverser.
 * Equality and the cached hash both combine the variant code with the payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace BrateTec.ds
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RepParamType : SchemaTraverser, ImmObject
	{
		/// <summary>
		/// Step-by-step builder for a RepParamType. Get it from constructor(), pass asUntyped() to
		/// the caller, who chooses exactly one variant and calls done(), then read the value with
		/// dispose().
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private SimpleConstr entityConstr;

			/// <summary>
			/// The variant code picked by VariantBuilder, or -1 while nothing has been picked yet.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Stays null until VariantBuilder.done() stores the built value.
			/// </summary>
			private RepParamType resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				this.entityConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			/// <summary>
			/// Each call wraps this same builder, so every returned VariantConstr shares one chosen
			/// and one resultOrNull.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				UntypedConstr untypedConstr = new VariantBuilder(this);
				return untypedConstr;
			}

			/// <summary>
			/// Returns the value that done() stored, after SchemaException.errN has been given that
			/// field.
			/// </summary>
			public virtual RepParamType dispose()
			{
				SchemaException.errN(this.resultOrNull);
				RepParamType result = this.resultOrNull;
				return result;
			}

			[JavaFlags(4227076)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = ObjectImpl.jloToString(this);
				return result;
			}

			[JavaFlags(32)]
			[InnerAttribute]
			public class VariantBuilder : VariantConstr
			{
				private RepParamType.Constr owner;

				public override UntypedConstr typedVariantConstr(string variantName)
				{
					// Only one variant may be picked per builder, so a second pick fails this
					// check.
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("entity"))
					{
						this.owner.chosen = 4;
						// The caller fills this SimpleConstr before done() runs. done() reads its
						// content as the entity string.
						this.owner.entityConstr = SimpleConstr.create();
						return this.owner.entityConstr;
					}
					throw SchemaException.err();
				}

				public override void untypedVariantConstr(string variantName)
				{
					// Handles the four variants that carry no payload. Any other name, including
					// "entity", reaches the throw below.
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("decimal"))
					{
						this.owner.chosen = 0;
						return;
					}
					if (variantName.Equals("boolean"))
					{
						this.owner.chosen = 1;
						return;
					}
					if (variantName.Equals("text"))
					{
						this.owner.chosen = 2;
						return;
					}
					if (variantName.Equals("datetime"))
					{
						this.owner.chosen = 3;
						return;
					}
					throw SchemaException.err();
				}

				public override void done()
				{
					// done() may run only once, because a second call finds resultOrNull already
					// set.
					SchemaException.ensure(this.owner.resultOrNull == null);
					// If no variant was picked, chosen is still -1 and falls through to the throw.
					switch (this.owner.chosen)
					{
					case 0:
						this.owner.resultOrNull = RepParamType.createDecimal();
						return;
					case 1:
						this.owner.resultOrNull = RepParamType.createBoolean();
						return;
					case 2:
						this.owner.resultOrNull = RepParamType.createText();
						return;
					case 3:
						this.owner.resultOrNull = RepParamType.createDatetime();
						return;
					case 4:
						// Only this branch allocates a new object. The other four branches reuse
						// the shared constants.
						this.owner.resultOrNull = RepParamType.createEntity(this.owner.entityConstr.dispose().asString());
						return;
					}
					throw SchemaException.err();
				}

				public VariantBuilder(RepParamType.Constr owner)
				{
					this.owner = owner;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227076)]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					object result = base.MemberwiseClone();
					return result;
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					string result = ObjectImpl.jloToString(this);
					return result;
				}
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		public class VariantTrav : VariantTraverser
		{
			private RepParamType owner;

			/// <summary>
			/// Returns null for the four variants without a payload. An entity gets a traverser
			/// over its string.
			/// </summary>
			public override SchemaTraverser tryGetValue()
			{
				if (this.owner.isDecimal())
				{
					return null;
				}
				if (this.owner.isBoolean())
				{
					return null;
				}
				if (this.owner.isText())
				{
					return null;
				}
				if (this.owner.isDatetime())
				{
					return null;
				}
				if (this.owner.isEntity())
				{
					return new RepParamType.VariantTrav.EntityTrav(this);
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// The names here match the ones VariantBuilder accepts, so a traversal can be fed back
			/// into a builder.
			/// </summary>
			public override string getVariantName()
			{
				if (this.owner.isDecimal())
				{
					return "decimal";
				}
				if (this.owner.isBoolean())
				{
					return "boolean";
				}
				if (this.owner.isText())
				{
					return "text";
				}
				if (this.owner.isDatetime())
				{
					return "datetime";
				}
				if (this.owner.isEntity())
				{
					return "entity";
				}
				throw SchemaException.err();
			}

			public VariantTrav(RepParamType owner)
			{
				this.owner = owner;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227076)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = ObjectImpl.jloToString(this);
				return result;
			}

			[JavaFlags(32)]
			[InnerAttribute]
			public class EntityTrav : SchemaTraverser
			{
				private RepParamType.VariantTrav owner;

				/// <summary>
				/// Exposes the entity payload as a string SimpleVal by going through VariantTrav to
				/// the RepParamType it walks.
				/// </summary>
				public override SimpleVal schemaSimpleTrav()
				{
					SimpleVal result = SimpleVal.createString(this.owner.owner.asEntity());
					return result;
				}

				public override bool schemaIsSimple()
				{
					bool result = true;
					return result;
				}

				public EntityTrav(RepParamType.VariantTrav owner)
				{
					this.owner = owner;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227076)]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					object result = base.MemberwiseClone();
					return result;
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					string result = ObjectImpl.jloToString(this);
					return result;
				}
			}
		}

		public new static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

		public new const string TYPE_NAME = "RepParamType";

		/// <summary>
		/// Mixed into hashes of payload-free variants, and used in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 19671402;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private new int hash;

		/// <summary>
		/// Shared instances for the payload-free variants, so createDecimal() and similar calls
		/// return the same object every time.
		/// </summary>
		private static readonly RepParamType CONST_DECIMAL = new RepParamType(0);

		private static readonly RepParamType CONST_BOOLEAN = new RepParamType(1);

		private static readonly RepParamType CONST_TEXT = new RepParamType(2);

		private static readonly RepParamType CONST_DATETIME = new RepParamType(3);

		private readonly int variant;

		/// <summary>
		/// The entity string for variant 4, and null for the other variants.
		/// </summary>
		private readonly object value;

		private RepParamType(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private RepParamType(int variant, object value)
		{
			this.hash = 0;
			// An entity must carry a payload, so a null string is rejected here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RepParamType createDecimal()
		{
			return BrateTec.ds.RepParamType.CONST_DECIMAL;
		}

		public static RepParamType createBoolean()
		{
			return BrateTec.ds.RepParamType.CONST_BOOLEAN;
		}

		public static RepParamType createText()
		{
			return BrateTec.ds.RepParamType.CONST_TEXT;
		}

		public static RepParamType createDatetime()
		{
			return BrateTec.ds.RepParamType.CONST_DATETIME;
		}

		public static RepParamType createEntity(string value)
		{
			RepParamType result = new RepParamType(4, value);
			return result;
		}

		public virtual bool isDecimal()
		{
			bool result = this.variant == 0;
			return result;
		}

		public virtual bool isBoolean()
		{
			bool result = this.variant == 1;
			return result;
		}

		public virtual bool isText()
		{
			bool result = this.variant == 2;
			return result;
		}

		public virtual bool isDatetime()
		{
			bool result = this.variant == 3;
			return result;
		}

		public virtual bool isEntity()
		{
			bool result = this.variant == 4;
			return result;
		}

		/// <summary>
		/// Fails for any variant other than entity, so callers should check isEntity() first.
		/// </summary>
		public virtual string asEntity()
		{
			SchemaException.ensure(this.isEntity());
			string result = (string)this.value;
			return result;
		}

		/// <summary>
		/// Returns normally for each of the five known variant codes and throws the result of
		/// ocean.common.Err.errM for any other.
		/// </summary>
		public virtual void match()
		{
			if (this.isDecimal())
			{
				return;
			}
			if (this.isBoolean())
			{
				return;
			}
			if (this.isText())
			{
				return;
			}
			if (this.isDatetime())
			{
				return;
			}
			if (this.isEntity())
			{
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Like match(), but for an entity it also reads the payload through asEntity().
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isDecimal())
			{
				return;
			}
			if (this.isBoolean())
			{
				return;
			}
			if (this.isText())
			{
				return;
			}
			if (this.isDatetime())
			{
				return;
			}
			if (this.isEntity())
			{
				this.asEntity();
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		public override string ToString()
		{
			string result;
			if (this.isDecimal())
			{
				result = "decimal";
			}
			else if (this.isBoolean())
			{
				result = "boolean";
			}
			else if (this.isText())
			{
				result = "text";
			}
			else if (this.isDatetime())
			{
				result = "datetime";
			}
			else
			{
				if (!this.isEntity())
				{
					throw SchemaException.err();
				}
				// An entity renders with its payload in parentheses, so the payload "Customer"
				// gives "entity(Customer)".
				result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("entity(").append(this.asEntity()).ToString()).append(")").ToString();
			}
			return result;
		}

		public virtual bool eq(RepParamType obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else if (this.variant == obj.variant && ((this.value != null && obj.value != null && this.value.Equals(obj.value)) || (this.value == null && obj.value == null)))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is RepParamType && this.eq((RepParamType)obj);
			return result;
		}

		public override int GetHashCode()
		{
			// The hash is computed lazily from the variant code, e.g. variant 2 gives
			// 2*(2-79)+1601 = 1447. That number is then XORed with the string hash for an entity,
			// or with TYPE_HASH otherwise.
			if (this.hash == 0)
			{
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object @object;
					int valueHash = ((!((@object = this.value) is string)) ? @object.GetHashCode() : StringImpl.hashCode((string)@object));
					num ^= valueHash;
				}
				else
				{
					num ^= TYPE_HASH;
				}
				// Zero is the "not computed" marker, so a computed zero is replaced with
				// TYPE_HASH. Otherwise it would be recomputed on every call.
				this.hash = ((num != 0) ? num : TYPE_HASH);
			}
			int result = this.hash;
			return result;
		}

		public override bool schemaIsVariant()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Each call returns a new VariantTrav bound to this value.
		/// </summary>
		public override VariantTraverser schemaVariantTrav()
		{
			VariantTraverser result = new VariantTrav(this);
			return result;
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			Constr result = new Constr();
			return result;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}

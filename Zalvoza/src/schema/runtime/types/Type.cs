/*
 * Represents a schema type as a tagged union: an integer tag (0 primitive, 1 array, 2 alias, 3
 * struct, 4 variant, 5 extern, 6 dictExtKey) plus a payload that is null only for primitive.
 * Factories set the tag and payload, and the isX/asX pairs test and unwrap, with asX failing on a
 * tag mismatch. Equality compares tag then payload, and the hash is cached lazily. ValueTraverser
 * exposes the variant name and payload to generic readers. Constr and VariantConstrImpl rebuild an
 * instance: the caller picks one variant by name, fills its sub-constructor, calls done, then
 * calls dispose.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace schema.runtime.types
{
	/// <summary>Represents an immutable object that has the schema Type.
	/// <br />schema name: Type
	/// <br />source:
	/// <code>
	/// variant primitive;
	/// variant array:string;
	/// variant alias:string;
	/// variant struct:FieldArray;
	/// variant variant:VariantLabelArray;
	/// variant extern:ExternTypeRef;
	/// variant dictExtKey:string;
	/// </code>
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Type : SchemaTraverser, ImmObject
	{
		public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
		public const String TYPE_NAME = "Type";
		private const int TYPE_HASH = 2622298;
		/// <summary>
		/// Lazy hash cache. 0 means not computed, and GetHashCode never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Primitive carries no payload, so one shared instance serves every createPrimitive call.
		/// </summary>
		private static readonly Type CONST_PRIMITIVE;
		/// <summary>
		/// Tag selecting which of the seven variants this is. It also fixes the runtime type of
		/// value: String for 1, 2 and 6, FieldArray for 3, VariantLabelArray for 4, ExternTypeRef
		/// for 5.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		static Type()
		{
			CONST_PRIMITIVE = new Type(0);
		}
		/// <summary>
		/// The only constructor that leaves the payload null, used only for the primitive
		/// singleton.
		/// </summary>
		private Type(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Every payload-carrying variant needs a non-null payload, so for example
		/// createArray(null) fails here.
		/// </summary>
		private Type(int variant, Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static Type createPrimitive()
		{
			Type result = Type.CONST_PRIMITIVE;
			return result;
		}
		public static Type createArray(String value)
		{
			Type result = new Type(1, value);
			return result;
		}
		public static Type createAlias(String value)
		{
			Type result = new Type(2, value);
			return result;
		}
		public static Type createStruct(FieldArray value)
		{
			Type result = new Type(3, value);
			return result;
		}
		public static Type createVariant(VariantLabelArray value)
		{
			Type result = new Type(4, value);
			return result;
		}
		public static Type createExtern(ExternTypeRef value)
		{
			Type result = new Type(5, value);
			return result;
		}
		public static Type createDictExtKey(String value)
		{
			Type result = new Type(6, value);
			return result;
		}
		
		/// <summary>
		/// Builds the ExternTypeRef from its three parts and wraps it as the extern variant.
		/// schemaOrNull is passed through as given.
		/// </summary>
		public static Type mkExtern(SchemaRef schemaRef, Schema schemaOrNull, String type)
		{
			Type result = Type.createExtern(ExternTypeRef.create(schemaRef, schemaOrNull, type));
			return result;
		}
		public virtual bool isPrimitive()
		{
			bool result = this.variant == 0;
			return result;
		}
		public virtual bool isArray()
		{
			bool result = this.variant == 1;
			return result;
		}
		/// <summary>
		/// Each asX checks its tag before casting. Calling asArray on an alias, for example, fails
		/// the check instead of returning the alias string.
		/// </summary>
		public virtual String asArray()
		{
			SchemaException.ensure(this.isArray());
			String result = (String)this.value;
			return result;
		}
		public virtual bool isAlias()
		{
			bool result = this.variant == 2;
			return result;
		}
		public virtual String asAlias()
		{
			SchemaException.ensure(this.isAlias());
			String result = (String)this.value;
			return result;
		}
		public virtual bool isStruct()
		{
			bool result = this.variant == 3;
			return result;
		}
		public virtual FieldArray asStruct()
		{
			SchemaException.ensure(this.isStruct());
			FieldArray result = (FieldArray)this.value;
			return result;
		}
		public virtual bool isVariant()
		{
			bool result = this.variant == 4;
			return result;
		}
		public virtual VariantLabelArray asVariant()
		{
			SchemaException.ensure(this.isVariant());
			VariantLabelArray result = (VariantLabelArray)this.value;
			return result;
		}
		public virtual bool isExtern()
		{
			bool result = this.variant == 5;
			return result;
		}
		public virtual ExternTypeRef asExtern()
		{
			SchemaException.ensure(this.isExtern());
			ExternTypeRef result = (ExternTypeRef)this.value;
			return result;
		}
		public virtual bool isDictExtKey()
		{
			bool result = this.variant == 6;
			return result;
		}
		public virtual String asDictExtKey()
		{
			SchemaException.ensure(this.isDictExtKey());
			String result = (String)this.value;
			return result;
		}
		/// <summary>
		/// Accepts any of the seven known tags without doing anything, and raises Err.errM for any
		/// other tag. Only primitive returns explicitly; the rest fall off the end.
		/// </summary>
		public virtual void match()
		{
			if (this.isPrimitive())
			{
				return;
			}
			else
				if (this.isArray())
				{
				}
				else
					if (this.isAlias())
					{
					}
					else
						if (this.isStruct())
						{
						}
						else
							if (this.isVariant())
							{
							}
							else
								if (this.isExtern())
								{
								}
								else
									if (this.isDictExtKey())
									{
									}
									else
										throw Err.errM(this);
		}
		/// <summary>
		/// Like match, but also calls the matching asX. That repeats the tag check and casts the
		/// payload to the variant's expected type, and the result is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isPrimitive())
			{
			}
			else
				if (this.isArray())
					this.asArray();
				else
					if (this.isAlias())
						this.asAlias();
					else
						if (this.isStruct())
							this.asStruct();
						else
							if (this.isVariant())
								this.asVariant();
							else
								if (this.isExtern())
									this.asExtern();
								else
									if (this.isDictExtKey())
										this.asDictExtKey();
									else
										throw Err.errM(this);
		}
		public override String ToString()
		{
			String result;
			// Primitive prints as "primitive". Other variants print as name(payload); for example
			// createAlias("Foo") gives "alias(Foo)", and struct payloads use their own ToString.
			if (this.isPrimitive())
				result = "primitive";
			else
				if (this.isArray())
					result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("array(").append(this.asArray()).ToString()).append(")").ToString();
				else
					if (this.isAlias())
						result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("alias(").append(this.asAlias()).ToString()).append(")").ToString();
					else
						if (this.isStruct())
							result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("struct(").append((Object)this.asStruct()).ToString()).append(")").ToString();
						else
							if (this.isVariant())
								result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("variant(").append((Object)this.asVariant()).ToString()).append(")").ToString();
							else
								if (this.isExtern())
									result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("extern(").append((Object)this.asExtern()).ToString()).append(")").ToString();
								else
									if (this.isDictExtKey())
										result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("dictExtKey(").append(this.asDictExtKey()).ToString()).append(")").ToString();
									else
										throw SchemaException.err();
			return result;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the tags must match and
		/// then the payloads are compared with Equals. Two primitives have null payloads on both
		/// sides and count as equal.
		/// </summary>
		public virtual bool eq(Type obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else if ((Object)this == (Object)obj)
				result = true;
			else
			{
				bool tmp;
				tmp = this.variant == obj.variant;
				if (tmp == true)
				{
					tmp = this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value);
				}
				result = tmp;
			}
			return result;
		}
		public override bool Equals(Object obj)
		{
			bool result = (obj is Type) && this.eq((Type)obj);
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			if (this.hash == 0)
			{
				// The seed depends only on the tag. For example, primitive (0) gives 0*(0-79)+1601
				// = 1601 and array (1) gives 1*(1-79)+1601 = 1523.
				result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					Object j = this.value;
					// String payloads are hashed with StringImpl.hashCode and all other payloads
					// with their own GetHashCode.
					result = result ^ (!(j is String) ? j.GetHashCode() : StringImpl.hashCode((String)j));
				}
				else
				{
					// Reached only for primitive, whose payload is null.
					result ^= TYPE_HASH;
				}
				// A zero result is swapped for TYPE_HASH so the cache never looks uncomputed.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			result = this.hash;
			return result;
		}
		public override bool schemaIsVariant()
		{
			bool result = true;
			return result;
		}
		public override VariantTraverser schemaVariantTrav()
		{
			// A new traverser is made on each call; it reads this instance on demand rather than
			// copying fields.
			VariantTraverser result = new ValueTraverser(this);
			return result;
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			Constr result = new Constr();
			return result;
		}

		/// <summary>
		/// Mutable builder holding one sub-constructor slot per payload-carrying variant. Only the
		/// slot matching chosen is ever filled.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private SimpleConstr arrayConstr;
			private SimpleConstr aliasConstr;
			private FieldArray.Constr structConstr;
			private VariantLabelArray.Constr variantConstr;
			private ExternTypeRef.Constr externConstr;
			private SimpleConstr dictExtKeyConstr;
			/// <summary>
			/// -1 until a variant is picked, then the tag of the picked variant (0–6). done
			/// switches on it.
			/// </summary>
			private int chosen;
			private Type resultOrNull;
			[JavaFlags(2)]
			public Constr()
			{
				this.arrayConstr = null;
				this.aliasConstr = null;
				this.structConstr = null;
				this.variantConstr = null;
				this.externConstr = null;
				this.dictExtKeyConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				UntypedConstr result = new VariantConstrImpl(this);
				return result;
			}
			/// <summary>
			/// resultOrNull stays null until done builds the Type. The errN check on it comes
			/// before the stored instance is returned.
			/// </summary>
			public virtual Type dispose()
			{
				SchemaException.errN(this.resultOrNull);
				Type result = this.resultOrNull;
				return result;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227076)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				Object result = base.MemberwiseClone();
				return result;
			}
			[JavaFlags(4227073)]
			public override String ToString()
			{
				String result = ObjectImpl.jloToString(this);
				return result;
			}
			[JavaFlags(32)]
			[Inner]
			public class VariantConstrImpl : VariantConstr
			{
				private Constr constr;
				public override UntypedConstr typedVariantConstr(String variantName)
				{
					// A variant may be picked only once, so a second pick fails this check. Each
					// payload-carrying name creates its sub-constructor and returns it for
					// filling. "primitive" and unknown names throw.
					SchemaException.ensure(this.constr.chosen == -1);
					if (StringImpl.equals(variantName, (Object)"array"))
					{
						this.constr.chosen = 1;
						this.constr.arrayConstr = SimpleConstr.create();
						return this.constr.arrayConstr;
					}
					else
						if (StringImpl.equals(variantName, (Object)"alias"))
						{
							this.constr.chosen = 2;
							this.constr.aliasConstr = SimpleConstr.create();
							return this.constr.aliasConstr;
						}
						else
							if (StringImpl.equals(variantName, (Object)"struct"))
							{
								this.constr.chosen = 3;
								this.constr.structConstr = FieldArray.constructor();
								return this.constr.structConstr.asUntyped();
							}
							else
								if (StringImpl.equals(variantName, (Object)"variant"))
								{
									this.constr.chosen = 4;
									this.constr.variantConstr = VariantLabelArray.constructor();
									return this.constr.variantConstr.asUntyped();
								}
								else
									if (StringImpl.equals(variantName, (Object)"extern"))
									{
										this.constr.chosen = 5;
										this.constr.externConstr = ExternTypeRef.constructor();
										return this.constr.externConstr.asUntyped();
									}
									else
										if (StringImpl.equals(variantName, (Object)"dictExtKey"))
										{
											this.constr.chosen = 6;
											this.constr.dictExtKeyConstr = SimpleConstr.create();
											return this.constr.dictExtKeyConstr;
										}
										else
										{
											throw SchemaException.err();
										}
				}
				public override void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.constr.chosen == -1);
					// Only primitive has no payload, so it is the only name accepted here and no
					// sub-constructor is created.
					if (StringImpl.equals(variantName, (Object)"primitive"))
						this.constr.chosen = 0;
					else
					{
						throw SchemaException.err();
					}
				}
				public override void done()
				{
					// Runs at most once, because the first success stores a result. Each branch
					// disposes the chosen sub-constructor and wraps its result with the matching
					// factory. The string variants read their SimpleConstr result as a string.
					SchemaException.ensure(this.constr.resultOrNull == null);
					switch (this.constr.chosen)
					{
						case 0:
							this.constr.resultOrNull = Type.createPrimitive();
							return;
						case 1:
							this.constr.resultOrNull = Type.createArray(this.constr.arrayConstr.dispose().asString());
							return;
						case 2:
							this.constr.resultOrNull = Type.createAlias(this.constr.aliasConstr.dispose().asString());
							return;
						case 3:
							this.constr.resultOrNull = Type.createStruct(this.constr.structConstr.dispose());
							return;
						case 4:
							this.constr.resultOrNull = Type.createVariant(this.constr.variantConstr.dispose());
							return;
						case 5:
							this.constr.resultOrNull = Type.createExtern(this.constr.externConstr.dispose());
							return;
						case 6:
							this.constr.resultOrNull = Type.createDictExtKey(this.constr.dictExtKeyConstr.dispose().asString());
							return;
					}
					// Reached when no variant was picked (chosen still -1), so done without a
					// choice fails.
					throw SchemaException.err();
				}

				public VariantConstrImpl(Constr a)
				{
					this.constr = a;
					ObjectImpl.getClass(a);
				}
			}
		}
		[JavaFlags(32)]
		[Inner]
		public class ValueTraverser : VariantTraverser
		{
			private Type owner;
			/// <summary>
			/// Primitive has no payload and yields null. String payloads are wrapped in simple
			/// traversers, while FieldArray, VariantLabelArray and ExternTypeRef payloads are
			/// returned directly as traversers.
			/// </summary>
			public override SchemaTraverser tryGetValue()
			{
				if (this.owner.isPrimitive())
					return null;
				else
					if (this.owner.isArray())
						return new ArrayTraverser(this);
					else
						if (this.owner.isAlias())
							return new AliasTraverser(this);
						else
							if (this.owner.isStruct())
								return this.owner.asStruct();
							else
								if (this.owner.isVariant())
									return this.owner.asVariant();
								else
									if (this.owner.isExtern())
										return this.owner.asExtern();
									else
										if (this.owner.isDictExtKey())
											return new DictExtKeyTraverser(this);
										else
											throw SchemaException.err();
			}
			public override String getVariantName()
			{
				// These are the same strings VariantConstrImpl accepts, one for each tag.
				if (this.owner.isPrimitive())
					return "primitive";
				else
					if (this.owner.isArray())
						return "array";
					else
						if (this.owner.isAlias())
							return "alias";
						else
							if (this.owner.isStruct())
								return "struct";
							else
								if (this.owner.isVariant())
									return "variant";
								else
									if (this.owner.isExtern())
										return "extern";
									else
										if (this.owner.isDictExtKey())
											return "dictExtKey";
										else
											throw SchemaException.err();
			}

			public ValueTraverser(Type a)
			{
				this.owner = a;
				ObjectImpl.getClass(a);
			}
			[JavaFlags(32)]
			[Inner]
			public class ArrayTraverser : SchemaTraverser
			{
				private ValueTraverser parent;
				public override SimpleVal schemaSimpleTrav()
				{
					// Reads the payload from the owner on each call; asArray checks that the owner
					// really is an array.
					SimpleVal result = SimpleVal.createString(this.parent.owner.asArray());
					return result;
				}
				public override bool schemaIsSimple()
				{
					bool result = true;
					return result;
				}

				public ArrayTraverser(ValueTraverser a)
				{
					this.parent = a;
					ObjectImpl.getClass(a);
				}
			}
			[JavaFlags(32)]
			[Inner]
			public class AliasTraverser : SchemaTraverser
			{
				private ValueTraverser parent;
				public override SimpleVal schemaSimpleTrav()
				{
					// Reads the alias string from the owner on each call, with asAlias checking
					// the tag.
					SimpleVal result = SimpleVal.createString(this.parent.owner.asAlias());
					return result;
				}
				public override bool schemaIsSimple()
				{
					bool result = true;
					return result;
				}

				public AliasTraverser(ValueTraverser a)
				{
					this.parent = a;
					ObjectImpl.getClass(a);
				}
			}
			[JavaFlags(32)]
			[Inner]
			public class DictExtKeyTraverser : SchemaTraverser
			{
				private ValueTraverser parent;
				public override SimpleVal schemaSimpleTrav()
				{
					// Reads the dictExtKey string from the owner on each call, with asDictExtKey
					// checking the tag.
					SimpleVal result = SimpleVal.createString(this.parent.owner.asDictExtKey());
					return result;
				}
				public override bool schemaIsSimple()
				{
					bool result = true;
					return result;
				}

				public DictExtKeyTraverser(ValueTraverser a)
				{
					this.parent = a;
					ObjectImpl.getClass(a);
				}
			}
		}
	}
}

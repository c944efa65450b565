/*
 * Holds an immutable pair of a required name string and an optional SchemaValue, with setters that
 * return new instances, field-by-field equality and a hash computed once and cached. Generic
 * readers go through schemaStructTrav: FieldTraverser exposes field 0 as a simple string traverser
 * and field 1 as the stored value. Building goes the other way through Constr and
 * StructConstrImpl. The caller requests field constructors in order (name, then value or a skip of
 * value), calls done, and only then calls dispose. Each request first finishes the previous
 * field's constructor, keeping its result in Constr's nameVal or valueVal.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace schema.runtime.types
{
	/// <summary>Represents an immutable object that has the schema SchemaVariantValue.
	/// <br />schema name: SchemaVariantValue
	/// <br />source:
	/// <code>
	/// name:string;
	/// value:SchemaValue opt;
	/// </code>
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SchemaVariantValue : SchemaTraverser, ImmObject
	{
		public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
		public const String TYPE_NAME = "SchemaVariantValue";
		private const int TYPE_HASH = 169539661;
		/// <summary>
		/// Hash cache: 0 means not computed yet. GetHashCode fills it on first use and never stores
		/// 0, so the mix runs once per instance.
		/// </summary>
		private int hash;
		private readonly String name;
		private readonly SchemaValue value;
		private SchemaVariantValue(String name, SchemaValue value)
		{
			this.hash = 0;
			this.name = name;
			this.value = value;
		}
		/// <summary>
		/// The name is required and checked here. valueOrNull may be null, which stands for the
		/// absent optional value field.
		/// </summary>
		public static SchemaVariantValue create(String name, SchemaValue valueOrNull)
		{
			SchemaException.ensure(name != null);
			SchemaVariantValue result = new SchemaVariantValue(name, valueOrNull);
			return result;
		}
		public virtual String getName()
		{
			String result = this.name;
			return result;
		}
		public virtual SchemaValue tryGetValue()
		{
			SchemaValue result = this.value;
			return result;
		}
		/// <summary>
		/// Returns a new instance sharing the current value; this instance and its cached hash are
		/// untouched. The same null-name check as create applies.
		/// </summary>
		public virtual SchemaVariantValue setName(String name)
		{
			SchemaException.ensure(name != null);
			SchemaVariantValue result = new SchemaVariantValue(name, this.value);
			return result;
		}
		/// <summary>
		/// Unlike setName, null is accepted because the value field is optional.
		/// </summary>
		public virtual SchemaVariantValue setValue(SchemaValue valueOrNull)
		{
			SchemaVariantValue result = new SchemaVariantValue(this.name, valueOrNull);
			return result;
		}
		public override bool Equals(Object obj)
		{
			bool result = (obj is SchemaVariantValue) && this.eq((SchemaVariantValue)obj);
			return result;
		}
		/// <summary>
		/// Null gives false, the same reference gives true, and otherwise name and value are
		/// compared in turn, stopping at the first difference.
		/// </summary>
		public virtual bool eq(SchemaVariantValue obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else if ((Object)this == (Object)obj)
				result = true;
			else
				result = SchemaVariantValue.eqName(this, obj) && SchemaVariantValue.eqValue(this, obj);
			return result;
		}
		private static bool eqName(SchemaVariantValue o1, SchemaVariantValue o2)
		{
			String n1 = o1.getName();
			String n2 = o2.getName();
			// Names built through create are never null, but both-null is still treated as equal
			// rather than failing.
			bool result = n1 == null ? n2 == null : n2 != null && StringImpl.equals(n1, (Object)n2);
			return result;
		}
		private static bool eqValue(SchemaVariantValue o1, SchemaVariantValue o2)
		{
			SchemaValue v1 = o1.tryGetValue();
			SchemaValue v2 = o2.tryGetValue();
			// Absent values equal only other absent values; otherwise comparison is delegated to
			// SchemaValue.eq.
			bool result = v1 == null ? v2 == null : v2 != null && (v1.eq(v2));
			return result;
		}
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");
			sb.append("value=");
			sb.append((Object)this.tryGetValue());
			sb.append("}");
			String result = sb.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			// Mixes TYPE_HASH with the name hash and the value hash, each offset by its own
			// constant. An absent value contributes only its constant. A mix that lands on 0 is
			// replaced by TYPE_HASH, so 0 keeps meaning "not computed".
			if (this.hash == 0)
			{
				result = SchemaVariantValue.TYPE_HASH;
				result ^= StringImpl.hashCode(this.name) + -605825061;
				result ^= this.value != null ? this.value.GetHashCode() + -1593319903 : -1593319903;
				this.hash = result != 0 ? result : SchemaVariantValue.TYPE_HASH;
			}
			result = this.hash;
			return result;
		}
		public override bool schemaIsStruct()
		{
			bool result = true;
			return result;
		}
		public override StructTraverser schemaStructTrav()
		{
			StructTraverser result = new FieldTraverser(this);
			return result;
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			Constr result = new Constr();
			return result;
		}

		/// <summary>
		/// Mutable builder. next counts fields started or skipped (0 before any, 1 after name, 2
		/// after value), and isDone is set once done succeeds.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private SimpleConstr nameConstrOrNull;
			private SchemaValue.Constr valueConstrOrNull;
			private String nameVal;
			private SchemaValue valueVal;
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.nameConstrOrNull = null;
				this.valueConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				UntypedConstr result = new StructConstrImpl(this);
				return result;
			}
			/// <summary>
			/// Valid only after done. Building via create means a name that never got set is
			/// rejected here.
			/// </summary>
			public virtual SchemaVariantValue dispose()
			{
				SchemaException.ensure(this.isDone);
				SchemaVariantValue result = SchemaVariantValue.create(this.nameVal, this.valueVal);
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
			public class StructConstrImpl : StructConstr
			{
				private Constr constr;
				/// <summary>
				/// Finishes the constructor for field next-1. With next=0 there is nothing to
				/// finish. With next=1 the name constructor is disposed and its string stored. With
				/// next=2 the value constructor is disposed only if one was requested; after a skip
				/// it is null and valueVal keeps the null the skip set.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.constr.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.errN(this.constr.nameConstrOrNull);
							this.constr.nameVal = this.constr.nameConstrOrNull.dispose().asString();
							this.constr.nameConstrOrNull = null;
							break;
						case 1:
							if (this.constr.valueConstrOrNull != null)
							{
								this.constr.valueVal = this.constr.valueConstrOrNull.dispose();
								this.constr.valueConstrOrNull = null;
							}
							break;
						default:
							throw SchemaException.err();
					}
				}
				public override UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The post-increment makes the switch see the index of the field being
					// started. Asking for a third field throws.
					switch (this.constr.next++)
					{
						case 0:
						{
							this.constr.nameConstrOrNull = SimpleConstr.create();
							return this.constr.nameConstrOrNull;
						}
						case 1:
						{
							this.constr.valueConstrOrNull = SchemaValue.constructor();
							return this.constr.valueConstrOrNull.asUntyped();
						}
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Only field 1 (value) is optional, so skipping the name throws. next still
				/// advances, so done later sees 2.
				/// </summary>
				public override void skipNextOptField()
				{
					this.disposePrevious();
					switch (this.constr.next++)
					{
						case 1:
						{
							this.constr.valueVal = null;
							break;
						}
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// No field of this type has a default, so skipping by default is always an error.
				/// </summary>
				public override void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires both fields to have been started or skipped and done not to have run
				/// yet. It finishes the last field before marking the builder complete.
				/// </summary>
				public override void done()
				{
					SchemaException.ensure(this.constr.isDone == false);
					SchemaException.ensure(this.constr.next == 2);
					this.disposePrevious();
					this.constr.isDone = true;
				}

				public StructConstrImpl(Constr a)
				{
					this.constr = a;
					ObjectImpl.getClass(a);
				}
			}
		}
		[JavaFlags(32)]
		[Inner]
		public class FieldTraverser : StructTraverser
		{
			private SchemaVariantValue owner;
			
			/// <summary>
			/// Field 0 is wrapped so the name reads as a simple string. Field 1 is returned as
			/// stored and is null when the value is absent. Other indices throw.
			/// </summary>
			public override SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new NameTraverser(this);
					case 1:
						return this.owner.tryGetValue();
					default:
						throw SchemaException.err();
				}
			}
			public override bool isDefault(int fieldIndex)
			{
				bool result = false;
				return result;
			}

			public FieldTraverser(SchemaVariantValue a)
			{
				this.owner = a;
				ObjectImpl.getClass(a);
			}
			[JavaFlags(32)]
			[Inner]
			public class NameTraverser : SchemaTraverser
			{
				private FieldTraverser parent;
				
				/// <summary>
				/// Reads the name from the owning instance at call time, wrapped as a string
				/// SimpleVal.
				/// </summary>
				public override SimpleVal schemaSimpleTrav()
				{
					SimpleVal result = SimpleVal.createString(this.parent.owner.getName());
					return result;
				}
				public override bool schemaIsSimple()
				{
					bool result = true;
					return result;
				}

				public NameTraverser(FieldTraverser a)
				{
					this.parent = a;
					ObjectImpl.getClass(a);
				}
			}
		}
	}
}

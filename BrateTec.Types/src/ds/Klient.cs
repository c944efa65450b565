/*
 * Klient is an immutable record of one integer id and nine strings, of which only nazwa may be
 * null, and it connects to a schema runtime in two directions. For reading, schemaStructTrav
 * returns a FieldsTraverser whose tryGetField maps field indexes 0 to 9 onto small traversers that
 * fetch each value from the Klient when asked. For building, constructor returns a mutable Constr
 * whose StructConstrImpl must visit the ten fields strictly in index order, with nazwa at index 3
 * the only skippable one, then done, after which Constr.dispose produces the Klient.
 */
namespace BrateTec.ds
{
	/// <summary>
	/// Instances are not changed after construction: every set method returns a new Klient. The
	/// only non-readonly instance field is the cached hash, which GetHashCode fills in lazily.
	/// </summary>
	public class Klient
		: schema.runtime.accessors.traversers.SchemaTraverser,
		  schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mutable staging area for one Klient. next counts how many field slots have been opened
		/// or skipped. Each xConstrOrNull holds the SimpleConstr of the slot being filled, and each
		/// xVal receives that slot's value once it is closed. isDone turns true only after
		/// StructConstrImpl.done has checked that all ten slots were passed.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Each call wraps this same Constr in a new StructConstrImpl, so all wrappers share
			/// one next counter and one set of values. Driving two of them interleaves their
			/// progress rather than building two separate objects.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				schema.runtime.accessors.constructors.UntypedConstr untypedConstr = new Klient.Constr.StructConstrImpl(this);
				return untypedConstr;
			}
			
			/// <summary>
			/// Valid only after StructConstrImpl.done has set isDone. The collected values then go
			/// through create, so the same non-null rules apply to builder output as to direct
			/// construction. isDone stays true afterwards, so repeated calls each build a new,
			/// equal Klient.
			/// </summary>
			public virtual Klient dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				Klient klient = Klient.create(this.idVal, this.imieVal, this.nazwiskoVal, this.nazwaVal, this.ulicaVal, this.nrDomuVal, this.nrLokaluVal, this.miastoVal, this.kodPocztowyVal, this.nipVal);
				return klient;
			}
			
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				System.Object obj = base.MemberwiseClone();
				return obj;
			}
			
			override public System.String ToString()
			{
				System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return str;
			}
			
			/// <summary>
			/// Index of the next slot to open, from 0 up to 10. The slot currently being filled is
			/// next - 1, which is why disposePrevious switches on next - 1.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Pending constructors, one per field. Each is non-null only while its field's slot is
			/// the open one, and is reset to null once disposePrevious has taken its value.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr imieConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr nazwiskoConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr nazwaConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr ulicaConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr nrDomuConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr nrLokaluConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr miastoConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr kodPocztowyConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr nipConstrOrNull;
			
			/// <summary>
			/// Finished field values, copied out of the pending constructors by disposePrevious.
			/// nazwaVal stays null when index 3 is skipped.
			/// </summary>
			private int idVal;
			
			private System.String imieVal;
			
			private System.String nazwiskoVal;
			
			private System.String nazwaVal;
			
			private System.String ulicaVal;
			
			private System.String nrDomuVal;
			
			private System.String nrLokaluVal;
			
			private System.String miastoVal;
			
			private System.String kodPocztowyVal;
			
			private System.String nipVal;

			/// <summary>
			/// Starts with no slot opened: next is 0, so the first disposePrevious hits case -1 and
			/// does nothing.
			/// </summary>
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.idConstrOrNull = null;
				this.imieConstrOrNull = null;
				this.nazwiskoConstrOrNull = null;
				this.nazwaConstrOrNull = null;
				this.ulicaConstrOrNull = null;
				this.nrDomuConstrOrNull = null;
				this.nrLokaluConstrOrNull = null;
				this.miastoConstrOrNull = null;
				this.kodPocztowyConstrOrNull = null;
				this.nipConstrOrNull = null;
			}
			
			/// <summary>
			/// Drives the parent Constr through its fields in a fixed order. Every advancing call
			/// (nextFieldConstr, skipNextOptField and done) first closes the slot opened by the
			/// call before it. A value written into a returned SimpleConstr is therefore read only
			/// when the caller moves on to the next slot.
			/// </summary>
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				private BrateTec.ds.Klient.Constr constr;
				
				/// <summary>
				/// Closes slot next - 1: it disposes that slot's SimpleConstr, converts the result
				/// with asInt for id and asString for the rest, stores it in the matching xVal and
				/// clears the pending reference. Example: after three nextFieldConstr calls next is
				/// 3, so the fourth call lands on case 2 and stores nazwiskoVal.
				/// </summary>
				private void disposePrevious()
				{
					int num = ( this.constr.next - 1 );
					switch ( num )
					{
						// next is 0: no slot has been opened yet, so there is nothing to close.
						case -1:
						{
							break;
						}
						case 0:
						{
							schema.runtime.err.SchemaException.errN(this.constr.idConstrOrNull);
							// id is the only integer field, so only this slot converts with asInt.
							this.constr.idVal = this.constr.idConstrOrNull.dispose().asInt();
							this.constr.idConstrOrNull = null;
							break;
						}
						case 1:
						{
							schema.runtime.err.SchemaException.errN(this.constr.imieConstrOrNull);
							this.constr.imieVal = this.constr.imieConstrOrNull.dispose().asString();
							this.constr.imieConstrOrNull = null;
							break;
						}
						case 2:
						{
							schema.runtime.err.SchemaException.errN(this.constr.nazwiskoConstrOrNull);
							this.constr.nazwiskoVal = this.constr.nazwiskoConstrOrNull.dispose().asString();
							this.constr.nazwiskoConstrOrNull = null;
							break;
						}
						case 3:
						{
							// nazwa is optional. When skipNextOptField advanced past index 3, no
							// constructor was created and the reference is null, so nazwaVal keeps
							// the null that the skip recorded.
							if ( this.constr.nazwaConstrOrNull != null )
							{
								this.constr.nazwaVal = this.constr.nazwaConstrOrNull.dispose().asString();
								this.constr.nazwaConstrOrNull = null;
							}
							break;
						}
						case 4:
						{
							schema.runtime.err.SchemaException.errN(this.constr.ulicaConstrOrNull);
							this.constr.ulicaVal = this.constr.ulicaConstrOrNull.dispose().asString();
							this.constr.ulicaConstrOrNull = null;
							break;
						}
						case 5:
						{
							schema.runtime.err.SchemaException.errN(this.constr.nrDomuConstrOrNull);
							this.constr.nrDomuVal = this.constr.nrDomuConstrOrNull.dispose().asString();
							this.constr.nrDomuConstrOrNull = null;
							break;
						}
						case 6:
						{
							schema.runtime.err.SchemaException.errN(this.constr.nrLokaluConstrOrNull);
							this.constr.nrLokaluVal = this.constr.nrLokaluConstrOrNull.dispose().asString();
							this.constr.nrLokaluConstrOrNull = null;
							break;
						}
						case 7:
						{
							schema.runtime.err.SchemaException.errN(this.constr.miastoConstrOrNull);
							this.constr.miastoVal = this.constr.miastoConstrOrNull.dispose().asString();
							this.constr.miastoConstrOrNull = null;
							break;
						}
						case 8:
						{
							schema.runtime.err.SchemaException.errN(this.constr.kodPocztowyConstrOrNull);
							this.constr.kodPocztowyVal = this.constr.kodPocztowyConstrOrNull.dispose().asString();
							this.constr.kodPocztowyConstrOrNull = null;
							break;
						}
						case 9:
						{
							schema.runtime.err.SchemaException.errN(this.constr.nipConstrOrNull);
							this.constr.nipVal = this.constr.nipConstrOrNull.dispose().asString();
							this.constr.nipConstrOrNull = null;
							break;
						}
						default:
						{
							// Reached when next is 11 or more, meaning a call arrived after the
							// last slot had already been passed.
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				
				/// <summary>
				/// Closes the previous slot, then opens slot next with a fresh SimpleConstr, stores
				/// it in the matching pending field and returns it for the caller to fill. Calling
				/// this at index 3 instead of skipNextOptField gives nazwa a value.
				/// </summary>
				public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.constr.next;
					// The counter advances before the switch, so a call that reaches the default
					// branch still pushes next past 10. A later done then fails its next == 10
					// check.
					this.constr.next = num + 1;
					schema.runtime.accessors.constructors.UntypedConstr untypedConstr;
					switch ( num )
					{
						case 0:
						{
							this.constr.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.idConstrOrNull;
							break;
						}
						case 1:
						{
							this.constr.imieConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.imieConstrOrNull;
							break;
						}
						case 2:
						{
							this.constr.nazwiskoConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.nazwiskoConstrOrNull;
							break;
						}
						case 3:
						{
							this.constr.nazwaConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.nazwaConstrOrNull;
							break;
						}
						case 4:
						{
							this.constr.ulicaConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.ulicaConstrOrNull;
							break;
						}
						case 5:
						{
							this.constr.nrDomuConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.nrDomuConstrOrNull;
							break;
						}
						case 6:
						{
							this.constr.nrLokaluConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.nrLokaluConstrOrNull;
							break;
						}
						case 7:
						{
							this.constr.miastoConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.miastoConstrOrNull;
							break;
						}
						case 8:
						{
							this.constr.kodPocztowyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.kodPocztowyConstrOrNull;
							break;
						}
						case 9:
						{
							this.constr.nipConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							untypedConstr = this.constr.nipConstrOrNull;
							break;
						}
						default:
						{
							// Only ten slots exist, at indexes 0 to 9; an eleventh request throws.
							throw schema.runtime.err.SchemaException.err();
						}
					}
					
					return untypedConstr;
				}
				
				/// <summary>
				/// Only index 3 (nazwa) may be skipped. Skipping it advances next to 4 and records
				/// null, and the following call's disposePrevious finds no pending constructor for
				/// case 3. At any other index, the counter has already advanced and the previous
				/// slot been closed by the time the exception is thrown.
				/// </summary>
				public override void skipNextOptField()
				{
					this.disposePrevious();
					int num = this.constr.next;
					this.constr.next = num + 1;
					if ( num == 3 )
					{
						this.constr.nazwaVal = null;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				/// <summary>
				/// No field of Klient has a default value, so skipping to a default is always an
				/// error. This matches FieldsTraverser.isDefault returning false.
				/// </summary>
				public override void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Must run once, after exactly ten slots were opened or skipped. It then closes
				/// the last slot (nip, case 9) and marks the Constr done so that dispose may build
				/// the Klient. Both checks run before disposePrevious.
				/// </summary>
				public override void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.constr.isDone);
					// next is 10 only when every index from 0 to 9 was passed, in order, through
					// nextFieldConstr or skipNextOptField.
					schema.runtime.err.SchemaException.ensure(this.constr.next == 10);
					this.disposePrevious();
					this.constr.isDone = true;
				}
				
				/// <summary>
				/// Keeps a reference to the given Constr, so progress is written straight into it.
				/// </summary>
				public StructConstrImpl(BrateTec.ds.Klient.Constr constr)
				{
					this.constr = constr;
					com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
		}
		
		/// <summary>
		/// Read-side view of one Klient as a struct with ten indexed fields, in the same index
		/// order the builder uses.
		/// </summary>
		public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Returns a fresh traverser per call for indexes 0 to 9 and throws outside that range.
			/// For index 3 it returns null when nazwa is absent, which is how an unset optional
			/// field is reported. Every other index yields a traverser, because each path that
			/// builds a Klient checks those values with ensure.
			/// </summary>
			public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				schema.runtime.accessors.traversers.SchemaTraverser schemaTraverser;
				switch ( num )
				{
					case 0:
					{
						schemaTraverser = new Klient.FieldsTraverser.IdTraverser(this);
						break;
					}
					case 1:
					{
						schemaTraverser = new Klient.FieldsTraverser.ImieTraverser(this);
						break;
					}
					case 2:
					{
						schemaTraverser = new Klient.FieldsTraverser.NazwiskoTraverser(this);
						break;
					}
					case 3:
					{
						if ( this.klient.tryGetNazwa() == null )
						{
							schemaTraverser = null;
							break;
						}
						schemaTraverser = new Klient.FieldsTraverser.NazwaTraverser(this);
						break;
					}
					case 4:
					{
						schemaTraverser = new Klient.FieldsTraverser.UlicaTraverser(this);
						break;
					}
					case 5:
					{
						schemaTraverser = new Klient.FieldsTraverser.NrDomuTraverser(this);
						break;
					}
					case 6:
					{
						schemaTraverser = new Klient.FieldsTraverser.NrLokaluTraverser(this);
						break;
					}
					case 7:
					{
						schemaTraverser = new Klient.FieldsTraverser.MiastoTraverser(this);
						break;
					}
					case 8:
					{
						schemaTraverser = new Klient.FieldsTraverser.KodPocztowyTraverser(this);
						break;
					}
					case 9:
					{
						schemaTraverser = new Klient.FieldsTraverser.NipTraverser(this);
						break;
					}
					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				return schemaTraverser;
			}
			
			/// <summary>
			/// Always false, whatever the index: Klient has no default-valued fields, and no range
			/// check is made here.
			/// </summary>
			public override bool isDefault(int fieldIndex)
			{
				bool flag = false;
				return flag;
			}
			
			private Klient klient;
			
			public FieldsTraverser(BrateTec.ds.Klient klient)
			{
				this.klient = klient;
				com.ms.vjsharp.lang.ObjectImpl.getClass(klient);
			}
			
			new virtual public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				System.Object obj = base.MemberwiseClone();
				return obj;
			}
			
			override public System.String ToString()
			{
				System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return str;
			}
			
			/// <summary>
			/// Leaf traverser for field 0. It keeps only the owning FieldsTraverser and reads the
			/// id from that owner's Klient each time schemaSimpleTrav is called, so nothing is
			/// copied at construction. The other per-field traversers below follow the same pattern
			/// using createString.
			/// </summary>
			public class IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					// id is the only int field and is wrapped with createInt; all other fields use
					// createString.
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createInt(this.owner.klient.getId());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public IdTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class ImieTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getImie());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public ImieTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class NazwiskoTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getNazwisko());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public NazwiskoTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			/// <summary>
			/// tryGetField creates this traverser only when tryGetNazwa is non-null, so on that
			/// path createString receives a present value.
			/// </summary>
			public class NazwaTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.tryGetNazwa());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public NazwaTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class UlicaTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getUlica());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public UlicaTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class NrDomuTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getNrDomu());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public NrDomuTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class NrLokaluTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getNrLokalu());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public NrLokaluTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class MiastoTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getMiasto());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public MiastoTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class KodPocztowyTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getKodPocztowy());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public KodPocztowyTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
			
			public class NipTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal simpleVal = schema.runtime.accessors.types.SimpleVal.createString(this.owner.klient.getNip());
					return simpleVal;
				}
				
				public override bool schemaIsSimple()
				{
					bool flag = true;
					return flag;
				}
				
				private Klient.FieldsTraverser owner;
				
				public NipTraverser(BrateTec.ds.Klient.FieldsTraverser owner)
				{
					this.owner = owner;
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				
				new virtual public System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					System.Object obj = base.MemberwiseClone();
					return obj;
				}
				
				override public System.String ToString()
				{
					System.String str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					return str;
				}
			}
		}

		/// <summary>
		/// The same Schema instance as MetaSchemaDatasource.SCHEMA.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;
		
		public const System.String TYPE_NAME = "Klient";
		
		/// <summary>
		/// Seed of GetHashCode, and also its fallback when the folded hash comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -2044812061;
		
		/// <summary>
		/// Lazily computed hash. The value 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		
		private readonly int id;
		
		private readonly System.String imie;
		
		private readonly System.String nazwisko;
		
		/// <summary>
		/// The only field allowed to be null.
		/// </summary>
		private readonly System.String nazwa;
		
		private readonly System.String ulica;
		
		private readonly System.String nrDomu;
		
		private readonly System.String nrLokalu;
		
		private readonly System.String miasto;
		
		private readonly System.String kodPocztowy;
		
		private readonly System.String nip;
		
		/// <summary>
		/// Performs no checks of its own: create and the set methods validate their arguments
		/// before calling it.
		/// </summary>
		private Klient(int id, System.String imie, System.String nazwisko, System.String nazwa, System.String ulica, System.String nrDomu, System.String nrLokalu, System.String miasto, System.String kodPocztowy, System.String nip)
		{
			this.hash = 0;
			this.id = id;
			this.imie = imie;
			this.nazwisko = nazwisko;
			this.nazwa = nazwa;
			this.ulica = ulica;
			this.nrDomu = nrDomu;
			this.nrLokalu = nrLokalu;
			this.miasto = miasto;
			this.kodPocztowy = kodPocztowy;
			this.nip = nip;
		}
		
		/// <summary>
		/// Public factory. Every string except nazwaOrNull is checked with ensure for non-null, in
		/// field order. The id check is ensure(true) because an int always has a value. Empty
		/// strings pass. Example: a null miasto fails at the hasMiasto check, before any Klient is
		/// allocated.
		/// </summary>
		public static BrateTec.ds.Klient create(int id, System.String imie, System.String nazwisko, System.String nazwaOrNull, System.String ulica, System.String nrDomu, System.String nrLokalu, System.String miasto, System.String kodPocztowy, System.String nip)
		{
			schema.runtime.err.SchemaException.ensure(true);
			int hasImie = ( imie ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasImie != 0);
			int hasNazwisko = ( nazwisko ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasNazwisko != 0);
			int hasUlica = ( ulica ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasUlica != 0);
			int hasNrDomu = ( nrDomu ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasNrDomu != 0);
			int hasNrLokalu = ( nrLokalu ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasNrLokalu != 0);
			int hasMiasto = ( miasto ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasMiasto != 0);
			int hasKodPocztowy = ( kodPocztowy ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasKodPocztowy != 0);
			int hasNip = ( nip ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasNip != 0);
			// Arguments are stored as given, and nazwaOrNull passes through unchecked.
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(id, imie, nazwisko, nazwaOrNull, ulica, nrDomu, nrLokalu, miasto, kodPocztowy, nip);
			return klient;
		}
		
		public virtual int getId()
		{
			int i = this.id;
			return i;
		}
		
		public virtual System.String getImie()
		{
			System.String str = this.imie;
			return str;
		}
		
		public virtual System.String getNazwisko()
		{
			System.String str = this.nazwisko;
			return str;
		}
		
		/// <summary>
		/// Returns null when nazwa is absent, unlike the other getters, whose values are checked
		/// non-null on every construction path.
		/// </summary>
		public virtual System.String tryGetNazwa()
		{
			System.String str = this.nazwa;
			return str;
		}
		
		public virtual System.String getUlica()
		{
			System.String str = this.ulica;
			return str;
		}
		
		public virtual System.String getNrDomu()
		{
			System.String str = this.nrDomu;
			return str;
		}
		
		public virtual System.String getNrLokalu()
		{
			System.String str = this.nrLokalu;
			return str;
		}
		
		public virtual System.String getMiasto()
		{
			System.String str = this.miasto;
			return str;
		}
		
		public virtual System.String getKodPocztowy()
		{
			System.String str = this.kodPocztowy;
			return str;
		}
		
		public virtual System.String getNip()
		{
			System.String str = this.nip;
			return str;
		}
		
		/// <summary>
		/// Returns a new Klient that differs only in id and leaves this one unchanged. The cached
		/// hash is not carried over: the new instance starts at 0 and computes its own.
		/// </summary>
		public virtual BrateTec.ds.Klient setId(int id)
		{
			schema.runtime.err.SchemaException.ensure(true);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(id, this.imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		/// <summary>
		/// Applies the same null rule as create. It rejects null and otherwise copies all other
		/// fields into a new Klient; the remaining required-field setters work the same way.
		/// </summary>
		public virtual BrateTec.ds.Klient setImie(System.String imie)
		{
			int hasValue = ( imie ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setNazwisko(System.String nazwisko)
		{
			int hasValue = ( nazwisko ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		/// <summary>
		/// No check: passing null clears the optional field in the returned copy.
		/// </summary>
		public virtual BrateTec.ds.Klient setNazwa(System.String nazwaOrNull)
		{
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, nazwaOrNull, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setUlica(System.String ulica)
		{
			int hasValue = ( ulica ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setNrDomu(System.String nrDomu)
		{
			int hasValue = ( nrDomu ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, this.ulica, nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setNrLokalu(System.String nrLokalu)
		{
			int hasValue = ( nrLokalu ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, nrLokalu, this.miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setMiasto(System.String miasto)
		{
			int hasValue = ( miasto ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, miasto, this.kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setKodPocztowy(System.String kodPocztowy)
		{
			int hasValue = ( kodPocztowy ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, kodPocztowy, this.nip);
			return klient;
		}
		
		public virtual BrateTec.ds.Klient setNip(System.String nip)
		{
			int hasValue = ( nip ) == null ? 0 : 1;
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			BrateTec.ds.Klient klient = new BrateTec.ds.Klient(this.id, this.imie, this.nazwisko, this.nazwa, this.ulica, this.nrDomu, this.nrLokalu, this.miasto, this.kodPocztowy, nip);
			return klient;
		}
		
		/// <summary>
		/// Value equality across all ten fields. Anything that is not a Klient, including null, is
		/// unequal.
		/// </summary>
		override public System.Boolean Equals(System.Object obj)
		{
			int equal = ( obj is BrateTec.ds.Klient ) && ( this.eq(( BrateTec.ds.Klient )obj) ) ? 1 : 0;
			bool flag = ( equal != 0 );
			return flag;
		}
		
		/// <summary>
		/// A reference-equal object short-circuits to true. Otherwise fields are compared in
		/// declaration order, and &amp;&amp; stops at the first mismatch.
		/// </summary>
		public virtual bool eq(BrateTec.ds.Klient obj)
		{
			bool flag;
			if ( obj == null )
			{
				flag = false;
			}
			else if ( this == obj )
			{
				flag = true;
			}
			else
			{
				int equal = ( BrateTec.ds.Klient.eqId(this, obj) && BrateTec.ds.Klient.eqImie(this, obj) && BrateTec.ds.Klient.eqNazwisko(this, obj) && BrateTec.ds.Klient.eqNazwa(this, obj) && BrateTec.ds.Klient.eqUlica(this, obj) && BrateTec.ds.Klient.eqNrDomu(this, obj) && BrateTec.ds.Klient.eqNrLokalu(this, obj) && BrateTec.ds.Klient.eqMiasto(this, obj) && BrateTec.ds.Klient.eqKodPocztowy(this, obj) && BrateTec.ds.Klient.eqNip(this, obj) ) ? 1 : 0;
				flag = ( equal != 0 );
			}
			
			return flag;
		}
		
		private static bool eqId(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			int first = o1.getId();
			int second = o2.getId();
			bool flag = ( first ) == ( second );
			return flag;
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls are equal, one null against a value is not, and
		/// otherwise StringImpl.equals decides. Only nazwa can actually be null on a Klient, but
		/// every string field goes through this helper.
		/// </summary>
		private static bool eqStrings(System.String first, System.String second)
		{
			int result;
			if ( first == null )
			{
				if ( ( second ) == null )
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				
			}
			else if ( ( second == null ) || ( !com.ms.vjsharp.lang.StringImpl.equals(first, second) ) )
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			
			bool flag = ( result != 0 );
			return flag;
		}
		
		private static bool eqImie(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getImie(), o2.getImie());
			return flag;
		}
		
		private static bool eqNazwisko(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getNazwisko(), o2.getNazwisko());
			return flag;
		}
		
		private static bool eqNazwa(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.tryGetNazwa(), o2.tryGetNazwa());
			return flag;
		}
		
		private static bool eqUlica(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getUlica(), o2.getUlica());
			return flag;
		}
		
		private static bool eqNrDomu(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getNrDomu(), o2.getNrDomu());
			return flag;
		}
		
		private static bool eqNrLokalu(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getNrLokalu(), o2.getNrLokalu());
			return flag;
		}
		
		private static bool eqMiasto(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getMiasto(), o2.getMiasto());
			return flag;
		}
		
		private static bool eqKodPocztowy(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getKodPocztowy(), o2.getKodPocztowy());
			return flag;
		}
		
		private static bool eqNip(BrateTec.ds.Klient o1, BrateTec.ds.Klient o2)
		{
			bool flag = BrateTec.ds.Klient.eqStrings(o1.getNip(), o2.getNip());
			return flag;
		}
		
		/// <summary>
		/// Renders fields in index order as {id=..., imie=..., ..., nip=...}. For example, an id of
		/// 5 makes the text begin with {id=5, imie=. An absent nazwa is passed to append as null.
		/// </summary>
		override public System.String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("id=");
			stringBuffer.append(this.getId());
			stringBuffer.append(", ");
			stringBuffer.append("imie=");
			stringBuffer.append(this.getImie());
			stringBuffer.append(", ");
			stringBuffer.append("nazwisko=");
			stringBuffer.append(this.getNazwisko());
			stringBuffer.append(", ");
			stringBuffer.append("nazwa=");
			stringBuffer.append(this.tryGetNazwa());
			stringBuffer.append(", ");
			stringBuffer.append("ulica=");
			stringBuffer.append(this.getUlica());
			stringBuffer.append(", ");
			stringBuffer.append("nrDomu=");
			stringBuffer.append(this.getNrDomu());
			stringBuffer.append(", ");
			stringBuffer.append("nrLokalu=");
			stringBuffer.append(this.getNrLokalu());
			stringBuffer.append(", ");
			stringBuffer.append("miasto=");
			stringBuffer.append(this.getMiasto());
			stringBuffer.append(", ");
			stringBuffer.append("kodPocztowy=");
			stringBuffer.append(this.getKodPocztowy());
			stringBuffer.append(", ");
			stringBuffer.append("nip=");
			stringBuffer.append(this.getNip());
			stringBuffer.append("}");
			System.String str = stringBuffer.ToString();
			return str;
		}
		
		/// <summary>
		/// Computed once and then cached. It starts from TYPE_HASH and XORs in each field's hash
		/// plus a fixed per-field constant, so equal field values always give the same result,
		/// matching eq. An absent nazwa contributes its constant alone.
		/// </summary>
		override public int GetHashCode()
		{
			if ( this.hash == 0 )
			{
				int hashCode = TYPE_HASH;
				// id contributes its own value, so the int field needs no hash call.
				hashCode ^= this.id + -1345880469;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.imie) + -605962608;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.nazwisko) + 730632590;
				hashCode ^= ( this.nazwa != null ) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.nazwa) + -1600694559 : -1600694559;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.ulica) + -1593919168;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.nrDomu) + 1932160167;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.nrLokalu) + 1609006486;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.miasto) + 1896087321;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.kodPocztowy) + 171197091;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.nip) + 1227383493;
				// If the XOR happens to come out as 0, TYPE_HASH is stored instead. Storing 0
				// would leave the cache marked as not computed and force a recomputation on every
				// call.
				this.hash = ( hashCode != 0 ) ? hashCode : TYPE_HASH;
			}
			
			int i = this.hash;
			return i;
		}
		
		/// <summary>
		/// Reports Klient as a struct, paired with schemaStructTrav below; the leaf field
		/// traversers report schemaIsSimple instead.
		/// </summary>
		public override bool schemaIsStruct()
		{
			bool flag = true;
			return flag;
		}
		
		/// <summary>
		/// Returns a new FieldsTraverser per call, bound to this instance.
		/// </summary>
		public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav()
		{
			schema.runtime.accessors.traversers.StructTraverser structTraverser = new BrateTec.ds.Klient.FieldsTraverser(this);
			return structTraverser;
		}
		
		/// <summary>
		/// Entry point for building through the schema runtime. Call asUntyped on the returned
		/// Constr, open or skip the ten fields in order, call done, then call dispose to get the
		/// Klient.
		/// </summary>
		public static BrateTec.ds.Klient.Constr constructor()
		{
			BrateTec.ds.Klient.Constr constr = new BrateTec.ds.Klient.Constr();
			return constr;
		}
		
		new virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object obj = base.MemberwiseClone();
			return obj;
		}
	}
}

/*
 * Immutable five-field record (an int id, two strings and two doubles) that the schema runtime can
 * both read as a struct and rebuild field by field. New instances come from create or from the set
 * methods, and create and the string setters reject null strings. Each set method returns a fresh
 * instance rather than changing this one. Equality compares all five fields, and the hash code is
 * computed once and cached. Towartrav hands out one simple-value traverser per field index from 0
 * to 4, and Constr takes those same five fields in that index order before dispose calls create.
 */
using System;
using BrateTec.ds;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace BrateTec.ds {
public class Towar: SchemaTraverser,schema.runtime.datatypes.ImmObject {

	
	public static readonly Schema SCHEMA = BrateTec.ds.MetaSchemaDatasource.SCHEMA;

	/// <summary>
	/// Seed for GetHashCode, and also the value it stores when the mixed result comes out as zero.
	/// </summary>
	private const int TYPE_HASH = 81000045;
	
	public const String TYPE_NAME = "Towar";

	/// <summary>
	/// Cached hash code, where zero means not yet computed. This is why GetHashCode never stores
	/// zero as its result.
	/// </summary>
	private int hash;

	private readonly int id;
	private readonly String nazwa;
	private readonly String jm;
	private readonly double cenaNetto;
	private readonly double stawkaVAT;

	private Towar(int id, String nazwa, String jm, double cenaNetto, double stawkaVAT) {
		this.hash = 0;
		this.id = id;
		this.nazwa = nazwa;
		this.jm = jm;
		this.cenaNetto = cenaNetto;
		this.stawkaVAT = stawkaVAT;
	}

	/// <summary>
	/// The strings nazwa and jm must be non-null. The int and double arguments are accepted as
	/// given, including negative or NaN values.
	/// </summary>
	public static Towar create(int id, String nazwa, String jm, double cenaNetto, double stawkaVAT) {
		SchemaException.ensure((true));
		SchemaException.ensure((!Object.ReferenceEquals(nazwa, null)));
		SchemaException.ensure((!Object.ReferenceEquals(jm, null)));
		SchemaException.ensure((true));
		SchemaException.ensure((true));
		Towar ret = new Towar(id, nazwa, jm, cenaNetto, stawkaVAT);

		return ret;
	}

	public virtual int getId() {
		int ret = this.id;

		return ret;
	}

	public virtual String getNazwa() {
		String ret = this.nazwa;

		return ret;
	}

	public virtual String getJm() {
		String ret = this.jm;

		return ret;
	}

	public virtual double getCenaNetto() {
		double ret = this.cenaNetto;

		return ret;
	}

	public virtual double getStawkaVAT() {
		double ret = this.stawkaVAT;

		return ret;
	}

	/// <summary>
	/// Each setter copies the other four fields into a new Towar, so the caller must keep the
	/// returned value. The copy starts with hash 0 and computes its own hash.
	/// </summary>
	public virtual Towar setId(int id) {
		schema.runtime.err.SchemaException.ensure((true));

		Towar ret = new Towar(id, this.nazwa, this.jm, this.cenaNetto, this.stawkaVAT);
		
		return ret;
	}

	public virtual Towar setNazwa(String nazwa) {
		schema.runtime.err.SchemaException.ensure((!Object.ReferenceEquals(nazwa, null)));

		Towar ret = new Towar(this.id, nazwa, this.jm, this.cenaNetto, this.stawkaVAT);
		
		return ret;
	}

	public virtual Towar setJm(String jm) {
		schema.runtime.err.SchemaException.ensure((!Object.ReferenceEquals(jm, null)));

		Towar ret = new Towar(this.id, this.nazwa, jm, this.cenaNetto, this.stawkaVAT);
		
		return ret;
	}

	public virtual Towar setCenaNetto(double cenaNetto) {
		schema.runtime.err.SchemaException.ensure((true));

		Towar ret = new Towar(this.id, this.nazwa, this.jm, cenaNetto, this.stawkaVAT);
		
		return ret;
	}

	public virtual Towar setStawkaVAT(double stawkaVAT) {
		schema.runtime.err.SchemaException.ensure((true));

		Towar ret = new Towar(this.id, this.nazwa, this.jm, this.cenaNetto, stawkaVAT);
		
		return ret;
	}

	/// <summary>
	/// Null or any object that is not a Towar gives false; otherwise the check is delegated to eq.
	/// </summary>
	public override bool Equals(Object obj) {
		bool ret =( (obj is Towar) && this.eq((Towar)(obj)));

		return ret;
	}

	/// <summary>
	/// Reference identity returns true before any field is compared. So an instance holding a NaN
	/// double still equals itself here, even though eqCenaNetto alone would report false for it.
	/// </summary>
	public virtual bool eq(Towar obj) {
		bool ret;
		
		if (Object.ReferenceEquals(obj, null)) {
		    ret = (false);
		}
		else if (Object.ReferenceEquals(this, obj)) {
		    ret = (true);
		}
		else {
		    // Fields are compared in index order, and && stops at the first mismatch.
		    ret =( (Towar.eqId(this, (Towar)(obj))) && (Towar.eqNazwa(this, (Towar)(obj))) && (Towar.eqJm(this, (Towar)(obj))) && (Towar.eqCenaNetto(this, (Towar)(obj))) && (Towar.eqStawkaVAT(this, (Towar)(obj))));
		}
		
		return ret;
	}

	private static bool eqId(Towar o1, Towar o2) {
		int i1 = o1.getId();
		int i2 = o2.getId();
		
		bool ret =( (i1 == i2));
	
		return ret;
	}

	/// <summary>
	/// Two null strings count as equal, and null against non-null counts as unequal. Otherwise
	/// string Equals is used, which compares ordinally.
	/// </summary>
	private static bool eqNazwa(Towar o1, Towar o2) {
		String v1 = o1.getNazwa();
		String v2 = o2.getNazwa();
		
		bool ret;
		
		if (Object.ReferenceEquals(v1, null)) {
		    ret =( (Object.ReferenceEquals(v2, null)));
		}
		else if (Object.ReferenceEquals(v2, null)) {
		    ret = (false);
		}
		else {
		    ret =( (v1.Equals(v2)));
		}
		return ret;
	}

	private static bool eqJm(Towar o1, Towar o2) {
		String v1 = o1.getJm();
		String v2 = o2.getJm();
		
		bool ret;
		
		if (Object.ReferenceEquals(v1, null)) {
		    ret =( (Object.ReferenceEquals(v2, null)));
		}
		else if (Object.ReferenceEquals(v2, null)) {
		    ret = (false);
		}
		else {
		    ret =( (v1.Equals(v2)));
		}
		return ret;
	}

	/// <summary>
	/// Plain == on doubles, so 0.0 equals -0.0 and NaN never equals NaN.
	/// </summary>
	private static bool eqCenaNetto(Towar o1, Towar o2) {
		double d1 = o1.getCenaNetto();
		double d2 = o2.getCenaNetto();
		
		bool ret =( (d1 == d2));
	
		return ret;
	}

	private static bool eqStawkaVAT(Towar o1, Towar o2) {
		double d1 = o1.getStawkaVAT();
		double d2 = o2.getStawkaVAT();
		
		bool ret =( (d1 == d2));
	
		return ret;
	}

	/// <summary>
	/// Writes the fields in index order with ", " between them, for example {id=7, nazwa=...,
	/// jm=..., cenaNetto=..., stawkaVAT=...}.
	/// </summary>
	public override String ToString() {
		java.lang.StringBuffer buff = new java.lang.StringBuffer();
		buff.append("{");
		buff.append("id=").append(this.getId());
		buff.append(", ");
		buff.append("nazwa=").append(this.getNazwa());
		buff.append(", ");
		buff.append("jm=").append(this.getJm());
		buff.append(", ");
		buff.append("cenaNetto=").append(this.getCenaNetto());
		buff.append(", ");
		buff.append("stawkaVAT=").append(this.getStawkaVAT());
		buff.append("}");

		String ret = buff.ToString();

		return ret;
	}

	/// <summary>
	/// Computed lazily on the first call. The type seed is XORed with each field's hash plus a
	/// fixed offset for that field. Each double is folded in by XORing two int conversions of it. A
	/// final result of zero is replaced by TYPE_HASH, so the zero check at the top keeps meaning
	/// "not computed".
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			hash = TYPE_HASH;
			hash = hash ^ (this.id + -1345880469);
			hash = hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.nazwa) + -1600694559);
			hash = hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.jm) + -1345880429);
			hash = hash ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.cenaNetto) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.cenaNetto * -2147483648)) + -457083661);
			hash = hash ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.stawkaVAT) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.stawkaVAT * -2147483648)) + -1230372180);
			hash = (hash != 0) ? hash : TYPE_HASH;
		}

		return this.hash;
	}

	/// <summary>
	/// Marks this value as a struct, so schema traversal reaches its fields through
	/// schemaStructTrav.
	/// </summary>
	public override bool schemaIsStruct() {
		bool ret = true;
		return ret;
	}

	public override StructTraverser schemaStructTrav() {
		StructTraverser ret = new Towar.Towartrav(this);
		return ret;
	}


	/// <summary>
	/// Struct view over one Towar. Its field indices match the Constr order: 0 id, 1 nazwa, 2 jm, 3
	/// cenaNetto, 4 stawkaVAT.
	/// </summary>
	internal class Towartrav: StructTraverser {
		private Towar o;
		
		/// <summary>
		/// Each call creates a new field traverser. An index outside 0 to 4 throws a
		/// SchemaException.
		/// </summary>
		public override SchemaTraverser tryGetField(int fieldIndex) {
			SchemaTraverser ret;
			switch (fieldIndex) {
				case 0:
				    ret = new Towartrav.idtrav(this);break;
				case 1:
				    ret = new Towartrav.nazwatrav(this);break;
				case 2:
				    ret = new Towartrav.jmtrav(this);break;
				case 3:
				    ret = new Towartrav.cenaNettotrav(this);break;
				case 4:
				    ret = new Towartrav.stawkaVATtrav(this);break;
				default:
				    throw SchemaException.err();
			}
			return ret;
				
		}

		/// <summary>
		/// No field of this struct has a default, so every index reports false.
		/// </summary>
		public override bool isDefault(int fieldIndex) {
			bool ret = false;
			return ret;
		}

		public Towartrav(Towar outer) {
			this.o = outer;
		}

		/// <summary>
		/// Each field traverser keeps the Towartrav and reads its value only when schemaSimpleTrav
		/// is called. Because the Towar fields are readonly, the value read is the same as when the
		/// traverser was made.
		/// </summary>
		internal class idtrav: SchemaTraverser {
			private Towar.Towartrav outer;
			
			public override SimpleVal schemaSimpleTrav() {
				SimpleVal ret = SimpleVal.createInt(this.outer.o.getId());
				return ret;
			}

			public override bool schemaIsSimple() {
				bool ret = true;
				return ret;
			}

			internal idtrav(Towartrav outer) {
				this.outer = outer;
			}
		}


		internal class nazwatrav: SchemaTraverser {
			private Towar.Towartrav outer;
			
			public override SimpleVal schemaSimpleTrav() {
				SimpleVal ret = SimpleVal.createString(this.outer.o.getNazwa());
				return ret;
			}

			public override bool schemaIsSimple() {
				bool ret = true;
				return ret;
			}

			internal nazwatrav(Towartrav outer) {
				this.outer = outer;
			}
		}


		internal class jmtrav: SchemaTraverser {
			private Towar.Towartrav outer;
			
			public override SimpleVal schemaSimpleTrav() {
				SimpleVal ret = SimpleVal.createString(this.outer.o.getJm());
				return ret;
			}

			public override bool schemaIsSimple() {
				bool ret = true;
				return ret;
			}

			internal jmtrav(Towartrav outer) {
				this.outer = outer;
			}
		}


		internal class cenaNettotrav: SchemaTraverser {
			private Towar.Towartrav outer;
			
			public override SimpleVal schemaSimpleTrav() {
				SimpleVal ret = SimpleVal.createDouble(this.outer.o.getCenaNetto());
				return ret;
			}

			public override bool schemaIsSimple() {
				bool ret = true;
				return ret;
			}

			internal cenaNettotrav(Towartrav outer) {
				this.outer = outer;
			}
		}


		internal class stawkaVATtrav: SchemaTraverser {
			private Towar.Towartrav outer;
			
			public override SimpleVal schemaSimpleTrav() {
				SimpleVal ret = SimpleVal.createDouble(this.outer.o.getStawkaVAT());
				return ret;
			}

			public override bool schemaIsSimple() {
				bool ret = true;
				return ret;
			}

			internal stawkaVATtrav(Towartrav outer) {
				this.outer = outer;
			}
		}
	}


	/// <summary>
	/// Mutable builder that receives the five fields in index order through its untyped view. next
	/// holds the index of the next field to hand out. Each *ConstrOrNull field holds the
	/// SimpleConstr currently being filled, and the *Val fields hold values already taken from
	/// finished ones. Callers use asUntyped, then call nextFieldConstr five times and fill each
	/// returned constructor, then call done, then dispose.
	/// </summary>
	public class Constr {
		private int next;
		private bool isDone;

		private SimpleConstr idConstrOrNull;
		private SimpleConstr nazwaConstrOrNull;
		private SimpleConstr jmConstrOrNull;
		private SimpleConstr cenaNettoConstrOrNull;
		private SimpleConstr stawkaVATConstrOrNull;

		private int idVal;
		private String nazwaVal;
		private String jmVal;
		private double cenaNettoVal;
		private double stawkaVATVal;
		public Constr() 
			: base() {
			this.next = 0;
			this.isDone = false;
			this.idConstrOrNull = null;
			this.nazwaConstrOrNull = null;
			this.jmConstrOrNull = null;
			this.cenaNettoConstrOrNull = null;
			this.stawkaVATConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped() {
			UntypedConstr ret = new Towar.Constr.TowarasUntyped(this);
			return ret;
		}

		/// <summary>
		/// Valid only after done. Towar.create then checks again that both strings are non-null.
		/// </summary>
		public virtual Towar dispose() {
			schema.runtime.err.SchemaException.ensure(this.isDone);

			Towar ret = Towar.create(this.idVal, this.nazwaVal, this.jmVal, this.cenaNettoVal, this.stawkaVATVal);
			return ret;
		}


		/// <summary>
		/// Adapter that lets the generic constructor protocol drive the enclosing Constr. All
		/// progress is stored in outer, so adapters taken from the same Constr share it.
		/// </summary>
		internal class TowarasUntyped: StructConstr {
			private Towar.Constr outer;

			
			/// <summary>
			/// Finishes the field handed out by the previous call, selected by next - 1. That
			/// field's SimpleConstr is disposed into the matching *Val field, and the constructor
			/// reference is then cleared. When next is 0 nothing has been handed out yet, so case
			/// -1 does nothing.
			/// </summary>
			private void disposePrevious() {
			    switch (this.outer.next - 1) {
						case -1:
					 	    break;
						case 0:
					 	    SchemaException.errN(this.outer.idConstrOrNull);
					 	   	this.outer.idVal = this.outer.idConstrOrNull.dispose().asInt();
					 	   	this.outer.idConstrOrNull = null;
					 	    break;
						case 1:
					 	    SchemaException.errN(this.outer.nazwaConstrOrNull);
					 	   	this.outer.nazwaVal = this.outer.nazwaConstrOrNull.dispose().asString();
					 	   	this.outer.nazwaConstrOrNull = null;
					 	    break;
						case 2:
					 	    SchemaException.errN(this.outer.jmConstrOrNull);
					 	   	this.outer.jmVal = this.outer.jmConstrOrNull.dispose().asString();
					 	   	this.outer.jmConstrOrNull = null;
					 	    break;
						case 3:
					 	    SchemaException.errN(this.outer.cenaNettoConstrOrNull);
					 	   	this.outer.cenaNettoVal = this.outer.cenaNettoConstrOrNull.dispose().asDouble();
					 	   	this.outer.cenaNettoConstrOrNull = null;
					 	    break;
						case 4:
					 	    SchemaException.errN(this.outer.stawkaVATConstrOrNull);
					 	   	this.outer.stawkaVATVal = this.outer.stawkaVATConstrOrNull.dispose().asDouble();
					 	   	this.outer.stawkaVATConstrOrNull = null;
					 	    break;
						default:
					 	    throw SchemaException.err();
			    }
			}

			/// <summary>
			/// Settles the previous field first, then advances next and returns a new SimpleConstr
			/// for the current field. For example, the third call sees next = 2, stores the nazwa
			/// value from the second call, sets next to 3 and returns the jm constructor. A sixth
			/// call throws.
			/// </summary>
			public override UntypedConstr nextFieldConstr() {
				this.disposePrevious();
				
				    int field = this.outer.next;
				    this.outer.next = this.outer.next + 1;
				    UntypedConstr ret;
				    switch (field) {
				    	case 0:
				    	    this.outer.idConstrOrNull = SimpleConstr.create();
				    	    ret = this.outer.idConstrOrNull;
				    	    break;
				    	case 1:
				    	    this.outer.nazwaConstrOrNull = SimpleConstr.create();
				    	    ret = this.outer.nazwaConstrOrNull;
				    	    break;
				    	case 2:
				    	    this.outer.jmConstrOrNull = SimpleConstr.create();
				    	    ret = this.outer.jmConstrOrNull;
				    	    break;
				    	case 3:
				    	    this.outer.cenaNettoConstrOrNull = SimpleConstr.create();
				    	    ret = this.outer.cenaNettoConstrOrNull;
				    	    break;
				    	case 4:
				    	    this.outer.stawkaVATConstrOrNull = SimpleConstr.create();
				    	    ret = this.outer.stawkaVATConstrOrNull;
				    	    break;
				    	default:
				    	    throw SchemaException.err();
				    }
				    return ret;
				    
			}

			/// <summary>
			/// The switch has only a default branch, so this always throws. It does so after the
			/// previous field has been settled and next advanced.
			/// </summary>
			public override void skipNextOptField() {
				this.disposePrevious();
				
				    int field = this.outer.next;
				    this.outer.next = this.outer.next + 1;
				    switch (field) {
				    	default:
				    	    throw SchemaException.err();
				    }
				    
			}

			public override void skipNextDefField() {
				throw SchemaException.err();
			}

			/// <summary>
			/// isDone ^ true requires that done has not already run. next must equal 5, meaning all
			/// five fields were requested. Only then is field 4 settled and the builder marked
			/// done.
			/// </summary>
			public override void done() {
				schema.runtime.err.SchemaException.ensure((this.outer.isDone ^ (1 != 0)));
				schema.runtime.err.SchemaException.ensure((this.outer.next == (4 + 1)));
				this.disposePrevious();
				
				this.outer.isDone = true;
			}

			internal TowarasUntyped(Constr outer) {
				this.outer = outer;
			}
		}
	}


	public static Constr constructor() {
		Constr ret = new Constr();
		return ret;
	}
}}

/*
 * Defines six immutable value types: four records, a two-case tagged union (RelationshipName) and
 * an array wrapper over DataTypeOption (ParamsTypesArray). The records pair a ReportSchema with a
 * page count, a name with an AllParams, an RSPar with three integers, or a relationship with its
 * name and a flag. Each record is built only through its static create or a set* method, which
 * checks reference fields with SchemaException.ensure and returns a fresh instance while leaving
 * the receiver untouched. Equals runs a type test and then delegates to eq. The records and the
 * union compute their hash lazily and cache it, with zero meaning not yet computed.
 */
using System;
using rtl = schema.runtime;
using rterr = schema.runtime.err;
using elmevio.reportschema.document;
namespace elmevio.manip.impl.types
{
	/// <summary>
	/// Immutable pair of a ReportSchema and an integer page count. The constructor is private, so
	/// instances come only from create or the set* copies, which keeps newRS non-null.
	/// </summary>
	public sealed class PageHeadersPresenceAction : rtl.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1303676104;
		
		/// <summary>
		/// Lazily filled hash cache, written by GetHashCode on first use, so it cannot be readonly.
		/// Zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		private readonly elmevio.reportschema.document.ReportSchema newRS;
		private readonly int pagesCount;
		
		private PageHeadersPresenceAction(elmevio.reportschema.document.ReportSchema newRS, int pagesCount)
		{
			this.newRS = newRS;
			this.pagesCount = pagesCount;
		}
		
		/// <summary>
		/// Only newRS is validated; pagesCount is accepted as given, including zero or negative
		/// values. A null newRS makes ensure fail before any object is built.
		/// </summary>
		public static PageHeadersPresenceAction create(elmevio.reportschema.document.ReportSchema newRS, int pagesCount)
		{
			{
				rterr.SchemaException.ensure(newRS != null);
			}
			PageHeadersPresenceAction result = new PageHeadersPresenceAction(newRS, pagesCount);
			return result;
		}
		
		public ReportSchema getNewRS()
		{
			ReportSchema result = newRS;
			
			return result;
		} //end-method: getNewRS/0
		
		public int getPagesCount()
		{
			int result = pagesCount;
			
			return result;
		} //end-method: getPagesCount/0
		
		/// <summary>
		/// Returns a new instance with the new schema and the current page count. This object is
		/// unchanged, so callers must keep the returned value.
		/// </summary>
		public PageHeadersPresenceAction setNewRS(ReportSchema newRS)
		{
			{
				rterr.SchemaException.ensure(newRS != null);
			}
			PageHeadersPresenceAction result = new PageHeadersPresenceAction(newRS, pagesCount);
			return result;
		} //end-method: setNewRS/1
		
		/// <summary>
		/// No range check on the count, matching create. Passing the current value still yields a
		/// distinct instance that is eq-equal to this one.
		/// </summary>
		public PageHeadersPresenceAction setPagesCount(int pagesCount)
		{
			PageHeadersPresenceAction result = new PageHeadersPresenceAction(newRS, pagesCount);
			return result;
		} //end-method: setPagesCount/1
		
		public override bool Equals(System.Object obj)
		{
			// The type test comes first, so null or a foreign object returns false before the cast
			// is attempted.
			bool result = (obj is PageHeadersPresenceAction) && eq((PageHeadersPresenceAction) obj);
			
			return result;
		} //end-method: Equals/1
		
		/// <summary>
		/// Null yields false and the same reference yields true. Otherwise fields are compared in
		/// declaration order, and the &amp;&amp; chain stops at the first mismatch.
		/// </summary>
		public bool eq(PageHeadersPresenceAction obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == (System.Object) obj)
				{
					result = true;
				}
				else
				{
					result = eqNewRS(this, obj) && eqPagesCount(this, obj);
				} //end-if
			} //end-if
			return result;
		} //end-method: eq/1
		
		private static bool eqNewRS(PageHeadersPresenceAction o1, PageHeadersPresenceAction o2)
		{
			ReportSchema v1 = o1.getNewRS();
			ReportSchema v2 = o2.getNewRS();
			// Schemas are compared structurally through ReportSchema.eq, not by reference. Two
			// nulls count as equal and one null as unequal.
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
			return result;
		} //end-method: eqNewRS/2
		
		private static bool eqPagesCount(PageHeadersPresenceAction o1, PageHeadersPresenceAction o2)
		{
			int v1 = o1.getPagesCount();
			int v2 = o2.getPagesCount();
			bool result = (v1 == v2);
			return result;
		} //end-method: eqPagesCount/2
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("newRS=");
			// Append(object) writes the schema's own ToString, giving output shaped like
			// {newRS=..., pagesCount=3}.
			sb.Append(getNewRS());
			sb.Append(", ");
			sb.Append("pagesCount=");
			sb.Append(getPagesCount());
			sb.Append("}");
			System.String result = sb.ToString();
			return result;
		} //end-method: ToString/0
		
		public override int GetHashCode()
		{
			// Computed once, then served from the cache. Each field is shifted by its own constant
			// and XORed into TYPE_HASH. A result of zero is replaced by TYPE_HASH; otherwise the
			// next call would see an empty cache and recompute.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// newRS is dereferenced without a null test because create and setNewRS both
				// guarantee it is non-null.
				h ^= newRS.GetHashCode() - 1600579439;
				h ^= pagesCount + 63491323;
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		} //end-method: GetHashCode/0
	} //end-class: PageHeadersPresenceAction
	
	/// <summary>
	/// Immutable pair of a non-null parameter name and a non-null AllParams. Both create and the
	/// two setters reject null for either field.
	/// </summary>
	public sealed class ParamCreateRes : rtl.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1796821015;
		
		private int hash;
		
		private readonly System.String paramName;
		private readonly AllParams @params;
		
		private ParamCreateRes(System.String paramName, AllParams @params)
		{
			this.paramName = paramName;
			this.@params = @params;
		}
		
		/// <summary>
		/// Both checks run before construction, so no instance with only one valid field can exist.
		/// The first failing check aborts with SchemaException.
		/// </summary>
		public static ParamCreateRes create(System.String paramName, AllParams @params)
		{
			{
				rterr.SchemaException.ensure(paramName != null);
			}
			{
				rterr.SchemaException.ensure(@params != null);
			}
			ParamCreateRes result = new ParamCreateRes(paramName, @params);
			return result;
		}
		
		public System.String getParamName()
		{
			System.String result = paramName;
			
			return result;
		} //end-method: getParamName/0
		
		public AllParams getParams()
		{
			AllParams result = @params;
			
			return result;
		} //end-method: getParams/0
		
		public ParamCreateRes setParamName(System.String paramName)
		{
			{
				rterr.SchemaException.ensure(paramName != null);
			}
			ParamCreateRes result = new ParamCreateRes(paramName, @params);
			return result;
		} //end-method: setParamName/1
		
		public ParamCreateRes setParams(AllParams @params)
		{
			{
				rterr.SchemaException.ensure(@params != null);
			}
			ParamCreateRes result = new ParamCreateRes(paramName, @params);
			return result;
		} //end-method: setParams/1
		
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ParamCreateRes) && eq((ParamCreateRes) obj);
			
			return result;
		} //end-method: Equals/1
		
		public bool eq(ParamCreateRes obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == (System.Object) obj)
				{
					result = true;
				}
				else
				{
					// Names are compared first, so AllParams.eq runs only when the names already
					// match.
					result = eqParamName(this, obj) && eqParams(this, obj);
				} //end-if
			} //end-if
			return result;
		} //end-method: eq/1
		
		private static bool eqParamName(ParamCreateRes o1, ParamCreateRes o2)
		{
			System.String v1 = o1.getParamName();
			System.String v2 = o2.getParamName();
			// String.Equals(object) is ordinal and case-sensitive, so "Name" and "name" are
			// different parameter names.
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals((System.Object) v2)));
			return result;
		} //end-method: eqParamName/2
		
		private static bool eqParams(ParamCreateRes o1, ParamCreateRes o2)
		{
			AllParams v1 = o1.getParams();
			AllParams v2 = o2.getParams();
			// AllParams is compared structurally through its own eq method.
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
			return result;
		} //end-method: eqParams/2
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("paramName=");
			sb.Append(getParamName());
			sb.Append(", ");
			sb.Append("params=");
			sb.Append(getParams());
			sb.Append("}");
			System.String result = sb.ToString();
			return result;
		} //end-method: ToString/0
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The name is hashed with StringImpl.hashCode rather than String.GetHashCode. The
				// rest follows the same offset-and-XOR scheme as the other records.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(paramName) - 1577489048;
				h ^= @params.GetHashCode() + 1975075542;
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		} //end-method: GetHashCode/0
	} //end-class: ParamCreateRes
	
	/// <summary>
	/// Immutable list of DataTypeOption values backed by an ObjectArray in the readonly field arr.
	/// Every edit wraps what the backing array returns in a new ParamsTypesArray.
	/// </summary>
	public sealed class ParamsTypesArray : rtl.datatypes.ImmObject
	{
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		//! Default constructor - <em>arrays start out empty, not undefined.</em>
		
		public ParamsTypesArray() : this(rtl.@internal.datatypes.ObjectArray.ZERO)
		{
		} //end-constructor
		
		private ParamsTypesArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		} //end-constructor
		
		public bool eq(ParamsTypesArray obj)
		{
			// Equality is whatever ObjectArray.Equals decides for the two backing arrays. Equals
			// reaches this only after its type test succeeds.
			bool result = arr.Equals(obj.arr);
			return result;
		} //end-method: eq/1
		
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ParamsTypesArray) && eq((ParamsTypesArray) obj);
			return result;
		} //end-method: Equals/1
		
		//! Yields the size (i.e.&nbsp;length) of this array.
		
		
		public int size()
		{
			int result = arr.size();
			
			return result;
		} //end-method: size/0
		
		//! Returns an array with <var>elem</var> added at the end.
		
		public ParamsTypesArray add(DataTypeOption elem)
		{
			{
				// Rejecting null here, in put and in insert keeps every stored element a non-null
				// DataTypeOption, which get relies on when it casts.
				rterr.SchemaException.ensure(elem != null);
			}
			ParamsTypesArray result = new ParamsTypesArray(arr.add(elem));
			return result;
		} //end-method: add/1
		
		//! Returns an array with element at index <var>i</var> replaced with
		//! <var>elem</var>.
		
		
		public ParamsTypesArray put(int i, DataTypeOption elem)
		{
			{
				rterr.SchemaException.ensure(elem != null);
			}
			// Index validation is left to ObjectArray.put. This wrapper checks only the element.
			ParamsTypesArray result = new ParamsTypesArray(arr.put(i, elem));
			return result;
		} //end-method: put/2
		
		//! Inserts the element <var>elem</var> at the position <var>pos</var>
		
		
		public ParamsTypesArray insert(int pos, DataTypeOption elem)
		{
			{
				rterr.SchemaException.ensure(elem != null);
			}
			ParamsTypesArray result = new ParamsTypesArray(arr.insert(pos, elem));
			return result;
		} //end-method: insert/2
		
		//! Returns an array without the element at <var>index</var>.
		
		
		public ParamsTypesArray remove(int index)
		{
			// remove and move need no element check because they only drop or reorder values that
			// already passed one.
			ParamsTypesArray result = new ParamsTypesArray(arr.remove(index));
			
			return result;
		} //end-method: remove/1
		
		//! Moves the element at position <var>oldpos</var> to <var>newpos</var>
		
		
		public ParamsTypesArray move(int oldpos, int newpos)
		{
			ParamsTypesArray result = new ParamsTypesArray(arr.move(oldpos, newpos));
			
			return result;
		} //end-method: move/2
		
		//! Concatenates this array with the array <var>obj</var> and yields a new
		//! array.
		
		
		public ParamsTypesArray concat(ParamsTypesArray obj)
		{
			// Starts from this and appends each element of obj through add, so every element
			// passes the null check again. For example, sizes 2 and 3 give five elements after
			// three add calls. An empty obj returns this same instance.
			ParamsTypesArray result = this;
			for (int n = 0; n < obj.size(); n++)
				result = result.add(obj.get(n));
			
			return result;
		} //end-method: concat/1
		
		//! Yields the array element with index <var>ix</var>.
		
		public DataTypeOption get(int ix)
		{
			// The cast assumes the slot holds a DataTypeOption, which the checked add, put and
			// insert paths provide.
			DataTypeOption result = (DataTypeOption) arr.get(ix);
			
			return result;
		} //end-method: get/1
		
		//! Yields the index of the first element in this array which equals to
		//! <var>elem</var>, or <code>-1</code> if none of the elements is equal to
		//! <var>elem</var>.
		
		
		public int find(DataTypeOption elem)
		{
			// Matching uses ObjectArray.find's notion of equality.
			int result = arr.find(elem);
			
			return result;
		} //end-method: find/1
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// The separator goes only between elements, so two elements print as [a, b] and an
			// empty array as [].
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			System.String result = sb.ToString();
			
			return result;
		} //end-method: ToString/0
		
		/// <summary>
		/// Shared instance made by the default constructor, so it starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly ParamsTypesArray EMPTY = new ParamsTypesArray();
		
		public override int GetHashCode()
		{
			// Delegates to the backing array on every call, with no cache, unlike the record
			// types.
			int result = arr.GetHashCode();
			return result;
		} //end-method: GetHashCode/0
	} //end-class: ParamsTypesArray
	
	/// <summary>
	/// Immutable record of a non-null RSPar and three integers pos, l and max. Only par is
	/// validated; the integers take any value, including negatives.
	/// </summary>
	public sealed class ParOptimizerAction : rtl.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1995457802;
		
		private int hash;
		
		private readonly RSPar par;
		private readonly int pos;
		private readonly int l;
		private readonly int max;
		
		private ParOptimizerAction(RSPar par, int pos, int l, int max)
		{
			this.par = par;
			this.pos = pos;
			this.l = l;
			this.max = max;
		}
		
		public static ParOptimizerAction create(RSPar par, int pos, int l, int max)
		{
			{
				// The only precondition. Each of setPos, setL and setMax copies the other fields
				// without any check.
				rterr.SchemaException.ensure(par != null);
			}
			ParOptimizerAction result = new ParOptimizerAction(par, pos, l, max);
			return result;
		}
		
		public RSPar getPar()
		{
			RSPar result = par;
			
			return result;
		} //end-method: getPar/0
		
		public int getPos()
		{
			int result = pos;
			
			return result;
		} //end-method: getPos/0
		
		public int getL()
		{
			int result = l;
			
			return result;
		} //end-method: getL/0
		
		public int getMax()
		{
			int result = max;
			
			return result;
		} //end-method: getMax/0
		
		public ParOptimizerAction setPar(RSPar par)
		{
			{
				rterr.SchemaException.ensure(par != null);
			}
			ParOptimizerAction result = new ParOptimizerAction(par, pos, l, max);
			return result;
		} //end-method: setPar/1
		
		public ParOptimizerAction setPos(int pos)
		{
			ParOptimizerAction result = new ParOptimizerAction(par, pos, l, max);
			return result;
		} //end-method: setPos/1
		
		public ParOptimizerAction setL(int l)
		{
			ParOptimizerAction result = new ParOptimizerAction(par, pos, l, max);
			return result;
		} //end-method: setL/1
		
		public ParOptimizerAction setMax(int max)
		{
			ParOptimizerAction result = new ParOptimizerAction(par, pos, l, max);
			return result;
		} //end-method: setMax/1
		
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ParOptimizerAction) && eq((ParOptimizerAction) obj);
			
			return result;
		} //end-method: Equals/1
		
		public bool eq(ParOptimizerAction obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == (System.Object) obj)
				{
					result = true;
				}
				else
				{
					// par is compared with RSPar.eq first, then pos, l and max in that order. The
					// first mismatch ends the comparison.
					result = eqPar(this, obj) && eqPos(this, obj) && eqL(this, obj) && eqMax(this, obj);
				} //end-if
			} //end-if
			return result;
		} //end-method: eq/1
		
		private static bool eqPar(ParOptimizerAction o1, ParOptimizerAction o2)
		{
			RSPar v1 = o1.getPar();
			RSPar v2 = o2.getPar();
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
			return result;
		} //end-method: eqPar/2
		
		private static bool eqPos(ParOptimizerAction o1, ParOptimizerAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool result = (v1 == v2);
			return result;
		} //end-method: eqPos/2
		
		private static bool eqL(ParOptimizerAction o1, ParOptimizerAction o2)
		{
			int v1 = o1.getL();
			int v2 = o2.getL();
			bool result = (v1 == v2);
			return result;
		} //end-method: eqL/2
		
		private static bool eqMax(ParOptimizerAction o1, ParOptimizerAction o2)
		{
			int v1 = o1.getMax();
			int v2 = o2.getMax();
			bool result = (v1 == v2);
			return result;
		} //end-method: eqMax/2
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("par=");
			sb.Append(getPar());
			sb.Append(", ");
			sb.Append("pos=");
			sb.Append(getPos());
			sb.Append(", ");
			sb.Append("l=");
			sb.Append(getL());
			sb.Append(", ");
			sb.Append("max=");
			sb.Append(getMax());
			sb.Append("}");
			System.String result = sb.ToString();
			return result;
		} //end-method: ToString/0
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// par is non-null by construction, so this dereference cannot hit null. The three
				// integers are mixed in as plain ints, each shifted by its own constant.
				h ^= par.GetHashCode() + 1227385169;
				h ^= pos + 1227385604;
				h ^= l - 874699492;
				h ^= max + 1227382292;
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		} //end-method: GetHashCode/0
	} //end-class: ParOptimizerAction
	
	/// <summary>
	/// Two-case tagged union: variant 0 carries a String and variant 1 carries a UserDefRel. The
	/// tag is set only by the two factory methods, and the constructor rejects a null payload.
	/// </summary>
	public sealed class RelationshipName : rtl.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1849150723;
		
		private int hash;
		
		
		/// <summary>
		/// Tag value: 0 from createErschemaRel, 1 from createUserDefRel.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload stored as Object. The as* accessors check the tag before casting it back.
		/// </summary>
		private readonly System.Object value;
		
		
		private RelationshipName(int variant, System.Object value)
		{
			{
				rterr.SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
		}
		
		
		//! Creates an instance out of available components.
		
		public static RelationshipName createErschemaRel(System.String value)
		{
			RelationshipName result = new RelationshipName(0, value);
			
			
			return result;
		} //end-method: createErschemaRel/1
		
		
		//! Creates an instance out of available components.
		
		public static RelationshipName createUserDefRel(elmevio.odl.intf.types.erschema.UserDefRel value)
		{
			RelationshipName result = new RelationshipName(1, value);
			
			
			return result;
		} //end-method: createUserDefRel/1
		
		
		//! Returns <code>true</code> if this is an instance of
		//! <code>erschemaRel</code>.
		
		
		public bool isErschemaRel()
		{
			bool result = (variant == 0);
			
			return result;
		} //end-method: isErschemaRel/0
		
		
		//! Returns the underlying value, or terminates execution with
		//! <code>SchemaException</code> if
		//! <code><b>this</b>.isErschemaRel()==false</code>.
		
		
		public System.String asErschemaRel()
		{
			{
				// Calling this on a variant-1 instance fails this ensure with SchemaException
				// instead of reaching an invalid cast.
				rterr.SchemaException.ensure(isErschemaRel());
			}
			System.String result = (System.String) (value);
			return result;
		} //end-method: asErschemaRel/0
		
		
		//! Returns <code>true</code> if this is an instance of
		//! <code>userDefRel</code>.
		
		
		public bool isUserDefRel()
		{
			bool result = (variant == 1);
			
			return result;
		} //end-method: isUserDefRel/0
		
		
		//! Returns the underlying value, or terminates execution with
		//! <code>SchemaException</code> if
		//! <code><b>this</b>.isUserDefRel()==false</code>.
		
		
		public elmevio.odl.intf.types.erschema.UserDefRel asUserDefRel()
		{
			{
				rterr.SchemaException.ensure(isUserDefRel());
			}
			elmevio.odl.intf.types.erschema.UserDefRel result = (elmevio.odl.intf.types.erschema.UserDefRel) (value);
			return result;
		} //end-method: asUserDefRel/0
		
		
		//! Matches this variant.
		
		public void match()
		{
			// The empty branches only confirm the tag is one of the two known values. Any other
			// tag is reported through Err.errM.
			if (isErschemaRel())
			{}
			else if (isUserDefRel())
			{}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		} //end-method: match/0
		
		
		//! Unpacks the underlying data for the relevant case.
		
		public void matchUnpack()
		{
			// Calls the accessor for the current case and discards its result, so the only effect
			// is the tag check and cast inside it.
			if (isErschemaRel())
			{
				asErschemaRel();
			}
			else if (isUserDefRel())
			{
				asUserDefRel();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		} //end-method: matchUnpack/0
		
		
		public override System.String ToString()
		{
			System.String result;
			if (isErschemaRel())
			{
				// Output is the case name wrapping the payload's ToString, for example
				// erschemaRel(x).
				result = "erschemaRel(" + asErschemaRel() + ")";
			}
			else if (isUserDefRel())
			{
				result = "userDefRel(" + asUserDefRel() + ")";
			}
			else
			{
				throw rterr.SchemaException.err();
			}
			
			return result;
		} //end-method: ToString/0
		
		
		public bool eq(RelationshipName obj)
		{
			// Equal only when the tags match and the payloads are equal by Equals. A String
			// payload is never equal to a UserDefRel payload because the tags differ first.
			bool result = !(obj==null) && 
					(this == (System.Object)obj ||
					 variant == obj.variant &&
					 ((value==null)?(obj.value==null):(!(obj.value==null) && value.Equals(obj.value))) );
			
			return result;
		} //end-method: eq/1
		
		
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is RelationshipName) && eq((RelationshipName) obj);
			
			return result;
		} //end-method: Equals/1
		
		
		public override int GetHashCode()
		{
			if (hash==0)
			{
				// The seed depends on the tag. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
				// gives 1*(1-79)+1601 = 1523, so the two cases start apart before the payload hash
				// is XORed in.
				int h = variant*(variant-79)+1601;
				if (value != null)
				{
					System.Object v=value;
					// String payloads use StringImpl.hashCode, matching how the records hash their
					// string fields. Other payloads use their own GetHashCode.
					h ^= v is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)v) : v.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is swapped for TYPE_HASH so the cache field never looks empty after a
				// computation.
				hash = h==0 ? TYPE_HASH : h;
			}
			return hash;
		} //end-method: GetHashCode/0
	} //end-class: RelationshipName
	
	/// <summary>
	/// Immutable triple of a RelationshipName, a Relationship and a bool fwd. name and relationship
	/// are checked for null in create and in their setters; fwd needs no check.
	/// </summary>
	public sealed class RelationshipWithName : rtl.datatypes.ImmObject
	{
		private const int TYPE_HASH = 504439529;
		
		private int hash;
		
		private readonly RelationshipName name;
		private readonly elmevio.odl.intf.types.erschema.Relationship relationship;
		private readonly bool fwd;
		
		private RelationshipWithName(RelationshipName name, elmevio.odl.intf.types.erschema.Relationship relationship, bool fwd)
		{
			this.name = name;
			this.relationship = relationship;
			this.fwd = fwd;
		}
		
		public static RelationshipWithName create(RelationshipName name, elmevio.odl.intf.types.erschema.Relationship relationship, bool fwd)
		{
			{
				rterr.SchemaException.ensure(name != null);
			}
			{
				rterr.SchemaException.ensure(relationship != null);
			}
			RelationshipWithName result = new RelationshipWithName(name, relationship, fwd);
			return result;
		}
		
		public RelationshipName getName()
		{
			RelationshipName result = name;
			
			return result;
		} //end-method: getName/0
		
		public elmevio.odl.intf.types.erschema.Relationship getRelationship()
		{
			elmevio.odl.intf.types.erschema.Relationship result = relationship;
			
			return result;
		} //end-method: getRelationship/0
		
		public bool getFwd()
		{
			bool result = fwd;
			
			return result;
		} //end-method: getFwd/0
		
		public RelationshipWithName setName(RelationshipName name)
		{
			{
				rterr.SchemaException.ensure(name != null);
			}
			RelationshipWithName result = new RelationshipWithName(name, relationship, fwd);
			return result;
		} //end-method: setName/1
		
		public RelationshipWithName setRelationship(elmevio.odl.intf.types.erschema.Relationship relationship)
		{
			{
				rterr.SchemaException.ensure(relationship != null);
			}
			RelationshipWithName result = new RelationshipWithName(name, relationship, fwd);
			return result;
		} //end-method: setRelationship/1
		
		/// <summary>
		/// Only the flag changes; name and relationship are copied as they are, with no new checks.
		/// </summary>
		public RelationshipWithName setFwd(bool fwd)
		{
			RelationshipWithName result = new RelationshipWithName(name, relationship, fwd);
			
			return result;
		} //end-method: setFwd/1
		
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is RelationshipWithName) && eq((RelationshipWithName) obj);
			
			return result;
		} //end-method: Equals/1
		
		public bool eq(RelationshipWithName obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == (System.Object) obj)
				{
					result = true;
				}
				else
				{
					// Compares the name, then the relationship through Relationship.eq, then the
					// flag. Evaluation stops at the first mismatch.
					result = eqName(this, obj) && eqRelationship(this, obj) && eqFwd(this, obj);
				} //end-if
			} //end-if
			return result;
		} //end-method: eq/1
		
		private static bool eqName(RelationshipWithName o1, RelationshipWithName o2)
		{
			RelationshipName v1 = o1.getName();
			RelationshipName v2 = o2.getName();
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
			return result;
		} //end-method: eqName/2
		
		private static bool eqRelationship(RelationshipWithName o1, RelationshipWithName o2)
		{
			elmevio.odl.intf.types.erschema.Relationship v1 = o1.getRelationship();
			elmevio.odl.intf.types.erschema.Relationship v2 = o2.getRelationship();
			bool result = ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
			return result;
		} //end-method: eqRelationship/2
		
		private static bool eqFwd(RelationshipWithName o1, RelationshipWithName o2)
		{
			bool v1 = o1.getFwd();
			bool v2 = o2.getFwd();
			bool result = (v1 == v2);
			return result;
		} //end-method: eqFwd/2
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("relationship=");
			sb.Append(getRelationship());
			sb.Append(", ");
			sb.Append("fwd=");
			// Writes fwd as lowercase true or false, rather than the True or False that
			// Append(bool) would produce.
			sb.Append(getFwd() ? "true" : "false");
			sb.Append("}");
			System.String result = sb.ToString();
			return result;
		} //end-method: ToString/0
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// name and relationship are dereferenced directly because construction guarantees
				// both are non-null.
				h ^= name.GetHashCode() - 605825061;
				h ^= relationship.GetHashCode() + 1305117576;
				// fwd contributes one of two distinct constants, so flipping the flag changes the
				// mixed value.
				h ^= (fwd ? 1227376227 : -1227376228);
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		} //end-method: GetHashCode/0
	} //end-class: RelationshipWithName
}

/*
 * Immutable value types that describe chart input: a record holding x-axis labels, a list of data
 * series and two flags; list wrappers over ObjectArray; two-variant options that hold either a
 * payload or an error string; and pairings of a series or series list with a Limit. No method
 * changes an existing instance: setters and list edits build a new object around the changed part.
 * Factories and option constructors reject null parts through SchemaException.ensure. Equality
 * runs field by field through eq, and the record and option types cache their hash code, using 0
 * to mean not yet computed.
 */
using System;
using elmevio.sybelia.chart.intf.types;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.chart.intf.types.desc
{

public class ChartData : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Seeds the hash computation and replaces a computed hash that comes out as 0, so the cache
	/// field never holds 0 after a computation.
	/// </summary>
	private const int TYPE_HASH = -710198136;
	
	/// <summary>
	/// Lazily filled hash cache. Because GetHashCode never stores 0, a non-zero value here means
	/// the hash is already computed and is returned without recomputing.
	/// </summary>
	private int hash;
	
	private readonly ChartDataLabels xLabels;
	private readonly ChartDataSerieArray data;
	private readonly bool isLimitData;
	private readonly bool isLimitSeriesCount;
	
	/// <summary>
	/// Performs no checks of its own; create and the setters validate arguments before calling it.
	/// </summary>
	private ChartData(ChartDataLabels xLabels, ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount)
	{
		this.xLabels = xLabels;
		this.data = data;
		this.isLimitData = isLimitData;
		this.isLimitSeriesCount = isLimitSeriesCount;
	}
	
	/// <summary>
	/// Rejects null labels or data. The booleans cannot be null, so their ensure calls always pass.
	/// </summary>
	public static ChartData create(ChartDataLabels xLabels, ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount)
	{
		SchemaException.ensure(xLabels != null);
		SchemaException.ensure(data != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
	}
	
	public virtual ChartDataLabels getXLabels()
	{
		return xLabels;
	}
	
	public virtual ChartDataSerieArray getData()
	{
		return data;
	}
	
	public virtual bool getIsLimitData()
	{
		return isLimitData;
	}
	
	public virtual bool getIsLimitSeriesCount()
	{
		return isLimitSeriesCount;
	}
	
	/// <summary>
	/// Each setter copies the other three fields into a new record and leaves the receiver as it
	/// was. The copy starts with an empty hash cache.
	/// </summary>
	public virtual ChartData setXLabels(ChartDataLabels xLabels)
	{
		SchemaException.ensure(xLabels != null);
		return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
	}
	
	public virtual ChartData setData(ChartDataSerieArray data)
	{
		SchemaException.ensure(data != null);
		return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
	}
	
	public virtual ChartData setIsLimitData(bool isLimitData)
	{
		SchemaException.ensure(true);
		return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
	}
	
	public virtual ChartData setIsLimitSeriesCount(bool isLimitSeriesCount)
	{
		SchemaException.ensure(true);
		return new ChartData(xLabels, data, isLimitData, isLimitSeriesCount);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartData && eq((ChartData)obj);
	}
	
	/// <summary>
	/// Returns false for null and true for the same reference. Otherwise it compares the fields in
	/// declared order and stops at the first mismatch; the trailing true only ends the chain.
	/// </summary>
	public virtual bool eq(ChartData obj)
	{
		if (obj == null) return false;
		if ((Object)this == (Object)obj) return true;
		return eqXLabels(this, obj) &&
			eqData(this, obj) &&
			eqIsLimitData(this, obj) &&
			eqIsLimitSeriesCount(this, obj) &&
			true;
	}
	
	private static bool eqXLabels(ChartData o1, ChartData o2)
	{
		ChartDataLabels a = o1.getXLabels();
		ChartDataLabels b = o2.getXLabels();
		// Two nulls count as equal and one null as unequal. Otherwise the comparison goes to the
		// labels' own eq.
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	private static bool eqData(ChartData o1, ChartData o2)
	{
		ChartDataSerieArray a = o1.getData();
		ChartDataSerieArray b = o2.getData();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	private static bool eqIsLimitData(ChartData o1, ChartData o2)
	{
		bool a = o1.getIsLimitData();
		bool b = o2.getIsLimitData();
		return a == b;
	}
	
	private static bool eqIsLimitSeriesCount(ChartData o1, ChartData o2)
	{
		bool a = o1.getIsLimitSeriesCount();
		bool b = o2.getIsLimitSeriesCount();
		return a == b;
	}
	
	/// <summary>
	/// Produces text such as {xLabels=[Jan, Feb], data=[serie(...)], isLimitData=true,
	/// isLimitSeriesCount=false}, with nested parts rendered by their own ToString.
	/// </summary>
	public override String ToString()
	{
		StringBuffer a = new StringBuffer();
		a.append("{");
		a.append("xLabels=");
		a.append(getXLabels());
		a.append(", ");
		a.append("data=");
		a.append(getData());
		a.append(", ");
		a.append("isLimitData=");
		a.append(getIsLimitData());
		a.append(", ");
		a.append("isLimitSeriesCount=");
		a.append(getIsLimitSeriesCount());
		a.append("}");
		return a.ToString();
	}
	
	public override int GetHashCode()
	{
		if (this.hash != 0) return this.hash;
		int h = TYPE_HASH;
		// Addition binds tighter than XOR, so each step is h ^ (fieldHash + constant), not (h ^
		// fieldHash) + constant.
		h = h ^ xLabels.GetHashCode() + -1008995513;
		h = h ^ data.GetHashCode() + -606122758;
		// Each flag contributes one of two different constants, so flipping a flag changes the
		// hash.
		h = h ^ (isLimitData ? -1876319061 : 1876319060);
		h = h ^ (isLimitSeriesCount ? -1948078921 : 1948078920);
		// Stores the result in the cache and returns it, substituting TYPE_HASH for 0 so the
		// sentinel meaning of 0 holds.
		return this.hash = h != 0 ? h : TYPE_HASH;
	}
}

/// <summary>Pack multiple labels into a container</summary>
public class ChartDataLabels : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// A shared empty list. No method changes an instance, so every caller can start from it.
	/// </summary>
	public static readonly ChartDataLabels EMPTY = new ChartDataLabels();
	
	private readonly ObjectArray arr;
	
	private ChartDataLabels(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public ChartDataLabels() : this(ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Delegates to ObjectArray.Equals. The argument is dereferenced directly, so a non-null
	/// argument is expected.
	/// </summary>
	public virtual bool eq(ChartDataLabels obj)
	{
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataLabels && eq((ChartDataLabels)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	/// <summary>
	/// Null labels are rejected. The result wraps whatever arr.add returns, and this wrapper keeps
	/// its old contents.
	/// </summary>
	public virtual ChartDataLabels add(String elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataLabels(arr.add(elem));
	}
	
	public virtual ChartDataLabels put(int i, String elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataLabels(arr.put(i, elem));
	}
	
	public virtual ChartDataLabels insert(int pos, String elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataLabels(arr.insert(pos, elem));
	}
	
	public virtual ChartDataLabels remove(int index)
	{
		return new ChartDataLabels(arr.remove(index));
	}
	
	public virtual ChartDataLabels move(int oldpos, int newpos)
	{
		return new ChartDataLabels(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Appends the elements of obj in order through repeated add, building a new wrapper at each
	/// step. For example, [a] concat [b, c] gives [a, b, c]. When obj is empty, the receiver itself
	/// is returned.
	/// </summary>
	public virtual ChartDataLabels concat(ChartDataLabels obj)
	{
		ChartDataLabels a = this;
		for (int i = 0; i < obj.size(); i++)
			a = a.add(obj.get(i));
		return a;
	}
	
	public virtual String get(int ix)
	{
		// The cast holds because every method that stores an element accepts only String.
		String a = (String)arr.get(ix);
		return a;
	}
	
	public virtual int find(String elem)
	{
		return arr.find(elem);
	}
	
	/// <summary>
	/// For example, [Jan, Feb] renders as "[Jan, Feb]" and an empty list as "[]". The separator is
	/// skipped after the last element.
	/// </summary>
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++)
		{
			sb.append(get(i));
			if (i < size() - 1)
				sb.append(", ");
		}
		sb.append("]");
		return sb.ToString();
	}
	
	/// <summary>
	/// Not cached. It follows the wrapped array, the same object that eq compares.
	/// </summary>
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
}

/// <summary>
/// Pairs a single series with a Limit. Both parts are required to be non-null by create and by the
/// setters.
/// </summary>
public class ChartDataLimitedSerie : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -428777302;
	
	private int hash;
	
	private readonly ChartDataSerie serie;
	private readonly elmevio.sybelia.chart.intf.types.desc.Limit limit;
	
	private ChartDataLimitedSerie(ChartDataSerie serie, elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		this.serie = serie;
		this.limit = limit;
	}
	
	public static ChartDataLimitedSerie create(ChartDataSerie serie, elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		SchemaException.ensure(serie != null);
		SchemaException.ensure(limit != null);
		return new ChartDataLimitedSerie(serie, limit);
	}
	
	public virtual ChartDataSerie getSerie()
	{
		return serie;
	}
	
	public virtual elmevio.sybelia.chart.intf.types.desc.Limit getLimit()
	{
		return limit;
	}
	
	public virtual ChartDataLimitedSerie setSerie(ChartDataSerie serie)
	{
		SchemaException.ensure(serie != null);
		return new ChartDataLimitedSerie(serie, limit);
	}
	
	public virtual ChartDataLimitedSerie setLimit(elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		SchemaException.ensure(limit != null);
		return new ChartDataLimitedSerie(serie, limit);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataLimitedSerie && eq((ChartDataLimitedSerie)obj);
	}
	
	public virtual bool eq(ChartDataLimitedSerie obj)
	{
		if (obj == null) return false;
		if ((Object)this == (Object)obj) return true;
		return eqSerie(this, obj) &&
			eqLimit(this, obj) &&
			true;
	}
	
	private static bool eqSerie(ChartDataLimitedSerie o1, ChartDataLimitedSerie o2)
	{
		ChartDataSerie a = o1.getSerie();
		ChartDataSerie b = o2.getSerie();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	private static bool eqLimit(ChartDataLimitedSerie o1, ChartDataLimitedSerie o2)
	{
		elmevio.sybelia.chart.intf.types.desc.Limit a = o1.getLimit();
		elmevio.sybelia.chart.intf.types.desc.Limit b = o2.getLimit();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	public override String ToString()
	{
		StringBuffer a = new StringBuffer();
		a.append("{");
		a.append("serie=");
		a.append(getSerie());
		a.append(", ");
		a.append("limit=");
		a.append(getLimit());
		a.append("}");
		return a.ToString();
	}
	
	public override int GetHashCode()
	{
		if (this.hash != 0) return this.hash;
		int h = TYPE_HASH;
		// Uses the same XOR-of-sums scheme and zero substitution as ChartData.GetHashCode.
		h = h ^ serie.GetHashCode() + -1595965908;
		h = h ^ limit.GetHashCode() + -1602316181;
		return this.hash = h != 0 ? h : TYPE_HASH;
	}
}

/// <summary>
/// Pairs a whole list of series with one Limit. Both parts are checked for null on creation and
/// replacement.
/// </summary>
public class ChartDataLimitSerieArray : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1703103824;
	
	private int hash;
	
	private readonly ChartDataSerieArray data;
	private readonly elmevio.sybelia.chart.intf.types.desc.Limit limit;
	
	private ChartDataLimitSerieArray(ChartDataSerieArray data, elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		this.data = data;
		this.limit = limit;
	}
	
	public static ChartDataLimitSerieArray create(ChartDataSerieArray data, elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		SchemaException.ensure(data != null);
		SchemaException.ensure(limit != null);
		return new ChartDataLimitSerieArray(data, limit);
	}
	
	public virtual ChartDataSerieArray getData()
	{
		return data;
	}
	
	public virtual elmevio.sybelia.chart.intf.types.desc.Limit getLimit()
	{
		return limit;
	}
	
	public virtual ChartDataLimitSerieArray setData(ChartDataSerieArray data)
	{
		SchemaException.ensure(data != null);
		return new ChartDataLimitSerieArray(data, limit);
	}
	
	public virtual ChartDataLimitSerieArray setLimit(elmevio.sybelia.chart.intf.types.desc.Limit limit)
	{
		SchemaException.ensure(limit != null);
		return new ChartDataLimitSerieArray(data, limit);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataLimitSerieArray && eq((ChartDataLimitSerieArray)obj);
	}
	
	public virtual bool eq(ChartDataLimitSerieArray obj)
	{
		if (obj == null) return false;
		if ((Object)this == (Object)obj) return true;
		return eqData(this, obj) &&
			eqLimit(this, obj) &&
			true;
	}
	
	private static bool eqData(ChartDataLimitSerieArray o1, ChartDataLimitSerieArray o2)
	{
		ChartDataSerieArray a = o1.getData();
		ChartDataSerieArray b = o2.getData();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	private static bool eqLimit(ChartDataLimitSerieArray o1, ChartDataLimitSerieArray o2)
	{
		elmevio.sybelia.chart.intf.types.desc.Limit a = o1.getLimit();
		elmevio.sybelia.chart.intf.types.desc.Limit b = o2.getLimit();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	
	public override String ToString()
	{
		StringBuffer a = new StringBuffer();
		a.append("{");
		a.append("data=");
		a.append(getData());
		a.append(", ");
		a.append("limit=");
		a.append(getLimit());
		a.append("}");
		return a.ToString();
	}
	
	public override int GetHashCode()
	{
		if (this.hash != 0) return this.hash;
		int h = TYPE_HASH;
		// The data term uses the same constant as ChartData's data term. The limit term matches
		// ChartDataLimitedSerie's.
		h = h ^ data.GetHashCode() + -606122758;
		h = h ^ limit.GetHashCode() + -1602316181;
		return this.hash = h != 0 ? h : TYPE_HASH;
	}
}

/// <summary>Represents the option</summary>
public class ChartDataOpt : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -503689973;
	
	private int hash;
	
	/// <summary>
	/// Holds 0 for the data variant and 1 for the error variant. Only the two create factories set
	/// it, through the private constructor.
	/// </summary>
	private readonly int variant;
	private readonly Object value;
	
	/// <summary>
	/// The null check here covers both factories, so neither a null ChartData nor a null error
	/// string can be wrapped.
	/// </summary>
	private ChartDataOpt(int variant, Object value)
	{
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static ChartDataOpt createData(ChartData value)
	{
		return new ChartDataOpt(0, value);
	}
	
	public static ChartDataOpt createError(String value)
	{
		return new ChartDataOpt(1, value);
	}
	
	/// <summary>
	/// Builds the record through ChartData.create, so null labels or data fail there before any
	/// option is created.
	/// </summary>
	public static ChartDataOpt mkData(ChartDataLabels xLabels, ChartDataSerieArray data, bool isLimitData, bool isLimitSeriesCount)
	{
		return createData(ChartData.create(xLabels, data, isLimitData, isLimitSeriesCount));
	}
	
	public virtual bool isData()
	{
		return variant == 0;
	}
	
	/// <summary>
	/// Fails through ensure when the option holds an error, before the cast can run.
	/// </summary>
	public virtual ChartData asData()
	{
		SchemaException.ensure(isData());
		return (ChartData)value;
	}
	
	public virtual bool isError()
	{
		return variant == 1;
	}
	
	public virtual String asError()
	{
		SchemaException.ensure(isError());
		return (String)value;
	}
	
	/// <summary>
	/// Both branches are empty. Only a variant other than 0 or 1 reaches the throw, and the
	/// factories produce no such variant.
	/// </summary>
	public virtual void match()
	{
		if (isData())
			{ }
		else if (isError())
			{ }
		else throw ocean.common.Err.errM(this);
	}
	
	/// <summary>
	/// Calls the matching accessor only for its check and discards the result.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isData())
			asData();
		else if (isError())
			asError();
		else throw ocean.common.Err.errM(this);
	}
	
	/// <summary>
	/// For example, an error option holding "no rows" renders as error(no rows), and a data option
	/// as data({xLabels=...}).
	/// </summary>
	public override String ToString()
	{
		if (isData())
			return "data("+asData()+")";
		else if (isError())
			return "error("+asError()+")";
		else throw SchemaException.err();
	}
	
	public virtual bool eq(ChartDataOpt obj)
	{
		if (obj == null) return false;
		if ((Object)this == (Object)obj) return true;
		// Equal only when the variants match and the values are equal through their Equals. For
		// the data variant this goes to ChartData.Equals and then eq.
		return (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))));
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataOpt && eq((ChartDataOpt)obj);
	}
	
	public override int GetHashCode()
	{
		if (this.hash != 0) return this.hash;
		// The seed depends on the variant: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
		// gives 1*(1-79)+1601 = 1523. This separates the variants before the value hash is mixed
		// in.
		int h = variant * (variant - 79) + 1601;
		// String values are hashed through StringImpl.hashCode rather than String.GetHashCode.
		// Other values use their own GetHashCode.
		if (value != null)
			h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : ((Object)value).GetHashCode();
		else
			h ^= TYPE_HASH;
		return this.hash = h != 0 ? h : TYPE_HASH;
	}
}

/// <summary>Represents the option</summary>
public class ChartDataSerie : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 1288608212;
	
	private int hash;
	
	/// <summary>
	/// Holds 0 for a series of numbers and 1 for an error string. Only createSerie and createError
	/// set it.
	/// </summary>
	private readonly int variant;
	private readonly Object value;
	
	private ChartDataSerie(int variant, Object value)
	{
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	/// <summary>
	/// Wraps a NumberArray. A null array is rejected by the constructor.
	/// </summary>
	public static ChartDataSerie createSerie(NumberArray value)
	{
		return new ChartDataSerie(0, value);
	}
	
	public static ChartDataSerie createError(String value)
	{
		return new ChartDataSerie(1, value);
	}
	
	public virtual bool isSerie()
	{
		return variant == 0;
	}
	
	/// <summary>
	/// Fails through ensure unless the variant is the numeric series, then casts the stored object.
	/// </summary>
	public virtual NumberArray asSerie()
	{
		SchemaException.ensure(isSerie());
		return (NumberArray)value;
	}
	
	public virtual bool isError()
	{
		return variant == 1;
	}
	
	public virtual String asError()
	{
		SchemaException.ensure(isError());
		return (String)value;
	}
	
	public virtual void match()
	{
		if (isSerie())
			{ }
		else if (isError())
			{ }
		else throw ocean.common.Err.errM(this);
	}
	
	public virtual void matchUnpack()
	{
		if (isSerie())
			asSerie();
		else if (isError())
			asError();
		else throw ocean.common.Err.errM(this);
	}
	
	/// <summary>
	/// For example, an error series holding "bad column" renders as error(bad column). A numeric
	/// one shows its NumberArray's text inside serie(...).
	/// </summary>
	public override String ToString()
	{
		if (isSerie())
			return "serie("+asSerie()+")";
		else if (isError())
			return "error("+asError()+")";
		else throw SchemaException.err();
	}
	
	public virtual bool eq(ChartDataSerie obj)
	{
		if (obj == null) return false;
		if ((Object)this == (Object)obj) return true;
		// Same rule as ChartDataOpt.eq: matching variant and value.Equals on the payload.
		return (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))));
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataSerie && eq((ChartDataSerie)obj);
	}
	
	public override int GetHashCode()
	{
		if (this.hash != 0) return this.hash;
		// Same variant seed as ChartDataOpt (1601 for a series, 1523 for an error), XORed with the
		// payload hash and cached. A result of 0 is replaced by this type's TYPE_HASH.
		int h = variant * (variant - 79) + 1601;
		if (value != null)
			h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : ((Object)value).GetHashCode();
		else
			h ^= TYPE_HASH;
		return this.hash = h != 0 ? h : TYPE_HASH;
	}
}

/// <summary>Everything what you need to pack multiple DataSerie into a container</summary>
public class ChartDataSerieArray : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// A shared empty list of series that ChartData values can be built from.
	/// </summary>
	public static readonly ChartDataSerieArray EMPTY = new ChartDataSerieArray();
	
	private readonly ObjectArray arr;
	
	private ChartDataSerieArray(ObjectArray arr)
	{
		this.arr = arr;
	}
	
	public ChartDataSerieArray() : this(ObjectArray.ZERO)
	{
	}
	
	/// <summary>
	/// Compares the wrapped arrays through ObjectArray.Equals, which uses the elements' Equals, and
	/// so ChartDataSerie.eq. The argument must not be null.
	/// </summary>
	public virtual bool eq(ChartDataSerieArray obj)
	{
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(Object obj)
	{
		return obj is ChartDataSerieArray && eq((ChartDataSerieArray)obj);
	}
	
	public virtual int size()
	{
		return arr.size();
	}
	
	/// <summary>
	/// Null series are rejected, so get can cast every stored element back to ChartDataSerie.
	/// </summary>
	public virtual ChartDataSerieArray add(ChartDataSerie elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataSerieArray(arr.add(elem));
	}
	
	public virtual ChartDataSerieArray put(int i, ChartDataSerie elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataSerieArray(arr.put(i, elem));
	}
	
	public virtual ChartDataSerieArray insert(int pos, ChartDataSerie elem)
	{
		SchemaException.ensure(elem != null);
		return new ChartDataSerieArray(arr.insert(pos, elem));
	}
	
	/// <summary>
	/// Like the other edits, returns a new wrapper around arr.remove's result. Index checking is
	/// left to ObjectArray.
	/// </summary>
	public virtual ChartDataSerieArray remove(int index)
	{
		return new ChartDataSerieArray(arr.remove(index));
	}
	
	public virtual ChartDataSerieArray move(int oldpos, int newpos)
	{
		return new ChartDataSerieArray(arr.move(oldpos, newpos));
	}
	
	/// <summary>
	/// Appends the series of obj one by one in order. For example, [s1] concat [s2, s3] gives [s1,
	/// s2, s3]. An empty obj returns the receiver unchanged.
	/// </summary>
	public virtual ChartDataSerieArray concat(ChartDataSerieArray obj)
	{
		ChartDataSerieArray a = this;
		for (int i = 0; i < obj.size(); i++)
			a = a.add(obj.get(i));
		return a;
	}
	
	public virtual ChartDataSerie get(int ix)
	{
		ChartDataSerie a = (ChartDataSerie)arr.get(ix);
		return a;
	}
	
	/// <summary>
	/// Returns whatever arr.find reports for the element, matched by the array's own comparison.
	/// </summary>
	public virtual int find(ChartDataSerie elem)
	{
		return arr.find(elem);
	}
	
	/// <summary>
	/// Each series renders through its own ToString, so a list of one numeric series and one error
	/// looks like [serie(...), error(...)].
	/// </summary>
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); i++)
		{
			sb.append(get(i));
			if (i < size() - 1)
				sb.append(", ");
		}
		sb.append("]");
		return sb.ToString();
	}
	
	/// <summary>
	/// Not cached, and consistent with eq because both go to the wrapped array.
	/// </summary>
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
}

}

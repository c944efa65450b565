/*
 * Holds layout-region value records and two lists of them. SingleContentRgn, SingleElemRgn,
 * SingleGCellRgn and SingleGridRgn each pair a region payload with a follow-up position and a
 * nextFromNewPage flag. Every record is built by a static create factory or a set method, and both
 * reject null references before the private constructor runs. The set methods return new
 * instances, and all fields are readonly apart from the lazily filled hash cache.
 * SingleContentRgns and SingleGCellRgns wrap a ListObjectArray, start from EMPTY or ZERO, and grow
 * through add calls that return new lists.
 */
namespace elmevio.sybelia.layout.types {
	using System ;
	using com.ms.vjsharp.lang ;
	using com.ms.vjsharp.util ;
	
	using com.ms.vjsharp.cor;
	
	/// <summary>
	/// Record of a content region, the break to use next, and whether what follows starts on a new
	/// page. content and nextBreak are checked for null on every path into the constructor, so
	/// GetHashCode can dereference them without a null test.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleContentRgn : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode; each record class in this file uses a different seed value.
		/// </summary>
		private const int TYPE_HASH = -2062518232;
		/// <summary>
		/// Cached hash, where 0 means not computed yet. It is the only field that is not readonly,
		/// because GetHashCode fills it on first use. Instances made by the set methods start again
		/// at 0.
		/// </summary>
		private int hash;
		private readonly elmevio.sybelia.sybelia_doc.ContentRgn content;
		private readonly elmevio.sybelia.intf.types.LBreak nextBreak;
		private readonly bool nextFromNewPage;
		
		/// <summary>
		/// Private, so callers can only obtain instances through create or a set method, which run
		/// the null checks first.
		/// </summary>
		private SingleContentRgn(elmevio.sybelia.sybelia_doc.ContentRgn content, elmevio.sybelia.intf.types.LBreak nextBreak, bool nextFromNewPage)
		  : base() {
			this.hash = 0;
			this.content = content;
			this.nextBreak = nextBreak;
			this.nextFromNewPage = nextFromNewPage;
		}
		
		public static elmevio.sybelia.layout.types.SingleContentRgn create (elmevio.sybelia.sybelia_doc.ContentRgn content, elmevio.sybelia.intf.types.LBreak nextBreak, bool nextFromNewPage) {
			// Rejects a null content or nextBreak through SchemaException.ensure. The third call
			// is given a literal true, so neither bool value is rejected.
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(nextBreak != null);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleContentRgn t_SingleContentRgn;
			t_SingleContentRgn = new elmevio.sybelia.layout.types.SingleContentRgn(content, nextBreak, nextFromNewPage);
			
			return t_SingleContentRgn;
		}
		
		public virtual elmevio.sybelia.sybelia_doc.ContentRgn getContent () {
			elmevio.sybelia.sybelia_doc.ContentRgn result;
			result = this.content;
			
			return result;
		}
		
		public virtual elmevio.sybelia.intf.types.LBreak getNextBreak () {
			elmevio.sybelia.intf.types.LBreak result;
			result = this.nextBreak;
			
			return result;
		}
		
		public virtual bool getNextFromNewPage () {
			bool result;
			result = this.nextFromNewPage;
			
			return result;
		}
		
		/// <summary>
		/// Returns a new record with the given content and the receiver's nextBreak and flag, and
		/// leaves the receiver unchanged. Example: r.setContent(c2) equals create(c2,
		/// r.getNextBreak(), r.getNextFromNewPage()).
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleContentRgn setContent (elmevio.sybelia.sybelia_doc.ContentRgn content) {
			schema.runtime.err.SchemaException.ensure(content != null);
			
			elmevio.sybelia.layout.types.SingleContentRgn t_SingleContentRgn;
			t_SingleContentRgn = new elmevio.sybelia.layout.types.SingleContentRgn(content, nextBreak, nextFromNewPage);
			
			return t_SingleContentRgn;
		}
		
		/// <summary>
		/// Same copy pattern for nextBreak, with the same null rejection as create.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleContentRgn setNextBreak (elmevio.sybelia.intf.types.LBreak nextBreak) {
			schema.runtime.err.SchemaException.ensure(nextBreak != null);
			
			elmevio.sybelia.layout.types.SingleContentRgn t_SingleContentRgn;
			t_SingleContentRgn = new elmevio.sybelia.layout.types.SingleContentRgn(content, nextBreak, nextFromNewPage);
			
			return t_SingleContentRgn;
		}
		
		/// <summary>
		/// Returns a copy that differs only in the flag. Its hash cache starts at 0, so the new
		/// flag value is reflected when the hash is first asked for.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleContentRgn setNextFromNewPage (bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleContentRgn t_SingleContentRgn;
			t_SingleContentRgn = new elmevio.sybelia.layout.types.SingleContentRgn(content, nextBreak, nextFromNewPage);
			
			return t_SingleContentRgn;
		}
		
		/// <summary>
		/// The is test yields false for null and for other types, so eq only receives a non-null
		/// SingleContentRgn.
		/// </summary>
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleContentRgn && eq((elmevio.sybelia.layout.types.SingleContentRgn)obj));
			
			return result;
		}
		
		/// <summary>
		/// Reference identity short-circuits to true. Otherwise content, nextBreak and the flag
		/// must all match; they are checked in that order and the check stops at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleContentRgn obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = eqContent(this, obj) && eqNextBreak(this, obj) && eqNextFromNewPage(this, obj);
			
			return result;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; when both are non-null, ContentRgn.eq
		/// decides.
		/// </summary>
		private static bool eqContent (elmevio.sybelia.layout.types.SingleContentRgn o1, elmevio.sybelia.layout.types.SingleContentRgn o2) {
			elmevio.sybelia.sybelia_doc.ContentRgn t_ContentRgn1;
			t_ContentRgn1 = o1.getContent();
			
			elmevio.sybelia.sybelia_doc.ContentRgn t_ContentRgn2;
			t_ContentRgn2 = o2.getContent();
			
			return t_ContentRgn1 == null ? t_ContentRgn2 == null : t_ContentRgn2 != null && t_ContentRgn1.eq(t_ContentRgn2);
		}
		
		/// <summary>
		/// Same null handling as eqContent, with LBreak.eq deciding for two non-null breaks.
		/// </summary>
		private static bool eqNextBreak (elmevio.sybelia.layout.types.SingleContentRgn o1, elmevio.sybelia.layout.types.SingleContentRgn o2) {
			elmevio.sybelia.intf.types.LBreak t_LBreak1;
			t_LBreak1 = o1.getNextBreak();
			
			elmevio.sybelia.intf.types.LBreak t_LBreak2;
			t_LBreak2 = o2.getNextBreak();
			
			return t_LBreak1 == null ? t_LBreak2 == null : t_LBreak2 != null && t_LBreak1.eq(t_LBreak2);
		}
		
		/// <summary>
		/// Plain value comparison; the flag needs no null handling.
		/// </summary>
		private static bool eqNextFromNewPage (elmevio.sybelia.layout.types.SingleContentRgn o1, elmevio.sybelia.layout.types.SingleContentRgn o2) {
			bool t_boolean1;
			t_boolean1 = o1.getNextFromNewPage();
			
			bool t_boolean2;
			t_boolean2 = o2.getNextFromNewPage();
			
			bool result;
			result = t_boolean1 == t_boolean2;
			
			return result;
		}
		
		/// <summary>
		/// Produces text such as {content=..., nextBreak=..., nextFromNewPage=true}. Each field's
		/// text comes from StringBuffer.append on the getter's value.
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("{");
			t_StringBuffer.append("content=");
			t_StringBuffer.append(getContent());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextBreak=");
			t_StringBuffer.append(getNextBreak());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextFromNewPage=");
			t_StringBuffer.append(getNextFromNewPage());
			t_StringBuffer.append("}");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Computes the hash once and caches it. It starts from TYPE_HASH, XORs in each reference
		/// field's hash plus a fixed per-field offset, then XORs in one of two constants chosen by
		/// the flag.
		/// </summary>
		public override int GetHashCode () {
			if (this.hash == 0) {
				int t_int;
				t_int = TYPE_HASH;
				
				// Dereferences content directly; this relies on the non-null rule enforced by
				// create and setContent.
				t_int = t_int ^ (content.GetHashCode() + -1452141271);
				t_int = t_int ^ (nextBreak.GetHashCode() + 1954099836);
				// true and false map to different constants, so two records that differ only in
				// the flag get different hashes.
				t_int = t_int ^ (nextFromNewPage ? -1097521918 : 1097521917);
				
				// Because 0 marks an empty cache, a computed 0 is replaced by TYPE_HASH. Without
				// this, a record whose mix came out as 0 would repeat the computation on every
				// call. Example: if the XORs give 0, both the stored and the returned hash are
				// TYPE_HASH.
				this.hash = t_int == 0 ? TYPE_HASH : t_int;
			}
			
			int result;
			result = this.hash;
			
			return result;
		}
		
		/// <summary>
		/// Hides Object.MemberwiseClone with a public virtual method. ObjectImpl.clone(this) is
		/// called first and its result is discarded. The returned object is the shallow copy from
		/// base.MemberwiseClone, which shares the field references and copies the cached hash
		/// value.
		/// </summary>
		[JavaFlags(4227076) , JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
	/// <summary>
	/// Ordered list of SingleContentRgn values kept in a ListObjectArray. Callers start from EMPTY
	/// or the public constructor, both over ListObjectArray.ZERO, and build the list with add,
	/// which returns a new list each time.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleContentRgns : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared starting list. add never reassigns a list's arr field; it wraps the array it gets
		/// back in a new SingleContentRgns.
		/// </summary>
		public static readonly elmevio.sybelia.layout.types.SingleContentRgns EMPTY = new elmevio.sybelia.layout.types.SingleContentRgns();
		/// <summary>
		/// Backing array. Elements reach it only through add, which accepts non-null
		/// SingleContentRgn values, and get's cast depends on this.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
		
		private SingleContentRgns(schema.runtime.@internal.datatypes.ListObjectArray arr)
		  : base() {
			this.arr = arr;
		}
		
		public SingleContentRgns()
		  : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
		}
		
		/// <summary>
		/// Identity short-circuits; otherwise equality is delegated to ListObjectArray.Equals on
		/// the two backing arrays, not to per-element eq calls in this class.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleContentRgns obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = arr . Equals(obj.arr);
			
			return result;
		}
		
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleContentRgns && eq((elmevio.sybelia.layout.types.SingleContentRgns)obj));
			
			return result;
		}
		
		public virtual int size () {
			int result;
			result = arr.size();
			
			return result;
		}
		
		/// <summary>
		/// Rejects a null element, then wraps the array returned by arr.add(elem) in a new list.
		/// Callers must keep the returned list, because the receiver still refers to its own arr.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleContentRgns add (elmevio.sybelia.layout.types.SingleContentRgn elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.sybelia.layout.types.SingleContentRgns t_SingleContentRgns;
			t_SingleContentRgns = new elmevio.sybelia.layout.types.SingleContentRgns(arr.add(elem));
			
			return t_SingleContentRgns;
		}
		
		/// <summary>
		/// Casts the stored object back to SingleContentRgn, which matches because add only accepts
		/// that type. Index range handling is left to ListObjectArray.get.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleContentRgn get (int ix) {
			elmevio.sybelia.layout.types.SingleContentRgn t_SingleContentRgn;
			t_SingleContentRgn = (elmevio.sybelia.layout.types.SingleContentRgn)arr.get(ix);
			
			elmevio.sybelia.layout.types.SingleContentRgn result;
			result = t_SingleContentRgn;
			
			return result;
		}
		
		/// <summary>
		/// Wraps the element texts in brackets and writes ", " after every element except the last.
		/// Example: two elements give [{...}, {...}], and an empty list gives [].
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("[");
			
			int t_int;
			for (t_int = 0; t_int < this.size(); t_int++) {
				t_StringBuffer.append(this.get(t_int));
				if (t_int < this.size() - 1)
					t_StringBuffer.append(", ");
			}
			
			t_StringBuffer.append("]");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Not cached, unlike the records; each call takes the backing array's hash, in line with
		/// eq, which also defers to the array.
		/// </summary>
		public override int GetHashCode () {
			int t_int;
			t_int = arr.GetHashCode();
			
			int result;
			result = t_int;
			
			return result;
		}
		
		/// <summary>
		/// Same shallow copy as the record classes; the copy refers to the same backing array
		/// object.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") , JavaFlags(4227076)]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
	/// <summary>
	/// Record with the same rules as SingleContentRgn, but its payload is an RCElemRgnOpt. elem and
	/// nextBreak must be non-null, and the flag may take either value.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleElemRgn : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode; its value differs from the other record classes' seeds.
		/// </summary>
		private const int TYPE_HASH = 1224358210;
		/// <summary>
		/// Lazily filled hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly elmevio.sybelia.layout.types.RCElemRgnOpt elem;
		private readonly elmevio.sybelia.intf.types.LBreak nextBreak;
		private readonly bool nextFromNewPage;
		
		private SingleElemRgn(elmevio.sybelia.layout.types.RCElemRgnOpt elem, elmevio.sybelia.intf.types.LBreak nextBreak, bool nextFromNewPage)
		  : base() {
			this.hash = 0;
			this.elem = elem;
			this.nextBreak = nextBreak;
			this.nextFromNewPage = nextFromNewPage;
		}
		
		/// <summary>
		/// Rejects a null elem or nextBreak. This is what lets GetHashCode call elem.GetHashCode
		/// and nextBreak.GetHashCode directly.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleElemRgn create (elmevio.sybelia.layout.types.RCElemRgnOpt elem, elmevio.sybelia.intf.types.LBreak nextBreak, bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			schema.runtime.err.SchemaException.ensure(nextBreak != null);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleElemRgn t_SingleElemRgn;
			t_SingleElemRgn = new elmevio.sybelia.layout.types.SingleElemRgn(elem, nextBreak, nextFromNewPage);
			
			return t_SingleElemRgn;
		}
		
		public virtual elmevio.sybelia.layout.types.RCElemRgnOpt getElem () {
			elmevio.sybelia.layout.types.RCElemRgnOpt result;
			result = this.elem;
			
			return result;
		}
		
		public virtual elmevio.sybelia.intf.types.LBreak getNextBreak () {
			elmevio.sybelia.intf.types.LBreak result;
			result = this.nextBreak;
			
			return result;
		}
		
		public virtual bool getNextFromNewPage () {
			bool result;
			result = this.nextFromNewPage;
			
			return result;
		}
		
		/// <summary>
		/// Returns a copy with the new elem; nextBreak and the flag carry over unchanged, and the
		/// receiver is untouched.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleElemRgn setElem (elmevio.sybelia.layout.types.RCElemRgnOpt elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.sybelia.layout.types.SingleElemRgn t_SingleElemRgn;
			t_SingleElemRgn = new elmevio.sybelia.layout.types.SingleElemRgn(elem, nextBreak, nextFromNewPage);
			
			return t_SingleElemRgn;
		}
		
		/// <summary>
		/// Returns a copy with the new nextBreak, rejecting null as create does.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleElemRgn setNextBreak (elmevio.sybelia.intf.types.LBreak nextBreak) {
			schema.runtime.err.SchemaException.ensure(nextBreak != null);
			
			elmevio.sybelia.layout.types.SingleElemRgn t_SingleElemRgn;
			t_SingleElemRgn = new elmevio.sybelia.layout.types.SingleElemRgn(elem, nextBreak, nextFromNewPage);
			
			return t_SingleElemRgn;
		}
		
		/// <summary>
		/// Returns a copy that differs only in the flag; the copy's hash cache starts empty.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleElemRgn setNextFromNewPage (bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleElemRgn t_SingleElemRgn;
			t_SingleElemRgn = new elmevio.sybelia.layout.types.SingleElemRgn(elem, nextBreak, nextFromNewPage);
			
			return t_SingleElemRgn;
		}
		
		/// <summary>
		/// The type test also filters out null before eq runs.
		/// </summary>
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleElemRgn && eq((elmevio.sybelia.layout.types.SingleElemRgn)obj));
			
			return result;
		}
		
		/// <summary>
		/// Identity first, then elem, nextBreak and the flag in that order, stopping at the first
		/// difference.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleElemRgn obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = eqElem(this, obj) && eqNextBreak(this, obj) && eqNextFromNewPage(this, obj);
			
			return result;
		}
		
		/// <summary>
		/// Two nulls are equal and one null is unequal; otherwise RCElemRgnOpt.eq decides.
		/// </summary>
		private static bool eqElem (elmevio.sybelia.layout.types.SingleElemRgn o1, elmevio.sybelia.layout.types.SingleElemRgn o2) {
			elmevio.sybelia.layout.types.RCElemRgnOpt t_RCElemRgnOpt1;
			t_RCElemRgnOpt1 = o1.getElem();
			
			elmevio.sybelia.layout.types.RCElemRgnOpt t_RCElemRgnOpt2;
			t_RCElemRgnOpt2 = o2.getElem();
			
			return t_RCElemRgnOpt1 == null ? t_RCElemRgnOpt2 == null : t_RCElemRgnOpt2 != null && t_RCElemRgnOpt1.eq(t_RCElemRgnOpt2);
		}
		
		private static bool eqNextBreak (elmevio.sybelia.layout.types.SingleElemRgn o1, elmevio.sybelia.layout.types.SingleElemRgn o2) {
			elmevio.sybelia.intf.types.LBreak t_LBreak1;
			t_LBreak1 = o1.getNextBreak();
			
			elmevio.sybelia.intf.types.LBreak t_LBreak2;
			t_LBreak2 = o2.getNextBreak();
			
			return t_LBreak1 == null ? t_LBreak2 == null : t_LBreak2 != null && t_LBreak1.eq(t_LBreak2);
		}
		
		private static bool eqNextFromNewPage (elmevio.sybelia.layout.types.SingleElemRgn o1, elmevio.sybelia.layout.types.SingleElemRgn o2) {
			bool t_boolean1;
			t_boolean1 = o1.getNextFromNewPage();
			
			bool t_boolean2;
			t_boolean2 = o2.getNextFromNewPage();
			
			bool result;
			result = t_boolean1 == t_boolean2;
			
			return result;
		}
		
		/// <summary>
		/// Text form is {elem=..., nextBreak=..., nextFromNewPage=false}, with field texts taken
		/// from StringBuffer.append.
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("{");
			t_StringBuffer.append("elem=");
			t_StringBuffer.append(getElem());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextBreak=");
			t_StringBuffer.append(getNextBreak());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextFromNewPage=");
			t_StringBuffer.append(getNextFromNewPage());
			t_StringBuffer.append("}");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Mixes fields the same way as SingleContentRgn but with this class's seed and elem
		/// offset. The nextBreak offset and the two flag constants have the same values used there.
		/// </summary>
		public override int GetHashCode () {
			if (this.hash == 0) {
				int t_int;
				t_int = TYPE_HASH;
				
				t_int = t_int ^ (elem.GetHashCode() + -606082849);
				t_int = t_int ^ (nextBreak.GetHashCode() + 1954099836);
				t_int = t_int ^ (nextFromNewPage ? -1097521918 : 1097521917);
				
				// A computed 0 is stored as TYPE_HASH, so the cache never looks empty after the
				// first call.
				this.hash = t_int == 0 ? TYPE_HASH : t_int;
			}
			
			int result;
			result = this.hash;
			
			return result;
		}
		
		/// <summary>
		/// Shallow copy after the ObjectImpl.clone call, whose result is discarded; the copy keeps
		/// the same elem and nextBreak references.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") , JavaFlags(4227076)]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
	/// <summary>
	/// Record pairing a GCellRgn with an RSLinePtrOption next and the new-page flag. cell and next
	/// are required non-null by create and by their set methods.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleGCellRgn : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Per-class seed for the hash mix.
		/// </summary>
		private const int TYPE_HASH = 757937720;
		private int hash;
		private readonly elmevio.sybelia.sybelia_doc.GCellRgn cell;
		private readonly elmevio.reportschema.RSLinePtrOption next;
		private readonly bool nextFromNewPage;
		
		private SingleGCellRgn(elmevio.sybelia.sybelia_doc.GCellRgn cell, elmevio.reportschema.RSLinePtrOption next, bool nextFromNewPage)
		  : base() {
			this.hash = 0;
			this.cell = cell;
			this.next = next;
			this.nextFromNewPage = nextFromNewPage;
		}
		
		/// <summary>
		/// Null cell or next is rejected here, so the fields read by GetHashCode are set.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleGCellRgn create (elmevio.sybelia.sybelia_doc.GCellRgn cell, elmevio.reportschema.RSLinePtrOption next, bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(cell != null);
			schema.runtime.err.SchemaException.ensure(next != null);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleGCellRgn t_SingleGCellRgn;
			t_SingleGCellRgn = new elmevio.sybelia.layout.types.SingleGCellRgn(cell, next, nextFromNewPage);
			
			return t_SingleGCellRgn;
		}
		
		public virtual elmevio.sybelia.sybelia_doc.GCellRgn getCell () {
			elmevio.sybelia.sybelia_doc.GCellRgn result;
			result = this.cell;
			
			return result;
		}
		
		public virtual elmevio.reportschema.RSLinePtrOption getNext () {
			elmevio.reportschema.RSLinePtrOption result;
			result = this.next;
			
			return result;
		}
		
		public virtual bool getNextFromNewPage () {
			bool result;
			result = this.nextFromNewPage;
			
			return result;
		}
		
		/// <summary>
		/// Returns a copy with a new cell, keeping next and the flag.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGCellRgn setCell (elmevio.sybelia.sybelia_doc.GCellRgn cell) {
			schema.runtime.err.SchemaException.ensure(cell != null);
			
			elmevio.sybelia.layout.types.SingleGCellRgn t_SingleGCellRgn;
			t_SingleGCellRgn = new elmevio.sybelia.layout.types.SingleGCellRgn(cell, next, nextFromNewPage);
			
			return t_SingleGCellRgn;
		}
		
		/// <summary>
		/// Returns a copy with a new next; null is rejected.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGCellRgn setNext (elmevio.reportschema.RSLinePtrOption next) {
			schema.runtime.err.SchemaException.ensure(next != null);
			
			elmevio.sybelia.layout.types.SingleGCellRgn t_SingleGCellRgn;
			t_SingleGCellRgn = new elmevio.sybelia.layout.types.SingleGCellRgn(cell, next, nextFromNewPage);
			
			return t_SingleGCellRgn;
		}
		
		public virtual elmevio.sybelia.layout.types.SingleGCellRgn setNextFromNewPage (bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleGCellRgn t_SingleGCellRgn;
			t_SingleGCellRgn = new elmevio.sybelia.layout.types.SingleGCellRgn(cell, next, nextFromNewPage);
			
			return t_SingleGCellRgn;
		}
		
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleGCellRgn && eq((elmevio.sybelia.layout.types.SingleGCellRgn)obj));
			
			return result;
		}
		
		/// <summary>
		/// Identity short-circuit, then cell, next and flag compared in order.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleGCellRgn obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = eqCell(this, obj) && eqNext(this, obj) && eqNextFromNewPage(this, obj);
			
			return result;
		}
		
		private static bool eqCell (elmevio.sybelia.layout.types.SingleGCellRgn o1, elmevio.sybelia.layout.types.SingleGCellRgn o2) {
			elmevio.sybelia.sybelia_doc.GCellRgn t_GCellRgn1;
			t_GCellRgn1 = o1.getCell();
			
			elmevio.sybelia.sybelia_doc.GCellRgn t_GCellRgn2;
			t_GCellRgn2 = o2.getCell();
			
			return t_GCellRgn1 == null ? t_GCellRgn2 == null : t_GCellRgn2 != null && t_GCellRgn1.eq(t_GCellRgn2);
		}
		
		/// <summary>
		/// Delegates to RSLinePtrOption.eq when both sides are non-null; two nulls count as equal.
		/// </summary>
		private static bool eqNext (elmevio.sybelia.layout.types.SingleGCellRgn o1, elmevio.sybelia.layout.types.SingleGCellRgn o2) {
			elmevio.reportschema.RSLinePtrOption t_RSLinePtrOption1;
			t_RSLinePtrOption1 = o1.getNext();
			
			elmevio.reportschema.RSLinePtrOption t_RSLinePtrOption2;
			t_RSLinePtrOption2 = o2.getNext();
			
			return t_RSLinePtrOption1 == null ? t_RSLinePtrOption2 == null : t_RSLinePtrOption2 != null && t_RSLinePtrOption1.eq(t_RSLinePtrOption2);
		}
		
		private static bool eqNextFromNewPage (elmevio.sybelia.layout.types.SingleGCellRgn o1, elmevio.sybelia.layout.types.SingleGCellRgn o2) {
			bool t_boolean1;
			t_boolean1 = o1.getNextFromNewPage();
			
			bool t_boolean2;
			t_boolean2 = o2.getNextFromNewPage();
			
			bool result;
			result = t_boolean1 == t_boolean2;
			
			return result;
		}
		
		/// <summary>
		/// Text form is {cell=..., next=..., nextFromNewPage=...}.
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("{");
			t_StringBuffer.append("cell=");
			t_StringBuffer.append(getCell());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("next=");
			t_StringBuffer.append(getNext());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextFromNewPage=");
			t_StringBuffer.append(getNextFromNewPage());
			t_StringBuffer.append("}");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Starts from this class's TYPE_HASH and XORs in cell and next, each with its own offset,
		/// then the flag constant. Both fields are dereferenced without a null check, relying on
		/// create's checks.
		/// </summary>
		public override int GetHashCode () {
			if (this.hash == 0) {
				int t_int;
				t_int = TYPE_HASH;
				
				t_int = t_int ^ (cell.GetHashCode() + -606148942);
				t_int = t_int ^ (next.GetHashCode() + -605820861);
				t_int = t_int ^ (nextFromNewPage ? -1097521918 : 1097521917);
				
				// Zero is remapped to TYPE_HASH so that 0 keeps meaning not computed.
				this.hash = t_int == 0 ? TYPE_HASH : t_int;
			}
			
			int result;
			result = this.hash;
			
			return result;
		}
		
		/// <summary>
		/// Shallow copy; cell and next are shared with the original.
		/// </summary>
		[JavaFlags(4227076) , JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
	/// <summary>
	/// Ordered list of SingleGCellRgn built like SingleContentRgns: start at EMPTY, grow with add,
	/// and read with size and get.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleGCellRgns : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty starting list; add returns new lists instead of reassigning this one's
		/// array.
		/// </summary>
		public static readonly elmevio.sybelia.layout.types.SingleGCellRgns EMPTY = new elmevio.sybelia.layout.types.SingleGCellRgns();
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
		
		private SingleGCellRgns(schema.runtime.@internal.datatypes.ListObjectArray arr)
		  : base() {
			this.arr = arr;
		}
		
		public SingleGCellRgns()
		  : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
		}
		
		/// <summary>
		/// Delegates to the backing arrays' Equals after the null and identity checks.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleGCellRgns obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = arr . Equals(obj.arr);
			
			return result;
		}
		
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleGCellRgns && eq((elmevio.sybelia.layout.types.SingleGCellRgns)obj));
			
			return result;
		}
		
		public virtual int size () {
			int result;
			result = arr.size();
			
			return result;
		}
		
		/// <summary>
		/// A null element is rejected. The result is a new list over arr.add's return value, so the
		/// returned list must be used.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGCellRgns add (elmevio.sybelia.layout.types.SingleGCellRgn elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			
			elmevio.sybelia.layout.types.SingleGCellRgns t_SingleGCellRgns;
			t_SingleGCellRgns = new elmevio.sybelia.layout.types.SingleGCellRgns(arr.add(elem));
			
			return t_SingleGCellRgns;
		}
		
		/// <summary>
		/// The cast holds because add is the only way elements are stored.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGCellRgn get (int ix) {
			elmevio.sybelia.layout.types.SingleGCellRgn t_SingleGCellRgn;
			t_SingleGCellRgn = (elmevio.sybelia.layout.types.SingleGCellRgn)arr.get(ix);
			
			elmevio.sybelia.layout.types.SingleGCellRgn result;
			result = t_SingleGCellRgn;
			
			return result;
		}
		
		/// <summary>
		/// Separator logic as in SingleContentRgns: three elements give [a, b, c] with two
		/// separators.
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("[");
			
			int t_int;
			for (t_int = 0; t_int < this.size(); t_int++) {
				t_StringBuffer.append(this.get(t_int));
				if (t_int < this.size() - 1)
					t_StringBuffer.append(", ");
			}
			
			t_StringBuffer.append("]");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Recomputed on each call from the backing array, matching eq.
		/// </summary>
		public override int GetHashCode () {
			int t_int;
			t_int = arr.GetHashCode();
			
			int result;
			result = t_int;
			
			return result;
		}
		
		/// <summary>
		/// Shallow copy sharing the backing array reference.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") , JavaFlags(4227076)]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
	/// <summary>
	/// Record pairing a GridRgn with a RowItemPos next and the new-page flag. grid and next are
	/// required non-null.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleGridRgn : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Per-class hash seed.
		/// </summary>
		private const int TYPE_HASH = -1120400853;
		private int hash;
		private readonly elmevio.sybelia.sybelia_doc.GridRgn grid;
		private readonly elmevio.sybelia.layout.types.RowItemPos next;
		private readonly bool nextFromNewPage;
		
		private SingleGridRgn(elmevio.sybelia.sybelia_doc.GridRgn grid, elmevio.sybelia.layout.types.RowItemPos next, bool nextFromNewPage)
		  : base() {
			this.hash = 0;
			this.grid = grid;
			this.next = next;
			this.nextFromNewPage = nextFromNewPage;
		}
		
		/// <summary>
		/// Null grid or next is rejected; GetHashCode and the set methods rely on both being set.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleGridRgn create (elmevio.sybelia.sybelia_doc.GridRgn grid, elmevio.sybelia.layout.types.RowItemPos next, bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(grid != null);
			schema.runtime.err.SchemaException.ensure(next != null);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleGridRgn t_SingleGridRgn;
			t_SingleGridRgn = new elmevio.sybelia.layout.types.SingleGridRgn(grid, next, nextFromNewPage);
			
			return t_SingleGridRgn;
		}
		
		public virtual elmevio.sybelia.sybelia_doc.GridRgn getGrid () {
			elmevio.sybelia.sybelia_doc.GridRgn result;
			result = this.grid;
			
			return result;
		}
		
		public virtual elmevio.sybelia.layout.types.RowItemPos getNext () {
			elmevio.sybelia.layout.types.RowItemPos result;
			result = this.next;
			
			return result;
		}
		
		public virtual bool getNextFromNewPage () {
			bool result;
			result = this.nextFromNewPage;
			
			return result;
		}
		
		/// <summary>
		/// Returns a copy with a new grid; next and the flag carry over.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGridRgn setGrid (elmevio.sybelia.sybelia_doc.GridRgn grid) {
			schema.runtime.err.SchemaException.ensure(grid != null);
			
			elmevio.sybelia.layout.types.SingleGridRgn t_SingleGridRgn;
			t_SingleGridRgn = new elmevio.sybelia.layout.types.SingleGridRgn(grid, next, nextFromNewPage);
			
			return t_SingleGridRgn;
		}
		
		/// <summary>
		/// Returns a copy with a new RowItemPos, rejecting null.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGridRgn setNext (elmevio.sybelia.layout.types.RowItemPos next) {
			schema.runtime.err.SchemaException.ensure(next != null);
			
			elmevio.sybelia.layout.types.SingleGridRgn t_SingleGridRgn;
			t_SingleGridRgn = new elmevio.sybelia.layout.types.SingleGridRgn(grid, next, nextFromNewPage);
			
			return t_SingleGridRgn;
		}
		
		/// <summary>
		/// Flag-only copy; the new instance recomputes its hash when first asked.
		/// </summary>
		public virtual elmevio.sybelia.layout.types.SingleGridRgn setNextFromNewPage (bool nextFromNewPage) {
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.sybelia.layout.types.SingleGridRgn t_SingleGridRgn;
			t_SingleGridRgn = new elmevio.sybelia.layout.types.SingleGridRgn(grid, next, nextFromNewPage);
			
			return t_SingleGridRgn;
		}
		
		public override bool Equals (object obj) {
			bool result;
			result = (obj is elmevio.sybelia.layout.types.SingleGridRgn && eq((elmevio.sybelia.layout.types.SingleGridRgn)obj));
			
			return result;
		}
		
		/// <summary>
		/// Compares grid, then next, then the flag, after the identity shortcut.
		/// </summary>
		public virtual bool eq (elmevio.sybelia.layout.types.SingleGridRgn obj) {
			bool result;
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else
				result = eqGrid(this, obj) && eqNext(this, obj) && eqNextFromNewPage(this, obj);
			
			return result;
		}
		
		private static bool eqGrid (elmevio.sybelia.layout.types.SingleGridRgn o1, elmevio.sybelia.layout.types.SingleGridRgn o2) {
			elmevio.sybelia.sybelia_doc.GridRgn t_GridRgn1;
			t_GridRgn1 = o1.getGrid();
			
			elmevio.sybelia.sybelia_doc.GridRgn t_GridRgn2;
			t_GridRgn2 = o2.getGrid();
			
			return t_GridRgn1 == null ? t_GridRgn2 == null : t_GridRgn2 != null && t_GridRgn1.eq(t_GridRgn2);
		}
		
		/// <summary>
		/// RowItemPos.eq decides for two non-null positions; two nulls are equal.
		/// </summary>
		private static bool eqNext (elmevio.sybelia.layout.types.SingleGridRgn o1, elmevio.sybelia.layout.types.SingleGridRgn o2) {
			elmevio.sybelia.layout.types.RowItemPos t_RowItemPos1;
			t_RowItemPos1 = o1.getNext();
			
			elmevio.sybelia.layout.types.RowItemPos t_RowItemPos2;
			t_RowItemPos2 = o2.getNext();
			
			return t_RowItemPos1 == null ? t_RowItemPos2 == null : t_RowItemPos2 != null && t_RowItemPos1.eq(t_RowItemPos2);
		}
		
		private static bool eqNextFromNewPage (elmevio.sybelia.layout.types.SingleGridRgn o1, elmevio.sybelia.layout.types.SingleGridRgn o2) {
			bool t_boolean1;
			t_boolean1 = o1.getNextFromNewPage();
			
			bool t_boolean2;
			t_boolean2 = o2.getNextFromNewPage();
			
			bool result;
			result = t_boolean1 == t_boolean2;
			
			return result;
		}
		
		/// <summary>
		/// Text form is {grid=..., next=..., nextFromNewPage=...}.
		/// </summary>
		public override string ToString () {
			java.lang.StringBuffer t_StringBuffer;
			t_StringBuffer = new java.lang.StringBuffer();
			
			t_StringBuffer.append("{");
			t_StringBuffer.append("grid=");
			t_StringBuffer.append(getGrid());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("next=");
			t_StringBuffer.append(getNext());
			t_StringBuffer.append(", ");
			t_StringBuffer.append("nextFromNewPage=");
			t_StringBuffer.append(getNextFromNewPage());
			t_StringBuffer.append("}");
			
			string result;
			result = t_StringBuffer.ToString();
			
			return result;
		}
		
		/// <summary>
		/// Hash mix of the seed, grid plus its offset, next plus its offset, and the flag constant.
		/// The next offset has the same value that SingleGCellRgn uses for its next field.
		/// </summary>
		public override int GetHashCode () {
			if (this.hash == 0) {
				int t_int;
				t_int = TYPE_HASH;
				
				t_int = t_int ^ (grid.GetHashCode() + -606017386);
				t_int = t_int ^ (next.GetHashCode() + -605820861);
				t_int = t_int ^ (nextFromNewPage ? -1097521918 : 1097521917);
				
				// Remaps a computed 0 to TYPE_HASH, because 0 marks an empty cache.
				this.hash = t_int == 0 ? TYPE_HASH : t_int;
			}
			
			int result;
			result = this.hash;
			
			return result;
		}
		
		/// <summary>
		/// Shallow copy; grid and next are shared, and the cached hash value is copied along.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") , JavaFlags(4227076)]
		public virtual new object MemberwiseClone () {
			ObjectImpl.clone(this);
			
			object t_Object;
			t_Object = base.MemberwiseClone();
			
			return t_Object;
		}

	}
}

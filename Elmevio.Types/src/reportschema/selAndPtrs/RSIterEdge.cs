/*
 * Tagged union of five row-edge kinds, stored as an int variant (0 detail, 1 header, 2 footer, 3
 * page header, 4 page footer) plus a boxed java.lang.Integer row value. Each createX factory fixes
 * the variant, each isX tests it, and each asX asserts the matching isX before unboxing, so
 * reading the wrong kind fails through SchemaException.ensure. match, matchUnpack and ToString
 * walk the same five-way chain and throw when no variant matches. Equality needs the same variant
 * and an equal value, and the hash is derived from both and cached.
 */
namespace elmevio.reportschema.selAndPtrs
{
	/// <summary>Describes the global edge coordinates needed to unambiguously locate
	/// an edge inside of an iterative zone. Iterative zones are DETAIL, HEADER,
	/// FOOTER, PAGE HEADER and PAGE FOOTER. For DETAIL the value is the global row
	/// number. For the rest of the iterative zones, the value is the local row
	/// number inside of the zone.</summary>
	public class RSIterEdge : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1677742506;
		private int hash;
		/// <summary>
		/// Only the five factories set this, each to a value from 0 through 4.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Held as object so one field can serve every variant; each factory stores a
		/// java.lang.Integer here.
		/// </summary>
		private readonly object value;
		
		private RSIterEdge(int variant, object value)
		{
			hash = 0;
			// Guarantees a non-null value, so the null branches in eq and GetHashCode are not
			// reached for factory-built edges.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge createDetail(int value)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			// createDetail(7) stores variant 0 and a boxed 7; asDetail() then returns 7, while
			// asHeader() on the same edge fails its ensure.
			result = new elmevio.reportschema.selAndPtrs.RSIterEdge(0, new java.lang.Integer(value));
			return result;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge createHeader(int value)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			result = new elmevio.reportschema.selAndPtrs.RSIterEdge(1, new java.lang.Integer(value));
			return result;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge createFooter(int value)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			result = new elmevio.reportschema.selAndPtrs.RSIterEdge(2, new java.lang.Integer(value));
			return result;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge createPageHeader(int value)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			result = new elmevio.reportschema.selAndPtrs.RSIterEdge(3, new java.lang.Integer(value));
			return result;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge createPageFooter(int value)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge result;
			result = new elmevio.reportschema.selAndPtrs.RSIterEdge(4, new java.lang.Integer(value));
			return result;
		}
		
		public virtual bool isDetail()
		{
			bool result;
			result = variant == 0;
			return result;
		}
		
		public virtual int asDetail()
		{
			int result;
			// Checked before the cast, so a non-detail edge fails with a schema error instead of
			// handing back another zone's row.
			schema.runtime.err.SchemaException.ensure(isDetail());
			result = ((java.lang.Integer) value).intValue();
			return result;
		}
		
		public virtual bool isHeader()
		{
			bool result;
			result = variant == 1;
			return result;
		}
		
		public virtual int asHeader()
		{
			int result;
			schema.runtime.err.SchemaException.ensure(isHeader());
			result = ((java.lang.Integer) value).intValue();
			return result;
		}
		
		public virtual bool isFooter()
		{
			bool result;
			result = variant == 2;
			return result;
		}
		
		public virtual int asFooter()
		{
			int result;
			schema.runtime.err.SchemaException.ensure(isFooter());
			result = ((java.lang.Integer) value).intValue();
			return result;
		}
		
		public virtual bool isPageHeader()
		{
			bool result;
			result = variant == 3;
			return result;
		}
		
		public virtual int asPageHeader()
		{
			int result;
			schema.runtime.err.SchemaException.ensure(isPageHeader());
			result = ((java.lang.Integer) value).intValue();
			return result;
		}
		
		public virtual bool isPageFooter()
		{
			bool result;
			result = variant == 4;
			return result;
		}
		
		public virtual int asPageFooter()
		{
			int result;
			schema.runtime.err.SchemaException.ensure(isPageFooter());
			result = ((java.lang.Integer) value).intValue();
			return result;
		}
		
		public virtual void match()
		{
			if (isDetail())
			{
			}
			else
			{
				if (isHeader())
				{
				}
				else
				{
					if (isFooter())
					{
					}
					else
					{
						if (isPageHeader())
						{
						}
						else
						{
							if (isPageFooter())
							{
							}
							else
							{
								// Reached only for a variant outside 0 through 4, which the
								// factories never produce.
								throw ocean.common.Err.errM(this);
							}
						}
					}
				}
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isDetail())
			{
				// The value asDetail returns is not kept; the call re-runs the variant assertion
				// inside asDetail.
				asDetail();
			}
			else
			{
				if (isHeader())
				{
					asHeader();
				}
				else
				{
					if (isFooter())
					{
						asFooter();
					}
					else
					{
						if (isPageHeader())
						{
							asPageHeader();
						}
						else
						{
							if (isPageFooter())
							{
								asPageFooter();
							}
							else
							{
								throw ocean.common.Err.errM(this);
							}
						}
					}
				}
			}
		}
		
		public override string ToString()
		{
			string result;
			if (isDetail())
			{
				result = "detail(" + asDetail() + ")";
			}
			else
			{
				if (isHeader())
				{
					result = "header(" + asHeader() + ")";
				}
				else
				{
					if (isFooter())
					{
						result = "footer(" + asFooter() + ")";
					}
					else
					{
						if (isPageHeader())
						{
							result = "pageHeader(" + asPageHeader() + ")";
						}
						else
						{
							if (isPageFooter())
							{
								result = "pageFooter(" + asPageFooter() + ")";
							}
							else
							{
								// Unlike match and matchUnpack, ToString reports an unknown
								// variant with SchemaException.err.
								throw schema.runtime.err.SchemaException.err();
							}
						}
					}
				}
			}
			return result;
		}
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSIterEdge obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// java.lang.Integer compares by value, so two separate createHeader(2) calls
					// give equal edges, while createHeader(2) and createFooter(2) differ by
					// variant.
					result = (variant == obj.variant) && ((value == null)?(obj.value == null):value.Equals(obj.value));
				}
			}
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSIterEdge) && eq((elmevio.reportschema.selAndPtrs.RSIterEdge) obj);
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				// Variant seed: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 4 gives
				// 4*(4-79)+1601 = 1301, so each of the five kinds starts from a different base.
				result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Values are Integers, so the non-string branch applies and value.GetHashCode
					// is XORed into the seed.
					result = result ^ ((value is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string) value):value.GetHashCode());
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// A zero result is stored as TYPE_HASH so that the zero cache marker stays
				// unambiguous.
				hash = result != 0?result:TYPE_HASH;
			}
			result = hash;
			return result;
		}
	}
}

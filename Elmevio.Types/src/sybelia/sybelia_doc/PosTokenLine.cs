/*
 * Holds one laid-out line as an immutable triple of height, baseline and a PosTokens list, with
 * value equality and a readable text form. The set methods never change the object. Each one
 * builds a fresh instance that copies the other two fields and takes the new one, so
 * line.setHeight(20).setBaseline(15) yields a new object and leaves line as it was. The
 * constructor is private, so instances come only from create or the setters, and both of those
 * refuse a null token list.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.err;
using ocean.common;





using schema.runtime.datatypes;
namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PosTokenLine : ImmObject
	{
		public virtual long getHeight()
		{
			long result = this.height;
			return result;
		}

		public virtual long getBaseline()
		{
			long result = this.baseline;
			return result;
		}

		public virtual PosTokens getTokens()
		{
			PosTokens result = this.tokens;
			return result;
		}

		public virtual PosTokenLine setHeight(long height)
		{
			SchemaException.ensure(true);
			PosTokenLine result = new PosTokenLine(height, this.baseline, this.tokens);
			return result;
		}

		public virtual PosTokenLine setBaseline(long baseline)
		{
			SchemaException.ensure(true);
			PosTokenLine result = new PosTokenLine(this.height, baseline, this.tokens);
			return result;
		}

		public virtual PosTokenLine setTokens(PosTokens tokens)
		{
			SchemaException.ensure(!(tokens == null));
			PosTokenLine result = new PosTokenLine(this.height, this.baseline, tokens);
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is PosTokenLine) && this.eq(((PosTokenLine)(obj))));
			return result;
		}

		/// <summary>
		/// Returns false for null and true for the same reference without reading fields. Otherwise
		/// height, baseline and tokens must all match, checked in that order and stopping at the
		/// first difference.
		/// </summary>
		public virtual bool eq(PosTokenLine obj)
		{
			bool result;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					result = ((((PosTokenLine.eqHeight(this, obj)) && (PosTokenLine.eqBaseline(this, obj))) && (PosTokenLine.eqTokens(this, obj))));
				}
				else
					result = true;
			}
			else
				result = false;
			return result;
		}

		private static bool eqHeight(PosTokenLine o1, PosTokenLine o2)
		{
			long l1 = o1.getHeight();
			long l2 = o2.getHeight();
			// Maps the comparison to +1 or -1 and tests for +1, which is plain equality. Heights
			// 12 and 12 give +1 and true, while 12 and 13 give -1 and false.
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		private static bool eqBaseline(PosTokenLine o1, PosTokenLine o2)
		{
			long l1 = o1.getBaseline();
			long l2 = o2.getBaseline();
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		private static bool eqTokens(PosTokenLine o1, PosTokenLine o2)
		{
			PosTokens l1 = o1.getTokens();
			PosTokens l2 = o2.getTokens();
			// Two null lists count as equal and one null list as unequal. Two non-null lists are
			// compared by PosTokens.eq.
			bool result = ((((l1 == null)) ? (((l2 == null)) ? +1 : -1) : (((((l2 == null)) ? -1 : (((l1.eq(l2)) ? +1 : -1)))))) == +1);
			return result;
		}

		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("{"));
			sb.append(("height="));
			sb.append(this.getHeight());
			sb.append((", "));
			sb.append(("baseline="));
			sb.append(this.getBaseline());
			sb.append((", "));
			sb.append(("tokens="));
			sb.append(this.getTokens());
			sb.append(("}"));
			String result = sb.ToString();
			return result;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = (base.MemberwiseClone());
			return result;
		}

		private const int TYPE_HASH = 864573881;
		private int hash;
		private readonly long height;
		private readonly long baseline;
		private readonly PosTokens tokens;
		private PosTokenLine(long height, long baseline, PosTokens tokens)
		{
			this.hash = 0;
			this.height = height;
			this.baseline = baseline;
			this.tokens = tokens;
		}

		/// <summary>
		/// The two ensure(true) calls never fail, so only the tokens check can reject input. A line
		/// with no tokens takes PosTokens.EMPTY, not null.
		/// </summary>
		public static PosTokenLine create(long height, long baseline, PosTokens tokens)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(!(tokens == null));
			PosTokenLine result = new PosTokenLine(height, baseline, tokens);
			return result;
		}
	}
}

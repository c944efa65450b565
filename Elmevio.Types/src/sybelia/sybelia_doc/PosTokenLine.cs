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
	/// <summary>
	/// Immutable line of positioned tokens with its height and baseline. Every setter returns a new
	/// instance and leaves this one unchanged.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PosTokenLine : ImmObject
	{
		public virtual long getHeight()
		{
			long OceanTmpVar__2 = this.height;
			return OceanTmpVar__2;
		}

		public virtual long getBaseline()
		{
			long OceanTmpVar__5 = this.baseline;
			return OceanTmpVar__5;
		}

		public virtual PosTokens getTokens()
		{
			PosTokens OceanTmpVar__8 = this.tokens;
			return OceanTmpVar__8;
		}

		/// <summary>
		/// Height and baseline have no range check, so zero or negative values are accepted.
		/// </summary>
		public virtual PosTokenLine setHeight(long height)
		{
			SchemaException.ensure(true);
			PosTokenLine OceanTmpVar__11 = new PosTokenLine(height, this.baseline, this.tokens);
			return OceanTmpVar__11;
		}

		public virtual PosTokenLine setBaseline(long baseline)
		{
			SchemaException.ensure(true);
			PosTokenLine OceanTmpVar__15 = new PosTokenLine(this.height, baseline, this.tokens);
			return OceanTmpVar__15;
		}

		/// <summary>
		/// Only the token list is checked. A null list is rejected here and in create, so getTokens
		/// never returns null for lines built through them.
		/// </summary>
		public virtual PosTokenLine setTokens(PosTokens tokens)
		{
			SchemaException.ensure(!(tokens == null));
			PosTokenLine OceanTmpVar__18 = new PosTokenLine(this.height, this.baseline, tokens);
			return OceanTmpVar__18;
		}

		public override bool Equals(Object obj)
		{
			// Null or another type gives false, because the is test fails before eq runs.
			bool OceanTmpVar__21 = ((obj is PosTokenLine) && this.eq(((PosTokenLine)(obj))));
			return OceanTmpVar__21;
		}

		public virtual bool eq(PosTokenLine obj)
		{
			bool OceanTmpVar__24;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// All three fields must match. The same instance already returned true in the
					// branch above.
					OceanTmpVar__24 = ((((PosTokenLine.eqHeight(this, obj)) && (PosTokenLine.eqBaseline(this, obj))) && (PosTokenLine.eqTokens(this, obj))));
				}
				else
					OceanTmpVar__24 = true;
			}
			else
				OceanTmpVar__24 = false;
			return OceanTmpVar__24;
		}

		private static bool eqHeight(PosTokenLine o1, PosTokenLine o2)
		{
			long l1 = o1.getHeight();
			long l2 = o2.getHeight();
			// The +1/-1 mapping comes down to plain l1 == l2.
			bool OceanTmpVar__28 = ((((l1) == (l2) ? +1 : -1)) == +1);
			return OceanTmpVar__28;
		}

		private static bool eqBaseline(PosTokenLine o1, PosTokenLine o2)
		{
			long l1 = o1.getBaseline();
			long l2 = o2.getBaseline();
			bool OceanTmpVar__31 = ((((l1) == (l2) ? +1 : -1)) == +1);
			return OceanTmpVar__31;
		}

		private static bool eqTokens(PosTokenLine o1, PosTokenLine o2)
		{
			PosTokens l1 = o1.getTokens();
			PosTokens l2 = o2.getTokens();
			// Two null lists count as equal and one null list as unequal. Otherwise PosTokens.eq
			// decides.
			bool OceanTmpVar__34 = ((((l1 == null)) ? (((l2 == null)) ? +1 : -1) : (((((l2 == null)) ? -1 : (((l1.eq(l2)) ? +1 : -1)))))) == +1);
			return OceanTmpVar__34;
		}

		/// <summary>
		/// Example output: {height=12, baseline=9, tokens=[...]}.
		/// </summary>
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
			String OceanTmpVar__35 = sb.ToString();
			return OceanTmpVar__35;
		}

		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is discarded. The returned copy comes
			// from base.MemberwiseClone.
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__37 = (base.MemberwiseClone());
			return OceanTmpVar__37;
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

		public static PosTokenLine create(long height, long baseline, PosTokens tokens)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(!(tokens == null));
			PosTokenLine OceanTmpVar__40 = new PosTokenLine(height, baseline, tokens);
			return OceanTmpVar__40;
		}
	}
}

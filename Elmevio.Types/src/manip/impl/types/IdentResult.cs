/*
 * Pairs a StringArray of idents with a ReportSchema in an immutable value whose two fields are
 * both required to be non-null. create and the two set methods check their arguments with
 * SchemaException.ensure and always return a new instance, so the receiver never changes. eq
 * compares idents first and report second, and GetHashCode folds both fields into a value that is
 * cached on first use.
 */
namespace elmevio.manip.impl.types
{
	public class IdentResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1917990387;
		
		/// <summary>
		/// Lazily filled hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly StringArray idents;

		private readonly elmevio.reportschema.document.ReportSchema report;

		private IdentResult(StringArray idents, elmevio.reportschema.document.ReportSchema report)
		{
			this.hash = 0;
			this.idents = idents;
			this.report = report;
		}

		public static IdentResult create(StringArray idents, elmevio.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(idents != null);
			schema.runtime.err.SchemaException.ensure(report != null);
			IdentResult instance_ = new IdentResult(idents, report);
			return instance_;
		}


		public virtual StringArray getIdents()
		{
			StringArray result = idents;
			return result;
		}

		public virtual elmevio.reportschema.document.ReportSchema getReport()
		{
			elmevio.reportschema.document.ReportSchema result = report;
			return result;
		}

		/// <summary>
		/// Builds a new IdentResult that keeps report and takes the given idents, leaving this
		/// object unchanged.
		/// </summary>
		public virtual IdentResult setIdents(StringArray idents)
		{
			schema.runtime.err.SchemaException.ensure(idents != null);
			IdentResult instance_ = new IdentResult(idents, report);
			return instance_;
		}

		public virtual IdentResult setReport(elmevio.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(report != null);
			IdentResult instance_ = new IdentResult(idents, report);
			return instance_;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is IdentResult && eq((IdentResult) obj);
			return result;
		}

		/// <summary>
		/// Null gives false and identity gives true. Otherwise idents must be equal, and only then
		/// is report compared.
		/// </summary>
		public virtual bool eq(IdentResult obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqIdents(this, obj) && eqReport(this, obj);
			}
			return result;
		}


		private static bool eqIdents(IdentResult o1, IdentResult o2)
		{
			StringArray v1 = o1.getIdents();
			StringArray v2 = o2.getIdents();
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		private static bool eqReport(IdentResult o1, IdentResult o2)
		{
			elmevio.reportschema.document.ReportSchema v1 = o1.getReport();
			elmevio.reportschema.document.ReportSchema v2 = o2.getReport();
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		/// <summary>
		/// Output looks like {idents=..., report=...}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("idents=");
			sb.append((object) getIdents());
			sb.append(", ");
			sb.append("report=");
			sb.append((object) getReport());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (idents.GetHashCode() + 1777067475);
				h = h ^ (report.GetHashCode() + 2035981956);
				// A zero result is replaced by TYPE_HASH, so after this runs the cache field never
				// holds the not-computed marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}

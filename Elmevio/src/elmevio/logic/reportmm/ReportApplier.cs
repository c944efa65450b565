/*
 * Produces ReportApplierMM objects for a given ReportState, each sharing the one Manipulator and
 * SimpleSelections that this applier was built with. The applier keeps no per-report state, so one
 * instance can serve several report states.
 */
namespace elmevio.logic.reportmm
{
	public class ReportApplier
	{
		private readonly elmevio.manip.intf.Manipulator manip;
		private readonly elmevio.logic.reportinfo.SimpleSelections selections;
		
		public ReportApplier(elmevio.manip.intf.Manipulator manip, elmevio.logic.reportinfo.SimpleSelections selections)
		{
			this.manip = manip;
			this.selections = selections;
		}
		
		/// <summary>
		/// Every call builds a new ReportApplierMM and nothing is cached, so two calls with the
		/// same state give two separate objects.
		/// </summary>
		public virtual ReportApplierMM create(elmevio.logic.intf.types.ReportState state)
		{
			ReportApplierMM result = new ReportApplierMM(this.manip, selections, state);
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}

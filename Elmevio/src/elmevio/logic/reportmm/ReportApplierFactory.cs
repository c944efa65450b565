/*
 * Builds a ReportApplier from a Manipulator and SimpleSelections through a static method;
 * instances of this class hold no state.
 */
namespace elmevio.logic.reportmm
{
	public class ReportApplierFactory
	{
		/// <summary>
		/// The arguments pass through unchecked, so a null Manipulator or SimpleSelections is
		/// stored as it is and no error is raised here.
		/// </summary>
		public static ReportApplier create(elmevio.manip.intf.Manipulator manip, elmevio.logic.reportinfo.SimpleSelections selections)
		{
			ReportApplier result = new ReportApplier(manip, selections);
			return result;
		}
		
		public ReportApplierFactory()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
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

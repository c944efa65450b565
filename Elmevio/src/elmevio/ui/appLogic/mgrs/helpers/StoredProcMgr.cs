using elmevio.ui.appLogic.main;

namespace elmevio.ui.appLogic.mgrs.helpers
{
	/// <summary>
	/// The stored procedure manager that OddlUpdater is handed; the updater calls none of its
	/// members, so it holds nothing. Stored procedure result sets are defined in the dataset
	/// creator (UserQueryWizard through SPProcResultDefDialog and StoredProcHelper).
	/// </summary>
	public class StoredProcMgr
	{
		public StoredProcMgr(AppComp app)
		{
		}
	}
}

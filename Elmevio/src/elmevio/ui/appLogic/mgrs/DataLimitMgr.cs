/*
 * Supplies one action that opens the data limit dialog for the current document. The dialog starts
 * from the document's own limit, or from a 5000-row limit when there is none. A confirmed choice
 * is passed to docMM.setDataLimit, and a cancelled dialog leaves the document untouched.
 */
namespace elmevio.ui.appLogic.mgrs
{
	using com.ms.vjsharp.util;
	using elmevio.logic.intf.appliers;
	using static elmevio.logic.intf.appliers.DocumentCmd;
	using elmevio.odl.intf.types.query;
	using elmevio.ui.appLogic.dialog;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.compLib.types;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.ui.lang;
	using ocean.common;
	using ocean.models;

	/// <summary>
	/// This class has the following responsibles: <pre>
	/// - creating the action that shows the data limit dialog 
	/// - passing the chosen data limit to the document </pre>
	/// </summary>

	public class DataLimitMgr
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;

		private readonly Model docM;
		private readonly MMIntf docMM;

		private readonly Dictionary dictionary;

		public readonly Action showDataLimitDialogAction;

		public DataLimitMgr(ParentComp pc, CompsFactory cFactory, Model docM, Model enabled, MMIntf docMM, Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.docM = docM;
			this.docMM = docMM;
			this.dictionary = dictionary;



			showDataLimitDialogAction = new Action((Proc) new ShowDataLimitDialogProc(this), ImageOption.createNone(), Shortcut.createNone(), dictionary.getDatalimitMenuitem(), enabled, (Model) null);
		}

		/// <summary>
		/// DataLimitDialog.tryShow returns null on Cancel, so the limit is only set when the user
		/// confirms.
		/// </summary>
		void showDataLimitDialog()
		{
			DocumentOption docOpt = (DocumentOption) docM.get();

			DataLimit dataLimit = this.getDataLimit(docOpt);

			DataLimit changedLimit = DataLimitDialog.tryShow(pc, cFactory, dataLimit, dictionary);
			if (changedLimit != null)
			{
				docMM.setDataLimit(changedLimit);
			}
		}

		/// <summary>
		/// Falls back to DataLimit.createRowLimit(5000) when there is no document or the document
		/// has no limit of its own.
		/// </summary>
		DataLimit getDataLimit(DocumentOption docOpt)
		{
			Document doc = docOpt.tryGetDocument();

			DataLimit result;
			// result is assigned inside the condition; the empty branch keeps the document's limit
			// as it is.
			if (doc != null && (null != (DataLimit) (result = doc.tryGetDataLimit())))
			{
				;
			}
			else
			{
				result = DataLimit.createRowLimit(5000);
			}

			return result;
		}

		/// <summary>
		/// Adapter that lets the Action invoke showDataLimitDialog on the owning manager.
		/// </summary>
		public class ShowDataLimitDialogProc : Proc
		{
			public virtual void run()
			{
				enclosing.showDataLimitDialog();
			}

			public ShowDataLimitDialogProc(DataLimitMgr enclosing)
			{
				this.enclosing = enclosing;
			}

			DataLimitMgr enclosing;
		}
	}
}

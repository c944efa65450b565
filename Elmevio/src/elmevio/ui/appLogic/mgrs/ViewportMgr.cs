/*
 * Builds four actions that share one enabled model, which ShownFilter derives from the viewport
 * model. All four use one Proc class, Run, whose id picks the work in run: 0 next page, 1 previous
 * page, 2 the page dialog, 3 the zoom dialog.
 */
using elmevio.ui.appLogic.resources;
using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Page navigation and zoom of the report view: next and previous page, go to a page and the
	/// zoom dialog. Enabled while the view shows a report.
	/// </summary>
	public class ViewportMgr
	{
		public readonly Action nextPageAction;
		public readonly Action prevPageAction;
		public readonly Action showSelectPageDialogAction;
		public readonly Action showSelectZoomDialogAction;

		private readonly AppComp app;

		public ViewportMgr(AppComp app)
		{
			this.app = app;
			Dictionary d = app.getDictionary();
			Model shown = new FilterModel(app.getViewportM(), new ShownFilter());
			// The ids passed to Run must match the cases in run; any other id throws.
			nextPageAction = LogicMgr.createAction(new Run(this, 0), Icons.NEXT_PAGE, d.getNextPageAppmenu(), null, shown);
			prevPageAction = LogicMgr.createAction(new Run(this, 1), Icons.PREV_PAGE, d.getPrevPageAppmenu(), null, shown);
			showSelectPageDialogAction = LogicMgr.createAction(new Run(this, 2), -1, d.getSelectPageActionName(), null, shown);
			showSelectZoomDialogAction = LogicMgr.createAction(new Run(this, 3), -1, d.getSelectZoomActionName(), null, shown);
		}

		private void run(int id)
		{
			switch (id) {
				// incPageNo takes a signed step: +1 moves forward and -1 moves back.
				case 0: app.getViewportMM().incPageNo(1); break;
				case 1: app.getViewportMM().incPageNo(-1); break;
				case 2: SelectPageDialog.tryShowAndApply(app); break;
				case 3: ZoomDialog.tryShowAndApply(app); break;
				default: throw Err.err();
			}
		}

		private class Run : Proc
		{
			private readonly ViewportMgr owner;
			private readonly int id;
			public Run(ViewportMgr owner, int id) { this.owner = owner; this.id = id; }
			public virtual void run() { owner.run(id); }
		}

		private class ShownFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Maps the viewport document to a java.lang.Boolean so that it can serve as the
				// actions' enabled model.
				return ((ViewportDoc)o).isShown() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			}
		}
	}
}

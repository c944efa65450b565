using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Owns the expression format action: it shows the format dialog on the format of the
	/// expression at the caret and sends the chosen format to the logic.
	/// </summary>
	public class ExpressionMgr
	{
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Model logicM;
		private readonly LogicCmd.MMIntf logicMM;
		private readonly Dictionary dictionary;

		public readonly Action showFormatDialogAction;

		public ExpressionMgr(AppComp app)
		{
			this.parentComp = app.getParentComp();
			this.cFactory = app.getCFactory();
			this.logicM = app.getLogicM();
			this.logicMM = app.getLogicMM();
			this.dictionary = app.getDictionary();

			showFormatDialogAction = new Action(new ShowFormatDialogProc(this), ImageOption.createNone(),
				Shortcut.createNone(), dictionary.getShowFormatDialog(),
				new FilterModel(logicM, new FormatExprEnabledFilter()), null);
		}

		/// <summary>
		/// The formatted expression at the caret, or null when there is no report or the caret is
		/// not on a formatted expression.
		/// </summary>
		private static elmevio.reportschema.document.FormatExpr tryGetFormatExpr(ExtLogic el)
		{
			LogicOption lop = el.getLogicOption();
			if (lop.isNone())
			{
				return null;
			}
			else if (lop.isLogic())
			{
				ExprInfoOption eio = lop.asLogic().getExpr();
				return eio.isExprInfo() ? eio.asExprInfo().tryGetFormatExpr() : null;
			}
			else
			{
				throw Err.errM(lop);
			}
		}

		private void doShowFormatDialog()
		{
			ExtLogic el = (ExtLogic)logicM.get();
			elmevio.reportschema.document.FormatExpr fexpr = tryGetFormatExpr(el);
			if (fexpr == null)
			{
				return;
			}
			string text = el.getLogicOption().asLogic().getExpr().asExprInfo().getText();
			elmevio.ufn.intf.types.ExprFormat prev = ExprFormatRSToUFNMapper.convert(fexpr.getFormatting().getFormat());
			// A null result is a cancel; an unchanged format sends nothing.
			elmevio.ufn.intf.types.ExprFormat res = elmevio.ui.appLogic.fd.ExprFormatDialog.tryShow(parentComp, cFactory, prev, text, false, dictionary);
			if (res != null && !res.eq(prev))
			{
				logicMM.changeExpressionFormat(res);
			}
		}

		public class FormatExprEnabledFilter : Filter
		{
			public virtual object filter(object o)
			{
				return new java.lang.Boolean(tryGetFormatExpr((ExtLogic)o) != null);
			}
		}

		public class ShowFormatDialogProc : Proc
		{
			private readonly ExpressionMgr owner;

			public ShowFormatDialogProc(ExpressionMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.doShowFormatDialog();
			}
		}
	}
}

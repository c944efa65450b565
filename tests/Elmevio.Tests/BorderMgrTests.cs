using System.Collections.Generic;
using Xunit;
using elmevio.logic.intf.types;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Color = elmevio.reportschema.@base.Color;
using LineStyle = elmevio.reportschema.@base.LineStyle;

namespace Elmevio.Tests
{
	/// <summary>
	/// The side buttons of the border toolbar and dialog: a side shows as set while the border of
	/// the selection has a visible line there, and pressing it toggles that side.
	/// </summary>
	public class BorderMgrTests
	{
		private class RecordingBorderMM : BorderMM
		{
			public readonly List<BorderQualifier> toggled = new List<BorderQualifier>();
			public virtual void modifyBorder(BorderModify mod) { }
			public virtual void changeBorderLine(BorderLineModify line) { }
			public virtual void toggleBorder(BorderQualifier border) { toggled.Add(border); }
		}

		private class NoProc : Proc
		{
			public virtual void run() { }
		}

		private static bool selected(elmevio.ui.compLib.@base.Action a)
		{
			return ((elmevio.ui.framework.types.BoolOption)a.selectedOrNull.get()).isTrue();
		}

		[Fact]
		public void SideButtonsFollowTheBorderAndToggleTheirSide()
		{
			BorderLine solid = BorderLine.create(LineStyle.createSolid(), LengthHelper.createPt(1), Color.createColor("#000000"));
			BorderLine none = BorderLine.create(LineStyle.createNone(), LengthHelper.createPt(1), Color.createColor("#000000"));
			// Top, bottom and right have lines; left has a line of style none; no inner lines.
			BdStyle style = BdStyle.create(none, solid, solid, solid, null, null, solid);
			RecordingBorderMM mm = new RecordingBorderMM();
			Dictionary dictionary = new Dictionary(new SimpleModel(Lang.createEn()).getModel());
			BorderMgr mgr = new BorderMgr(null, null, null, null, new ConstModel(style), mm, new ConstModel(java.lang.Boolean.TRUE),
				new NoProc(), null, dictionary, new ConstModel(null), null);

			Assert.True(selected(mgr.topDialogBorderAction));
			Assert.True(selected(mgr.rightDialogBorderAction));
			Assert.False(selected(mgr.leftDialogBorderAction));
			Assert.False(selected(mgr.outerDialogBordersAction));
			Assert.False(selected(mgr.innerDialogBordersAction));

			mgr.leftDialogBorderAction.handler.run();
			mgr.outerDialogBordersAction.handler.run();
			Assert.Equal(2, mm.toggled.Count);
			Assert.True(mm.toggled[0].isLeft());
			Assert.True(mm.toggled[1].isOuter());
		}
	}
}

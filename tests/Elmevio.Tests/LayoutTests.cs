using System.Drawing;
using System.Windows.Forms;
using Xunit;
using elmevio.logic.appliers.helpers;
using elmevio.logic.intf.types;
using elmevio.renderschema;
using elmevio.ui.appLogic.cont_scroller;
using elmevio.ui.appLogic.cont_scroller.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.resources;
using ocean.common;
using ocean.models;
using Panel = elmevio.ui.framework.Panel;
using Size = System.Drawing.Size;
using Viewport = elmevio.logic.intf.appliers.Viewport;
using ZoomVariant = elmevio.logic.intf.appliers.ZoomVariant;
using TreeView = elmevio.ui.compLib.types.TreeView;

namespace Elmevio.Tests
{
	/// <summary>
	/// The component layer as the designer's windows use it, under Mono's WinForms, and the
	/// scrolling of its report view.
	/// </summary>
	public class LayoutTests
	{
		private class NoTreeMM : SingleTreeMM
		{
			public virtual void setSelectedNode(TreeNodePtr ptr) { }
			public virtual bool startDrag(bool special) { return false; }
			public virtual void expand(TreeNodePtr ptr) { }
			public virtual void handleDoubleClick(TreeNodePtr ptr) { }
		}

		private class Steps : VerticalScroller
		{
			public int count;

			public virtual void scrollVertical(int px)
			{
				System.Threading.Interlocked.Increment(ref count);
			}
		}

		/// <summary>
		/// A panel lays its children out again when its own bounds change (as the main window's
		/// split panel follows the window): the centre of a grid takes the new size.
		/// </summary>
		[Fact]
		public void PanelFollowsItsBounds()
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			Panel centre = FrameworkCreator.createPanel(new PlainLayout(0, 0));
			panel.add(centre.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			Control native = FrameworkGetter.getNativeComp(panel.getHandle().getComp());
			using (Form form = new Form()) {
				form.Controls.Add(native);
				native.SetBounds(0, 0, 300, 200);
				Assert.Equal(new Size(300, 200), FrameworkGetter.getNativeComp(centre.getHandle().getComp()).Size);
			}
		}

		/// <summary>
		/// The component factory over the designer's images and the system's font metrics.
		/// </summary>
		private static CompsFactory createCompsFactory()
		{
			ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(),
				Images.getIcons(), Images.getAppImages());
			return WinFormsCompsFactory.createCompsFactory(imageSet, 1, FmtrFactory.createSystemFontsMetrics().getFontMS(65536));
		}

		/// <summary>
		/// The main window's split panel, a pane 120x100 on the left and one 200x300 on the right
		/// (as the toolbox and the view): the panes stand side by side, so it asks for their widths
		/// and the bar's (5) together, and for the height of the tallest.
		/// </summary>
		[Fact]
		public void SplitPanelAsksForTheHeightOfItsTallestPane()
		{
			CompsFactory cFactory = createCompsFactory();
			SplitHandle split = cFactory.createSplitPanel();
			split.addLeft(CompHelper.createHandle(new System.Windows.Forms.Panel(), new ConstModel(Dim.create(120, 100)), delegate { }));
			split.addRigth(CompHelper.createHandle(new System.Windows.Forms.Panel(), new ConstModel(Dim.create(200, 300)), delegate { }));
			Model prefSize = split.getHandle().getComp().getPreferredSizeModel();
			using (Form form = new Form()) {
				form.Controls.Add(FrameworkGetter.getNativeComp(split.getHandle().getComp()));
				form.Show();
				DesignerApp.settled(() => { Application.DoEvents(); return ((Dim)prefSize.get()).getW() == 325; });
				Assert.Equal(Dim.create(325, 300), (Dim)prefSize.get());
			}
		}

		/// <summary>
		/// A tree made before it is in any window, its model selecting a child of a closed branch
		/// (as Insert › Data… and Add link… make theirs): the branch opens and the child is
		/// highlighted.
		/// </summary>
		[Fact]
		public void TreeShowsItsSelectedChild()
		{
			CompsFactory cFactory = createCompsFactory();
			TreeViewNode child = TreeViewNode.create("b", "child", EditableOption.createNo(), 0, 0, null, null, TreeChildren.createNone());
			TreeViewNode root = TreeViewNode.create("a", "root", EditableOption.createNo(), 0, 0, null, null,
				TreeChildren.createChildren(TreeViewNodes.EMPTY.add(child)));
			TreeView model = TreeView.create(TreeNodePtr.EMPTY.add("a").add("b"), TreeViewNodes.EMPTY.add(root));

			CompHandle tree = cFactory.createSingleTree(Dim.create(120, 100), new ConstModel(model), new NoTreeMM(), null);

			TreeNode rootNode = ((System.Windows.Forms.TreeView)FrameworkGetter.getNativeComp(tree.getComp())).Nodes[0];
			Assert.True(rootNode.IsExpanded);
			Assert.Equal(SystemColors.HighlightText, rootNode.Nodes[0].ForeColor);
			tree.dispose();
		}

		/// <summary>
		/// The view's continuous scroll (the middle button held and moved) released and pressed
		/// again at once, while the loop still sleeps: one loop goes on, a step every 60 ms.
		/// </summary>
		[Fact]
		public void ContinuousScrollStartedAgainAtOnceKeepsItsSpeed()
		{
			Steps steps = new Steps();
			ContinuousScroller scroller = new ContinuousScroller(steps);
			scroller.scrollVerticalContinuous(new java.lang.Integer(5));
			System.Threading.Thread.Sleep(90);
			scroller.scrollVerticalContinuous(null);
			scroller.scrollVerticalContinuous(new java.lang.Integer(5));
			System.Threading.Thread.Sleep(150);
			int from = steps.count;
			System.Threading.Thread.Sleep(1200);
			int count = steps.count - from;
			scroller.scrollVerticalContinuous(null);
			Assert.InRange(count, 1, 1200 / 60 + 1);
		}

		/// <summary>
		/// A selection dragged towards the view's right edge (at 100%, 96 logical units an inch, a
		/// view 500 wide): a point 5 pixels inside the edge already scrolls the view, one in the
		/// middle does not.
		/// </summary>
		[Fact]
		public void DragNearTheEdgeScrollsTheView()
		{
			RenderDocDim dim = RenderDocDim.create(2000L, 3000L, RenderPageOrient.createPortrait(), RenderPageMargin.create(0L, 0L, 0L, 0L), 96.0);
			Viewport v = Viewport.create(0L, 0L, 500L, 400L, 0, 1.0, ZoomVariant.createNormal(), 0L, 0L, 1,
				RenderDoc.create(RenderDocPages.EMPTY, dim, 1, 0), CaretOption.createNone(), MouseCursor.createText(), 0, false, false, null);
			Assert.Equal(0L, AutoScrollHelper.updateAutoScroll(AutoScroll.createDragScroll(Loc.create(250L, 200L, 0)), v).getLogX());
			Assert.True(AutoScrollHelper.updateAutoScroll(AutoScroll.createDragScroll(Loc.create(495L, 200L, 0)), v).getLogX() > 0L);
		}
	}
}

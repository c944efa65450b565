/*
 * Assembles the report editing area: a central report view with a horizontal scrollbar at the
 * bottom, a vertical scrollbar on the right and rulers on the top and left, all placed in one
 * bordered grid panel. Each widget reads from the viewport or logic models and sends user gestures
 * back through the viewport, logic and cut-and-paste command interfaces. MyViewMM is the main
 * bridge: it turns mouse, keyboard, drag-and-drop and scroll events from the view into commands,
 * and it uses the shared drag model to carry the dragged content from drag start to drop.
 * Scrollbar and ruler pixel values are changed into logical or centimetre lengths by the static
 * conversion helpers before they are sent on.
 */
namespace elmevio.ui.appLogic.main {
    public class AppView {
        private readonly ocean.common.Proc searchProc;
        private readonly ocean.common.Proc printProc;
        private readonly ocean.common.Proc gotoProc;
        private readonly ocean.common.Proc printPreviewProc;
        /// <summary>
        /// Passed unchanged to the key processor along with the other handler procs; this is the
        /// only handler typed as an Action and not a Proc.
        /// </summary>
        private readonly elmevio.ui.compLib.@base.Action refreshAction;
        private readonly ocean.common.Proc insertChartProc;
        private readonly ocean.common.Proc changeFontProc;
        /// <summary>
        /// Never null after construction: a null help handler is replaced by a DefaultHelpProc, so
        /// key handling can always call it.
        /// </summary>
        private readonly ocean.common.Proc showHelpProc;
        /// <summary>
        /// The central report component. It gets the filtered viewport model, so it sees ViewOption
        /// values and not raw viewport documents.
        /// </summary>
        private readonly elmevio.ui.elmevioCompLib.@base.ViewHandle view;
        /// <summary>
        /// Wraps the same MyViewMM that the view uses, so continuous scrolling ends up in
        /// MyViewMM.scrollVertical and its clamping.
        /// </summary>
        private readonly elmevio.ui.appLogic.cont_scroller.ContinuousScroller continuousScroller;

        /// <summary>
        /// The order matters here. The handler fields are assigned first because MyViewMM reads
        /// them through its outer reference when keys arrive. The view is built before its focus
        /// transfer can be taken. The continuous scroller is created last, so
        /// MyViewMM.scrollVerticalContinuously works only once construction has finished.
        /// </summary>
        public AppView(
            elmevio.ui.framework.ParentComp parentComp,
            elmevio.ui.compLib.@base.CompsFactory cFactory,
            elmevio.ui.elmevioCompLib.@base.ElmevioCompsFactory gFactory,
            ocean.models.Model viewportM,
            elmevio.logic.intf.appliers.ViewportCmd.MMIntf viewportMM,
            ocean.models.Model logicM,
            elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM,
            ocean.models.SimpleModel dndSM,
            elmevio.ui.appLogic.intf.SelFunc selFunc,
            elmevio.logic.intf.FontMS fms,
            elmevio.ui.appLogic.dialogs.ErrorDialog dialog,
            elmevio.logic.intf.appliers.DocumentCmd.MMIntf docMM,
            ocean.models.Model docM,
            elmevio.logic.intf.appliers.AppCmd.MMIntf appMM,
            elmevio.ui.appLogic.intf.PrintFunc printingGetter,
            ocean.models.Model styleM,
            elmevio.ui.appLogic.mgrs.operations.SimpleOperations simpleOperations,
            elmevio.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations,
            elmevio.ui.appLogic.mgrs.DocumentMgr docMgr,
            ocean.models.Model contextActionM,
            elmevio.ui.framework.ImageSet imageSet,
            ocean.common.Proc searchProc,
            ocean.common.Proc printProc,
            ocean.common.Proc gotoProc,
            ocean.common.Proc printPreviewProc,
            ocean.common.Proc insertChartProc,
            ocean.common.Proc changeFontProc,
            elmevio.ui.compLib.@base.Action refreshAction,
            ocean.common.Proc helpHandlerOrNull) {
            this.dialog = dialog;
            this.viewportMM = viewportMM;
            this.viewportM = viewportM;
            this.appMM = appMM;
            this.logicMM = logicMM;
            this.docMgr = docMgr;
            this.simpleOperations = simpleOperations;
            this.cutAndPasteOperations = cutAndPasteOperations;
            this.searchProc = searchProc;
            this.gotoProc = gotoProc;
            this.printProc = printProc;
            this.printPreviewProc = printPreviewProc;
            this.insertChartProc = insertChartProc;
            this.changeFontProc = changeFontProc;
            this.refreshAction = refreshAction;
            // A missing help handler becomes a no-op proc, so pressing the help key does nothing
            // and does not fail.
            showHelpProc =
                helpHandlerOrNull != null
                    ? helpHandlerOrNull
                    : new AppView.DefaultHelpProc(this);

            // The view component observes this filtered model. Each viewport document is mapped by
            // ViewFilter into either "no view" or a fully measured View.
            ocean.models.Model viewportM1 = new ocean.models.FilterModel(viewportM, createViewFilter());
            // This vertical scroll model and the one given to the vertical scrollbar below are
            // both built from the same viewport model, so MyViewMM clamps against the same total
            // and visible amounts that the scrollbar shows.
            MyViewMM viewMM =
                new MyViewMM(this, elmevio.ui.appLogic.helpers.ScrollHelper.createVScrollModel(viewportM), appMM, logicMM, logicM, dndSM, selFunc);

            // The report view gets both the filtered state to draw and MyViewMM to report user
            // actions.
            this.view = gFactory.createReportView(viewportM1, viewMM, fms, contextActionM, imageSet, 0);

            this.focusTransfer = this.view.getFocusTransfer();

            // Horizontal scrollbar moves go to HScrollChangedProc, which sets the viewport's
            // logical X directly.
            elmevio.ui.framework.CompHandle hScroll =
                cFactory.createScroll(
                    elmevio.ui.compLib.types.Orientation.createHorizontal(),
                    elmevio.ui.appLogic.helpers.ScrollHelper.createHScrollModel(viewportM),
                    this.doHScrollChangedProc());
            // Vertical scrollbar moves go to VScrollChangedProc, which goes through the logic
            // command interface and not the viewport one.
            elmevio.ui.framework.CompHandle vScroll =
                cFactory.createScroll(
                    elmevio.ui.compLib.types.Orientation.createVertical(),
                    elmevio.ui.appLogic.helpers.ScrollHelper.createVScrollModel(viewportM),
                    this.doVScrollChangedProc());

            // Both rulers are 20 pixels thick. The horizontal ruler model uses both the viewport
            // and the logic state, while the vertical one uses only the viewport.
            elmevio.ui.framework.CompHandle hRuler =
                cFactory.createRuler(
                    20,
                    elmevio.ui.compLib.types.Orientation.createHorizontal(),
                    elmevio.ui.appLogic.helpers.RulerHelper.createHRulerModel(viewportM, logicM),
                    new MyHRulerMM(viewportM, logicMM));
            elmevio.ui.framework.CompHandle vRuler =
                cFactory.createRuler(
                    20,
                    elmevio.ui.compLib.types.Orientation.createVertical(),
                    elmevio.ui.appLogic.helpers.RulerHelper.createVRulerModel(viewportM),
                    new MyVRulerMM(viewportM, logicMM));

            // The inner insets leave no padding on the right side.
            elmevio.ui.framework.types.BorderValue bv =
                elmevio.ui.framework.types.BorderValue.create(
                    elmevio.ui.framework.types.BorderType.createLoweredBevel(),
                    elmevio.ui.framework.types.Insets.create(2, 2, 2, 0),
                    elmevio.ui.framework.types.Insets.create(1, 0, 0, 0));
            elmevio.ui.framework.types.PanelBorder border = elmevio.ui.framework.types.PanelBorder.createValue(bv);
            this.comp = elmevio.ui.framework.FrameworkCreator.createPanelWithBorder(
                border, new elmevio.ui.appLogic.layouts.GridLayout());

            // The grid places the view in the center with the scrollbar and ruler at the bottom,
            // right, top and left edges.
            this.comp.add(
                this.view.getHandle(),
                elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createCenter()));
            this.comp.add(
                hScroll,
                elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createBottom()));
            this.comp.add(
                vScroll,
                elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createRight()));
            this.comp.add(
                hRuler,
                elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createTop()));
            this.comp.add(
                vRuler,
                elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createLeft()));


            // The scroller only sees the narrow VerticalScroller interface, so it can scroll by
            // pixels but cannot reach any other view callback.
            this.continuousScroller = new elmevio.ui.appLogic.cont_scroller.ContinuousScroller(this.convert(viewMM));
        }

        /// <summary>
        /// Help handler used when none is supplied. Its run method does nothing.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class DefaultHelpProc : ocean.common.Proc {
            private AppView outer;

            public virtual void run() {
            }

            public DefaultHelpProc(AppView outer) {
                this.outer = outer;
                com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
            }
        }

        /// <summary>
        /// Adapts a ViewMM to the VerticalScroller interface by passing each pixel delta straight
        /// to viewMM.scrollVertical.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/cont_scroller/intf/VerticalScroller;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ViewScroller : elmevio.ui.appLogic.cont_scroller.intf.VerticalScroller {
            private AppView outer;
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly elmevio.ui.elmevioCompLib.@base.ViewMM viewMM;

            public virtual void scrollVertical(int px) {
                viewMM.scrollVertical(px);
            }

            public ViewScroller(AppView outer, elmevio.ui.elmevioCompLib.@base.ViewMM viewMM) {
                this.outer = outer;
                com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                this.viewMM = viewMM;
            }
        }

        /// <summary>
        /// Used only once, by the constructor, to give the continuous scroller a handle on
        /// MyViewMM.
        /// </summary>
        private elmevio.ui.appLogic.cont_scroller.intf.VerticalScroller convert(elmevio.ui.elmevioCompLib.@base.ViewMM viewMM) {
            elmevio.ui.appLogic.cont_scroller.intf.VerticalScroller scroller = new AppView.ViewScroller(this, viewMM);
            return scroller;
        }

        /// <summary>
        /// Replaces the context action model on the live view. The model passed to the constructor
        /// is only the first one.
        /// </summary>
        public virtual void setContextModel(ocean.models.Model action) {
            this.view.setContextActionModel(action);
        }

        /// <summary>
        /// Returns the proc taken from the view during construction. Running it lets callers move
        /// focus into the report view.
        /// </summary>
        public virtual ocean.common.Proc getFocusTransfer() {
            ocean.common.Proc local = this.focusTransfer;
            return local;
        }

        /// <summary>
        /// Returns the outer bordered panel that holds the view, scrollbars and rulers, so callers
        /// embed the whole area and not just the view.
        /// </summary>
        public virtual elmevio.ui.framework.CompHandle getHandle() {
            elmevio.ui.framework.CompHandle handle = this.comp.getHandle();
            return handle;
        }

        /// <summary>
        /// Listener for the horizontal scrollbar. It turns the pixel offset into a logical X
        /// position on the viewport.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class HScrollChangedProc : ocean.common.ArgProc {
            private AppView outer;

            public virtual void run(object o) {
                // Expects the scrollbar to send a java.lang.Integer pixel offset; any other
                // argument type fails the cast.
                int px = ((java.lang.Integer) o).intValue();
                // Uses the fixed-scale px2logpx, so the result does not depend on the current zoom
                // or dpi.
                long logpx = this.outer.px2logpx(px);
                this.outer.viewportMM.setLogX(logpx);
            }

            public HScrollChangedProc(AppView outer) {
                this.outer = outer;
                com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
            }
        }

        /// <summary>
        /// Creates a new listener bound to this view for the horizontal scrollbar.
        /// </summary>
        private ocean.common.ArgProc doHScrollChangedProc() {
            ocean.common.ArgProc proc = new AppView.HScrollChangedProc(this);
            return proc;
        }

        /// <summary>
        /// Calls LengthHelper.px2logpx with the fixed 65536.0 in the place where getLogPx passes
        /// the viewport dpi. There is no division by zoom, so scrollbar pixels map to logical units
        /// the same way at every zoom.
        /// </summary>
        private long px2logpx(int i) {
            long logPx =
                elmevio.reportschema.@base.LengthHelper.px2logpx(i, 65536.0);
            return logPx;
        }

        /// <summary>
        /// Listener for the vertical scrollbar. It goes through logicMM.scrollLogY, so the logic
        /// layer applies vertical moves, while horizontal moves set the viewport directly.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class VScrollChangedProc : ocean.common.ArgProc {
            private AppView outer;

            public virtual void run(object o) {
                java.lang.Integer i = (java.lang.Integer) o;
                this.outer.logicMM.scrollLogY(this.outer.px2logpx(i.intValue()));
            }

            public VScrollChangedProc(AppView outer) {
                this.outer = outer;
                com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
            }
        }

        /// <summary>
        /// Creates a new listener bound to this view for the vertical scrollbar.
        /// </summary>
        private ocean.common.ArgProc doVScrollChangedProc() {
            ocean.common.ArgProc proc = new AppView.VScrollChangedProc(this);
            return proc;
        }

        /// <summary>
        /// Stateless mapping from a ViewportDoc to what the view draws. It has no outer reference,
        /// so one instance could serve any view.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ViewFilter : ocean.models.Filter {
            public ViewFilter() {
            }

            public virtual object filter(object o) {
                elmevio.logic.intf.appliers.ViewportDoc viewport = (elmevio.logic.intf.appliers.ViewportDoc) o;
                // A hidden viewport gives ViewOption None. Any other viewport is read through
                // asShown(), and its page sizes, gaps, offsets, zoom, dpi, pages, caret, cursor,
                // visible pages and rewind point are packed into one View in the order View.create
                // expects.
                object local =
                    viewport.isHidden()
                        ? (object) elmevio.ui.elmevioCompLib.types.ViewOption.createNone()
                        : (object) elmevio.ui.elmevioCompLib.types.ViewOption.createView(
                            elmevio.ui.elmevioCompLib.types.View.create(
                                elmevio.ui.appLogic.helpers.ViewportHelper.getPWPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getPHPx(viewport.asShown()),
                                viewport.asShown().getRenderView().getFirstPage(),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getXGapPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getYGapPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getXPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getYPx(viewport.asShown()),
                                viewport.asShown().getZoom(),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getDpi(viewport.asShown()),
                                viewport.asShown().getRenderView().getPages(),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getCaret(viewport.asShown()),
                                viewport.asShown().getMouseCursor(),
                                viewport.asShown().getRenderView().getPagesCount(),
                                viewport.asShown().getVisiblePages(),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getFPOffsetPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getFirstVisPage(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.getFVisPOffsetPx(viewport.asShown()),
                                elmevio.ui.appLogic.helpers.ViewportHelper.tryGetRewind(viewport.asShown())));
                return local;
            }
        }

        /// <summary>
        /// Static, because the filter is needed before the view and its MyViewMM exist.
        /// </summary>
        private static ocean.models.Filter createViewFilter() {
            ocean.models.Filter local = new AppView.ViewFilter();
            return local;
        }

        /// <summary>
        /// Turns a ruler pixel into a logical length at the current zoom: px2logpx(px, dpi) divided
        /// by zoom, cut to a long by doubleToLong. With zoom 2.0 the same pixel gives half the
        /// logical value it gives at zoom 1.0. Used by the horizontal ruler for tab stops.
        /// </summary>
        private static long getLogPx(ocean.models.Model viewM, int px) {
            elmevio.logic.intf.appliers.ViewportDoc viewport = (elmevio.logic.intf.appliers.ViewportDoc) viewM.get();
            double dpi;
            double z;
            if (viewport.isShown()) {
                elmevio.logic.intf.appliers.Viewport v = viewport.asShown();
                dpi = elmevio.ui.appLogic.helpers.ViewportHelper.getDpi(v);
                z = v.getZoom();
            } else if (viewport.isHidden()) {
                dpi = 1.0;
                z = 1.0;
            } else {
                // A viewport that is neither shown nor hidden is an error here.
                throw ocean.common.Err.err();
            }

            long logPx = com.ms.vjsharp.util.Utilities.doubleToLong(elmevio.reportschema.@base.LengthHelper.px2logpx(px, dpi) / z);
            return logPx;
        }

        /// <summary>
        /// Turns a ruler pixel into centimetres at the current zoom: px2cm(px) divided by zoom, so
        /// at zoom 2.0 a 100 px drag gives half the centimetres it gives at zoom 1.0. Unlike
        /// getLogPx, it has no dpi term. Hidden viewports use zoom 1.0, and any other state fails.
        /// </summary>
        private static double getCm(ocean.models.Model viewM, int px) {
            elmevio.logic.intf.appliers.ViewportDoc viewport = (elmevio.logic.intf.appliers.ViewportDoc) viewM.get();
            double local;
            if (viewport.isShown()) {
                local = viewport.asShown().getZoom();
            } else if (viewport.isHidden()) {
                local = 1.0;
            } else {
                throw ocean.common.Err.err();
            }

            double cm = elmevio.reportschema.@base.LengthHelper.px2cm(px) / local;
            return cm;
        }

        /// <summary>
        /// Handles edits on the horizontal ruler. Its start and end margins become the document's
        /// left and right margins in centimetres, and its tab stops become left-aligned horizontal
        /// tab positions in logical pixels.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/RulerMM;")]
        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class MyHRulerMM : elmevio.ui.compLib.@base.RulerMM {
            public MyHRulerMM(ocean.models.Model viewportM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM) {
                this.logicMM = logicMM;
                this.viewM = viewportM;
            }

            public virtual void setStartMargin(int value) {
                double cm = AppView.getCm(this.viewM, value);
                elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm(cm);
                this.logicMM.setDocMargin(elmevio.logic.intf.types.MarginSide.createLeft(), length);
            }

            public virtual void setEndMargin(int value) {
                double cm = AppView.getCm(this.viewM, value);
                elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm(cm);
                this.logicMM.setDocMargin(elmevio.logic.intf.types.MarginSide.createRight(), length);
            }

            /// <summary>
            /// Every tab inserted from the ruler is left-aligned; the ruler only tells where the
            /// tab goes.
            /// </summary>
            public virtual void insertTabPos(int value) {
                long logPx = AppView.getLogPx(this.viewM, value);
                elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createLogPx(logPx);
                elmevio.reportschema.document.RSHPosType posType = elmevio.reportschema.document.RSHPosType.createLeft();
                elmevio.reportschema.document.RSHTabPos tabPos = elmevio.reportschema.document.RSHTabPos.create(posType, length);
                this.logicMM.insertHTabPos(tabPos);
            }

            /// <summary>
            /// Uses the same getLogPx conversion as insertTabPos, so at an unchanged zoom the same
            /// ruler pixel gives the same logical value to the removal command.
            /// </summary>
            public virtual void removeTabPos(int value) {
                long logPx = AppView.getLogPx(this.viewM, value);
                this.logicMM.removeHTabPos(logPx);
            }
            private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
            private readonly ocean.models.Model viewM;
        }

        /// <summary>
        /// Handles edits on the vertical ruler, whose start and end margins set the top and bottom
        /// document margins. Tab positions are not applied here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/RulerMM;")]
        private class MyVRulerMM : elmevio.ui.compLib.@base.RulerMM {
            public MyVRulerMM(ocean.models.Model viewportM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM) {
                this.logicMM = logicMM;
                this.viewM = viewportM;
            }

            public virtual void setStartMargin(int value) {
                double cm = AppView.getCm(this.viewM, value);
                elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm(cm);
                this.logicMM.setDocMargin(elmevio.logic.intf.types.MarginSide.createTop(), length);
            }

            public virtual void setEndMargin(int value) {
                double cm = AppView.getCm(this.viewM, value);
                elmevio.reportschema.@base.Length length = elmevio.reportschema.@base.LengthHelper.createCm(cm);
                this.logicMM.setDocMargin(elmevio.logic.intf.types.MarginSide.createBottom(), length);
            }

            /// <summary>
            /// Tab stops from the vertical ruler are ignored.
            /// </summary>
            public virtual void insertTabPos(int value) {
            }

            public virtual void removeTabPos(int value) {
            }
            private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
            private readonly ocean.models.Model viewM;
        }

        /// <summary>
        /// The view's callback interface. It sends size, mouse, keyboard, scroll, context menu and
        /// drag-and-drop events from the report view to the logic commands and operations held by
        /// AppView.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(34)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/elmevioCompLib/base/ViewMM;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        private class MyViewMM : elmevio.ui.elmevioCompLib.@base.ViewMM {
            private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
            private readonly elmevio.logic.intf.appliers.AppCmd.MMIntf appMM;
            /// <summary>
            /// Drag model shared by this view's drag callbacks. dragStart stores a DragContent in
            /// it, and dropEnter, dndMove and dndStopInside read it back.
            /// </summary>
            private readonly ocean.models.SimpleModel dndSM;
            private readonly elmevio.ui.appLogic.intf.SelFunc selFunc;
            /// <summary>
            /// Vertical scroll state used to clamp scrollVertical to the scrollable range.
            /// </summary>
            private readonly ocean.models.Model vScrollM;
            private readonly ocean.models.Model logicM;
            private AppView outer;

            public MyViewMM(AppView outer, ocean.models.Model vScrollM, elmevio.logic.intf.appliers.AppCmd.MMIntf appMM, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM, ocean.models.Model logicM, ocean.models.SimpleModel dndSM, elmevio.ui.appLogic.intf.SelFunc selFunc) {
                this.outer = outer;
                com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                this.logicMM = logicMM;
                this.appMM = appMM;
                this.dndSM = dndSM;
                this.selFunc = selFunc;
                this.vScrollM = vScrollM;
                this.logicM = logicM;
            }

            /// <summary>
            /// Forwards the view's new pixel size to the logic layer.
            /// </summary>
            public virtual void setSize(int width, int height) {
                this.logicMM.setViewSize(width, height);
            }

            public virtual void processMouseEvent(elmevio.logic.intf.types.ELMouseEvent @event) {
                this.logicMM.processMouse(@event);
            }

            /// <summary>
            /// All key handling is done by KeyProcessor. It gets the logic state, the editing
            /// operations and every command proc, including the non-null help proc.
            /// </summary>
            public virtual void processKeyEvent(elmevio.logic.intf.types.ELKeyboardEvent @event) {
                elmevio.ui.appLogic.mgrs.KeyProcessor.processKey(
                    this.logicMM,
                    this.logicM,
                    @event,
                    this.outer.simpleOperations,
                    this.outer.cutAndPasteOperations,
                    this.outer.docMgr,
                    this.outer.searchProc,
                    this.outer.printProc,
                    this.outer.gotoProc,
                    this.outer.printPreviewProc,
                    this.outer.insertChartProc,
                    this.outer.changeFontProc,
                    this.outer.refreshAction,
                    this.outer.showHelpProc);
            }

            /// <summary>
            /// Accepts a drop only when the shared drag model holds a DragContent, for example one
            /// stored by a previous dragStart.
            /// </summary>
            public virtual bool dropEnter() {
                object o = (elmevio.logic.intf.types.DragContent) this.dndSM.get();
                bool local = o is elmevio.logic.intf.types.DragContent;
                return local;
            }

            /// <summary>
            /// Decides whether a press at loc starts a drag. Outside the selection it gives
            /// NotDrag. An empty selection also gives NotDrag. A content, entity-part or value
            /// selection is stored in the drag model as DragContent and gives Drag. When either
            /// lookup returns null, the failure dialog is shown and Error is returned.
            /// </summary>
            public virtual elmevio.ui.elmevioCompLib.types.DragStartResult dragStart(elmevio.logic.intf.types.Loc loc, bool special) {
                // A null result means the selection check itself failed, which is a different case
                // from "not inside".
                java.lang.Boolean b = this.selFunc.tryIsInside(loc);

                elmevio.ui.elmevioCompLib.types.DragStartResult local;
                if (b == null) {
                    this.outer.dialog.showOperationFailed();
                    local = elmevio.ui.elmevioCompLib.types.DragStartResult.createError();
                } else if (b.booleanValue()) {
                    // The selection is fetched only after the press is known to be inside it.
                    elmevio.reportschema.clipboard.RSClipboard c = this.selFunc.tryGetSelection();
                    if (c == null) {
                        this.outer.dialog.showOperationFailed();
                        local = elmevio.ui.elmevioCompLib.types.DragStartResult.createError();
                    } else if (c.isEmpty()) {
                        local = elmevio.ui.elmevioCompLib.types.DragStartResult.createNotDrag();
                    } else {
                        elmevio.logic.intf.types.DragContent dragContent =
                            elmevio.logic.intf.types.DragContent.create(c, false, special);

                        // All three selection kinds get the same handling. Only a clipboard of
                        // another kind reaches the error below.
                        if (c.isContent()) {
                            this.dndSM.set(dragContent);
                            local = elmevio.ui.elmevioCompLib.types.DragStartResult.createDrag();
                        } else if (c.isEntityPart()) {
                            this.dndSM.set(dragContent);
                            local = elmevio.ui.elmevioCompLib.types.DragStartResult.createDrag();
                        } else if (c.isValue()) {
                            this.dndSM.set(dragContent);
                            local = elmevio.ui.elmevioCompLib.types.DragStartResult.createDrag();
                        } else {
                            throw ocean.common.Err.err();
                        }
                    }
                } else {
                    // A press outside the selection does not start a drag, so the logic layer can
                    // handle it as a normal mouse action.
                    local = elmevio.ui.elmevioCompLib.types.DragStartResult.createNotDrag();
                }

                return local;
            }

            /// <summary>
            /// Needs a DragContent in the drag model, as stored by dragStart, because the value is
            /// cast and used without a check.
            /// </summary>
            public virtual void dndMove(elmevio.logic.intf.types.Loc loc) {
                elmevio.logic.intf.types.DragContent dragContent = (elmevio.logic.intf.types.DragContent) this.dndSM.get();
                this.logicMM.externalDrag(loc, dragContent.getClip(), dragContent.getRealExternal());
            }

            /// <summary>
            /// Leaving the view both cancels the drag inside the view and tells the logic layer
            /// that the mouse was dragged outside, in that order.
            /// </summary>
            public virtual void dndExit() {
                this.logicMM.externalDragCancel();
                this.logicMM.mouseDraggedOutside();
            }

            /// <summary>
            /// Unlike dndExit, only the drag itself is cancelled; no drag-outside event is sent.
            /// </summary>
            public virtual void dndCancel() {
                this.logicMM.externalDragCancel();
            }

            public virtual void mouseDraggedCancel() {
                this.logicMM.mouseDraggedCancel();
            }

            /// <summary>
            /// A drop inside the view is applied by the cut-and-paste operations using the stored
            /// drag content. delete tells them whether the source should be removed.
            /// </summary>
            public virtual void dndStopInside(elmevio.logic.intf.types.Loc loc, bool delete) {
                this.outer.cutAndPasteOperations.doDndStop((elmevio.logic.intf.types.DragContent) this.dndSM.get(), loc, delete);
            }

            /// <summary>
            /// A drop outside the view only sends the delete flag to the logic layer; the drag
            /// model is not read.
            /// </summary>
            public virtual void dropStopOutside(bool delete) {
                this.logicMM.mouseDroppedOutside(delete);
            }

            /// <summary>
            /// Passes the nullable point through PntOption.create, so a null clears the rewind
            /// point and a point sets it.
            /// </summary>
            public virtual void setRewindBase(elmevio.logic.intf.types.Pnt pOrNull) {
                this.outer.viewportMM.setRewind(elmevio.logic.intf.appliers.PntOption.create(pOrNull));
            }

            /// <summary>
            /// Moves the viewport vertically by px, kept within 0 and total minus amount. For
            /// example, with total 1000, amount 200, offset 700 and px 150, the new offset 850 is
            /// past 800, so Y is set to px2logpx(800). When the content fits (total minus amount is
            /// 0 or less), Y is reset to 0.
            /// </summary>
            public virtual void scrollVertical(int px) {
                elmevio.ui.compLib.types.Scroll vScroll = (elmevio.ui.compLib.types.Scroll) this.vScrollM.get();
                int newOffset = vScroll.getOffset() + px;
                if ((newOffset <= 0) || ((vScroll.getTotal() - vScroll.getAmount()) <= 0)) {
                    this.outer.viewportMM.setLogY(0);
                } else {
                    if (newOffset >= (vScroll.getTotal() - vScroll.getAmount())) {
                        this.outer.viewportMM.setLogY(
                            this.outer.px2logpx(vScroll.getTotal() - vScroll.getAmount()));
                    } else {
                        this.outer.viewportMM.setLogY(this.outer.px2logpx(newOffset));
                    }
                }
            }

            /// <summary>
            /// Auto-scroll settings from the view are applied by the logic layer.
            /// </summary>
            public virtual void setAutoScroll(elmevio.logic.intf.types.AutoScroll autoScroll) {
                this.logicMM.setAutoScroll(autoScroll);
            }

            private elmevio.logic.intf.types.Pnt tryGetRewindBase() {
                elmevio.logic.intf.appliers.ViewportDoc viewport = (elmevio.logic.intf.appliers.ViewportDoc) this.outer.viewportM.get();
                elmevio.logic.intf.types.Pnt local;
                if (viewport.isHidden()) {
                    local = null;
                } else if (viewport.isShown()) {
                    elmevio.logic.intf.types.Pnt rewind = viewport.asShown().tryGetRewind();
                    local = rewind;
                } else {
                    throw ocean.common.Err.errM(viewport);
                }

                return local;
            }

            /// <summary>
            /// A pixel step is passed to the continuous scroller, which calls back into
            /// scrollVertical through ViewScroller. This depends on the constructor having already
            /// created the scroller.
            /// </summary>
            public virtual void scrollVerticalContinuously(java.lang.Integer pxOrNull) {
                this.outer.continuousScroller.scrollVerticalContinuous(pxOrNull);
            }

            /// <summary>
            /// Reports where the context menu was closed so the logic layer can react to that
            /// point.
            /// </summary>
            public virtual void contextMenuClosed(elmevio.logic.intf.types.Pnt loc) {
                this.logicMM.contextMenuClosed(loc);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Runs the base ObjectImpl.clone step before the shallow copy, so the copy shares
            // every readonly reference (models, operations, view and panel) with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(
                this);
            object
                x1 =
                    base.MemberwiseClone();
            return x1;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            // Builds the text through ObjectImpl.jloToString and not from any of this object's
            // fields.
            string
                jloToString =
                    com.ms.vjsharp.lang.ObjectImpl.jloToString(
                        this);
            return jloToString;
        }

        /// <summary>
        /// The bordered grid panel that getHandle exposes. It owns the layout of the view,
        /// scrollbars and rulers.
        /// </summary>
        private readonly elmevio.ui.framework.Panel comp;
        /// <summary>
        /// Taken once from the view at construction and returned unchanged by getFocusTransfer.
        /// </summary>
        private readonly ocean.common.Proc focusTransfer;
        /// <summary>
        /// Horizontal scrolling, clamped vertical scrolling and rewind points are all set through
        /// this interface.
        /// </summary>
        private readonly elmevio.logic.intf.appliers.ViewportCmd.MMIntf viewportMM;
        private readonly ocean.models.Model viewportM;
        private readonly elmevio.logic.intf.appliers.AppCmd.MMIntf appMM;
        /// <summary>
        /// Shared by the vertical scrollbar listener and by the view's mouse, size and drag
        /// callbacks.
        /// </summary>
        private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        /// <summary>
        /// Shown when a drag cannot start because the selection check or the selection fetch
        /// failed.
        /// </summary>
        private readonly elmevio.ui.appLogic.dialogs.ErrorDialog dialog;
        private readonly elmevio.ui.appLogic.mgrs.operations.SimpleOperations simpleOperations;
        private readonly elmevio.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations;
        private readonly elmevio.ui.appLogic.mgrs.DocumentMgr docMgr;
    }
}

/*
 * Builds a three-cell status bar: database-connection text on the left, page information on the
 * right, and an operation label in the centre. It hands out a StatusBarOperation that other code
 * uses to drive these cells. Each operation or information instance takes its own id and records
 * its messages as entries in a shared StatusArray, guarded by a lock. The centre label shows the
 * entry just set; after an entry is finished it shows the last remaining entry, or nothing. Server
 * state is mapped to an index into five dictionary messages, and a listener colours the database
 * text dark red when it shows the retrieval-error message, and black otherwise.
 */
namespace elmevio.ui.appLogic.mgrs {
    using elmevio.logic.intf.appliers;
    using elmevio.odl.intf.types.server;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.comps.types;
    using elmevio.ui.appLogic.intf;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.appLogic.mgrs.types;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.lang;
    using ocean.common;
    using ocean.models;
    using Rect = elmevio.ui.framework.types.Rect;

    public class AppStatusBar {
        private const int STATUS_FONT_SIZE = 12;
        private const int SEPARATOR_WIDTH = 3;
        /// <summary>
        /// The cell widths include the border; mkPlainLayoutOpt subtracts the border overhead
        /// before sizing the label.
        /// </summary>
        private const int DB_STATUS_WIDTH = 232;
        private const int PAGE_INFO_WIDTH = 90;

        private readonly CompsFactory cFactory;
        private readonly CompHandle compHandle;

        private readonly SimpleModel operInfo;
        private SimpleModel pageInfo;

        private SimpleModel dbInfoClr;
        private DictionaryOptionM dbInfo;

        /// <summary>
        /// Holds one entry per operation id in insertion order. add, put and remove return the new
        /// array, so every change reassigns the field.
        /// </summary>
        private StatusArray statusArray;
        /// <summary>
        /// Guards statusArray in doSetOperationInfo and doSetOperationDone. The same monitor is
        /// handed to the ProcQueue that runs the colour listener.
        /// </summary>
        private readonly Monitor @lock = new Monitor();
        /// <summary>
        /// Next id to hand out; getNewId post-increments it, so the first instance gets 0 and the
        /// next gets 1.
        /// </summary>
        private int curId = 0;

        private readonly Dictionary dictionary;

        private readonly MultiDisposer disposer = new MultiDisposer();

        public AppStatusBar(
                ParentComp pc,
                Proc focusTransfer,
                CompsFactory cFactory,
                Dictionary dictionary
        ) {
            this.cFactory = cFactory;
            this.statusArray = StatusArray.EMPTY;
            this.pageInfo = new SimpleModel("");
            this.operInfo = new SimpleModel(InfoLabelData.create("", false));
            // The order of these messages matches the indices returned by formatDBStatusSuffix: 0
            // offline normal, 1 retrieval error, 2 retrieving, 3 online, 4 no data source.
            // Reordering this array would show the wrong text.
            this.dbInfo = new DictionaryOptionM(new Model[] {
                        dictionary.getOddlOffline(),
                        dictionary.getRetrieveOddlError(),
                        dictionary.getRetrievingOddl(),
                        dictionary.getRetrieveOddlSuccess(),
                        dictionary.getOddlNoDataSource(),
                });
            // Starts with the error colour, but the proc.run() call below recomputes it from the
            // current message straight away.
            this.dbInfoClr = new SimpleModel(mkColor(true));
            this.compHandle = createStatusBar(pc, focusTransfer, cFactory, dictionary);
            this.dictionary = dictionary;

            // The colour listener is registered through a lock-bound queue. Its registration goes
            // into the disposer, so dispose() detaches it. It is also run once so the colour
            // matches the message before any change arrives.
            var queueProc = new ProcQueue(@lock);
            Proc proc = UpdateColorProc();
            disposer.add(dbInfo.addListener(queueProc, proc));
            proc.run();
        }

        private Proc UpdateColorProc() {
            return new UpdateColor(this);
        }

        private CompHandle createStatusBar(
                ParentComp pc,
                Proc focusTransfer,
                CompsFactory cFactory,
                Dictionary dictionary
        ) {
            PanelBorder pb = mkBorder(3, 4, 5, 5);
            Layout layout = new GridLayout(3, 0);

            Insets insets = Insets.create(0, 0, SEPARATOR_WIDTH, 2);
            Panel panel = FrameworkCreator.createPanelWithInsets(insets, layout);

            // The database cell gets fixed bounds 15 pixels high, 232 wide minus its border
            // overhead.
            ImmOption immDbStatus = mkPlainLayoutOpt(DB_STATUS_WIDTH, pb);

            ocean.models.Model text = new ConstModel(Color.createTransparent());
            // The label takes its text colour from dbInfoClr, so each UpdateColor run recolours
            // it.
            CompHandle dbInfoHandle = cFactory.createRichTextLabel(-1, dbInfoClr.getModel(), text, false,
                                                                   dbInfo, 1, false
            );

            addToPanel(
                    panel, pb, dbInfoHandle, new PlainLayout(), immDbStatus,
                    GridLocation.createLeft()
            );

            ImmOption immPageInfo = mkPlainLayoutOpt(PAGE_INFO_WIDTH, pb);

            addToPanel(panel, pb, this.pageInfo.getModel(), new PlainLayout(), immPageInfo,
                       GridLocation.createRight()
            );

            ImmOption immOperInfo = GridLayout.createLocation(GridLocation.createCenter());

            CompHandle operInfoHandle = InfoLabel.create(
                    pc, operInfo.getModel(), 400,
                    focusTransfer,
                    cFactory, dictionary
            );

            // The centre cell gets a thinner border, 1/2/1/2, and is laid out with a GridLayout
            // instead of the fixed-bounds PlainLayout used for the side cells.
            addToPanel(
                    panel, mkBorder(1, 2, 1, 2), operInfoHandle,
                    new GridLayout(), immOperInfo, GridLocation.createCenter()
            );

            CompHandle handle = panel.getHandle();
            return handle;
        }

        private static PanelBorder mkBorder(
                int top,
                int bottom,
                int left,
                int right
        ) {
            PanelBorder pb = PanelBorder.createValue(BorderValue.create(
                    BorderType.createLoweredEtched(),
                    Insets.create(top, bottom, left, right),
                    Insets.create(2, 1, 2, 1)
            ));
            return pb;
        }

        private static ImmOption mkPlainLayoutOpt(
                int width, PanelBorder pb
        ) {
            // Example: if countHorizontalOverhead returns 14 for the border, a 90-wide page cell
            // gets a label of width 76 at origin 0,0.
            ImmOption immOption = PlainLayout.createBounds(Rect.create(0, 0, width - PanelBorderHelper.countHorizontalOverhead(pb), 15));
            return immOption;
        }

        /// <summary>
        /// Wraps a plain model in a text label and places it like any other handle.
        /// </summary>
        private void addToPanel(
                Panel panel,
                PanelBorder pb,
                ocean.models.Model model,
                Layout layout,
                ImmOption layoutOpt,
                GridLocation grid
        ) {
            addToPanel(panel, pb, cFactory.createTextLabel(model), layout, layoutOpt,
                       grid
            );
        }

        /// <summary>
        /// Each cell is its own bordered sub-panel holding one component, and that sub-panel is
        /// placed at the given grid location.
        /// </summary>
        private void addToPanel(Panel panel, PanelBorder pb, CompHandle handle, Layout layout, ImmOption layoutOpt, GridLocation grid) {
            Panel subPanel = FrameworkCreator.createPanelWithBorder(pb, layout);
            subPanel.add(handle, layoutOpt);

            ImmOption immOption = GridLayout.createLocation(grid);
            panel.add(subPanel.getHandle(), immOption);
        }

        public CompHandle getHandle() {
            return compHandle;
        }

        /// <summary>
        /// Detaches the listener before disposing the component tree.
        /// </summary>
        public void dispose() {
            this.disposer.dispose();
            this.compHandle.dispose();
        }

        public virtual StatusBarOperation getStatusBarOperation() {
            return new StatusBarOperationImpl(this);
        }

        private int getNewId() {
            int result = this.curId++;
            return result;
        }

        /// <summary>
        /// Updates the entry in place when the id is already present, otherwise appends it. Either
        /// way the label shows this message, even when it is not the last entry. Example: ids 0 and
        /// 1 exist and 0 is updated; the label shows 0's text while 1 stays last.
        /// </summary>
        private void doSetOperationInfo(string info, int id, bool error) {
            lock (@lock) {
                int idx = getOpIdx(id);
                if (idx == -1) {
                    statusArray = statusArray.add(StatusEntry.create(id, info, error));
                } else {
                    statusArray = statusArray.put(idx, StatusEntry.create(id, info, error));
                }
                setOperInfo(StatusEntry.create(id, info, error));
            }
        }

        private int getOpIdx(int id) {
            int size = statusArray.size();
            for (int i = 0; i < size; ++i) {
                if (statusArray.get(i).getId() == id) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// An unknown id removes nothing but still refreshes the label. The label then shows the
        /// last entry in the array, which is the most recently appended one, not the most recently
        /// updated. Example: with entries 0 and 1, finishing 1 shows 0; finishing both shows empty
        /// text.
        /// </summary>
        private void doSetOperationDone(int id) {
            lock (@lock) {
                int idx = getOpIdx(id);
                if (idx != -1) {
                    statusArray = statusArray.remove(idx);
                }

                StatusEntry statusOrNull = tryGetSomeStatus();
                setOperInfo(statusOrNull);
            }
        }

        private void setOperInfo(StatusEntry statusOrNull) {
            if (statusOrNull == null) {
                operInfo.set(InfoLabelData.create("", false));
            } else {
                operInfo.set(InfoLabelData.create(statusOrNull.getStatus(), statusOrNull.getError()));
            }
        }

        /// <summary>
        /// Returns the last entry, or null when the array is empty.
        /// </summary>
        private StatusEntry tryGetSomeStatus() {
            int size = statusArray.size();
            StatusEntry result;
            if (size > 0) {
                result = statusArray.get(size - 1);
            } else {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Dark red, RGB 166,0,0, for errors; black otherwise.
        /// </summary>
        private static Color mkColor(bool error) {
            if (error) {
                return Color.createColor(RGB.create(166, 0, 0));
            }
            return Color.createColor(RGB.create(0, 0, 0));
        }

        private void setDBConnectState(int infoI) {
            dbInfo.setOption(infoI);
        }

        private static int formatDBStatusSuffix(
                ServerState serverState,
                Dictionary dictionary
        ) {
            int result = formatDBStatusSuffix(serverState.getServer(), serverState.getOddlState(),
                                              dictionary
            );
            return result;
        }

        /// <summary>
        /// Offline states map to 0 to 2 by sub-state, online to 3 and no data source to 4. Any
        /// other state raises an error instead of choosing a message.
        /// </summary>
        private static int formatDBStatusSuffix(
                Server server,
                ODDLState oddl,
                Dictionary dictionary
        ) {
            int result;
            if (oddl.isOffline()) {
                OfflineState offlineState = oddl.asOffline();
                if (offlineState.isNormal()) {
                    result = 0;
                } else if (offlineState.isError()) {
                    result = 1;
                } else if (offlineState.isRetrieving()) {
                    result = 2;
                } else {
                    throw Err.errM(offlineState);
                }
            } else if (oddl.isOnline()) {
                result = 3;
            } else if (oddl.isNoDataSource()) {
                result = 4;
            } else {
                throw Err.err();
            }
            return result;
        }

        public class UpdateColor : Proc {
            private AppStatusBar owner;

            public UpdateColor(AppStatusBar owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Decides the colour by comparing the displayed text with the retrieval-error message,
            /// so only that one message shows red.
            /// </summary>
            public virtual void run() {
                string curDbInfo = (string) owner.dbInfo.get();
                string errorValue = (string) owner.dictionary.getRetrieveOddlError().get();
                if (curDbInfo.Equals(errorValue)) {
                    owner.dbInfoClr.set(mkColor(true));
                } else {
                    owner.dbInfoClr.set(mkColor(false));
                }
            }
        }

        public class StatusBarOperationImpl : StatusBarOperation {
            private AppStatusBar owner;

            public StatusBarOperationImpl(AppStatusBar owner) {
                this.owner = owner;
            }

            /// <summary>
            /// Each new instance draws a fresh id when it is constructed, so its messages never
            /// overwrite another instance's entry.
            /// </summary>
            public virtual StatusBarInformationInstance getNewInfoInstance() {
                StatusBarInformationInstance result = new InfoInstance(this);
                return result;
            }

            public virtual StatusBarOperationInstance getNewInstance() {
                StatusBarOperationInstance result = new OperationInstance(this);
                return result;
            }

            /// <summary>
            /// Converts the server state to a message index and selects that message; the colour
            /// listener then reacts to the change.
            /// </summary>
            public virtual void setServerState(ServerState serverState) {
                owner.setDBConnectState(formatDBStatusSuffix(serverState,
                                                             owner.dictionary
                ));
            }

            public virtual void setPageInfo(string info) {
                owner.pageInfo.set(info);
            }

            public class InfoInstance : StatusBarInformationInstance {
                private readonly int id;
                private StatusBarOperationImpl parent;

                public InfoInstance(StatusBarOperationImpl parent) {
                    this.parent = parent;
                    id = parent.owner.getNewId();
                }

                /// <summary>
                /// Information instances mark their entries as errors, while operation instances
                /// below pass false.
                /// </summary>
                public virtual void showError(string error) {
                    parent.owner.doSetOperationInfo(error, id, true);
                }

                /// <summary>
                /// Clearing an information instance removes its entry exactly as finishing an
                /// operation does.
                /// </summary>
                public virtual void showNone() {
                    parent.owner.doSetOperationDone(id);
                }
            }

            public class OperationInstance : StatusBarOperationInstance {
                private readonly int id;
                private StatusBarOperationImpl parent;

                public OperationInstance(StatusBarOperationImpl parent) {
                    this.parent = parent;
                    id = parent.owner.getNewId();
                }

                public virtual void setOperationInfo(string info) {
                    parent.owner.doSetOperationInfo(info, id, false);
                }

                public virtual void setOperationDone() {
                    parent.owner.doSetOperationDone(id);
                }
            }
        }
    }
}

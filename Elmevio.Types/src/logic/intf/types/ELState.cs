/*
 * Holds one large state snapshot as an immutable record of twenty-four fields. The fields cover
 * the rendered document, styles, caret, drag and autoscroll state, undo queue, two clipboards,
 * options and dictionaries. Instances come from the static create method or from the set methods,
 * each of which checks its reference argument for null and returns a new ELState sharing every
 * other field reference with the receiver. Equality compares field by field through each field
 * type's eq, with StringImpl.equals for the user id. The hash code XORs every field with a
 * per-field offset and is cached after first use, which works because the fields never change once
 * assigned.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;

namespace elmevio.logic.intf.types
{
    /**
     *  @genclass
     *  @verbatim
     *    type ELState [immutable] = (!
     *      view             RenderDoc,
     *      style            ELStyle,
     *      bdStyle          BdStyle,
     *      visiblePages     int,
     *      renderState      RenderState,
     *      caretState       CaretState,
     *      needUpdate       boolean,
     *      state            ReportState,
     *      reportLState     ReportLState,
     *      data             LimitedTreeData,
     *      walk             WalkState,
     *      drag             DragState,
     *      autoscroll       AutoScroll,
     *      executeRemote    boolean,
     *      userId           String,
     *      draggedContent   RSClipboard,
     *      options          ELOptions,
     *      mouseCursor      MouseCursor,
     *      undo             UndoQueue,
     *      clipboard        RSClipboard,
     *      actionsEnabled   ActionsEnabled,
     *      contextMenuState ContextMenuInternalState,
     *      simpleDict       SimpleDataDict,
     *      queryArgsToUpdate ArgNamesDict
     *    !)
     *  @end verbatim
     */
    public class ELState : ImmObject
    {
        #region **** Constructors ****************************************

        /// <summary>
        /// Public entry point for building a state: it validates the arguments, then passes them
        /// unchanged to the private constructor in the same order. The parameter order must match
        /// the constructor exactly, because some parameters share a type (draggedContent and
        /// clipboard are both RSClipboard, needUpdate and executeRemote are both bool), and a swap
        /// between them would still compile.
        /// </summary>
        public static ELState create(elmevio.renderschema.RenderDoc view, ELStyle style, BdStyle bdStyle, int visiblePages, RenderState renderState, CaretState caretState, bool needUpdate, ReportState state, ReportLState reportLState, elmevio.odl.intf.types.datatypes.LimitedTreeData data, WalkState walk, DragState drag, AutoScroll autoscroll, bool executeRemote, string userId, elmevio.reportschema.clipboard.RSClipboard draggedContent, ELOptions options, MouseCursor mouseCursor, UndoQueue undo, elmevio.reportschema.clipboard.RSClipboard clipboard, ActionsEnabled actionsEnabled, ContextMenuInternalState contextMenuState, elmevio.reportschema.SimpleDataDict simpleDict, ArgNamesDict queryArgsToUpdate)
        {
            // Each reference-typed argument is checked for null in parameter order, before the
            // constructor runs.
            SchemaException.ensure(view != null);
            SchemaException.ensure(style != null);
            SchemaException.ensure(bdStyle != null);
            // The int visiblePages cannot be null, so its check is ensure(true), which holds in
            // every case; any int, including zero or a negative count, is accepted.
            SchemaException.ensure(true);
            SchemaException.ensure(renderState != null);
            SchemaException.ensure(caretState != null);
            // The bool needUpdate gets the same always-true check, since a bool has no null state.
            SchemaException.ensure(true);
            SchemaException.ensure(state != null);
            SchemaException.ensure(reportLState != null);
            SchemaException.ensure(data != null);
            SchemaException.ensure(walk != null);
            SchemaException.ensure(drag != null);
            SchemaException.ensure(autoscroll != null);
            // executeRemote, also a bool, gets the always-true check as well.
            SchemaException.ensure(true);
            // Only the nullness of userId is checked here; no length or format rule applies.
            SchemaException.ensure(userId != null);
            SchemaException.ensure(draggedContent != null);
            SchemaException.ensure(options != null);
            SchemaException.ensure(mouseCursor != null);
            SchemaException.ensure(undo != null);
            SchemaException.ensure(clipboard != null);
            SchemaException.ensure(actionsEnabled != null);
            SchemaException.ensure(contextMenuState != null);
            SchemaException.ensure(simpleDict != null);
            SchemaException.ensure(queryArgsToUpdate != null);

            // The validated arguments go to the private constructor in declaration order, and the
            // new object's hash cache starts at 0.
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Seed value for GetHashCode. It is also stored in place of a zero result, so the cached
        /// hash is never zero once computed.
        /// </summary>
        private const int TYPE_HASH = -930735062;

        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed. This is the only field that is
        /// not readonly, and only GetHashCode writes it.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// Every component field is readonly, so an instance never changes after the constructor
        /// assigns it. A changed value is obtained only through the matching set method, which
        /// builds a new object.
        /// </summary>
        private readonly RenderDoc view;
        private readonly ELStyle style;
        private readonly BdStyle bdStyle;
        /// <summary>
        /// Plain int with no range rule enforced here. Equality compares it with ==, and
        /// GetHashCode adds it into the hash directly.
        /// </summary>
        private readonly int visiblePages;
        private readonly RenderState renderState;
        private readonly CaretState caretState;
        /// <summary>
        /// One of two bool fields. They are told apart in the hash by two different pairs of
        /// true/false constants.
        /// </summary>
        private readonly bool needUpdate;
        private readonly ReportState state;
        private readonly ReportLState reportLState;
        private readonly LimitedTreeData data;
        private readonly WalkState walk;
        private readonly DragState drag;
        private readonly AutoScroll autoscroll;
        private readonly bool executeRemote;
        private readonly string userId;
        /// <summary>
        /// Has the same type as clipboard. The two are kept apart only by their position in every
        /// constructor call and by the different offsets they get in GetHashCode.
        /// </summary>
        private readonly RSClipboard draggedContent;
        private readonly ELOptions options;
        private readonly MouseCursor mouseCursor;
        private readonly UndoQueue undo;
        private readonly RSClipboard clipboard;
        private readonly ActionsEnabled actionsEnabled;
        private readonly ContextMenuInternalState contextMenuState;
        private readonly SimpleDataDict simpleDict;
        private readonly ArgNamesDict queryArgsToUpdate;

        /// <summary>
        /// Private, so callers must go through create or a setter, which do the null checks. The
        /// constructor itself only assigns and validates nothing, so the non-null invariant that
        /// GetHashCode relies on is upheld by those callers.
        /// </summary>
        private ELState(RenderDoc view, ELStyle style, BdStyle bdStyle, int visiblePages, RenderState renderState, CaretState caretState, bool needUpdate, ReportState state, ReportLState reportLState, LimitedTreeData data, WalkState walk, DragState drag, AutoScroll autoscroll, bool executeRemote, string userId, RSClipboard draggedContent, ELOptions options, MouseCursor mouseCursor, UndoQueue undo, RSClipboard clipboard, ActionsEnabled actionsEnabled, ContextMenuInternalState contextMenuState, SimpleDataDict simpleDict, ArgNamesDict queryArgsToUpdate)
        {
            this.view = view;
            this.style = style;
            this.bdStyle = bdStyle;
            this.visiblePages = visiblePages;
            this.renderState = renderState;
            this.caretState = caretState;
            this.needUpdate = needUpdate;
            this.state = state;
            this.reportLState = reportLState;
            this.data = data;
            this.walk = walk;
            this.drag = drag;
            this.autoscroll = autoscroll;
            this.executeRemote = executeRemote;
            this.userId = userId;
            this.draggedContent = draggedContent;
            this.options = options;
            this.mouseCursor = mouseCursor;
            this.undo = undo;
            this.clipboard = clipboard;
            this.actionsEnabled = actionsEnabled;
            this.contextMenuState = contextMenuState;
            this.simpleDict = simpleDict;
            this.queryArgsToUpdate = queryArgsToUpdate;
        }

        #endregion

        #region **** Methods *********************************************

        /// <summary>
        /// The getters return the stored references directly. Because the fields are readonly,
        /// repeated calls return the same object, but whether that object can itself change depends
        /// on its own type.
        /// </summary>
        public virtual RenderDoc getView() { return this.view; }

        public virtual ELStyle getStyle() { return this.style; }

        public virtual BdStyle getBdStyle() { return this.bdStyle; }

        /// <summary>
        /// Returns the int as stored, with no range applied.
        /// </summary>
        public virtual int getVisiblePages() { return this.visiblePages; }

        public virtual RenderState getRenderState() { return this.renderState; }

        public virtual CaretState getCaretState() { return this.caretState; }

        public virtual bool getNeedUpdate() { return this.needUpdate; }

        public virtual ReportState getState() { return this.state; }

        public virtual ReportLState getReportLState() { return this.reportLState; }

        public virtual LimitedTreeData getData() { return this.data; }

        public virtual WalkState getWalk() { return this.walk; }

        public virtual DragState getDrag() { return this.drag; }

        public virtual AutoScroll getAutoscroll() { return this.autoscroll; }

        public virtual bool getExecuteRemote() { return this.executeRemote; }

        public virtual string getUserId() { return this.userId; }

        public virtual RSClipboard getDraggedContent() { return this.draggedContent; }

        public virtual ELOptions getOptions() { return this.options; }

        public virtual MouseCursor getMouseCursor() { return this.mouseCursor; }

        public virtual UndoQueue getUndo() { return this.undo; }

        public virtual RSClipboard getClipboard() { return this.clipboard; }

        public virtual ActionsEnabled getActionsEnabled() { return this.actionsEnabled; }

        public virtual ContextMenuInternalState getContextMenuState() { return this.contextMenuState; }

        public virtual SimpleDataDict getSimpleDict() { return this.simpleDict; }

        public virtual ArgNamesDict getQueryArgsToUpdate() { return this.queryArgsToUpdate; }

        /// <summary>
        /// Copy-with-change: returns a new ELState identical to this one except for view, and
        /// leaves this instance untouched. The new object starts with hash 0, so its hash is
        /// computed afresh on first use. Every setter below follows the same shape for its own
        /// field.
        /// </summary>
        public virtual ELState setView(RenderDoc view)
        {
            // Rejects a null view the same way create does, so the new object keeps the non-null
            // invariant.
            SchemaException.ensure(view != null);
            // Arguments are passed in constructor order with only view replaced. All other fields
            // are the receiver's references, shared between the two instances.
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setStyle(ELStyle style)
        {
            SchemaException.ensure(style != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setBdStyle(BdStyle bdStyle)
        {
            SchemaException.ensure(bdStyle != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Works like setView, but for the int page count; any int value is accepted.
        /// </summary>
        public virtual ELState setVisiblePages(int visiblePages)
        {
            // Always-true check for the value-typed argument, matching create.
            SchemaException.ensure(true);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setRenderState(RenderState renderState)
        {
            SchemaException.ensure(renderState != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setCaretState(CaretState caretState)
        {
            SchemaException.ensure(caretState != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Returns a new instance with the flag replaced. Passing the value the flag already has
        /// still allocates a new object, which is equal to the old one under eq.
        /// </summary>
        public virtual ELState setNeedUpdate(bool needUpdate)
        {
            SchemaException.ensure(true);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setState(ReportState state)
        {
            SchemaException.ensure(state != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setReportLState(ReportLState reportLState)
        {
            SchemaException.ensure(reportLState != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setData(LimitedTreeData data)
        {
            SchemaException.ensure(data != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setWalk(WalkState walk)
        {
            SchemaException.ensure(walk != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setDrag(DragState drag)
        {
            SchemaException.ensure(drag != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setAutoscroll(AutoScroll autoscroll)
        {
            SchemaException.ensure(autoscroll != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Replaces only executeRemote. The other bool, needUpdate, sits earlier in the argument
        /// list, and the two must not be swapped.
        /// </summary>
        public virtual ELState setExecuteRemote(bool executeRemote)
        {
            SchemaException.ensure(true);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Only the nullness of the new user id is checked.
        /// </summary>
        public virtual ELState setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Replaces draggedContent and keeps clipboard. The two RSClipboard values are
        /// distinguished only by their argument position.
        /// </summary>
        public virtual ELState setDraggedContent(RSClipboard draggedContent)
        {
            SchemaException.ensure(draggedContent != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setOptions(ELOptions options)
        {
            SchemaException.ensure(options != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setMouseCursor(MouseCursor mouseCursor)
        {
            SchemaException.ensure(mouseCursor != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setUndo(UndoQueue undo)
        {
            SchemaException.ensure(undo != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Replaces clipboard and keeps draggedContent, the mirror of setDraggedContent.
        /// </summary>
        public virtual ELState setClipboard(RSClipboard clipboard)
        {
            SchemaException.ensure(clipboard != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setActionsEnabled(ActionsEnabled actionsEnabled)
        {
            SchemaException.ensure(actionsEnabled != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setContextMenuState(ContextMenuInternalState contextMenuState)
        {
            SchemaException.ensure(contextMenuState != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        public virtual ELState setSimpleDict(SimpleDataDict simpleDict)
        {
            SchemaException.ensure(simpleDict != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Last field of the record, so its argument is the final constructor parameter.
        /// </summary>
        public virtual ELState setQueryArgsToUpdate(ArgNamesDict queryArgsToUpdate)
        {
            SchemaException.ensure(queryArgsToUpdate != null);
            return new ELState(view, style, bdStyle, visiblePages, renderState, caretState, needUpdate, state, reportLState, data, walk, drag, autoscroll, executeRemote, userId, draggedContent, options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, simpleDict, queryArgsToUpdate);
        }

        /// <summary>
        /// Overrides object equality. Anything that is not an ELState, including null, compares
        /// unequal; otherwise the typed eq does the field comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ELState && eq((ELState) obj);
        }

        /// <summary>
        /// Typed equality, used by Equals and available to callers that already hold an ELState.
        /// </summary>
        public virtual bool eq(ELState obj)
        {
            // A null argument is treated as unequal rather than raising an error.
            if (obj == null)
                return false;
            // Reference-identical states are equal without any field comparison.
            if (this == obj)
                return true;
            // Compares all twenty-four fields in declaration order, joined with && so evaluation
            // stops at the first field that differs. For example, two states that differ only in
            // caretState run six comparisons, fail on the sixth and skip the remaining eighteen.
            // Adding or removing a field means changing this chain, GetHashCode and ToString
            // together.
            return eqView(this, obj) && eqStyle(this, obj) && eqBdStyle(this, obj) && eqVisiblePages(this, obj) && eqRenderState(this, obj) && eqCaretState(this, obj) && eqNeedUpdate(this, obj) && eqState(this, obj) && eqReportLState(this, obj) && eqData(this, obj) && eqWalk(this, obj) && eqDrag(this, obj) && eqAutoscroll(this, obj) && eqExecuteRemote(this, obj) && eqUserId(this, obj) && eqDraggedContent(this, obj) && eqOptions(this, obj) && eqMouseCursor(this, obj) && eqUndo(this, obj) && eqClipboard(this, obj) && eqActionsEnabled(this, obj) && eqContextMenuState(this, obj) && eqSimpleDict(this, obj) && eqQueryArgsToUpdate(this, obj);
        }

        /// <summary>
        /// Pattern shared by every reference-typed field comparer: both null is equal, exactly one
        /// null is unequal, and otherwise the field type's own eq decides.
        /// </summary>
        private static bool eqView(ELState o1, ELState o2)
        {
            RenderDoc v1 = o1.getView();
            RenderDoc v2 = o2.getView();
            // The ternary keeps v1 from being dereferenced when it is null, and the v2 != null
            // test means eq is never handed null from here.
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqStyle(ELState o1, ELState o2)
        {
            ELStyle v1 = o1.getStyle();
            ELStyle v2 = o2.getStyle();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqBdStyle(ELState o1, ELState o2)
        {
            BdStyle v1 = o1.getBdStyle();
            BdStyle v2 = o2.getBdStyle();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Value-typed fields compare with == and need no null handling.
        /// </summary>
        private static bool eqVisiblePages(ELState o1, ELState o2)
        {
            int v1 = o1.getVisiblePages();
            int v2 = o2.getVisiblePages();
            // Two states whose visible page counts differ by any amount are unequal.
            return v1 == v2;
        }

        private static bool eqRenderState(ELState o1, ELState o2)
        {
            RenderState v1 = o1.getRenderState();
            RenderState v2 = o2.getRenderState();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqCaretState(ELState o1, ELState o2)
        {
            CaretState v1 = o1.getCaretState();
            CaretState v2 = o2.getCaretState();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqNeedUpdate(ELState o1, ELState o2)
        {
            bool v1 = o1.getNeedUpdate();
            bool v2 = o2.getNeedUpdate();
            return v1 == v2;
        }

        private static bool eqState(ELState o1, ELState o2)
        {
            ReportState v1 = o1.getState();
            ReportState v2 = o2.getState();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqReportLState(ELState o1, ELState o2)
        {
            ReportLState v1 = o1.getReportLState();
            ReportLState v2 = o2.getReportLState();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqData(ELState o1, ELState o2)
        {
            LimitedTreeData v1 = o1.getData();
            LimitedTreeData v2 = o2.getData();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqWalk(ELState o1, ELState o2)
        {
            WalkState v1 = o1.getWalk();
            WalkState v2 = o2.getWalk();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqDrag(ELState o1, ELState o2)
        {
            DragState v1 = o1.getDrag();
            DragState v2 = o2.getDrag();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqAutoscroll(ELState o1, ELState o2)
        {
            AutoScroll v1 = o1.getAutoscroll();
            AutoScroll v2 = o2.getAutoscroll();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqExecuteRemote(ELState o1, ELState o2)
        {
            bool v1 = o1.getExecuteRemote();
            bool v2 = o2.getExecuteRemote();
            return v1 == v2;
        }

        /// <summary>
        /// The user id is compared with StringImpl.equals, because string has no eq method.
        /// </summary>
        private static bool eqUserId(ELState o1, ELState o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Same null pattern as the other fields, with StringImpl.equals deciding when both ids
            // are present.
            return (v1 == null) ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
        }

        /// <summary>
        /// draggedContent and clipboard are compared separately, so two states that swap those two
        /// values are unequal.
        /// </summary>
        private static bool eqDraggedContent(ELState o1, ELState o2)
        {
            RSClipboard v1 = o1.getDraggedContent();
            RSClipboard v2 = o2.getDraggedContent();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqOptions(ELState o1, ELState o2)
        {
            ELOptions v1 = o1.getOptions();
            ELOptions v2 = o2.getOptions();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqMouseCursor(ELState o1, ELState o2)
        {
            MouseCursor v1 = o1.getMouseCursor();
            MouseCursor v2 = o2.getMouseCursor();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqUndo(ELState o1, ELState o2)
        {
            UndoQueue v1 = o1.getUndo();
            UndoQueue v2 = o2.getUndo();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// The clipboard comparison is independent of draggedContent, even though the two share a
        /// type.
        /// </summary>
        private static bool eqClipboard(ELState o1, ELState o2)
        {
            RSClipboard v1 = o1.getClipboard();
            RSClipboard v2 = o2.getClipboard();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqActionsEnabled(ELState o1, ELState o2)
        {
            ActionsEnabled v1 = o1.getActionsEnabled();
            ActionsEnabled v2 = o2.getActionsEnabled();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqContextMenuState(ELState o1, ELState o2)
        {
            ContextMenuInternalState v1 = o1.getContextMenuState();
            ContextMenuInternalState v2 = o2.getContextMenuState();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqSimpleDict(ELState o1, ELState o2)
        {
            SimpleDataDict v1 = o1.getSimpleDict();
            SimpleDataDict v2 = o2.getSimpleDict();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// The final term of the eq chain.
        /// </summary>
        private static bool eqQueryArgsToUpdate(ELState o1, ELState o2)
        {
            ArgNamesDict v1 = o1.getQueryArgsToUpdate();
            ArgNamesDict v2 = o2.getQueryArgsToUpdate();
            return (v1 == null) ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Builds debugging text of the form {view=..., style=..., ...}. Every field appears in
        /// declaration order as name=value, with ", " between fields.
        /// </summary>
        public override string ToString()
        {
            // A java.lang StringBuffer collects the pieces, and ToString at the end turns them
            // into the returned string.
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("view=");
            // The cast to object selects the append(Object) overload for reference-typed fields,
            // so each field's own text representation is appended.
            buffer.append((object) getView());
            buffer.append(", ");
            buffer.append("style=");
            buffer.append((object) getStyle());
            buffer.append(", ");
            buffer.append("bdStyle=");
            buffer.append((object) getBdStyle());
            buffer.append(", ");
            buffer.append("visiblePages=");
            // Ints and bools use their own append overloads without a cast; for example,
            // visiblePages 3 adds "visiblePages=3".
            buffer.append(getVisiblePages());
            buffer.append(", ");
            buffer.append("renderState=");
            buffer.append((object) getRenderState());
            buffer.append(", ");
            buffer.append("caretState=");
            buffer.append((object) getCaretState());
            buffer.append(", ");
            buffer.append("needUpdate=");
            // The bool flag is appended through the bool overload.
            buffer.append(getNeedUpdate());
            buffer.append(", ");
            buffer.append("state=");
            buffer.append((object) getState());
            buffer.append(", ");
            buffer.append("reportLState=");
            buffer.append((object) getReportLState());
            buffer.append(", ");
            buffer.append("data=");
            buffer.append((object) getData());
            buffer.append(", ");
            buffer.append("walk=");
            buffer.append((object) getWalk());
            buffer.append(", ");
            buffer.append("drag=");
            buffer.append((object) getDrag());
            buffer.append(", ");
            buffer.append("autoscroll=");
            buffer.append((object) getAutoscroll());
            buffer.append(", ");
            buffer.append("executeRemote=");
            buffer.append(getExecuteRemote());
            buffer.append(", ");
            buffer.append("userId=");
            // userId is a string and goes through the string overload without a cast.
            buffer.append(getUserId());
            buffer.append(", ");
            buffer.append("draggedContent=");
            buffer.append((object) getDraggedContent());
            buffer.append(", ");
            buffer.append("options=");
            buffer.append((object) getOptions());
            buffer.append(", ");
            buffer.append("mouseCursor=");
            buffer.append((object) getMouseCursor());
            buffer.append(", ");
            buffer.append("undo=");
            buffer.append((object) getUndo());
            buffer.append(", ");
            buffer.append("clipboard=");
            buffer.append((object) getClipboard());
            buffer.append(", ");
            buffer.append("actionsEnabled=");
            buffer.append((object) getActionsEnabled());
            buffer.append(", ");
            buffer.append("contextMenuState=");
            buffer.append((object) getContextMenuState());
            buffer.append(", ");
            buffer.append("simpleDict=");
            buffer.append((object) getSimpleDict());
            buffer.append(", ");
            buffer.append("queryArgsToUpdate=");
            // The last field has no separator after it, only the closing brace.
            buffer.append((object) getQueryArgsToUpdate());

            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Lazily computes and caches the hash. Starting from TYPE_HASH, each field's hash plus a
        /// field-specific offset is XORed into the running result. Because the offsets differ per
        /// field, the result depends on which field holds which value, not just on the set of
        /// values.
        /// </summary>
        public override int GetHashCode()
        {
            // Zero marks an empty cache. After the first computation hash holds a nonzero value,
            // so later calls skip this block and return the cached value.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Each field is dereferenced without a null test. This relies on create and every
                // setter rejecting null for all reference fields.
                result ^= view.GetHashCode() + -605579275;
                result ^= style.GetHashCode() + -1595512223;
                result ^= bdStyle.GetHashCode() + 1615485759;
                // The int is added directly. In C#'s default unchecked context the sum wraps on
                // overflow instead of throwing.
                result ^= visiblePages + 1315410882;
                result ^= renderState.GetHashCode() + -2142295733;
                result ^= caretState.GetHashCode() + 357779486;
                // Each bool contributes one of two fixed constants, so true and false change the
                // result differently.
                result ^= (needUpdate ? 920815183 : -920815184);
                result ^= state.GetHashCode() + -1595535039;
                result ^= reportLState.GetHashCode() + 1939525417;
                result ^= data.GetHashCode() + -606122758;
                result ^= walk.GetHashCode() + -605556967;
                result ^= drag.GetHashCode() + -606107004;
                result ^= autoscroll.GetHashCode() + -1576687988;
                // executeRemote uses its own pair of constants, distinct from needUpdate's, so the
                // two flags do not cancel each other out.
                result ^= (executeRemote ? -2134356789 : 2134356788);
                // The string hash comes from StringImpl.hashCode, matching the StringImpl.equals
                // used in eqUserId, so ids that compare equal hash alike.
                result ^= StringImpl.hashCode(userId) + 2134472598;
                // draggedContent and clipboard share a type but use different offsets, so swapping
                // their values generally changes the hash. For example, with A in clipboard and B
                // in draggedContent, exchanging them changes which offset is added to A's hash and
                // which to B's.
                result ^= draggedContent.GetHashCode() + -673654825;
                result ^= options.GetHashCode() + 641820494;
                result ^= mouseCursor.GetHashCode() + -126782197;
                result ^= undo.GetHashCode() + -605604300;
                // clipboard's offset is the other half of the pair that separates it from
                // draggedContent.
                result ^= clipboard.GetHashCode() + -836677050;
                result ^= actionsEnabled.GetHashCode() + 1254632660;
                result ^= contextMenuState.GetHashCode() + -376437037;
                result ^= simpleDict.GetHashCode() + 768453080;
                // For the hash to agree with eq, every field type's GetHashCode must return the
                // same value for any two values its eq treats as equal.
                result ^= queryArgsToUpdate.GetHashCode() + 69105849;

                // A zero result would look like an empty cache and be recomputed on every call, so
                // TYPE_HASH is stored in its place. For example, if the XOR chain happens to yield
                // 0, the stored and returned hash is TYPE_HASH.
                hash = result == 0 ? TYPE_HASH : result;
            }
            // Returns the cached value, which is nonzero once this method has run.
            return hash;
        }

        #endregion
    } // ELState
}

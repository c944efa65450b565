/*
 * Builds a labelled group of radio buttons that all read one shared getter model and write one
 * shared setter, with each entry optionally carrying a child component. `createMainPanel` puts the
 * label above the buttons and builds one proc queue locked on the group's monitor, which every
 * listener uses. For each entry, `getAction` pairs a `SelectProc`, which writes the entry's item,
 * with a `FilterModel` that reports whether the getter currently equals that item. Entries with a
 * child get a `ChildEnabledProc` listener that enables the child only while its button is
 * selected. Listener registrations collect in `disposer`, and `GroupHandle` disposes them and then
 * the main panel.
 */
using schema.runtime.datatypes;
using ocean.common;
using ocean.models;
using System.Data.OleDb;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.comps.types;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.comps
{
    public class NewRadioButtonGroup : Disposable
    {
        /// <summary>
        /// One option in the group: `item` is written to the setter when the option is chosen and
        /// compared with the getter's value to decide whether it is selected; `childOrNull` may be
        /// null.
        /// </summary>
        public class RadioButton
        {
            public readonly Model label;
            public readonly Model enabled;

            private SubComponent childOrNull;
            public readonly ImmObject item;

            public RadioButton(ImmObject item, Model label, Model enabled, SubComponent childOrNull)
            {
                this.item = item;
                this.label = label;
                this.enabled = enabled;
                this.childOrNull = childOrNull;
            }

            /// <summary>
            /// Returns null when the entry has no child; `createPanel` and `hasSubComponents`
            /// branch on that.
            /// </summary>
            public virtual SubComponent tryGetChild()
            {
                SubComponent result = this.childOrNull;
                return result;
            }
        }

        /// <summary>
        /// Handle returned by `create`; its component is the main panel's, and disposing it removes
        /// the listeners registered in `createPanel` before disposing the panel handle.
        /// </summary>
        private class GroupHandle : CompHandle
        {
            private readonly NewRadioButtonGroup group;

            public GroupHandle(NewRadioButtonGroup group)
            {
                this.group = group;
            }

            public virtual void dispose()
            {
                this.group.disposer.dispose();
                this.group.mainPanel.getHandle().dispose();
            }

            public virtual Comp getComp()
            {
                Comp result = this.group.mainPanel.getHandle().getComp();
                return result;
            }
        }

        /// <summary>
        /// Maps the entry's selected state to the child's enabled flag: none and false both pass
        /// FALSE, so the child is enabled only while its own button is selected; any other state
        /// throws.
        /// </summary>
        private class ChildEnabledProc : Proc
        {
            private readonly Model selectedModel;
            private readonly SubComponent child;

            public ChildEnabledProc(Model selectedModel, SubComponent child)
            {
                this.selectedModel = selectedModel;
                this.child = child;
            }

            public virtual void run()
            {
                BoolOption selected = (BoolOption)this.selectedModel.@get();
                if (selected.isNone())
                {
                    this.child.runSetter(java.lang.Boolean.FALSE);
                }
                else if (selected.isTrue())
                {
                    this.child.runSetter(java.lang.Boolean.TRUE);
                }
                else if (selected.isFalse())
                {
                    this.child.runSetter(java.lang.Boolean.FALSE);
                }
                else
                {
                    throw Err.errM(selected);
                }
            }
        }

        /// <summary>
        /// Choosing a button writes its item through the shared setter; each entry's `FilterModel`
        /// over the getter then recomputes, so selecting one option deselects the others.
        /// </summary>
        private class SelectProc : Proc
        {
            private readonly NewRadioButtonGroup group;
            private readonly NewRadioButtonGroup.RadioButton entry;

            public SelectProc(NewRadioButtonGroup group, NewRadioButtonGroup.RadioButton entry)
            {
                this.group = group;
                this.entry = entry;
            }

            public virtual void run()
            {
                this.group.setter.run(this.entry.item);
            }
        }

        /// <summary>
        /// Turns the getter's current value into a `BoolOption` using `item.Equals(o)`. With items
        /// A and B and the getter holding B, A's filter yields false and B's yields true.
        /// </summary>
        private class SelectedFilter : Filter
        {
            private readonly NewRadioButtonGroup.RadioButton entry;

            public SelectedFilter(NewRadioButtonGroup.RadioButton entry)
            {
                this.entry = entry;
            }

            public virtual object filter(object o)
            {
                object result = BoolOptionHelper.getOption(new java.lang.Boolean(this.entry.item.Equals(o)));
                return result;
            }
        }

        private ArgProc setter;
        private Model getter;
        private NewRadioButtonGroup.RadioButton[] entries;
        private CompsFactory cf;
        private Panel mainPanel;
        private MultiDisposer disposer;
        private Monitor @lock;
        /// <summary>
        /// Passes divider -1, so all entries are laid out in a single panel.
        /// </summary>
        public static CompHandle create(CompsFactory cFactory, Model label, Model getter, ArgProc setter, NewRadioButtonGroup.RadioButton[] entries)
        {
            NewRadioButtonGroup btn = new NewRadioButtonGroup(label, getter, setter, cFactory, entries, -1);
            CompHandle result = btn.getHandle();
            return result;
        }
        /// <summary>
        /// Fields are assigned before `createMainPanel` because building the panels reads
        /// `entries`, `cf`, `getter`, `setter` and `disposer`.
        /// </summary>
        private NewRadioButtonGroup(Model label, Model getter, ArgProc setter, CompsFactory cf, NewRadioButtonGroup.RadioButton[] entries, int divider)
        {
            this.@lock = new Monitor();
            this.setter = setter;
            this.getter = getter;
            this.cf = cf;
            this.entries = entries;
            this.disposer = new MultiDisposer();
            this.mainPanel = this.createMainPanel(label, divider);
        }
        private CompHandle getHandle()
        {
            CompHandle result = new GroupHandle(this);
            return result;
        }
        /// <summary>
        /// Lays out entries in the range beg to end, end exclusive. If any entry in the range has a
        /// child, the layout gets 2 instead of 1, and each entry then contributes components in
        /// pairs.
        /// </summary>
        private CompHandle createPanel(int beg, int end, ProcDispatcher procQueue)
        {
            bool hasSubComp = this.hasSubComponents(beg, end);
            UniLayout lay;
            if (hasSubComp)
            {
                lay = new UniLayout(2, 0);
            }
            else
            {
                lay = new UniLayout(1, 0);
            }
            Panel panel = FrameworkCreator.createPanel(lay);
            for (int i = beg; i < end; i++)
            {
                NewRadioButtonGroup.RadioButton entry = this.entries[i];
                // A null entry is rejected here rather than failing later on `tryGetChild`.
                Err.errN(entry);
                Action action = this.getAction(entry);
                CompHandle radiobutton = CompsHelper.createRadioButton(this.cf, action);
                SubComponent subComp = entry.tryGetChild();
                if (subComp != null)
                {
                    this.addComponents(panel, radiobutton, subComp);
                    Model o = action.selectedOrNull;
                    Err.errN(o);
                    Proc handler = new ChildEnabledProc(o, subComp);
                    // The registration goes into `disposer` so `dispose` can remove it; running
                    // the handler once sets the child's initial enabled state from the current
                    // selection.
                    this.disposer.add(o.addListener(procQueue, handler));
                    handler.run();
                }
                else
                {
                    CompsHelper.addToPanel(panel, radiobutton);
                    if (hasSubComp)
                    {
                        // An empty panel fills the slot a child would take, so a childless entry
                        // still adds two components and later entries stay paired.
                        CompsHelper.addToPanel(panel, FrameworkCreator.createPanel(new UniLayout(1, 0)).getHandle());
                    }
                }
            }
            CompHandle result = panel.getHandle();
            return result;
        }
        /// <summary>
        /// For left alignment the child follows the button directly. Otherwise four components are
        /// added: button, empty filler, then the child wrapped in an inset panel, then another
        /// filler, so the child sits in the pair after its button.
        /// </summary>
        private void addComponents(Panel mainPanel, CompHandle radiobutton, SubComponent subComp)
        {
            if (subComp.isAlignedLeft())
            {
                CompsHelper.addToPanel(mainPanel, radiobutton);
                CompsHelper.addToPanel(mainPanel, subComp.getHandle());
            }
            else
            {
                Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 12, 0), new UniLayout(0, 0));
                CompsHelper.addToPanel(panel, subComp.getHandle());
                CompsHelper.addToPanel(mainPanel, radiobutton);
                CompsHelper.addToPanel(mainPanel, FrameworkCreator.createPanel(new UniLayout(1, 0)).getHandle());
                CompsHelper.addToPanel(mainPanel, panel.getHandle());
                CompsHelper.addToPanel(mainPanel, FrameworkCreator.createPanel(new UniLayout(1, 0)).getHandle());
            }
        }
        /// <summary>
        /// The label is added first and the entries after it. A divider other than -1 splits
        /// entries into two panels, from 0 to divider and from divider to the end; with 5 entries
        /// and divider 2, they hold 2 and 3 entries.
        /// </summary>
        private Panel createMainPanel(Model label, int divider)
        {
            CachedProcQueue lockedProcQ = new CachedProcQueue(new ocean.common.ProcQueue(this.@lock));
            Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(0, 2));
            CompsHelper.addToPanel(mainPanel, CompsHelper.createTextLabel(this.cf, label));
            CompHandle content;
            if (divider != -1)
            {
                Panel columns = FrameworkCreator.createPanel(new UniLayout(2, 0));
                CompsHelper.addToPanel(columns, this.createPanel(0, divider, lockedProcQ));
                CompsHelper.addToPanel(columns, this.createPanel(divider, entries.Length, lockedProcQ));
                content = columns.getHandle();
            }
            else
            {
                content = this.createPanel(0, entries.Length, lockedProcQ);
            }
            CompsHelper.addToPanel(mainPanel, content);
            return mainPanel;
        }
        /// <summary>
        /// Converts through `ObjectImpl.toString` and rejects a null result.
        /// </summary>
        private static string getString(object o)
        {
            string result = ObjectImpl.toString(o);
            Err.errN(result);
            return result;
        }
        /// <summary>
        /// The action takes its label and enabled models from the entry, and its selected model
        /// from the getter filtered for this entry.
        /// </summary>
        private Action getAction(NewRadioButtonGroup.RadioButton entry)
        {
            Proc proc = new SelectProc(this, entry);
            Filter filter = new SelectedFilter(entry);
            Model selectedOrNull = new FilterModel(this.getter, filter);
            Action result = new Action(proc, ImageOption.createNone(), Shortcut.createNone(), entry.label, entry.enabled, selectedOrNull);
            return result;
        }
        /// <summary>
        /// Disposes only the listener registrations; the panel handle is disposed through
        /// `GroupHandle`.
        /// </summary>
        public virtual void dispose()
        {
            disposer.dispose();
        }
        /// <summary>
        /// Stops at the first entry with a child; an empty range returns false.
        /// </summary>
        private bool hasSubComponents(int beg, int end)
        {
            for (int i = beg; i < end; i++)
            {
                NewRadioButtonGroup.RadioButton radioButton = this.entries[i];
                Err.errN(radioButton);
                if (radioButton.tryGetChild() != null)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Component shown with a radio button, with a setter for its enabled state and an alignment
    /// that picks where `addComponents` places it.
    /// </summary>
    public class SubComponent
    {
        private class NoOpSetter : ArgProc
        {
            public virtual void run(object o)
            {
            }
        }

        private CompHandle handle;
        private ArgProc enabledSetter;
        private Align align;
        public SubComponent(CompHandle comp, ArgProc enabledSetterOrNull, Align align)
        {
            this.handle = comp;
            if (enabledSetterOrNull != null)
            {
                this.enabledSetter = enabledSetterOrNull;
            }
            else
            {
                // A null setter becomes a no-op, so `runSetter` can always be called from
                // `ChildEnabledProc`.
                this.enabledSetter = new NoOpSetter();
            }
            this.align = align;
        }
        public virtual void runSetter(java.lang.Boolean val)
        {
            this.enabledSetter.run(val);
        }
        /// <summary>
        /// LEFT gives true and BOTTOM gives false; any other alignment throws.
        /// </summary>
        public virtual bool isAlignedLeft()
        {
            Align align = this.align;
            bool result;
            if (align.isLEFT())
            {
                result = true;
            }
            else
            {
                if (align.isBOTTOM())
                {
                    result = false;
                }
                else
                {
                    throw Err.err();
                }
            }
            return result;
        }
        public virtual CompHandle getHandle()
        {
            CompHandle result = this.handle;
            return result;
        }
    }
}

/*
 * Hosts toolbars in a flow-laid panel and shows or hides each one at its index according to a
 * visibility model. Each `add` creates a `BarHandle` whose `VisibleProc` runs once and then on
 * every change of the visibility model, through a proc queue locked on the panel's monitor. That
 * proc calls `show` or `hide`, which keep the `disposers` map keyed by index in step with what is
 * in the base panel. The `Action` returned by `add` toggles visibility and reflects it as its
 * selected state. `dispose` releases every bar's handle and listener.
 */
using schema.runtime.datatypes;
using ocean.common;
using ocean.models;
using System.Data.OleDb;
using java.lang;
using java.util;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.comps
{
    public class ToolbarPanel
    {
        /// <summary>
        /// Guards `basePanel`, `disposers` and `handlers`, and is also the monitor behind every
        /// bar's listener queue.
        /// </summary>
        private Monitor @lock;
        private Panel basePanel;
        /// <summary>
        /// Maps a boxed bar index to the `Disposable` returned by `basePanel.add`; a key is present
        /// exactly while a bar at that index is added.
        /// </summary>
        private HashMap disposers;
        /// <summary>
        /// Every `BarHandle` created by `add`, kept so `dispose` can release them.
        /// </summary>
        private ArrayList handlers;

        private class BarHandle
        {
            /// <summary>
            /// True shows the bar at its index, false hides it, none throws with a message, and any
            /// other value throws.
            /// </summary>
            private class VisibleProc : Proc
            {
                private readonly ToolbarPanel.BarHandle bar;

                public VisibleProc(ToolbarPanel.BarHandle bar)
                {
                    this.bar = bar;
                }

                public virtual void run()
                {
                    BoolOption value = (BoolOption)this.bar.visM.@get();
                    if (value.isTrue())
                    {
                        // The panel receives a wrapper made by `createHandleWithoutDisposer`
                        // rather than `bar.handle` itself; `bar.handle` is disposed in
                        // `ToolbarPanel.dispose`.
                        CompHandle handle = CompHandleHelper.createHandleWithoutDisposer(this.bar.handle);
                        this.bar.parent.show(this.bar.ix, handle);
                    }
                    else if (value.isFalse())
                    {
                        this.bar.parent.hide(this.bar.ix);
                    }
                    else
                    {
                        if (value.isNone())
                        {
                            throw Err.err("visible must be specified");
                        }
                        throw Err.err();
                    }
                }
            }

            private class ToggleVisibleProc : Proc
            {
                private readonly ToolbarPanel.BarHandle bar;

                public ToggleVisibleProc(ToolbarPanel.BarHandle bar)
                {
                    this.bar = bar;
                }

                public virtual void run()
                {
                    this.bar.changeVisible();
                }
            }

            private ToolbarPanel parent;
            private ToolbarPanel owner;
            /// <summary>
            /// Boxed so it can key `disposers`. Two bars with the same index share a slot: if index
            /// 3 is already shown, `show` for another bar at 3 returns without adding it.
            /// </summary>
            public readonly Integer ix;
            public readonly CompHandle handle;
            public readonly Model labelM;
            public readonly Model visM;
            public readonly ArgProc visSetter;
            public readonly Disposable disp;

            /// <summary>
            /// The visibility model is owned here and starts false, so the bar begins hidden.
            /// </summary>
            public BarHandle(ToolbarPanel owner, ToolbarPanel parent, int ix, Model labelM, CompHandle handle)
            {
                this.owner = owner;
                this.parent = parent;
                this.ix = new Integer(ix);
                this.labelM = labelM;
                SimpleModel show1Model = new SimpleModel(BoolOption.createFalse());
                this.visM = show1Model.getModel();
                this.visSetter = show1Model.getSetter();
                this.handle = handle;
                CachedProcQueue lockedProcQ = new CachedProcQueue(new ocean.common.ProcQueue(owner.@lock));
                Proc visibleProc = this.showVisibleProc();
                // Running the proc before registering applies the starting state; with false it
                // calls `hide`, which returns at once because the index has no key yet.
                visibleProc.run();
                this.disp = this.visM.addListener(lockedProcQ, visibleProc);
            }
            /// <summary>
            /// The caller supplies the visibility model and setter; the model's current value must
            /// be true or false, or the immediate run throws.
            /// </summary>
            public BarHandle(ToolbarPanel owner, ToolbarPanel parent, int ix, Model labelM, CompHandle handle, Model visM, ArgProc visSetter)
            {
                this.owner = owner;
                this.parent = parent;
                this.ix = new Integer(ix);
                this.labelM = labelM;
                this.visM = visM;
                this.visSetter = visSetter;
                this.handle = handle;
                CachedProcQueue lockedProcQ = new CachedProcQueue(new ocean.common.ProcQueue(owner.@lock));
                Proc visibleProc = this.showVisibleProc();
                visibleProc.run();
                this.disp = this.visM.addListener(lockedProcQ, visibleProc);
            }
            private Proc showVisibleProc()
            {
                Proc result = new VisibleProc(this);
                return result;
            }
            /// <summary>
            /// Only writes the flipped value through `visSetter`; the registered `VisibleProc` then
            /// shows or hides the bar.
            /// </summary>
            public virtual void changeVisible()
            {
                BoolOption value = (BoolOption)this.visM.@get();
                if (value.isTrue())
                {
                    this.visSetter.run(BoolOption.createFalse());
                }
                else
                {
                    if (value.isFalse())
                    {
                        this.visSetter.run(BoolOption.createTrue());
                    }
                    else
                    {
                        if (value.isNone())
                        {
                            throw Err.err("visible must be specified");
                        }
                        else
                        {
                            throw Err.err();
                        }
                    }
                }
            }
            /// <summary>
            /// The action is always enabled and uses `visM` as its selected model, so its checked
            /// state follows the bar's visibility.
            /// </summary>
            public virtual Action getAction()
            {
                Proc proc = new ToggleVisibleProc(this);
                Model enabled = new ConstModel(java.lang.Boolean.TRUE);
                Action result = new Action(proc, ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, visM);
                return result;
            }
        }

        public ToolbarPanel()
        {
            this.@lock = new Monitor();
            // `show` passes each bar's index to `FlowLayout.createPosition` to place it.
            this.basePanel = FrameworkCreator.createPanel(new FlowLayout(1, 1));
            this.disposers = new HashMap();
            this.handlers = new ArrayList();
        }
        public virtual CompHandle getHandle()
        {
            lock (@lock)
            {
                return this.basePanel.getHandle();
            }
        }
        public virtual void dispose()
        {
            lock (@lock)
            {
                // Each bar's handle and visibility listener are disposed, and the list is cleared.
                for (int i = 0; i < this.handlers.size(); i++)
                {
                    ToolbarPanel.BarHandle bhd = (ToolbarPanel.BarHandle)this.handlers.get(i);
                    bhd.handle.dispose();
                    bhd.disp.dispose();
                }
                this.handlers.clear();
            }
        }
        public virtual Action add(int ix, Model labelM, bool show, CompHandle handle)
        {
            lock (@lock)
            {
                ToolbarPanel.BarHandle bhd = new ToolbarPanel.BarHandle(this, this, ix, labelM, handle);
                this.handlers.add(bhd);
                return bhd.getAction();
            }
        }
        public virtual Action add(int ix, Model labelM, CompHandle handle, Model visM, ArgProc visSetter)
        {
            lock (@lock)
            {
                ToolbarPanel.BarHandle bhd = new ToolbarPanel.BarHandle(this, this, ix, labelM, handle, visM, visSetter);
                this.handlers.add(bhd);
                return bhd.getAction();
            }
        }
        /// <summary>
        /// Does nothing if the index is already shown, so repeated true notifications add the bar
        /// only once.
        /// </summary>
        private void show(Integer ix, CompHandle handle)
        {
            lock (@lock)
            {
                if (this.disposers.containsKey(ix))
                {
                    return;
                }
                Disposable disp = this.basePanel.add(handle, FlowLayout.createPosition(ix.intValue()));
                this.disposers.put(ix, disp);
            }
        }
        /// <summary>
        /// Does nothing if the index is not shown; otherwise it removes the entry and disposes what
        /// `basePanel.add` returned.
        /// </summary>
        private void hide(Integer ix)
        {
            lock (@lock)
            {
                if (!this.disposers.containsKey(ix))
                {
                    return;
                }
                Disposable disp = (Disposable)this.disposers.remove(ix);
                disp.dispose();
            }
        }
    }
}

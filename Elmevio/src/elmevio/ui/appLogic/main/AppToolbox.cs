/*
 * Collects tabs through addTab, then createHandle puts them all into one top-aligned tab control,
 * centers it in a new inset panel and returns that panel's handle. Both public methods hold the
 * same monitor, so each tab is either fully in the list or absent when createHandle copies it. At
 * least one tab must be added before createHandle is called, because it reads the first entry.
 */
using java.lang;
namespace elmevio.ui.appLogic.main {
    using System;
    using ocean.common;
    using ocean.@base;
    using elmevio.ui.compLib.@base;
    using java.util;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.framework;
    using elmevio.ui.compLib.types;
    using elmevio.ui;
    using elmevio.ui.framework.types;
    public class AppToolbox {
        /// <summary>
        /// Guards items and is held by both addTab and createHandle.
        /// </summary>
        private readonly Monitor @lock;
        private readonly ArrayList items;
        private readonly CompsFactory cFactory;
        
        public AppToolbox(CompsFactory cFactory) {
            this.@lock = new Monitor();
            this.cFactory = cFactory;
            this.items = new ArrayList();
        }
        
        public virtual CompHandle createHandle() {
            lock(this.@lock) {
                // With no tabs added, ArrayList.get(0) throws IndexOutOfBoundsException here,
                // before any panel is built.
                Tab defaultTab = ((Tab)(this.items.get(0)));
                Err.errN(defaultTab);
                Insets insets = Insets.create(10, 0, 5, 2);
                Panel toolbox = FrameworkCreator.createPanelWithInsets(insets, new GridLayout(2, 0));
                // The control shows tabs in insertion order, so tabs added as A then B appear as
                // A, B.
                Tab[] tabs = getTabs(this.items);
                ArgProc selectedTabProc = this.getSelectedTabProc();
                CompHandle tabControl = this.cFactory.createTabControl(tabs, selectedTabProc, TabAlignment.createTop());
                addToPanel(toolbox, tabControl, GridLocation.createCenter());
                return toolbox.getHandle();
            }
        }
        
        /// <summary>
        /// Called only while createHandle holds the lock, so the list size cannot change between
        /// sizing the array and filling it.
        /// </summary>
        private static Tab[] getTabs(ArrayList items) {
            Tab[] tabs = new Tab[items.size()];
            
            for (int i = 0; (i < items.size()); i++) {
                tabs[i] = ((Tab)(items.get(i)));
            }
            return tabs;
        }
        
        private ArgProc getSelectedTabProc() {
            return new AppToolbox.SelectedTabProc(this);
        }
        
        /// <summary>
        /// Duplicate tabs are kept, and each copy becomes its own entry in the tab control.
        /// </summary>
        public virtual void addTab(Tab item) {
            lock(this.@lock) {
                Err.errN(item);
                this.items.add(item);
            }
        }
        
        /// <summary>
        /// Turns the grid location into layout constraints and returns the Disposable that
        /// Panel.add gives back.
        /// </summary>
        private static Disposable addToPanel(Panel panel, CompHandle handle, GridLocation location) {
            ImmOption constraints = GridLayout.createLocation(location);
            Disposable d = panel.add(handle, constraints);
            return d;
        }

        public class SelectedTabProc : ArgProc {
            private AppToolbox owner;
            public virtual void run(System.Object o) {
            }
            public SelectedTabProc(AppToolbox owner) {
                this.owner = owner;
                owner.GetType();
            }
        }
    }
}

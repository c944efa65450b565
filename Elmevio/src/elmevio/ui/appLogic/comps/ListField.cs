/*
 * Combines a caption label, a one-line text box and a list in one panel, and keeps the typed text
 * and the list selection in step. Typing stores the text in textSM, selects the first value whose
 * converted text matches it ignoring case, and then hands the text to typedValue, which does
 * nothing or selects a parsed integer within a range. In the other direction, a listener on the
 * selected value converts it back to text and writes it into textSM. That listener is dispatched
 * through a ProcQueue built on the lock, and its registration is kept in disposer so the handle
 * can remove it.
 */
using System;

using elmevio.ui.appLogic.comps;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.comps {
    /// 
    /// * {@link elmevio.ui.compLib.base.List} s textovym polem pro zadavani.
    ///
    public class ListField {
        private readonly Monitor @lock;
        private readonly ListAction action;
        private readonly Panel panel;
        private readonly MultiDisposer disposer;
        private readonly SimpleModel textSM;
        private readonly ArgProc typedValue;

        /// <summary>
        /// A single shared model instance, passed as the last argument of every text box this class
        /// creates.
        /// </summary>
        private static readonly Model TRUE_MODEL = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        /// <summary>
        /// When set, trySelectValue also passes the raw typed string to selectValue, not only
        /// matched list values.
        /// </summary>
        private readonly bool incremental;

        /// <summary>
        /// Convenience overload that shows 10 visible rows.
        /// </summary>
        public static CompHandle createListField(CompsFactory cFactory, Model @string, int width, ListAction action, Menu listMenuOrNull, bool incremental) {
            CompHandle handle = createListField(cFactory, @string, width, action, listMenuOrNull, incremental, 10);

            return handle;
        }

        /// <summary>
        /// Uses EmptyArgProc, so typed text can select only through the case-insensitive match in
        /// trySelectValue.
        /// </summary>
        public static CompHandle createListField(CompsFactory cFactory, Model @string, int width, ListAction action, Menu listMenuOrNull, bool incremental, int visibleRows) {
            ArgProc typedValue = new EmptyArgProc();
            CompHandle handle = new ListField(@string, width, action, cFactory, typedValue, listMenuOrNull, incremental, visibleRows).getHandle();

            return handle;
        }

        /// 
        /// * Vytvori komponentu ListField zadavajici hodnotu Integer.
        /// 
        public static CompHandle createNumericListFiled(CompsFactory cFactory, Model @string, ListAction action, int minValue, int maxValue, Menu listMenuOrNull) {
            CompHandle handle = createNumericListFiled(cFactory, @string, action, minValue, maxValue, listMenuOrNull, 10);

            return handle;
        }

        /// <summary>
        /// Numeric fields always use a list width of 30 and never pass incremental text through.
        /// </summary>
        public static CompHandle createNumericListFiled(CompsFactory cFactory, Model @string, ListAction action, int minValue, int maxValue, Menu listMenuOrNull, int visibleRows) {
            ArgProc typedValue = new NumericValueProc(maxValue, minValue, action);

            CompHandle handle = new ListField(@string, 30, action, cFactory, typedValue, listMenuOrNull, false, visibleRows).getHandle();

            return handle;
        }


        /// <summary>
        /// textSM is created before the edit box because the edit box reads textSM.getModel(); the
        /// panel's children are added as caption, edit box, then list.
        /// </summary>
        public ListField(Model name, int listWidth, ListAction action, CompsFactory cFactory, ArgProc typedValue, Menu listMenuOrNull, bool incremental, int visibleRows) {
            /*
             * * Zamek pro synchronizaci nastavovani textoveho pole s prochazenim listem (komponentou List).
             */
             @lock = new Monitor();

            this.action = action;
            panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 2));
            disposer = new MultiDisposer();
            textSM = new SimpleModel("");
            this.typedValue = typedValue;

            this.incremental = incremental;
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFactory, name));
            CompsHelper.addToPanel(panel, this.createEditBox(cFactory, textSM.getModel(), this.doTextChangedProc()));
            CompsHelper.addToPanel(panel, cFactory.createList(visibleRows, listWidth, action, listMenuOrNull));

            // Selection-change notifications are queued through a ProcQueue built on the same
            // lock.
            ProcDispatcher refrescher = new ProcQueue(@lock);
            Proc doSelectedChangedProc = this.doSelectedChangedProc();
            // Running the proc once fills the text box with the current selection before the
            // listener is registered.
            doSelectedChangedProc.run();
            // The registration goes into disposer so that ListFieldHandle.dispose removes it
            // again.
            disposer.add(action.selectedValue.addListener(refrescher, doSelectedChangedProc));
        }

        /// <summary>
        /// For example, if convertValue turns the values into "Red" and "Blue", typing "red"
        /// matches the first, so the original value object is passed to selectValue and the loop
        /// stops.
        /// </summary>
        private void trySelectValue(Object o) {
            foreach (Object value in (Object[])action.values.get()) {
                Err.errN(value);
                String fromValue = (String)action.convertValue.filter(value);
                String str = ((String)(o));
                if (fromValue.Equals(str, StringComparison.OrdinalIgnoreCase)) {
                    action.selectValue.run(value);
                    break;
                }

                if (incremental) {
                    action.selectValue.run(str);
                }
            }
        }

        private ArgProc doTextChangedProc() {
            ArgProc proc = new TextChangedProc(this);
            return proc;
        }

        private Proc doSelectedChangedProc() {
            Proc proc = new SelectedChangedProc(this);
            return proc;
        }

        public CompHandle getHandle() {
            CompHandle handle = new ListFieldHandle(this);
            return handle;
        }

        private CompHandle createEditBox(CompsFactory cFactory, Model getter, ArgProc setter) {
            CompHandle tb = cFactory.createTextBox(1, 5, getter, setter, TRUE_MODEL);
            return tb;
        }

        public class EmptyArgProc : ArgProc {
          public void run(Object o) {
          }
        }

        public class NumericValueProc : ArgProc {
          public readonly ListAction action;
          public readonly int maxValue;
          public readonly int minValue;
          public void run(Object o) {
            // For example, with min 1 and max 12, "7" selects the integer 7, while "13" and text
            // for which tryParseInt returns null select nothing.
            java.lang.Integer i = ValidatorHelper.tryParseInt((String)(o));
            if (i != null) {
              if (i.intValue() <= this.maxValue && i.intValue() >= this.minValue)
                this.action.selectValue.run(i);
            }
          }
          public NumericValueProc(int maxValue, int minValue, ListAction action) {
            this.maxValue = maxValue;
            this.minValue = minValue;
            this.action = action;
          }
        }

        public class TextChangedProc : ArgProc {
            private ListField listField;
            /// <summary>
            /// The order matters: the text model is updated first, then matching against list
            /// values, then the typed-value hook.
            /// </summary>
            public void run(Object o) {
              this.listField.textSM.set(o);
              this.listField.trySelectValue(o);
              this.listField.typedValue.run(o);
            }
            public TextChangedProc(ListField listField) {
              this.listField = listField;
            }
        }

        public class SelectedChangedProc : Proc {
            private ListField listField;
            /// <summary>
            /// The selected value goes through the same convertValue filter that trySelectValue
            /// uses for matching, so both directions compare the same text.
            /// </summary>
            public void run() {
              Object modelText = null;
              Object modelValue = this.listField.action.selectedValue.get();
              modelText = this.listField.action.convertValue.filter(modelValue);
              this.listField.textSM.set(modelText);
            }
            public SelectedChangedProc(ListField listField) {
              this.listField = listField;
            }
        }

        public class ListFieldHandle : CompHandle {
          private ListField listField;
          /// <summary>
          /// Disposes the panel's handle first, then every listener registration collected in
          /// disposer.
          /// </summary>
          public void dispose() {
            this.listField.panel.getHandle().dispose();
            this.listField.disposer.dispose();
          }
          /// <summary>
          /// The component exposed to callers is the panel holding the caption, text box and list.
          /// </summary>
          public Comp getComp() {
            Comp comp = this.listField.panel.getHandle().getComp();
            return comp;
          }
          public ListFieldHandle(ListField listField) {
            this.listField = listField;
          }
        }
    }
}

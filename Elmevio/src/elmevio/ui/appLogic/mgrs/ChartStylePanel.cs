/*
 * Builds a panel holding a labelled combo box that lists the available chart styles by name, and
 * applies the chosen style to the chart being edited. The combo's entries are ChartStylePtr
 * indexes, StyleNameFilter turns each into a display name, and StyleSelectedProc handles a choice.
 * A choice stores the pointer in the selection model and converts the style's ChartDesc to
 * ChartInputs. It then copies only the styling fields of those inputs onto the current value of
 * chartSM, and writes the style's legend position to legendSM.
 */
using System;
using ocean.common;
using ocean.models;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.lang;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.mgrs
{
    public class ChartStylePanel
    {

        private readonly CompsFactory cFactory;
        private readonly Model MODEL_TRUE;
        private readonly SimpleModel selectedChartStyleSM;
        private readonly SimpleModel chartSM;
        private readonly SimpleModel legendSM;
        private readonly ChartStyles chartStyles;
        private readonly Proc EMPTY_PROC;
        private readonly Dictionary dictionary;

        /// <summary>
        /// MODEL_TRUE is a constant true model handed to the combo's ListAction; EMPTY_PROC is the
        /// do-nothing procedure passed as the combo's second action.
        /// </summary>
        private ChartStylePanel(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SimpleModel chartStyle, SimpleModel chartSM, SimpleModel legendSM, ChartStyles chartStyles)
        {
            this.MODEL_TRUE = new ConstModel(java.lang.Boolean.TRUE);
            this.EMPTY_PROC = new EmptyProc();
            this.dictionary = dictionary;
            this.selectedChartStyleSM = chartStyle;
            this.cFactory = cFactory;
            this.chartSM = chartSM;
            this.legendSM = legendSM;
            this.chartStyles = chartStyles;
        }

        public static Panel createPanel(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SimpleModel chartStyle, SimpleModel chartSM, SimpleModel legendSM, ChartStyles chartStyles)
        {
            ChartStylePanel sp = new ChartStylePanel(pc, cFactory, dictionary, chartStyle, chartSM, legendSM, chartStyles);
            Panel p = sp.createMainPanel();

            return p;
        }

        /// <summary>
        /// Creates one pointer per style, from index 0 to size-1, so combo entry i stands for
        /// chartStyles.get(i); with no styles the combo list is empty.
        /// </summary>
        private Panel createMainPanel()
        {

            int size = chartStyles.size();
            ChartStylePtr[] ptrs = new ChartStylePtr[size];
            for (int i = 0; i < chartStyles.size(); i++)
            {
                ptrs[i] = ChartStylePtr.create(i);
            }

            ArgProc actionProc = new StyleSelectedProc(this);

            Filter valueFilter = new StyleNameFilter(this);

            ListAction comboAction = new ListAction(actionProc, MODEL_TRUE, selectedChartStyleSM.getModel(), new SimpleModel(ptrs).getModel(), valueFilter);

            Panel mainPanel = FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 5, 5));

            Panel stylesPanel = FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.UniLayout(1, 0, 5, 5));
            this.addToPanel(stylesPanel, cFactory.createTextLabel(dictionary.getChartStyle()));
            this.addToPanel(stylesPanel, cFactory.createComboBox(comboAction, EMPTY_PROC));
            this.addToPanel(mainPanel, stylesPanel.getHandle());

            return mainPanel;
        }

        private void addToPanel(Panel panel, CompHandle handle)
        {
            ImmOption immOption = ImmOption.createNone();
            panel.add(handle, immOption);
        }

        /// <summary>
        /// chartSM must hold ChartInputs, or the cast fails. The full inputs built from desc serve
        /// only as a source of style fields, and the legend position is set on legendSM separately.
        /// </summary>
        private void changeStyle(ChartDesc desc)
        {

            ChartInputs oldInput = (ChartInputs) chartSM.get();
            ChartInputs newInput = ChartDialogHelper.createChartInputsFromDesc(desc, dictionary);

            chartSM.set(this.changeStyleInput(oldInput, newInput));
            RSChartLegendPos legend = desc.getLegend().getPos();
            legendSM.set(legend);
        }

        /// <summary>
        /// Takes title visibility and color, background, labels color, legend visibility,
        /// autoscale, grid visibility, rotation and grid walls from newInput. Everything else in
        /// oldInput stays, including each old series apart from its alpha flag.
        /// </summary>
        private ChartInputs changeStyleInput(ChartInputs oldInput, ChartInputs newInput)
        {

            oldInput = oldInput.setTitleVisible(newInput.getTitleVisible());
            oldInput = oldInput.setTitleColor(newInput.getTitleColor());
            oldInput = oldInput.setBackground(newInput.getBackground());
            oldInput = oldInput.setLabelsColor(newInput.getLabelsColor());
            oldInput = oldInput.setLegendVisible(newInput.getLegendVisible());
            oldInput = oldInput.setAutoscale(newInput.getAutoscale());
            oldInput = oldInput.setHGridVisible(newInput.getHGridVisible());
            oldInput = oldInput.setVGridVisible(newInput.getVGridVisible());
            oldInput = oldInput.setRotation(newInput.getRotation());
            oldInput = oldInput.setSeries(this.changeSeriesStyle(oldInput.getSeries(), newInput.getSeries()));
            oldInput = oldInput.setVGridWall(newInput.getVGridWall());
            oldInput = oldInput.setHGridWall(newInput.getHGridWall());

            return oldInput;
        }

        /// <summary>
        /// Reads the alpha flag from the first new series only and applies it to every old series.
        /// Example: the old array has three series and the new one has a single series with alpha
        /// false, so all three old series get false. With no new series, the old array is returned
        /// unchanged even if it has entries.
        /// </summary>
        private ChartSerieInputsArray changeSeriesStyle(ChartSerieInputsArray oldInput, ChartSerieInputsArray newInput)
        {
            if (newInput.size() > 0)
            {
                bool bb = newInput.get(0).getFill().getIsAlpha();
                for (int i = 0; i < oldInput.size(); i++)
                {
                    ChartSerieInputs serie = oldInput.get(i);
                    ChartAlphaFillInput fillStyle = serie.getFill();
                    fillStyle = fillStyle.setIsAlpha(bb);
                    serie = serie.setFill(fillStyle);
                    oldInput = oldInput.put(i, serie);
                }
            }

            return oldInput;
        }

        private class EmptyProc : Proc
        {
            public void run()
            {
            }
        }

        private class StyleSelectedProc : ArgProc
        {
            private readonly ChartStylePanel owner;

            public StyleSelectedProc(ChartStylePanel owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// The selection is stored before the index check, so a pointer at or past the end is
            /// still recorded but changes no chart input.
            /// </summary>
            public void run(object param)
            {
                ChartStylePtr isp = (ChartStylePtr) param;
                owner.selectedChartStyleSM.set(isp);

                int n = isp.getStyleNr();
                if (n < owner.chartStyles.size())
                {
                    owner.changeStyle(owner.chartStyles.get(n).getDesc());
                }
            }
        }

        private class StyleNameFilter : Filter
        {
            private readonly ChartStylePanel owner;

            public StyleNameFilter(ChartStylePanel owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Returns the style's name for an index inside the list, and an empty string for an
            /// index at or past the end.
            /// </summary>
            public object filter(object o)
            {
                ChartStylePtr isp = (ChartStylePtr) o;
                String defaultValue = "";
                int n = isp.getStyleNr();
                if (n < owner.chartStyles.size())
                {
                    return owner.chartStyles.get(n).getName();
                }
                else
                {
                    return defaultValue;
                }
            }
        }
    }
}

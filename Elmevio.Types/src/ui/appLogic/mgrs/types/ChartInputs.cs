/*
 * Holds a full set of chart settings as an immutable value. Text inputs, colours, background,
 * chart type, the series collection with an int selection, axis and grid flags, wall fills, indent
 * and sort order each sit in a readonly field. New instances come only from create or from a set
 * method. Each of these checks its argument through SchemaException.ensure and then builds a fresh
 * object through the private constructor, leaving the receiver as it was, so edits chain as x =
 * x.setTitle(t).setIs3D(true). Equality walks all 29 fields through per-field eq helpers. The hash
 * mixes the same 29 fields once and caches the result in the only field that is not readonly.
 */
using System;

namespace elmevio.ui.appLogic.mgrs.types
{
    /// <summary>
    /// The JavaInterfaces attribute marks the class as implementing ImmObject. It has no mutating
    /// methods. The only field written after construction is the hash cache, so an instance can be
    /// passed around and held while its settings stay fixed.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChartInputs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for every hash computation. It is also the fallback stored when the mixed result
        /// comes out 0, so a cached hash is never 0.
        /// </summary>
        private const int TYPE_HASH = 554446663;
        /// <summary>
        /// Lazy hash cache in which 0 means not yet computed. It is not readonly because
        /// GetHashCode writes it on first use. The private constructor never assigns it, so every
        /// instance from create or a setter starts at 0 and computes its own hash.
        /// </summary>
        private int hash;

        readonly bool titleVisible;

        /// <summary>
        /// The StringInput fields (title, width, height, base_, labels, both axis labels, indent)
        /// hold dialog text inputs. Width and height are kept in this form rather than as numbers,
        /// and nothing in this class parses them.
        /// </summary>
        readonly elmevio.ui.appLogic.dialog.types.StringInput title;

        /// <summary>
        /// Plain strings such as this one are compared by content through StringImpl.equals and
        /// hashed through StringImpl.hashCode. Create and the matching setter pass a non-null test
        /// for them to ensure.
        /// </summary>
        readonly string titleColor;

        readonly InputChartBackground background;

        readonly elmevio.reportschema.document.RSChartType type;

        readonly elmevio.ui.appLogic.dialog.types.StringInput width;

        readonly elmevio.ui.appLogic.dialog.types.StringInput height;

        readonly elmevio.ui.appLogic.dialog.types.StringInput base_;

        /// <summary>
        /// Stored independently of base_. setBase copies this flag and oldBaseRef over unchanged,
        /// so a caller that replaces base_ and wants the flag updated has to call setBaseChanged as
        /// well.
        /// </summary>
        readonly bool baseChanged;

        /// <summary>
        /// A string next to baseChanged. Like every reference field it must pass a non-null test in
        /// create and in its setter, and it is compared by content.
        /// </summary>
        readonly string oldBaseRef;

        readonly elmevio.ui.appLogic.dialog.types.StringInput labels;

        readonly string labelsColor;

        /// <summary>
        /// The whole series collection, held by reference. Equality defers to
        /// ChartSerieInputsArray.eq and hashing to its GetHashCode; this class never inspects
        /// elements.
        /// </summary>
        readonly ChartSerieInputsArray series;

        /// <summary>
        /// Plain int with no range test anywhere in this class, so nothing ties it to the size of
        /// series. A negative or too-large value is stored, compared and hashed as given.
        /// </summary>
        readonly int currentSerie;

        readonly bool legendVisible;

        readonly bool axesVisible;

        readonly elmevio.ui.appLogic.dialog.types.StringInput xAxisLabel;

        readonly bool xAxisVisible;

        readonly elmevio.ui.appLogic.dialog.types.StringInput yAxisLabel;

        readonly bool yAxisVisible;

        readonly bool autoscale;

        readonly bool is3D;

        readonly bool hGridVisible;

        readonly bool vGridVisible;

        readonly bool rotation;

        /// <summary>
        /// Wall fills for the vertical and horizontal grid. Both must be non-null, and each is set
        /// separately from the matching grid visibility flag.
        /// </summary>
        readonly ChartAlphaFillInput vGridWall;

        readonly ChartAlphaFillInput hGridWall;

        readonly elmevio.ui.appLogic.dialog.types.StringInput indent;

        /// <summary>
        /// Must be non-null like the other reference fields. It is compared through SortOrder.eq
        /// and hashed through its GetHashCode.
        /// </summary>
        readonly elmevio.odl.intf.types.query.SortOrder sortOrder;

        /// <summary>
        /// The only place fields are assigned, and it performs no checks itself, so create and
        /// every set method run their ensure calls first. The parameter order here is the order
        /// every call site passes values in. Adding a field means updating the constructor, create,
        /// each set method, eq, GetHashCode and ToString together.
        /// </summary>
        private ChartInputs(
            bool titleVisible,
            elmevio.ui.appLogic.dialog.types.StringInput title,
            string titleColor,
            InputChartBackground background,
            elmevio.reportschema.document.RSChartType type,
            elmevio.ui.appLogic.dialog.types.StringInput width,
            elmevio.ui.appLogic.dialog.types.StringInput height,
            elmevio.ui.appLogic.dialog.types.StringInput base_,
            bool baseChanged,
            string oldBaseRef,
            elmevio.ui.appLogic.dialog.types.StringInput labels,
            string labelsColor,
            ChartSerieInputsArray series,
            int currentSerie,
            bool legendVisible,
            bool axesVisible,
            elmevio.ui.appLogic.dialog.types.StringInput xAxisLabel,
            bool xAxisVisible,
            elmevio.ui.appLogic.dialog.types.StringInput yAxisLabel,
            bool yAxisVisible,
            bool autoscale,
            bool is3D,
            bool hGridVisible,
            bool vGridVisible,
            bool rotation,
            ChartAlphaFillInput vGridWall,
            ChartAlphaFillInput hGridWall,
            elmevio.ui.appLogic.dialog.types.StringInput indent,
            elmevio.odl.intf.types.query.SortOrder sortOrder)
        {
            this.titleVisible = titleVisible;
            this.title = title;
            this.titleColor = titleColor;
            this.background = background;
            this.type = type;
            this.width = width;
            this.height = height;
            this.base_ = base_;
            this.baseChanged = baseChanged;
            this.oldBaseRef = oldBaseRef;
            this.labels = labels;
            this.labelsColor = labelsColor;
            this.series = series;
            this.currentSerie = currentSerie;
            this.legendVisible = legendVisible;
            this.axesVisible = axesVisible;
            this.xAxisLabel = xAxisLabel;
            this.xAxisVisible = xAxisVisible;
            this.yAxisLabel = yAxisLabel;
            this.yAxisVisible = yAxisVisible;
            this.autoscale = autoscale;
            this.is3D = is3D;
            this.hGridVisible = hGridVisible;
            this.vGridVisible = vGridVisible;
            this.rotation = rotation;
            this.vGridWall = vGridWall;
            this.hGridWall = hGridWall;
            this.indent = indent;
            this.sortOrder = sortOrder;
        }

        /// <summary>
        /// Public factory and the only way to build an instance from scratch. It runs one
        /// SchemaException.ensure per parameter, in parameter order. Reference parameters get a
        /// non-null test; bool and int parameters get ensure(true), which sets no condition. The
        /// constructor is reached only after all 29 conditions have gone through ensure.
        /// </summary>
        public static ChartInputs create(
            bool titleVisible,
            elmevio.ui.appLogic.dialog.types.StringInput title,
            string titleColor,
            InputChartBackground background,
            elmevio.reportschema.document.RSChartType type,
            elmevio.ui.appLogic.dialog.types.StringInput width,
            elmevio.ui.appLogic.dialog.types.StringInput height,
            elmevio.ui.appLogic.dialog.types.StringInput @base,
            bool baseChanged,
            string oldBaseRef,
            elmevio.ui.appLogic.dialog.types.StringInput labels,
            string labelsColor,
            ChartSerieInputsArray series,
            int currentSerie,
            bool legendVisible,
            bool axesVisible,
            elmevio.ui.appLogic.dialog.types.StringInput xAxisLabel,
            bool xAxisVisible,
            elmevio.ui.appLogic.dialog.types.StringInput yAxisLabel,
            bool yAxisVisible,
            bool autoscale,
            bool is3D,
            bool hGridVisible,
            bool vGridVisible,
            bool rotation,
            ChartAlphaFillInput vGridWall,
            ChartAlphaFillInput hGridWall,
            elmevio.ui.appLogic.dialog.types.StringInput indent,
            elmevio.odl.intf.types.query.SortOrder sortOrder)
        {
            // The true entries sit in the slots of titleVisible, baseChanged, currentSerie and the
            // other bool parameters, keeping the checks aligned one-to-one with the parameter
            // list.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((title != null));
            schema.runtime.err.SchemaException.ensure((titleColor != null));
            schema.runtime.err.SchemaException.ensure((background != null));
            schema.runtime.err.SchemaException.ensure((type != null));
            schema.runtime.err.SchemaException.ensure((width != null));
            schema.runtime.err.SchemaException.ensure((height != null));
            schema.runtime.err.SchemaException.ensure((@base != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((oldBaseRef != null));
            schema.runtime.err.SchemaException.ensure((labels != null));
            schema.runtime.err.SchemaException.ensure((labelsColor != null));
            schema.runtime.err.SchemaException.ensure((series != null));
            // currentSerie's slot. As an int it gets only ensure(true), so any value, including
            // negatives, passes.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((xAxisLabel != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((yAxisLabel != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((vGridWall != null));
            schema.runtime.err.SchemaException.ensure((hGridWall != null));
            schema.runtime.err.SchemaException.ensure((indent != null));
            schema.runtime.err.SchemaException.ensure((sortOrder != null));
            // The argument list mirrors the constructor's order exactly. Swapping two neighbours
            // of the same type, such as width and height or vGridVisible and hGridVisible, would
            // still compile and would mix up the fields without any error.
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, @base, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Getters return stored values directly. Reference results are the very objects this
        /// instance holds, so an instance and every copy derived from it through set methods share
        /// them.
        /// </summary>
        public virtual bool getTitleVisible()
        {
            return titleVisible;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getTitle()
        {
            return title;
        }

        public virtual string getTitleColor()
        {
            return titleColor;
        }

        public virtual InputChartBackground getBackground()
        {
            return background;
        }

        public virtual elmevio.reportschema.document.RSChartType getType()
        {
            return type;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getWidth()
        {
            return width;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getHeight()
        {
            return height;
        }

        /// <summary>
        /// Returns the base_ field; the getter name drops the trailing underscore.
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getBase()
        {
            return base_;
        }

        public virtual bool getBaseChanged()
        {
            return baseChanged;
        }

        public virtual string getOldBaseRef()
        {
            return oldBaseRef;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getLabels()
        {
            return labels;
        }

        public virtual string getLabelsColor()
        {
            return labelsColor;
        }

        /// <summary>
        /// Returns the held collection reference itself. Every instance derived through set methods
        /// other than setSeries shares this same reference.
        /// </summary>
        public virtual ChartSerieInputsArray getSeries()
        {
            return series;
        }

        /// <summary>
        /// No range test is applied, so callers that index into series with this value must check
        /// it against the collection themselves.
        /// </summary>
        public virtual int getCurrentSerie()
        {
            return currentSerie;
        }

        public virtual bool getLegendVisible()
        {
            return legendVisible;
        }

        public virtual bool getAxesVisible()
        {
            return axesVisible;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getXAxisLabel()
        {
            return xAxisLabel;
        }

        public virtual bool getXAxisVisible()
        {
            return xAxisVisible;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getYAxisLabel()
        {
            return yAxisLabel;
        }

        public virtual bool getYAxisVisible()
        {
            return yAxisVisible;
        }

        public virtual bool getAutoscale()
        {
            return autoscale;
        }

        public virtual bool getIs3D()
        {
            return is3D;
        }

        public virtual bool getHGridVisible()
        {
            return hGridVisible;
        }

        public virtual bool getVGridVisible()
        {
            return vGridVisible;
        }

        public virtual bool getRotation()
        {
            return rotation;
        }

        public virtual ChartAlphaFillInput getVGridWall()
        {
            return vGridWall;
        }

        public virtual ChartAlphaFillInput getHGridWall()
        {
            return hGridWall;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getIndent()
        {
            return indent;
        }

        public virtual elmevio.odl.intf.types.query.SortOrder getSortOrder()
        {
            return sortOrder;
        }

        /// <summary>
        /// Every set method follows one pattern. It checks the new argument with ensure, then
        /// builds a new instance with that single field replaced and all others carried over from
        /// this. The receiver and its cached hash are untouched, and the result starts with an
        /// empty hash cache.
        /// </summary>
        public virtual ChartInputs setTitleVisible(bool titleVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Same non-null rule as create: a null title is handed to ensure as a false condition
        /// before any object is built.
        /// </summary>
        public virtual ChartInputs setTitle(elmevio.ui.appLogic.dialog.types.StringInput title)
        {
            schema.runtime.err.SchemaException.ensure((title != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setTitleColor(string titleColor)
        {
            schema.runtime.err.SchemaException.ensure((titleColor != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Replaces the background object as a whole. Equality of the result then depends on
        /// InputChartBackground.eq.
        /// </summary>
        public virtual ChartInputs setBackground(InputChartBackground background)
        {
            schema.runtime.err.SchemaException.ensure((background != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Changes only the chart type. The series, axis flags and 3D flag are carried over as they
        /// are, with no check that they suit the new type.
        /// </summary>
        public virtual ChartInputs setType(elmevio.reportschema.document.RSChartType type)
        {
            schema.runtime.err.SchemaException.ensure((type != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Width and height are set separately. Changing one never touches the other, and both stay
        /// text inputs.
        /// </summary>
        public virtual ChartInputs setWidth(elmevio.ui.appLogic.dialog.types.StringInput width)
        {
            schema.runtime.err.SchemaException.ensure((width != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setHeight(elmevio.ui.appLogic.dialog.types.StringInput height)
        {
            schema.runtime.err.SchemaException.ensure((height != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setBase(elmevio.ui.appLogic.dialog.types.StringInput @base)
        {
            schema.runtime.err.SchemaException.ensure((@base != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, @base, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Changes the flag only. base_ and oldBaseRef keep their current values, since all three
        /// are stored and compared separately.
        /// </summary>
        public virtual ChartInputs setBaseChanged(bool baseChanged)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Requires non-null; any non-null string is accepted and stored as given.
        /// </summary>
        public virtual ChartInputs setOldBaseRef(string oldBaseRef)
        {
            schema.runtime.err.SchemaException.ensure((oldBaseRef != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setLabels(elmevio.ui.appLogic.dialog.types.StringInput labels)
        {
            schema.runtime.err.SchemaException.ensure((labels != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setLabelsColor(string labelsColor)
        {
            schema.runtime.err.SchemaException.ensure((labelsColor != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Replaces the whole collection; there is no per-element setter here. currentSerie is
        /// carried over unchanged, with no check against the new collection.
        /// </summary>
        public virtual ChartInputs setSeries(ChartSerieInputsArray series)
        {
            schema.runtime.err.SchemaException.ensure((series != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// ensure(true) means no range test. For example setCurrentSerie(-1) returns an instance
        /// whose getCurrentSerie() is -1.
        /// </summary>
        public virtual ChartInputs setCurrentSerie(int currentSerie)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setLegendVisible(bool legendVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Changes only axesVisible. xAxisVisible and yAxisVisible keep their values, because each
        /// flag is its own field in equality and hashing.
        /// </summary>
        public virtual ChartInputs setAxesVisible(bool axesVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setXAxisLabel(elmevio.ui.appLogic.dialog.types.StringInput xAxisLabel)
        {
            schema.runtime.err.SchemaException.ensure((xAxisLabel != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setXAxisVisible(bool xAxisVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setYAxisLabel(elmevio.ui.appLogic.dialog.types.StringInput yAxisLabel)
        {
            schema.runtime.err.SchemaException.ensure((yAxisLabel != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setYAxisVisible(bool yAxisVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setAutoscale(bool autoscale)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Each bool setter changes only its own flag. setIs3D, for instance, leaves rotation and
        /// autoscale as they were.
        /// </summary>
        public virtual ChartInputs setIs3D(bool is3D)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setHGridVisible(bool hGridVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setVGridVisible(bool vGridVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setRotation(bool rotation)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Replaces the vertical wall fill without touching vGridVisible or the horizontal wall.
        /// </summary>
        public virtual ChartInputs setVGridWall(ChartAlphaFillInput vGridWall)
        {
            schema.runtime.err.SchemaException.ensure((vGridWall != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setHGridWall(ChartAlphaFillInput hGridWall)
        {
            schema.runtime.err.SchemaException.ensure((hGridWall != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        public virtual ChartInputs setIndent(elmevio.ui.appLogic.dialog.types.StringInput indent)
        {
            schema.runtime.err.SchemaException.ensure((indent != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Last setter in field order. Like the others, it shares every unchanged reference field
        /// with the receiver.
        /// </summary>
        public virtual ChartInputs setSortOrder(elmevio.odl.intf.types.query.SortOrder sortOrder)
        {
            schema.runtime.err.SchemaException.ensure((sortOrder != null));
            return new ChartInputs(titleVisible, title, titleColor, background, type, width, height, base_, baseChanged, oldBaseRef, labels, labelsColor, series, currentSerie, legendVisible, axesVisible, xAxisLabel, xAxisVisible, yAxisLabel, yAxisVisible, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
        }

        /// <summary>
        /// Any object that is a ChartInputs is compared field by field through eq. Anything else,
        /// null included, fails the is test and gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return ((obj is elmevio.ui.appLogic.mgrs.types.ChartInputs) && eq((elmevio.ui.appLogic.mgrs.types.ChartInputs) obj));
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference; otherwise it ANDs the 29
        /// per-field helpers in declaration order. The &amp;&amp; chain stops at the first
        /// difference, so two instances that differ only in sortOrder run all 28 earlier
        /// comparisons before failing.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.mgrs.types.ChartInputs obj)
        {
            return ((!ReferenceEquals(obj, null)) && (ReferenceEquals(this, obj) || ((eqTitleVisible(this, obj) && eqTitle(this, obj) && eqTitleColor(this, obj) && eqBackground(this, obj) && eqType(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqBase(this, obj) && eqBaseChanged(this, obj) && eqOldBaseRef(this, obj) && eqLabels(this, obj) && eqLabelsColor(this, obj) && eqSeries(this, obj) && eqCurrentSerie(this, obj) && eqLegendVisible(this, obj) && eqAxesVisible(this, obj) && eqXAxisLabel(this, obj) && eqXAxisVisible(this, obj) && eqYAxisLabel(this, obj) && eqYAxisVisible(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqHGridVisible(this, obj) && eqVGridVisible(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqIndent(this, obj) && eqSortOrder(this, obj)))));
        }

        /// <summary>
        /// Value-typed fields (the bools and currentSerie) compare with ==.
        /// </summary>
        private static bool eqTitleVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getTitleVisible();
            bool t2 = o2.getTitleVisible();
            return ((t1 == t2));
        }

        /// <summary>
        /// Reference fields use one null-aware pattern: both null is equal, exactly one null is
        /// unequal, and otherwise the field's own eq decides. Create and the setters require these
        /// fields to be non-null, so the null branches only matter if that rule is loosened.
        /// </summary>
        private static bool eqTitle(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getTitle();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getTitle();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        /// <summary>
        /// Strings compare by content through StringImpl.equals, so two separately built strings
        /// with the same characters match.
        /// </summary>
        private static bool eqTitleColor(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            string t1 = o1.getTitleColor();
            string t2 = o2.getTitleColor();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && com.ms.vjsharp.lang.StringImpl.equals(t1, t2)));
        }

        /// <summary>
        /// The background is compared through InputChartBackground.eq, not by reference, so a
        /// rebuilt but equal background keeps instances equal.
        /// </summary>
        private static bool eqBackground(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.mgrs.types.InputChartBackground t1 = o1.getBackground();
            elmevio.ui.appLogic.mgrs.types.InputChartBackground t2 = o2.getBackground();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqType(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.reportschema.document.RSChartType t1 = o1.getType();
            elmevio.reportschema.document.RSChartType t2 = o2.getType();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqWidth(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getWidth();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getWidth();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqHeight(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getHeight();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getHeight();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        /// <summary>
        /// Compares base_ through its getter. baseChanged and oldBaseRef are compared separately
        /// below, so two instances with equal base_ still differ if either of those differs.
        /// </summary>
        private static bool eqBase(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getBase();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getBase();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqBaseChanged(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getBaseChanged();
            bool t2 = o2.getBaseChanged();
            return ((t1 == t2));
        }

        private static bool eqOldBaseRef(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            string t1 = o1.getOldBaseRef();
            string t2 = o2.getOldBaseRef();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && com.ms.vjsharp.lang.StringImpl.equals(t1, t2)));
        }

        private static bool eqLabels(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getLabels();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getLabels();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqLabelsColor(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            string t1 = o1.getLabelsColor();
            string t2 = o2.getLabelsColor();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && com.ms.vjsharp.lang.StringImpl.equals(t1, t2)));
        }

        /// <summary>
        /// Equality of the series is whatever ChartSerieInputsArray.eq defines; no element is
        /// looked at here.
        /// </summary>
        private static bool eqSeries(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.mgrs.types.ChartSerieInputsArray t1 = o1.getSeries();
            elmevio.ui.appLogic.mgrs.types.ChartSerieInputsArray t2 = o2.getSeries();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        /// <summary>
        /// Exact int comparison, so a different selected index makes otherwise identical instances
        /// unequal.
        /// </summary>
        private static bool eqCurrentSerie(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            int t1 = o1.getCurrentSerie();
            int t2 = o2.getCurrentSerie();
            return ((t1 == t2));
        }

        private static bool eqLegendVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getLegendVisible();
            bool t2 = o2.getLegendVisible();
            return ((t1 == t2));
        }

        private static bool eqAxesVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getAxesVisible();
            bool t2 = o2.getAxesVisible();
            return ((t1 == t2));
        }

        private static bool eqXAxisLabel(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getXAxisLabel();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getXAxisLabel();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqXAxisVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getXAxisVisible();
            bool t2 = o2.getXAxisVisible();
            return ((t1 == t2));
        }

        private static bool eqYAxisLabel(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getYAxisLabel();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getYAxisLabel();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqYAxisVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getYAxisVisible();
            bool t2 = o2.getYAxisVisible();
            return ((t1 == t2));
        }

        private static bool eqAutoscale(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getAutoscale();
            bool t2 = o2.getAutoscale();
            return ((t1 == t2));
        }

        private static bool eqIs3D(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getIs3D();
            bool t2 = o2.getIs3D();
            return ((t1 == t2));
        }

        private static bool eqHGridVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getHGridVisible();
            bool t2 = o2.getHGridVisible();
            return ((t1 == t2));
        }

        private static bool eqVGridVisible(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getVGridVisible();
            bool t2 = o2.getVGridVisible();
            return ((t1 == t2));
        }

        private static bool eqRotation(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            bool t1 = o1.getRotation();
            bool t2 = o2.getRotation();
            return ((t1 == t2));
        }

        /// <summary>
        /// The two wall fills are compared separately, vertical first. Swapping the vertical and
        /// horizontal values gives an unequal instance.
        /// </summary>
        private static bool eqVGridWall(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput t1 = o1.getVGridWall();
            elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput t2 = o2.getVGridWall();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqHGridWall(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput t1 = o1.getHGridWall();
            elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput t2 = o2.getHGridWall();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        private static bool eqIndent(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput t1 = o1.getIndent();
            elmevio.ui.appLogic.dialog.types.StringInput t2 = o2.getIndent();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        /// <summary>
        /// Last helper in the chain, reached only when all 28 earlier fields matched.
        /// </summary>
        private static bool eqSortOrder(elmevio.ui.appLogic.mgrs.types.ChartInputs o1, elmevio.ui.appLogic.mgrs.types.ChartInputs o2)
        {
            elmevio.odl.intf.types.query.SortOrder t1 = o1.getSortOrder();
            elmevio.odl.intf.types.query.SortOrder t2 = o2.getSortOrder();
            return ((t1 == null) ? (t2 == null) : (!ReferenceEquals(t2, null) && t1.eq(t2)));
        }

        /// <summary>
        /// Builds {key=value, ...} with java.lang.StringBuffer in field declaration order. Keys
        /// match the getter names, except that base_ is printed as base. An instance with
        /// titleVisible true begins {titleVisible=true, title=.
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("titleVisible=").append(getTitleVisible()).append(", ");
            // The object cast selects the object overload of append, so the field's own string
            // form is written rather than a string overload being chosen.
            sb.append("title=").append((object) getTitle()).append(", ");
            sb.append("titleColor=").append(getTitleColor()).append(", ");
            sb.append("background=").append((object) getBackground()).append(", ");
            sb.append("type=").append((object) getType()).append(", ");
            sb.append("width=").append((object) getWidth()).append(", ");
            sb.append("height=").append((object) getHeight()).append(", ");
            sb.append("base=").append((object) getBase()).append(", ");
            sb.append("baseChanged=").append(getBaseChanged()).append(", ");
            sb.append("oldBaseRef=").append(getOldBaseRef()).append(", ");
            sb.append("labels=").append((object) getLabels()).append(", ");
            sb.append("labelsColor=").append(getLabelsColor()).append(", ");
            sb.append("series=").append((object) getSeries()).append(", ");
            sb.append("currentSerie=").append(getCurrentSerie()).append(", ");
            sb.append("legendVisible=").append(getLegendVisible()).append(", ");
            sb.append("axesVisible=").append(getAxesVisible()).append(", ");
            sb.append("xAxisLabel=").append((object) getXAxisLabel()).append(", ");
            sb.append("xAxisVisible=").append(getXAxisVisible()).append(", ");
            sb.append("yAxisLabel=").append((object) getYAxisLabel()).append(", ");
            sb.append("yAxisVisible=").append(getYAxisVisible()).append(", ");
            sb.append("autoscale=").append(getAutoscale()).append(", ");
            sb.append("is3D=").append(getIs3D()).append(", ");
            sb.append("hGridVisible=").append(getHGridVisible()).append(", ");
            sb.append("vGridVisible=").append(getVGridVisible()).append(", ");
            sb.append("rotation=").append(getRotation()).append(", ");
            sb.append("vGridWall=").append((object) getVGridWall()).append(", ");
            sb.append("hGridWall=").append((object) getHGridWall()).append(", ");
            sb.append("indent=").append((object) getIndent()).append(", ");
            // The last entry has no trailing separator before the closing brace.
            sb.append("sortOrder=").append((object) getSortOrder());
            sb.append("}");
            return sb.ToString();
        }


        /// <summary>
        /// Starts from TYPE_HASH and XORs in one term per field, in declaration order, on the first
        /// call only. Reference fields are dereferenced without null tests, relying on create and
        /// the setters having required them non-null. Instances equal under eq get equal hashes as
        /// long as each component's GetHashCode agrees with its own eq.
        /// </summary>
        public override int GetHashCode()
        {
            // 0 marks the cache as empty. The step below keeps a computed value from ever being 0,
            // so this body runs once per instance.
            if ((hash == 0))
            {
                int r = TYPE_HASH;
                // Each bool term picks one of two constants that are bitwise complements (here
                // ~1531338677 equals -1531338678). Flipping the flag therefore flips every bit of
                // its contribution.
                r = r ^ (titleVisible ? -1531338678 : 1531338677);
                // Reference terms add a per-field constant to the component hash in 64-bit
                // arithmetic and keep the low 32 bits, which equals wrapping int addition. For
                // example, a title hash of 2000000000 plus -1594921208 gives 405078792. A
                // different constant per field keeps equal component hashes in different fields
                // from cancelling under XOR.
                r = r ^ (unchecked((int)((long)title.GetHashCode() + (long)-1594921208)));
                // Strings are hashed through StringImpl.hashCode, which matches the content
                // comparison used in eqTitleColor.
                r = r ^ (unchecked((int)((long)com.ms.vjsharp.lang.StringImpl.hashCode(titleColor) + (long)401143099)));
                r = r ^ (unchecked((int)((long)background.GetHashCode() + (long)868316798)));
                r = r ^ (unchecked((int)((long)type.GetHashCode() + (long)-605623158)));
                r = r ^ (unchecked((int)((long)width.GetHashCode() + (long)-1592165770)));
                // Wrapping case: a height hash of 1000000000 plus 1749473911 gives 2749473911 in
                // 64 bits, which truncates to -1545493385.
                r = r ^ (unchecked((int)((long)height.GetHashCode() + (long)1749473911)));
                r = r ^ (unchecked((int)((long)base_.GetHashCode() + (long)-606182367)));
                r = r ^ (baseChanged ? -1758208173 : 1758208172);
                r = r ^ (unchecked((int)((long)com.ms.vjsharp.lang.StringImpl.hashCode(oldBaseRef) + (long)-549806805)));
                r = r ^ (unchecked((int)((long)labels.GetHashCode() + (long)1860086095)));
                r = r ^ (unchecked((int)((long)com.ms.vjsharp.lang.StringImpl.hashCode(labelsColor) + (long)429264724)));
                r = r ^ (unchecked((int)((long)series.GetHashCode() + (long)2064664519)));
                // currentSerie is added directly rather than hashed first. For example,
                // currentSerie 2 contributes 2 + -1270606637 = -1270606635.
                r = r ^ (unchecked((int)((long)currentSerie + (long)-1270606637)));
                r = r ^ (legendVisible ? 152954965 : -152954966);
                r = r ^ (axesVisible ? 2000766525 : -2000766526);
                r = r ^ (unchecked((int)((long)xAxisLabel.GetHashCode() + (long)-678720629)));
                r = r ^ (xAxisVisible ? 1114452809 : -1114452810);
                r = r ^ (unchecked((int)((long)yAxisLabel.GetHashCode() + (long)-875234134)));
                r = r ^ (yAxisVisible ? 1243535528 : -1243535529);
                r = r ^ (autoscale ? -1851992661 : 1851992660);
                r = r ^ (is3D ? -605958549 : 605958548);
                r = r ^ (hGridVisible ? 1959052820 : -1959052821);
                r = r ^ (vGridVisible ? -528756410 : 528756409);
                r = r ^ (rotation ? -1539685170 : 1539685169);
                r = r ^ (unchecked((int)((long)vGridWall.GetHashCode() + (long)-1679720074)));
                r = r ^ (unchecked((int)((long)hGridWall.GetHashCode() + (long)-2145161368)));
                r = r ^ (unchecked((int)((long)indent.GetHashCode() + (long)1786264060)));
                r = r ^ (unchecked((int)((long)sortOrder.GetHashCode() + (long)736946432)));

                // If all terms cancel to 0, TYPE_HASH is stored instead, so 0 keeps meaning not
                // yet computed.
                hash = ((r != 0) ? r : TYPE_HASH);
            }

            // Later calls return the cached value. Because every field it depends on is readonly,
            // the cache cannot go stale.
            return hash;
        }

        /// <summary>
        /// Runs ObjectImpl.clone(this) first, then returns the shallow copy made by
        /// object.MemberwiseClone. The copy shares every referenced input object and keeps the
        /// cached hash, which stays valid because the copied fields are identical. The
        /// JavaThrownExceptions attribute lists CloneNotSupportedException as a possible exception.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base here is the C# keyword for the parent class and has nothing to do with the
            // base_ field.
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}

/*
 * Converts the current drag state into one piece of screen feedback through a single static method
 * that keeps no state of its own. A column drag and a chart drag with a new x both show a vertical
 * line, while drops, grid column moves and chart object moves each get their own shape.
 */
using ocean.common;

using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.query;
using elmevio.logic.intf.types;
using elmevio.logic.common;
using elmevio.logic.reportinfo;

namespace elmevio.logic.impl
{
    /// <summary>
    /// Maps the current drag state to the feedback drawn on screen. Any state kind not matched
    /// falls through to no feedback, except an unknown chart position, which throws.
    /// </summary>
    public class DragVisUtils {
        /// <summary>
        /// The tests run in order and the first match wins. A grid column move whose target is -1
        /// draws nothing. Any other target builds a column-move shape from the pointer, position,
        /// source column and target. For a chart drag, an object description draws a moving square
        /// tied to the chart's pointer, and a new x draws a vertical line at that x. tryGetPlace is
        /// called twice, once to test for null and once to use the value.
        /// </summary>
        public static DragVis getVis(DragState dragState) 
        {
            // External and internal drags show a drop target only while a place is known. A null
            // place shows nothing.
            return dragState.isNormal() 
                ? DragVis.createNone() 
                : dragState.isColumn() 
                    ? DragVis.createVLine(dragState.asColumn().getX())
                    : dragState.isExternal()
                        ? dragState.asExternal().tryGetPlace() != null 
                            ? DragVis.createDropTarget(dragState.asExternal().tryGetPlace()) 
                            : DragVis.createNone()
                        : dragState.isInternal()
                            ? dragState.asInternal().tryGetPlace() != null 
                                ? DragVis.createDropTarget(dragState.asInternal().tryGetPlace())
                                : DragVis.createNone()
                            : dragState.isGridColMove()
                                ? dragState.asGridColMove().getTarget() == -1
                                    ? DragVis.createNone()
                                    : DragVis.createGridColMove(DragGridColMoveVis.create(dragState.asGridColMove().getPtr(), dragState.asGridColMove().getPos(), dragState.asGridColMove().getSrcCol(), dragState.asGridColMove().getTarget()))
                                : dragState.isChart()
                                    ? dragState.asChart().getPositionOrSize().isObjectDesc()
                                        ? DragVis.createChartMoveVis(DragSquareVis.create(dragState.asChart().getPositionOrSize().asObjectDesc(), dragState.asChart().getPtrChart().getChartPtr()))
                                        : dragState.asChart().getPositionOrSize().isNewX()
                                            ? DragVis.createVLine(dragState.asChart().getPositionOrSize().asNewX())
                                            : dragState.asChart().getPositionOrSize().isNone()
                                                ? DragVis.createNone()
                                                : throw Err.errM(dragState.asChart().getPositionOrSize())
                                    : DragVis.createNone()
                ;
        }
    } // __CLASS__ DragVisUtils
} // ns

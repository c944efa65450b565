/*
 * Keeps page-break pointers and carets valid after a run of content elements, indices from through
 * to, is deleted from the container named by context. tryMap hands each break to MappingWalker
 * with a ToplevelMapper, which calls back into tryMapToplevel for positions at that container's
 * level. map rewrites carets using either the edge tryGetEdge finds in the caret's prefix or, when
 * there is none, the caret's suffix inside the container. Positions before the run are kept,
 * positions inside it move to a neighbouring element, and positions after it shift left by the run
 * length.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema;

namespace elmevio.manip.impl.shape.mappers {

    public class MapperRemoveContentElems 
        : elmevio.manip.impl.shape.intf.AllMapper
    {
        
        /// <summary>
        /// Inclusive index range of the deleted run, counted before deletion; the run length is to
        /// - from + 1.
        /// </summary>
        private int from;

        private int to;

        /// <summary>
        /// Element count before deletion; when it equals the run length the container is left
        /// empty.
        /// </summary>
        private int elemsCount;
        
        /// <summary>
        /// Used as the element at index from - 1 when a caret must land after the run's left
        /// neighbour; may be null, as may after, which is used at index from.
        /// </summary>
        private RSContentElem before;
        
        private RSContentElem after;
        
        private RSReportContPtr context;

        public MapperRemoveContentElems
            (RSReportContPtr context,
             int elemsCount, 
             RSContentElem beforeOrNull,
             RSContentElem afterOrNull,
             int from,
             int to
        ) 
        {
            this.from = from;
            this.to = to;
            this.elemsCount = elemsCount;
            this.before = beforeOrNull;
            this.after = afterOrNull;
            this.context = context;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            return MappingWalker.map(
                pBrOrNull, context, new ToplevelMapper(this));
        }
        
        /// <summary>
        /// Maps a break at the container's level. Example: 5 elements with from 1 and to 2 removes
        /// 2; a break at 4 moves to 2, a break at 0 stays, and a break at 1 or 2 becomes a
        /// before-element break at 1.
        /// </summary>
        private RSLinePtr tryMapToplevel(RSLinePtr pbreak) {
            int deletedElems = to - from + 1;
            int pos = pbreak.getPos();

            // No element is left to hold the break, so it is dropped by returning null.
            if (elemsCount == deletedElems) {
                return null;

            } else if (pos < from) {
                return pbreak;

            } else if (pos <= to) {
                // When the run reaches the last element there is no follower, so the break goes
                // before the element at from - 1; from is at least 1 here, because from 0 would
                // have removed everything and been caught above.
                if (elemsCount - 1 == to) {
                    return RSLinePtr.create(from - 1, 
                            LineType.createBeforeElem());
                } else {
                    return RSLinePtr.create(from, 
                            LineType.createBeforeElem());
                }
            } else {
                return pbreak.setPos(pos - deletedElems);
            }
        }

        /// <summary>
        /// When tryGetEdge finds no edge, the caret changes only if its prefix is this container
        /// itself; any other such caret is returned unchanged.
        /// </summary>
        public virtual RSCaret map(RSCaret caret) {
            int deletedElems = to - from + 1;
            RSReportContPtr pref = caret.getPrefix();
            RSContentEdge elemEdge = elmevio.manip.impl.helpers.ContextHelper.tryGetEdge(pref, context);
            RSCaretPtr sufix = caret.getSufix();

            if (elemEdge == null) {
                if (elmevio.manip.impl.helpers.ContextComparator.isSame(pref, context)) {
                    if (sufix.isEmptyContent()) {
                        throw elmevio.manip.impl.err.ManipErrors.wrongData();
                    }

                    if (sufix.isInside()) {
                        // An emptied container gets an empty-content suffix, so before and after
                        // are not needed in this case.
                        if (elemsCount == deletedElems) {
                            sufix = RSCaretPtr.createEmptyContent(true);
                        } else {
                            RSCaretInsidePtr i = sufix.asInside();
                            int pos = i.getPos();

                            // Once some elements survive, mkSufix needs at least one neighbour for
                            // carets that sat inside the run.
                            if (before == null && after == null) {
                                throw elmevio.manip.impl.err.ManipErrors.wrongData();
                            }
                            
                            if (pos >= from && pos <= to) {
                                sufix = this.mkSufix();
                            }
                            else if (pos > to) {
                                i = i.setPos(i.getPos() - deletedElems);
                                sufix = RSCaretPtr.createInside(i);
                            }
                        }
                    } else {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }

                    caret = caret.setSufix(sufix);
                }

            } else {
                int pos = elemEdge.getPos();

                // A caret whose edge falls in the deleted run is moved back to the container
                // itself and placed at the neighbour chosen by mkSufix.
                if (pos >= from && pos <= to) {
                    sufix = this.mkSufix();
                    caret = caret.setPrefix(context);
                    caret = caret.setSufix(sufix);

                } else if (pos > to) {
                    // Edges after the run shift left by the run length, and the prefix is rebuilt
                    // around the new edge.
                    elemEdge = elemEdge.setPos(elemEdge.getPos() 
                            - deletedElems);
                    pref = elmevio.manip.impl.helpers.ContextHelper.setElemEdge(pref, context, elemEdge);
                    caret = caret.setPrefix(pref);
                }
            }

            return caret;
        }

        /// <summary>
        /// Prefers the end of the left neighbour, then the start of the right neighbour, which
        /// after deletion sits at index from, and falls back to an empty-content suffix.
        /// </summary>
        private RSCaretPtr mkSufix() {
            if (before != null) {
                return elmevio.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(before, 
                        from - 1);
            } else if (after != null) {
                return elmevio.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(after, 
                        from);
            } else {
                return RSCaretPtr.createEmptyContent(true);
            }
        }

        /// <summary>
        /// Adapter that lets MappingWalker reach the private tryMapToplevel through the
        /// PBreakToplevelMapper interface.
        /// </summary>
        public class ToplevelMapper
            : elmevio.manip.impl.shape.intf.PBreakToplevelMapper
        {
            private MapperRemoveContentElems owner;

            public ToplevelMapper(MapperRemoveContentElems owner) {
                this.owner = owner;
            }

            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                return owner.tryMapToplevel(pbreak);
            }
        }
    }
}

/*
 * Keeps page-break pointers and carets valid after elements from through to are removed from
 * inside the paragraph at index pos of the container named by context. Only positions in that
 * paragraph change: indices below from stay, indices above to shift down by the run length, and
 * indices inside the run move to a surviving neighbour. tryMap routes breaks through MappingWalker
 * and the nested ToplevelMapper into mapToplevel, then mapInPar and mapPar. map handles carets
 * whose prefix is the container itself, with mapInside doing the index arithmetic.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema;

namespace elmevio.manip.impl.shape.mappers {

    public class MapperRemoveParElems 
        : elmevio.manip.impl.shape.intf.AllMapper
    {
        
        /// <summary>
        /// Index of the affected paragraph within the container; breaks and carets at any other
        /// index are returned unchanged.
        /// </summary>
        private int pos;

        /// <summary>
        /// Inclusive range of removed paragraph elements, counted in the paragraph before removal.
        /// </summary>
        private int from;

        private int to;

        /// <summary>
        /// Paragraph elements before removal; its size tells whether the run removed all of them,
        /// and it supplies the kind of the neighbour a displaced caret lands on.
        /// </summary>
        private RSParElems elems;
        
        private RSContentElem before;
        
        private RSContentElem after;
        
        private RSReportContPtr context;

        public MapperRemoveParElems
            (RSReportContPtr context,
             int pos,
             int from,
             int to,
             RSParElems elems,
             RSContentElem before,
             RSContentElem after
        ) 
        {
            this.elems = elems;
            this.pos = pos;
            this.from = from;
            this.to = to;
            this.before = before;
            this.after = after;
            this.context = context;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            return MappingWalker.map(
                pBrOrNull, context, new ToplevelMapper(this));
        }

        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            if (pBr.getPos() != pos) {
                return pBr;
            }

            return pBr.setLine(this.mapInPar(pBr.getLine()));
        }

        /// <summary>
        /// A break in a paragraph can only be a before-element or paragraph line; grid, iteration
        /// and table lines mean the schema and pointer disagree, and any other kind is rejected as
        /// wrong data.
        /// </summary>
        private LineType mapInPar(LineType line) {
            if (line.isBeforeElem()) {
                return line;
            }

            if (line.isPar()) {
                return this.mapPar(line.asPar());
            } 
            else if (line.isGridLine()) {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            else if (line.isIterLine()) {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            else if (line.isTableLine()) {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            else {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
        }

        private LineType mapPar(ParLinePtr ptr) {
            if (ptr.getParPos() < from) {
                return LineType.createPar(ptr);
            }

            if (ptr.getParPos() > to) {
                // Shifts by the run length: with from 2 and to 4, an element at 6 moves to 6 - 4 +
                // 2 - 1 = 3.
                return LineType.createPar(ptr.setParPos(ptr.getParPos() - to + from - 1));
            }
            
            // A break inside the removed run moves to the preceding element when one exists,
            // otherwise to the first element after the run, which now sits at index 0.
            if (from > 0) {
                return LineType.createPar(ptr.setParPos(from - 1));
            }

            if (to < (elems.size() - 1)) {
                return LineType.createPar(ptr.setParPos(0));
            }
            
            // Every element was removed, so the break falls back to the position before the
            // paragraph.
            return LineType.createBeforeElem();
        }
        
        /// <summary>
        /// Carets whose prefix is not the container itself are returned unchanged, and inside the
        /// container only carets at index pos can change.
        /// </summary>
        public virtual RSCaret map(RSCaret caret) {
            RSCaretPtr sufix = caret.getSufix();
            
            if (elmevio.manip.impl.helpers.ContextComparator.isSame(caret.getPrefix(), context)) {
                if (sufix.isEmptyContent()) {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }

                if (sufix.isInside()) {
                    RSCaretInsidePtr i = sufix.asInside();
 
                    if (i.getPos() == pos) {
                        if (i.getElemPtr().isPar()) {
                            RSCaretParPtr par = i.getElemPtr().asPar();
                           
                            // A caret at the paragraph end stays there, since the paragraph itself
                            // remains.
                            if (par.isParEnd()) {
                            }
                            else if (par.isInside()) {
                                sufix = this.mapInside(par.asInside());
                            } else {
                                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                            }
                        } else if (i.getElemPtr().isAfterElem()
                                || i.getElemPtr().isBeforeElem()) { 
                        } else {
                             throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                        }
                    }
 
                } else {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
                
                caret = caret.setSufix(sufix);
            }

            return caret;
        }
 
        private RSCaretPtr mapInside(RSCaretElemPar caretElemPar) {
            int currentParPos = caretElemPar.getParPos();
            
            // With every element gone, the caret goes to the end of the now empty paragraph.
            if (to - from + 1 == elems.size()) {
                return elmevio.manip.impl.helpers.CaretHelper.createSuffixToParEnd(pos);
            }

            if (currentParPos >= from && currentParPos <= to) {
                // The caret lands at the end of the left neighbour at from - 1; without one, index
                // from, which is 0, now holds the element that followed the run, so the kind comes
                // from elems.get(to + 1). That index exists because the run did not cover every
                // element.
                if (from != 0) {
                    return elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, from - 1, 
                        elems.get(from - 1).getKind());
                } else {
                    return elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, from,
                        elems.get(to + 1).getKind());
                }
            } else {
                // Elements after the run shift down by the run length; those before it keep their
                // index.
                if (currentParPos > to) {
                    caretElemPar = caretElemPar.setParPos(currentParPos - (to - from + 1));
                }

                // Rewraps the element pointer in the inside, paragraph and caret layers at the
                // same paragraph index.
                return RSCaretPtr.createInside(
                        RSCaretInsidePtr.create(pos, 
                            RSCaretElemPtr.createPar(
                                RSCaretParPtr.createInside(caretElemPar))));
            }
        }

        /// <summary>
        /// Adapter that lets MappingWalker call the private mapToplevel.
        /// </summary>
        public class ToplevelMapper
            : elmevio.manip.impl.shape.intf.PBreakToplevelMapper
        {
            private MapperRemoveParElems owner;

            public ToplevelMapper(MapperRemoveParElems owner) {
                this.owner = owner;
            }

            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                return owner.mapToplevel(pbreak);
            }
        }
    } 
}

/*
 * Keeps page-break pointers and carets valid after the text element at index parPos of the
 * paragraph at index pos is split at character cPos. Characters before cPos stay in that element,
 * and the rest form a new element at parPos + 1, counted from 0. Later elements of the paragraph
 * shift right by one. Only positions in paragraph pos of the container named by context change.
 * tryMap routes breaks through MappingWalker and ToplevelMapper to mapToplevel, while map and
 * mapInside handle carets.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.shape.mappers {

    public class MapperSplitTextInPar 
        : elmevio.manip.impl.shape.intf.AllMapper
    {

        private int pos;

        private int parPos;

        /// <summary>
        /// Character offset of the split inside the text element; the first moved character gets
        /// offset 0.
        /// </summary>
        private int cPos;
 
        private RSReportContPtr context;

        public MapperSplitTextInPar(RSReportContPtr context, int pos, int parPos, int cPos) 
        {
            this.pos = pos;
            this.parPos = parPos;
            this.cPos = cPos;
            this.context = context;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            return MappingWalker.map(
                pBrOrNull, context, new ToplevelMapper(this));
        }

        /// <summary>
        /// Positions in other paragraphs are unaffected because the paragraph count does not
        /// change.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            if (pBr.getPos() != pos) {
                return pBr;
            }

            LineType type = pBr.getLine();
 
            if (type.isPar()) {
                ParLinePtr ptr = type.asPar();

                if (ptr.getParPos() < parPos) {
                    return pBr;
                } else if (ptr.getParPos() > parPos) {
                    return pBr.setLine(LineType.createPar(
                                ptr.setParPos(ptr.getParPos() + 1)));
                } else {
                    // A break at or after the split moves into the new element with its character
                    // offset reduced by cPos: with cPos 5, offset 8 becomes 3 and offset 5 becomes
                    // 0.
                    if (PageBreakHelper.getCharPos(ptr.getElemPos()) < cPos) {
                        return pBr;
                    } else {
                        return pBr.setLine(LineType.createPar(
                                ptr.setParPos(ptr.getParPos() + 1).setElemPos(
                                    PageBreakHelper.addToCharPos(ptr.getElemPos(), -(cPos)))
                            ));
                    }
                }
            } else if (type.isBeforeElem()) {
                // A before-element break refers to the paragraph as a whole, so it is unchanged.
                return pBr;
            }
            else {
                throw ManipErrors.wrongData();
            }
        }

        /// <summary>
        /// Only carets whose prefix is the container itself are rewritten, and only those at
        /// paragraph pos; paragraph-end, before-element and after-element carets keep their place.
        /// </summary>
        public virtual RSCaret map(RSCaret caret) {
            RSReportContPtr pref = caret.getPrefix();
            RSCaretPtr sufix = caret.getSufix();

            if (elmevio.manip.impl.helpers.ContextComparator.isSame(pref, context)) {
                if (sufix.isEmptyContent()) {
                    throw ManipErrors.wrongData();
                }

                if (sufix.isInside()) {
                    RSCaretInsidePtr i = sufix.asInside();

                    if (i.getPos() == pos) {
                        if (i.getElemPtr().isPar()) {
                            RSCaretParPtr par = i.getElemPtr().asPar();
                           
                           if (par.isParEnd()) {
                            }
                            else if (par.isInside()) {
                                sufix = this.mapInside(par.asInside());
                            } else {
                                throw ManipErrors.inconsistentSchema();
                            }
                        } else if (i.getElemPtr().isAfterElem()
                                || i.getElemPtr().isBeforeElem()) { 
                        } else {
                             throw ManipErrors.inconsistentSchema();
                        }
                    }
 
                } else {
                    throw ManipErrors.inconsistentSchema();
                }

                caret = caret.setSufix(sufix);
            }
        
            return caret;
        }

        private RSCaretPtr mapInside(RSCaretElemPar caretElemPar) {
            // Elements after the split element move right by one to make room for the new element.
            if (caretElemPar.getParPos() > parPos) {
                caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() + 1);
            } else if (caretElemPar.getParPos() == parPos) {
                RSParElemPtr p = caretElemPar.getParElemPtr();

                if (p.isTextPos()) {
                    RSParTextPtr text = p.asTextPos();

                    // The caret follows the same rule as breaks, so a caret exactly at cPos goes
                    // to the start of the new element rather than the end of the first.
                    if (text.getCharPos() >= this.cPos) {
                        caretElemPar = caretElemPar.setParPos(
                                this.parPos + 1);
                        caretElemPar = caretElemPar.setParElemPtr(
                                RSParElemPtr.createTextPos(text.setCharPos(
                                        text.getCharPos() - this.cPos)));
                    }
                } else if (p.isOther()) {
                    // The element at parPos must be text for a character split, so any other
                    // element kind is wrong data.
                    throw ManipErrors.wrongData();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }

            return RSCaretPtr.createInside(
                            RSCaretInsidePtr.create(pos, 
                                RSCaretElemPtr.createPar(
                                    RSCaretParPtr.createInside(caretElemPar))));
        }

        /// <summary>
        /// Adapter giving MappingWalker access to the private mapToplevel.
        /// </summary>
        public class ToplevelMapper
            : PBreakToplevelMapper
        {
            private MapperSplitTextInPar owner;

            public ToplevelMapper(MapperSplitTextInPar owner) {
                this.owner = owner;
            }

            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                return owner.mapToplevel(pbreak);
            }
        }
    } 
}

/*
 * Keeps page-break pointers and carets valid after the paragraph at index pos of the container
 * named by context is split at element parPos. Elements before parPos stay in the paragraph at
 * pos, while elements from parPos on move into a new paragraph at pos + 1 and are renumbered from
 * 0. Every later top-level element shifts right by one. Breaks flow from tryMap through
 * MappingWalker and ToplevelMapper into mapToplevel, cutPageBr and cutInside; map updates carets
 * by their prefix edge or their suffix, with mapInside handling carets inside the split paragraph.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.shape.mappers {

    public class MapperSplitPar 
        : elmevio.manip.impl.shape.intf.AllMapper
    {
        
        /// <summary>
        /// Index of the paragraph being split.
        /// </summary>
        private int pos;

        /// <summary>
        /// Index of the first paragraph element that moves to the new paragraph.
        /// </summary>
        private int parPos;
        
        private RSReportContPtr context;

        public MapperSplitPar(RSReportContPtr context, int pos, int parPos) 
            
        {
            this.pos = pos;
            this.parPos = parPos;
            this.context = context;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
            return MappingWalker.map(
                pBrOrNull, context, new ToplevelMapper(this));
        }

        /// <summary>
        /// Breaks before the split paragraph keep their position; those after it move right by one
        /// because the new paragraph takes index pos + 1.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pBr) {
            if (pBr.getPos() < pos) {
                return pBr;
            }

            if (pBr.getPos() > pos) {
                return pBr.setPos(pBr.getPos() + 1);
            }
            
            return this.cutPageBr(pBr.getLine());
        }

        private RSLinePtr cutPageBr(LineType type)         {
            // A before-element break stays with the first half at pos.
            if (type.isBeforeElem()) {
                return RSLinePtr.create(pos, type);
            }
            
            if (type.isPar()) {
                return this.cutInside(type.asPar());
            } else {
                throw ManipErrors.wrongData();
            }
        }
            
        private RSLinePtr cutInside(ParLinePtr ptr) {
            if (ptr.getParPos() < parPos) {
                return this.createPtrToParElem(pos, ptr.getParPos(), ptr.getElemPos());
            }

            // Elements past the split point move to the new paragraph: with parPos 3, element 5
            // becomes element 2 at pos + 1.
            if (ptr.getParPos() > parPos) {
                return this.createPtrToParElem(pos + 1, ptr.getParPos() - parPos, 
                    ptr.getElemPos());
            }

            return this.cutText(ptr);
        }

        /// <summary>
        /// The element at parPos becomes the first element of the new paragraph, and the pointer's
        /// position inside that element is kept.
        /// </summary>
        private RSLinePtr cutText(ParLinePtr ptr) {
            return this.createPtrToParElem(pos + 1, 0, ptr.getElemPos());
        }

        private RSLinePtr createPtrToParElem(int pos, int parPos, ParLineElemPtr ptr) {
            return RSLinePtr.create(pos, LineType.createPar(ParLinePtr.create(parPos, ptr)));
        }
        
        /// <summary>
        /// When tryGetEdge finds an edge in the prefix, only edges after pos are shifted; otherwise
        /// the caret is rewritten only if its prefix is the container itself.
        /// </summary>
        public virtual RSCaret map(RSCaret caret) {
            RSReportContPtr pref = caret.getPrefix();
            RSContentEdge elemEdge = elmevio.manip.impl.helpers.ContextHelper.tryGetEdge(pref, context);
            RSCaretPtr sufix = caret.getSufix();

            if (elemEdge == null) {
                if (elmevio.manip.impl.helpers.ContextComparator.isSame(pref, context)) {
                    if (sufix.isEmptyContent()) {
                        throw ManipErrors.wrongData();
                    }

                    if (sufix.isInside()) {
                        RSCaretInsidePtr i = sufix.asInside();

                        if (i.getPos() > pos) {
                            i = i.setPos(i.getPos() + 1);
                            sufix = RSCaretPtr.createInside(i);
                        } else if (i.getPos() == pos) {
                            if (i.getElemPtr().isPar()) {
                                RSCaretParPtr par = i.getElemPtr().asPar();
                               
                                // The original paragraph end now ends the second half, so the
                                // caret moves to the end of the paragraph at pos + 1.
                                if (par.isParEnd()) {
                                    sufix = CaretHelper.createSuffixToParEnd(pos + 1);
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
            } else {
                int pbrpos = elemEdge.getPos();

                if (pbrpos > pos) {
                    elemEdge = elemEdge.setPos(elemEdge.getPos() + 1);
                    pref = elmevio.manip.impl.helpers.ContextHelper.setElemEdge(pref, context, elemEdge);
                    caret = caret.setPrefix(pref);
                }
            }

            return caret;
        }
   
        /// <summary>
        /// A caret at or past parPos moves to pos + 1 with its element index reduced by parPos:
        /// with parPos 2, a caret in element 2 becomes element 0 of the new paragraph, while
        /// element 1 stays at pos.
        /// </summary>
        private RSCaretPtr mapInside(RSCaretElemPar caretElemPar) {
            int currentPos = pos;
            
            if (caretElemPar.getParPos() >= parPos) {  
                caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() - parPos);
                currentPos++;
            }

            return RSCaretPtr.createInside(
                            RSCaretInsidePtr.create(currentPos, 
                                RSCaretElemPtr.createPar(
                                    RSCaretParPtr.createInside(caretElemPar))));
        }

        /// <summary>
        /// Adapter giving MappingWalker access to the private mapToplevel.
        /// </summary>
        public class ToplevelMapper
            : PBreakToplevelMapper
        {
            private MapperSplitPar owner;

            public ToplevelMapper(MapperSplitPar owner) {
                this.owner = owner;
            }

            public virtual RSLinePtr tryMap(RSLinePtr pbreak) {
                return owner.mapToplevel(pbreak);
            }
        }
    } 
}

/*
 * Maps a caret as if a run of adjacent text elements with one font in a paragraph were joined into
 * one element. The run starts at element l+1 and ends before the first element that is not text,
 * has another font or lies past index max. Only carets whose prefix matches context and that point
 * inside the paragraph at pos change. A caret inside the run moves to the run's first element, its
 * character offset grown by the lengths before it; a caret after the run moves back by the number
 * of elements folded away.
 */
using elmevio.manip.impl.helpers;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip.mappers {
    /** After a paste, next pastes will insert elements into the same par they have been insert. There are simpler approach - we rebase cursors after. */
    public class CaretMapperAfterParOptimizer {
        
        
        RSPar par;
        
        int l;
        
        readonly int pos;
        
        int max;
        
        readonly RSReportContPtr context;
        
        public CaretMapperAfterParOptimizer(RSReportContPtr context, int pos, RSPar par, int l, int max) {
            this.par = par;
            this.l = l;
            this.max = max;
            this.context = context;
            this.pos = pos;
        }
        
        public virtual RSCaret map(RSCaret caret) {            
            int done = l;
            int textLen = 0;
            RSCaretElemPar carElemPar = this.tryGetCaretElemPar(caret);
            if (carElemPar == null) {
                return caret;
            } else {
                textLen = 0;
                done++;
                // done is the run's first element and t the next candidate; with no second element
                // available, or t past max, the caret is returned unchanged.
                int t = done + 1;
                if (t >= par.getElems().size() || t > max) {
                    return caret;
                } else {
                    RSFont font = par.getElems().get(done).getFont();
                    // Element done must itself be text for the run to grow. updateTextLen adds
                    // element t-1's length only while that element lies before the caret's
                    // element.
                    while (t < par.getElems().size() && (t <= max && (par.getElems().get(done).getKind().isText() && (par.getElems().get(t).getKind().isText() && par.getElems().get(t).getFont().eq(font))))) {
                        textLen = this.updateTextLen(carElemPar, textLen, t);
                        t++;
                    }
                    // Example: elements 3,4,5 share a font, have lengths 2,5,1, and give t=6. A
                    // caret at element 5 char 1 becomes element 3 char 8, and one at element 7
                    // becomes element 5.
                    carElemPar = this.updateSingleCaretElem(carElemPar, done, t, textLen);
                    caret = this.updateCaret(caret, carElemPar);
                    return caret;
                }
            }
        }

        int updateTextLen(RSCaretElemPar carElemPar, int textLen, int r) {
            if ((carElemPar != null) && (carElemPar.getParElemPtr().isTextPos() && (r - 1 < carElemPar.getParPos()))) {
                textLen += par.getElems().get(r - 1).getKind().asText().Length;
            }
            return textLen;
        }

        /// <summary>
        /// Carets before element l stay. For elements l..r-1 the element offset is never positive
        /// and textLen is never negative.
        /// </summary>
        RSCaretElemPar updateSingleCaretElem(RSCaretElemPar carElemPar, int l, int r, int textLen) {         
            if (carElemPar != null) {               
                if (carElemPar.getParPos() >= l) {
                    int parPosOffset = 0;
                    int charOffset = 0;
                    if (r - 1 < carElemPar.getParPos()) {
                        parPosOffset = l - (r - 1);
                        charOffset = 0;
                    } else {
                        parPosOffset = l - carElemPar.getParPos();
                        charOffset = textLen;
                    }
                    if ((parPosOffset != 0) || (charOffset != 0)) {
                        carElemPar = this.updateCaretElem(carElemPar, parPosOffset, charOffset);
                    }
                }
            }
            return carElemPar;
        }

        /// <summary>
        /// An offset toward a later element or fewer characters yields null, which updateCaret
        /// treats as no change; the character offset applies only at a text position.
        /// </summary>
        RSCaretElemPar updateCaretElem(RSCaretElemPar carElemPar, int parPosOffset, int charOffset) {
            if ((parPosOffset == 0) && (charOffset == 0)) {
                return carElemPar;
            }
            if ((parPosOffset > 0) || (charOffset < 0)) {
                return null;
            }
            RSCaretElemPar carElemParR = carElemPar.setParPos(carElemPar.getParPos() + parPosOffset);
            RSParElemPtr carTxtPos = carElemParR.getParElemPtr();
            if (carTxtPos.isTextPos()) {
                RSParTextPtr pos = carTxtPos.asTextPos();
                if (charOffset > 0) {
                    pos = pos.setCharPos(pos.getCharPos() + charOffset);
                }
                carElemParR = carElemParR.setParElemPtr(RSParElemPtr.createTextPos(pos));
            }
            return carElemParR;
        }

        RSCaretElemPar tryGetCaretElemPar(RSCaret car) {            
            if (car == null) {
                return null;
            } else if (ContextComparator.isSame(car.getPrefix(), context)) {
                return this.tryGetCaretElemPar(car.getSufix());
            } else {
                return null;
            }
        }

        /// <summary>
        /// Only an inside pointer at pos whose element pointer is a paragraph pointer that is
        /// itself inside is accepted; anything else gives null.
        /// </summary>
        RSCaretElemPar tryGetCaretElemPar(RSCaretPtr car) {
            if (car == null) {
                return null;
            } else if (car.isInside()) {
                RSCaretInsidePtr inside = car.asInside();
                if (inside.getPos() != pos) {
                    return null;
                }
                RSCaretElemPtr ctptr = inside.getElemPtr();
                if (ctptr.isPar()) {
                    RSCaretParPtr parctptr = ctptr.asPar();
                    if (parctptr.isInside()) {
                        return parctptr.asInside();
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// The suffix is an inside pointer here, since map gets this far only after the lookup
        /// matched one; the prefix is kept.
        /// </summary>
        RSCaret updateCaret(RSCaret old, RSCaretElemPar carElemPar) {
            if (carElemPar != null) {
                RSCaretElemPtr ect = RSCaretElemPtr.createPar(RSCaretParPtr.createInside(carElemPar));
                RSCaretInsidePtr inside = old.getSufix().asInside();
                inside = inside.setElemPtr(ect);
                old = RSCaret.create(old.getPrefix(), RSCaretPtr.createInside(inside));
            }
            return old;
        }
    }
}

/*
 * Moves or extends a caret by whole words over a laid-out page, using CharWalk for
 * single-character steps and for classifying each position as whitespace, non-whitespace or an
 * other element. The public static entry points build a short-lived WordWalk holding the layout,
 * shift flag and direction, then dispatch on the kind found at the starting caret. One helper
 * family serves plain movement and another serves selection. Forward moves scan until the kind
 * changes and land on the first position of the new kind. Backward moves step once, then scan back
 * over that run and stop on its last position, so they stop at the start of a run.
 */
using elmevio.sybelia.intf.types;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.impltypes;
using elmevio.sybelia.common;
using ocean.common;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.caret.walk {
    /// <summary>
    /// Instances live for a single call of moveWord or moveWordSelect; the three fields are fixed
    /// at construction and read by every helper.
    /// </summary>
    public class WordWalk {
        /// <summary>
        /// Layout passed to every CharWalk call; shift and fwd are likewise passed through
        /// unchanged, and fwd also picks the forward or backward branch in each helper.
        /// </summary>
        private LPageObj layt;
        private bool shift;
        private bool fwd;

        /// <summary>
        /// Selects the word around initCaret: the start comes from a backward select walk and the
        /// end from a forward one, both with shift on, and the two carets become the selection
        /// range.
        /// </summary>
        public static CaretPos selectWord(LPageObj obj, TextMetrics tm,
		RSCaret initCaret) {

		RSCaret beg = getWordBeg(obj, tm, initCaret);
		RSCaret end = getWordEnd(obj, tm, initCaret);

		CaretPos res = CaretPos.create(beg, end);

		return res;

	}

        private static RSCaret getWordEnd(LPageObj obj, TextMetrics tm, RSCaret initCaret) {
            RSCaret end = moveWordSelect(obj, initCaret, true, true);
 
            return end;

        }

        private static RSCaret getWordBeg(LPageObj obj, TextMetrics tm, RSCaret initCaret) {
            RSCaret beg = moveWordSelect(obj, initCaret, true, false);
 
            return beg;

        }

        /// <summary>
        /// Private so that walks are only created through the static entry points.
        /// </summary>
        private WordWalk(LPageObj layt, bool shift,
            bool fwd) {
            this.layt = layt;
            this.shift = shift;
            this.fwd = fwd;
        }
        /// <summary>
        /// Plain word movement; when the walk yields null the caret is returned unchanged, so
        /// callers always get a non-null caret.
        /// </summary>
        public static RSCaret moveWord(LPageObj layt, RSCaret caret,
            bool shift, bool fwd) {

            WordWalk walk = new WordWalk(layt, shift, fwd);
            RSCaret ncaret1 = walk.tryNextWord(caret);

            RSCaret res;

            if (ncaret1 != null) {
                res = ncaret1;
            } else {
                res = caret;
            }

            return res;
        }

        /// <summary>
        /// Word movement for selection; it differs from moveWord in using select-mode
        /// classification and in how other elements are handled, and it falls back to the input
        /// caret on null in the same way.
        /// </summary>
        public static RSCaret moveWordSelect(LPageObj layt, RSCaret caret,
            bool shift, bool fwd) {

            WordWalk walk = new WordWalk(layt, shift, fwd);
            RSCaret ncaret1 = walk.tryNextWordSelect(caret);

            RSCaret res;

            if (ncaret1 != null) {
                res = ncaret1;
            } else {
                res = caret;
            }

            return res;
        }

        /// <summary>
        /// Uses getCaretElemKindForSelect rather than getCaretElemKind, so the element kinds seen
        /// here can differ from plain movement.
        /// </summary>
        private RSCaret tryNextWordSelect(RSCaret caret) {
            CaretElemKind ek = CharWalk.getCaretElemKindForSelect(layt, caret, shift, fwd);
            RSCaret res;
            if (ek.isNonwhiteSpace()) {
                res = tryNextWordNonWSSelect(caret);
            } else if (ek.isWhiteSpace()) {
                res = tryNextWordWSSelect(caret);
            } else if (ek.isOther()) {
                // Paragraph ends, empty content and before/after-element positions hold the caret
                // still; only a real element is crossed, via nextWordOtherSelect.
                CaretOtherElemKind of = ek.asOther();
                if (of.isParEnd()) {
                    res = caret;
                } else if (of.isEmptyContent()) {
                    res = caret;
                } else if (of.isBeforeOrAfterElem()) {
                    res = caret;
                } else if (of.isElement()) {
                    res = nextWordOtherSelect(caret);
                } else {
                    throw Err.errM(of); // never happend
                }
            } else {
                throw SybeliaErr.err();
            }

            return res;
        }

        /// <summary>
        /// Forward, the element is crossed only if the caret is on its left side. Backward, all
        /// three kinds of the stepped caret take the same path, which steps again from the original
        /// caret.
        /// </summary>
        private RSCaret nextWordOtherSelect(RSCaret caret) {
            CaretElemKind scek = null;
            RSCaret res;
            RSCaret tryNext=null;
            if (fwd) {
                res = findNonWSOrWSSelect(caret);
            } else {
                tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (tryNext == null) {
                    res = caret;
                } else {
                    scek = CharWalk.getCaretElemKindForSelect(layt, tryNext, shift, fwd);
                    if (scek.isWhiteSpace()) {
                        res = findAheadNonWSOrWSSelect(caret);
                    } else if (scek.isNonwhiteSpace()) {
                        res = findAheadNonWSOrWSSelect(caret);
                    } else if (scek.isOther()) {
                        res = findAheadNonWSOrWSSelect(caret);
                    } else {
                        throw SybeliaErr.err();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Backward counterpart of findNonWSOrWSSelect: stays put when already on the left side,
        /// otherwise takes the single step back.
        /// </summary>
        private RSCaret findAheadNonWSOrWSSelect(RSCaret caret) {
            RSCaret tryNext = null;
            tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret res;
            if (tryNext == null) {
                res = caret;
            } else {
                res = selectOtherBackward(caret, tryNext);
            }
            return res;
        }

        /// <summary>
        /// Left side means the element still lies ahead in reading order, so a backward select does
        /// not move.
        /// </summary>
        private RSCaret selectOtherBackward(RSCaret caret, RSCaret tryNext) {

            RSCaret res;
            if (isCaretOnLeftSide(caret)) {
                res = caret;
            } else {
                res = tryNext;
            }

            return res;
        }

        /// <summary>
        /// A null step (edge of the content) keeps the caret; otherwise selectOtherForward decides
        /// from the caret's side.
        /// </summary>
        private RSCaret findNonWSOrWSSelect(RSCaret caret) {
            RSCaret tryNext = null;
            tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret res;
            if (tryNext == null) {
                res = caret;
            } else {
                res = selectOtherForward(caret, tryNext);
            }
            return res;
        }

        /// <summary>
        /// From the left side one forward step crosses the element; from the right side the caret
        /// stays.
        /// </summary>
        private RSCaret selectOtherForward(RSCaret caret, RSCaret tryNext) {

            RSCaret res;
            if (isCaretOnLeftSide(caret)) {
                res = tryNext;
            } else {
                res = caret;
            }

            return res;
        }

        /// <summary>
        /// Forward ends at the first whitespace or other position after the run, as in plain
        /// movement.
        /// </summary>
        private RSCaret tryNextWordNonWSSelect(RSCaret caret) {
                CaretElemKind scek = null;
                RSCaret tryNext = null;


                RSCaret res;
                if (fwd) {
                    res = tryFindWSOrOther(caret);
                } else {
                    // Backward first steps one character and classifies that new position to
                    // choose which run to scan back over.
                    tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                    if (tryNext == null) {
                        res = caret;
                    } else {
                        scek = CharWalk.getCaretElemKindForSelect(layt, tryNext, shift, fwd);
                        if (scek.isNonwhiteSpace()) {
                            // Scanning starts from the stepped caret, so the result is at least
                            // one step back; an other element there leaves the original caret.
                            res = tryFindAheadWSOrOther(tryNext);
                        } else if (scek.isWhiteSpace()) {
                            res = tryFindAheadNonWSOrOther(tryNext);
                        } else if (scek.isOther()) {
                            res = caret;
                        } else {
                            throw SybeliaErr.err();
                        }
                    }
                }

                return res;
        }

        /// <summary>
        /// Dispatches on the kind at the caret with plain classification; any kind outside the
        /// three raises SybeliaErr.
        /// </summary>
        private RSCaret tryNextWord(RSCaret caret) {

            CaretElemKind ek = CharWalk.getCaretElemKind(layt, caret, shift, fwd);
            RSCaret res;
            if (ek.isNonwhiteSpace()) {
                res = tryNextWordNonWS(caret);
            } else if (ek.isWhiteSpace()) {
                res = tryNextWordWS(caret);
            } else if (ek.isOther()) {
                res = tryNextWordOther(caret);
            } else {
                throw SybeliaErr.err();
            }

            return res;
        }

        /// <summary>
        /// An other element is crossed as one step. Backward, the stepped caret is classified, but
        /// each branch scans again from the original caret.
        /// </summary>
        private RSCaret tryNextWordOther(RSCaret caret) {
            CaretElemKind scek = null;
            RSCaret tryNext = null;
            RSCaret res;
            if (fwd) {
                // Forward takes exactly one step, or keeps the caret at the content edge.
                res = findNonWSOrWS(caret);
            } else {
                tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (tryNext == null) {
                    res = caret;
                } else {
                    scek = CharWalk.getCaretElemKind(layt, tryNext, shift, fwd);
                    if (scek.isWhiteSpace()) {
                        res = tryFindAheadNonWSOrOther(caret);
                    } else if (scek.isNonwhiteSpace()) {
                        res = tryFindAheadWSOrOther(caret);
                    } else if (scek.isOther()) {
                        res = findAheadNonWSOrWS(caret);
                    } else {
                        throw SybeliaErr.err();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Same single-step rule as findNonWSOrWS; only the caller's direction differs.
        /// </summary>
        private RSCaret findAheadNonWSOrWS(RSCaret caret) {
            RSCaret tryNext = null;
            tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret res;
            if (tryNext == null) {
                res = caret;
            } else {
                res = tryNext;
            }
            return res;
        }

        private RSCaret findNonWSOrWS(RSCaret caret) {
            RSCaret tryNext = null;
            tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret res;
            if (tryNext == null) {
                res = caret;
            } else {
                res = tryNext;
            }
            return res;
        }

        /// <summary>
        /// Starting on whitespace: forward skips the blank run to the next word or element, and
        /// backward scans back from the stepped caret.
        /// </summary>
        private RSCaret tryNextWordWS(RSCaret caret) {
            CaretElemKind scek = null;
            RSCaret tryNext = null;

            RSCaret res;
            if (fwd) {
                res = tryFindNonWSOrOther(caret);
            } else {
                tryNext = CharWalk.tryMoveChar(layt, caret,  shift, fwd);
                if (tryNext == null) {
                    res = caret;
                } else {
                    // Reassigning caret makes the scans, and the other-element case, start from
                    // the stepped position.
                    caret = tryNext;
                    scek = CharWalk.getCaretElemKind(layt, caret, shift, fwd);
                    if (scek.isWhiteSpace()) {
                        res = tryFindAheadNonWSOrOther(caret);
                    } else if (scek.isNonwhiteSpace()) {
                        res = tryFindAheadWSOrOther(caret);
                    } else if (scek.isOther()) {
                        res = caret;
                    } else {
                        throw SybeliaErr.err();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Same as tryNextWordWS except for select classification of the stepped caret and, for an
        /// other element, returning the original caret instead of the stepped one.
        /// </summary>
        private RSCaret tryNextWordWSSelect(RSCaret caret) {
            CaretElemKind scek = null;
            RSCaret tryNext = null;

            RSCaret res;
            if (fwd) {
                res = tryFindNonWSOrOther(caret);
            } else {
                tryNext = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (tryNext == null) {
                    res = caret;
                } else {
                    scek = CharWalk.getCaretElemKindForSelect(layt, tryNext, shift, fwd);
                    if (scek.isWhiteSpace()) {
                        res = tryFindAheadNonWSOrOther(tryNext);
                    } else if (scek.isNonwhiteSpace()) {
                        res = tryFindAheadWSOrOther(tryNext);
                    } else if (scek.isOther()) {
                        res = caret;
                    } else {
                        throw SybeliaErr.err();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Starting on a word: forward lands just past it, and backward lands on the word's first
        /// position (or on the preceding blank run's start if the step back hits whitespace).
        /// </summary>
        private RSCaret tryNextWordNonWS(RSCaret caret) {
            CaretElemKind scek = null;
            RSCaret tryNext = null;

            RSCaret res;
            if (fwd) {
                res = tryFindWSOrOther(caret);
            } else {
                tryNext = CharWalk.tryMoveChar(layt,caret, shift, fwd);
                if (tryNext == null) {
                    res = caret;
                } else {
                    // The stepped caret becomes the base, so an other element one step back is
                    // where the move ends.
                    caret = tryNext;
                    scek = CharWalk.getCaretElemKind(layt, caret, shift, fwd);
                    if (scek.isNonwhiteSpace()) {
                        res = tryFindAheadWSOrOther(caret);
                    } else if (scek.isWhiteSpace()) {
                        res = tryFindAheadNonWSOrOther(caret);
                    } else if (scek.isOther()) {
                        res = caret;
                    } else {
                        throw SybeliaErr.err();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the caret's suffix pointer. True only for the left side of an element inside a
        /// paragraph or for a paragraph end; text positions, before/after-element pointers and
        /// empty content give false. Any other pointer shape raises Err.errM.
        /// </summary>
        private bool isCaretOnLeftSide(RSCaret caret) {
            bool res = false;
            RSCaretPtr ptr = caret.getSufix();
            if (ptr.isInside()) {
                RSCaretElemPtr ep = ptr.asInside().getElemPtr();
                if (ep.isPar()) {
                    RSCaretParPtr cpp = ep.asPar();
                    if (cpp.isInside()) {
                        RSCaretElemPar inside = cpp.asInside();
                        RSParElemPtr ppp = inside.getParElemPtr();
                        if (ppp.isOther()) {
                            Side pop = ppp.asOther();
                            if (pop.isLeft()) {
                                res = true;
                            } else if (pop.isRight()) {
                                res = false;
                            } else {
                                throw Err.errM(ptr);
                            }
                        } else if (ppp.isTextPos()) {
                            res = false;
                        } else {
                            throw Err.errM(ptr);
                        }
                    } else if (cpp.isParEnd()) {
                        res = true;
                    } else { 
                        throw Err.errM(ptr); /* impossible */
                    }
                } else if (ep.isAfterElem() || ep.isBeforeElem()) {
                    res = false;
                } else {
                    throw Err.errM(ptr);
                }
            } else if (ptr.isEmptyContent()) {
                res = false;
            } else {
                throw Err.errM(ptr);
            }
            return res;
        }

        /// <summary>
        /// Scans in the walk direction while each next position is non-whitespace and returns the
        /// last such position, not the one that ended the scan. Example: if steps reach p1
        /// (non-whitespace) then p2 (whitespace), the result is p1. If the first step already fails
        /// the test, the input caret comes back.
        /// </summary>
        private RSCaret tryFindAheadWSOrOther(RSCaret caret) {
            RSCaret ch = null;
            RSCaret res;
            while (true) {
                ch = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (ch == null) {
                    res = caret;
                    break;
                }

                CaretElemKind ek = CharWalk.getCaretElemKind(layt, ch, shift, fwd);
                if (ek.isWhiteSpace() || ek.isOther()) {
                    res = caret;
                    break;
                } else if (ek.isNonwhiteSpace()) {
                    caret = ch;
                } else {
                    throw Err.errM(ek);
                }
            }
            return res;
        }

        /// <summary>
        /// Mirror of tryFindAheadWSOrOther for blank runs: returns the last whitespace position
        /// before a word, element or content edge.
        /// </summary>
        private RSCaret tryFindAheadNonWSOrOther(RSCaret caret) {
            RSCaret ch = null;
            RSCaret res;
            while (true) {
                ch = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (ch == null) {
                    res = caret;
                    break;
                }

                CaretElemKind ek = CharWalk.getCaretElemKind(layt, ch, shift, fwd);
                if (ek.isNonwhiteSpace() || ek.isOther()) {
                    res = caret;
                    break;
                } else if (ek.isWhiteSpace()) {
                    caret = ch;
                } else {
                    throw Err.errM(ek);
                }
            }
            return res;
        }

        /// <summary>
        /// Unlike the "ahead" scans, this returns the position that ended the run. Example: steps
        /// p1 and p2 are non-whitespace and p3 is whitespace, so the result is p3. At the content
        /// edge the last non-whitespace position is returned.
        /// </summary>
        private RSCaret tryFindWSOrOther(RSCaret caret) {
            RSCaret ch = null;
            RSCaret res;
            while (true) {
                ch = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (ch == null) {
                    res = caret;
                    break;
                }

                CaretElemKind ek = CharWalk.getCaretElemKind(layt, ch, shift, fwd);
                if (ek.isWhiteSpace()) {
                    res = ch;
                    break;
                } else if (ek.isNonwhiteSpace()) {
                    caret = ch;
                } else  if (ek.isOther()) {
                    res = ch;
                    break;
                } else {
                    throw Err.errM(ek);
                }
            }
            return res;
        }

        /// <summary>
        /// Skips whitespace and returns the first non-whitespace or other position; with whitespace
        /// up to the content edge, the last whitespace position is returned.
        /// </summary>
        private RSCaret tryFindNonWSOrOther(RSCaret caret) {
            RSCaret ch = null;
            RSCaret res;
            while (true) {
                ch = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (ch == null) {
                    res = caret;
                    break;
                }

                CaretElemKind ek = CharWalk.getCaretElemKind(layt, ch, shift, fwd);
                if (ek.isWhiteSpace()) {
                    caret = ch;
                } else if (ek.isNonwhiteSpace()) {
                    res = ch;
                    break;
                } else if (ek.isOther()) {
                    res = ch;
                    break;
                } else {
                    throw Err.errM(ek);
                }
            }
            return res;
        }
    }
}

/*
 * Builds a new paragraph content element for one cell of a grid row, borrowing the paragraph style
 * from a sibling cell. tryGuessNewElemStyle scans the row's cells, skipping the target position,
 * and turns the first paragraph it finds into a NewElemStyle. The text is either passed in, or it
 * is taken from the first expression id found in existing content through the tryGetText,
 * tryGetExpr and tryGetExprId chain. The public methods return null when no sibling supplies a
 * style or no text can be found.
 */
using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;

using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.manip.impl.helpers {
    public class GridColNameHelper {
        /// <summary>
        /// Shared default border passed into every guessed style, next to the border copied from
        /// the source paragraph.
        /// </summary>
        private static readonly RSBorderLine EMPTY_BORDER = RSBorderLine.createDefault();
        private static readonly RSMargin DEF_CELL_MARGIN = RSMargin.create(LengthHelper.createCm(0.1), LengthHelper.createCm(0.1), LengthHelper.createCm(0.1), LengthHelper.createCm(0.1)); // CreateHelper's 0.1 cm cell margins

        /// <summary>
        /// Returns null only when no other cell in the row holds a paragraph. An empty txt still
        /// yields a styled paragraph, just without a text element.
        /// </summary>
        public static RSContentElem tryCreateParRSContentElem(
            String txt, RSCells hCells, int pos)
        {
            NewElemStyle nes = tryGuessNewElemStyle(hCells, pos);
            return nes == null ? null : createParRSContentElem(txt, nes);
        }

        /// <summary>
        /// The style is looked up before the content is scanned, so the content is only read when a
        /// template exists. The result is null if either the style or an expression id is missing.
        /// </summary>
        public static RSContentElem tryCreateParRSContentElem(
            RSContent content, RSCells hCells, int pos)
        {
            NewElemStyle nes = tryGuessNewElemStyle(hCells, pos);
            if (nes == null) { return null; }
            String txt = tryGetText(content);
            return txt == null ? null : createParRSContentElem(txt, nes);
        }

        /// <summary>
        /// Only expressions that carry an id produce a value. Global, local and error expressions
        /// give null, and any other expression kind throws, so a new kind must be classified here.
        /// </summary>
        private static String tryGetExprId(FormatExpr fExprOrNull) {
            if (fExprOrNull == null) { return null; }
            Expr expr = fExprOrNull.getExpr();
            if (expr.isGlobal() || expr.isLocal() || expr.isError()) {
                return null;
            }
            if (expr.isExprWithId()) {
                ExprWithId ewi = expr.asExprWithId();
                return ewi.getId();
            }
            throw Err.errM(expr);
        }

        /// <summary>
        /// Non-paragraph elements are skipped through tryGetPar. The first paragraph that yields an
        /// id wins, and later paragraphs are never examined.
        /// </summary>
        private static String tryGetText(RSContent content) {
            RSContentElems elems = content.getElems();
            for (int i=0; i < elems.size(); i++) {
                RSContentElem elem = elems.get(i);
                RSPar par = tryGetPar(elem);
                if (par != null) {
                    String txt = tryGetText(par.getElems());
                    if (txt != null) {
                        return txt;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Literal text runs are not returned. Only expression elements with an id count as text
        /// here.
        /// </summary>
        private static String tryGetText(RSParElems pelems) {
            for (int i=0; i < pelems.size(); i++) {
                RSParElem elem = pelems.get(i);
                RSParElemKind kind = elem.getKind();
                String txt = tryGetExprId(tryGetExpr(kind));
                if (txt != null) {
                    return txt;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the expression kind yields a value. Every other known kind gives null, and an
        /// unrecognised kind throws.
        /// </summary>
        private static FormatExpr tryGetExpr(RSParElemKind kind) {
            if (kind.isText()) {
                return null;
            }
            if (kind.isExpr()) {
                return kind.asExpr();
            }
            if (kind.isBr() || kind.isHTab() || kind.isNbsp() ||
                kind.isImage() || kind.isAnchor())
            { return null; }
            throw Err.errM(kind);
        }

        /// <summary>
        /// With a zero-length txt the paragraph gets an empty element list instead of an empty text
        /// run, e.g. "" gives an RSPar with no elements that still carries the borrowed font,
        /// margin and border.
        /// </summary>
        private static RSContentElem createParRSContentElem(String txt, NewElemStyle nes) {
            RSParElems elems = new RSParElems();
            if (StringImpl.length(txt) > 0) {
                elems = elems.add(RSParElem.create(
                        nes.getFont(), RSParElemKind.createText(txt)));
            }
            return RSContentElem.createPar(createRSPar(elems, nes));
        }

        /// <summary>
        /// Tab stops are not copied: the paragraph gets a fresh empty RSHTabPosArray, even though
        /// the guessed style holds the source paragraph's tab positions.
        /// </summary>
        private static RSPar createRSPar(RSParElems elems, NewElemStyle nes) {
            return RSPar.create(nes.getFont(),
                new RSHTabPosArray(),
                nes.getMargin(), nes.getBorder(),
                nes.getTextAlign(), nes.getDirection(),
                nes.getLineSpacing(), nes.getIndent(),
                elems, nes.getAddBorderThickness()
                );
        }

        /// <summary>
        /// pos is the cell being filled, so it is skipped and its own content never serves as the
        /// template. For example, with pos 0 cells 1, 2 and onward are tried left to right. A row
        /// that contains only the target cell gives null.
        /// </summary>
        private static NewElemStyle tryGuessNewElemStyle(RSCells hCells, int pos) {
            for (int i=0; i < hCells.size(); i++) {
                if (i == pos) { continue; }
                RSCell cell = hCells.get(i);
                RSContent cont = cell.getContent();
                NewElemStyle nes = tryGuessNewElemStyle(cont.getElems());
                if (nes != null) { return nes; }
            }
            return null;
        }
        /// <summary>
        /// Only the first paragraph in the content is used; tables, grids and other elements before
        /// it are passed over.
        /// </summary>
        private static NewElemStyle tryGuessNewElemStyle(RSContentElems elems) {
            for (int i=0; i < elems.size(); i++) {
                RSContentElem elem = elems.get(i);
                RSPar par = tryGetPar(elem);
                if (par != null) {
                    return NewElemStyle.create(
                        par.getFont(),
                        par.getHTabPos(), DEF_CELL_MARGIN,
                        par.getMargin(), par.getBorder(),
                        EMPTY_BORDER,
                        par.getAlign(), par.getDirection(),
                        par.getLineSpacing(), par.getIndent(),
                        par.getAddBorderThickness()
                        );
                }
            }
            return null;
        }
        /// <summary>
        /// Tables, grids, iterations, page breaks and charts give null, while an unrecognised
        /// element kind throws.
        /// </summary>
        private static RSPar tryGetPar(RSContentElem elem) {
            if (elem.isPar()) { return elem.asPar(); }
            if (elem.isTable() || elem.isGrid() || elem.isIter() ||
                elem.isPageBr() || elem.isChart())
            { return null; }
            throw Err.errM(elem);
        }
    }
}

/*
 * Writes a paragraph's elements as text. Each element gets the accessor trimmed to its position,
 * is formatted against the current data, and is written unless formatting marks it hidden. Plain
 * text goes through formatText and may come back as several formatted pieces. Expressions, breaks,
 * tabs, non-breaking spaces, images and anchors each get a single formatted element. Breaks become
 * newlines, tabs become tab characters, non-breaking spaces become U+00A0 and expressions become
 * their data value, while images and anchors add nothing.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {

public class RSParWalker {
    private ParSelAccessor accessor;
    private readonly DataContext data;
    private readonly StringBuffer txt;
    private readonly TextMetrics tm;

    public RSParWalker(StringBuffer txt, DataContext data, TextMetrics tm, ParSelAccessor accessor) {
        this.data = data;
        this.tm = tm;
        this.accessor = accessor;
        this.txt = txt;
    }

    public void walk(RSPar par) {
        this.walk(par.getElems());
    }

    private void walk(RSParElems elems) {
        for (int i = 0; i < elems.size(); ++i) {
            // The trimmed accessor replaces the field, so the formatting calls below read
            // modifiers and selection values for element i.
            accessor = accessor.trimToPos(i);
            this.unformattedElemWalk(elems.get(i));
        }
    }

    private void unformattedElemWalk(RSParElem elem) {
        RSParElemKind kind;
        kind = elem.getKind();
        if (kind.isText()) {
            String text;
            text = kind.asText();
            FormattedParElems formattedElems;
            formattedElems = data.formatText(tm, text, elem.getFont(), accessor, 0);
            for (int i = 0; i < formattedElems.size(); ++i) {
                this.formattedParElemWalk(formattedElems.get(i));
            }
        } else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
            FormattedParElem formattedElem;
            // Non-text elements are formatted with the modifiers at the current position and the
            // accessor's selection values.
            formattedElem = data.format(tm, elem, accessor.getCurrentParElemModifiers(), accessor.getSelValues());
            this.formattedParElemWalk(formattedElem);
        } else {
            throw SybeliaErr.err("inconsistent schema");
        }
    }

    private void formattedParElemWalk(FormattedParElem formatted) {
        // A hidden element writes nothing, and no separator is added in its place.
        if (!formatted.getIsHidden()) {
            this.formattedElemWalk(formatted.getElem());
        }
    }

	private void formattedElemWalk(RSParElem elem) {
		RSParElemKind kind;
		kind = elem.getKind();
		if (kind.isText()) {
			txt.append(kind.asText());
		} else if (kind.isExpr()) {
			txt.append(data.getValue(kind.asExpr()));
		} else if (kind.isBr()) {
			txt.append("\n");
		} else if (kind.isHTab()) {
			txt.append("\t"); 
		} else if (kind.isNbsp()) {
			// 0xa0 is the Unicode non-breaking space, so it survives in the plain text as a
			// distinct character.
			txt.append((char) 0xa0);
		} else if (kind.isImage()) {
			// Images are not supported
		} else if (kind.isAnchor()) {
			// Anchors are not supported
		} else {
			throw SybeliaErr.err("inconsistent schema");
		}   
    }
      
} // class RSParWalker

} // namespace

/*
 * Turns plain text into clipboard content with one paragraph per line, all styled from one
 * NewElemStyle. convertTxtToRSClipboard splits the text on '\n' and builds each line through
 * createParRSContentElem and createRSPar. It then wraps the paragraph list in an RSClipboard with
 * empty modifiers, links and tails.
 */
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.manip.intf.types;

namespace elmevio.logic.impl
{
    public class TxtToRSClipboardConverter {
        private const char CLIPBOARD_TXT_END_OF_LINE = '\n'; //used only internally in TxtToRSClipboardCoverter for code readability

        public static RSClipboard convertTxtToRSClipboard(string txt, NewElemStyle nes) {

            RSContentElems elems = new RSContentElems();

            // Appending a terminator means every line, including the last, ends in '\n', so
            // IndexOf below always finds one. Empty input becomes "\n" and yields one empty
            // paragraph.
            txt = new java.lang.StringBuffer().append(txt).append(CLIPBOARD_TXT_END_OF_LINE).ToString();

            //txt.length-1 == CLIPBOARD_TXT_END_OF_LINE
            for(int i = 0; i < txt.Length; i++) {
                // A '\n' reached here starts an empty line, e.g. "a\n\nb" gives paragraphs "a",
                // "", "b"; a trailing newline in the input adds a final empty paragraph.
                if(txt[i] == CLIPBOARD_TXT_END_OF_LINE) {
                    elems = elems.add(createParRSContentElem("", nes));
                }else {
                    bool txtEndsWCntrl = false;
                    int end = txt.IndexOf(CLIPBOARD_TXT_END_OF_LINE, i);
                    if(end == -1) {
                        end = txt.Length;
                    } else if(txt[end-1] < ' ') {
                        txtEndsWCntrl = true;
                    }

                    if (txtEndsWCntrl) {
                        //avoid end of lines (ascii < 32) at the end of the line
                        elems = elems.add(createParRSContentElem(txt.Substring(i, end-1-i), nes));
                    } else {
                        elems = elems.add(createParRSContentElem(txt.Substring(i, end-i), nes));
                    }
                    // Jumping onto the '\n' lets the loop's i++ step past it, so a non-empty
                    // line's terminator does not also create an empty paragraph.
                    i = end;
                }
            }

            RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, elems);
            ClipboardDataContext ctx = ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY);
            RSClipboard clp = RSClipboard.createContent(ContentClipboardExt.create(ctx, content, true, null));

            return clp;
        }

        private static RSContentElem createParRSContentElem(string txt, NewElemStyle nes) {
            RSParElems parElems = new RSParElems();
            // An empty line gets a paragraph with no text element rather than an empty text run.
            if(txt.Length > 0) {
                parElems = parElems.add(RSParElem.create(nes.getFont(), RSParElemKind.createText(txt)));
            }
            RSContentElem parElem = RSContentElem.createPar(createRSPar(parElems, nes));
            return parElem;
        }

        private static RSPar createRSPar(RSParElems elems, NewElemStyle nes) {
            // Every paragraph starts with no tab positions and takes all layout values from the
            // same style.
            RSPar rsPar = RSPar.create(nes.getFont(), new RSHTabPosArray(), nes.getMargin(), nes.getBorder(), nes.getTextAlign(), nes.getDirection(), nes.getLineSpacing(), nes.getIndent(), elems, nes.getAddBorderThickness());
            return rsPar;
        }

    }
}

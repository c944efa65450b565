/*
 * Converts a paragraph's links into ranges of element indexes or, for one text element, ranges of
 * character indexes. A link's begin and end are paragraph pointers: the paragraph end, a character
 * inside a text element, or some other element. wholeLinkRanges gives the elements a link covers
 * entirely. textLinkSplits gives the characters a link covers inside a text element that the link
 * only partly covers. Both go through getRangeBeginPos and getRangeEndPos, so for any one link an
 * element never shows up in both results.
 */
using System;

using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
    public class ParLinkAccessor
    {
        public static ParLinkAccessor create(ParLinks links)
        {
            return new ParLinkAccessor(links);
        }

        /// <summary>
        /// The paragraph's links in their given order; neither result sorts them, while
        /// LinkTaggerUtil.sort orders ranges and drops overlapping ones.
        /// </summary>
        private readonly ParLinks links;

        private ParLinkAccessor(ParLinks links)
        {
            this.links = links;
        }

        /// <summary>
        /// Example with numOfElems 8, begin at a character in element 2 and end at a character in
        /// element 5: the range is 3..4, because elements 2 and 5 are linked only in part and are
        /// left to textLinkSplits.
        /// </summary>
        public virtual ElemsLinks wholeLinkRanges(int numOfElems)
        {
            ElemsLinks result = ElemsLinks.EMPTY;
            for (int i = 0; i < links.size(); i++)
            {
                ParLink link = links.get(i);
                int begin = getRangeBeginPos(link.getBegin(), numOfElems);
                int end = getRangeEndPos(link.getEnd(), numOfElems);
                // Links that cover no whole element give begin greater than end and are skipped.
                // Examples are a begin at element 2 with an end at element 3, both inside text, or
                // a begin at the paragraph end (numOfElems + 1).
                if (begin <= end)
                {
                    result = result.add(ElemsLink.create(begin, end, link.getData()));
                }
            }
            return result;
        }

        /// <summary>
        /// A text end pointer excludes its own element, since that element is linked only up to a
        /// character. An other-element end includes its element, and the paragraph end maps to the
        /// last index, numOfElems - 1.
        /// </summary>
        private static int getRangeEndPos(RSSelParPtr end, int numOfElems)
        {
            if (end.isParEnd())
            {
                return numOfElems - 1;
            }
            else if (end.isTextElem())
            {
                return end.asTextElem().getParElemPos() - 1;
            }
            else if (end.isOtherElem())
            {
                return end.asOtherElem();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        private static int getRangeBeginPos(RSSelParPtr begin, int numOfElems)
        {
            if (begin.isParEnd())
            {
                // artificial number
                return numOfElems + 1;
            }
            else if (begin.isTextElem())
            {
                // A begin inside a text element skips that partly linked element, while an
                // other-element begin includes its own element.
                return begin.asTextElem().getParElemPos() + 1;
            }
            else if (begin.isOtherElem())
            {
                return begin.asOtherElem();
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// textLen is the character count of the text element at elemPos. The result holds at most
        /// one character range per link.
        /// </summary>
        public virtual ElemsLinks textLinkSplits(int textLen, int elemPos, int numOfElems)
        {
            ElemsLinks result = ElemsLinks.EMPTY;
            for (int i = 0; i < links.size(); i++)
            {
                ParLink link = links.get(i);
                ElemsLink textLink = this.tryGetTextLink(link, textLen, elemPos, numOfElems);
                if (textLink != null)
                {
                    result = result.add(textLink);
                }
            }
            return result;
        }

        private ElemsLink tryGetTextLink(ParLink link, int textLen
            , int elemPos, int numOfElems)
        {
            int beginPos = getRangeBeginPos(link.getBegin(), numOfElems);
            int endPos = getRangeEndPos(link.getEnd(), numOfElems);
            // The element lies wholly inside this link, so it is linked as a whole and gets no
            // character split.
            if (elemPos >= beginPos && elemPos <= endPos)
            {
                return null;
            }
            System.Nullable<int> textBeginOrNull = tryGetTextBegin(elemPos, link.getBegin());
            // Passes the last character index; with textLen 10 a link running past this element
            // ends at character 9.
            System.Nullable<int> textEndOrNull = tryGetTextEnd(textLen - 1, elemPos, link.getEnd());
            // Null from either side means the link lies wholly before or after this element.
            if (textBeginOrNull == null || textEndOrNull == null)
            {
                return null;
            }
            int textBegin = textBeginOrNull.Value;
            int textEnd = textEndOrNull.Value;
            SybeliaErr.ensure(textBegin <= textEnd);
            return ElemsLink.create(textBegin, textEnd, link.getData());
        }

        /// <summary>
        /// Finds where the link ends inside the element at elemPos. If the end lies beyond the
        /// element, or is the paragraph end, the result is the element's last character. If the end
        /// is a character in this element, the result is that character position, used as the last
        /// linked index. If the end lies before the element, the result is null. Example: end at
        /// element 5, character 1, with elemPos 5 gives 1; with elemPos 2 it gives lastCharIx.
        /// </summary>
        private static System.Nullable<int> tryGetTextEnd(int lastCharIx, int elemPos
            , RSSelParPtr end)
        {
            System.Nullable<int> whole = new System.Nullable<int>(lastCharIx);
            if (end.isParEnd())
            {
                return whole;
            }
            else if (end.isTextElem())
            {
                RSSelTextPtr sel = end.asTextElem();
                if (sel.getParElemPos() > elemPos)
                {
                    return whole;
                }
                else if (sel.getParElemPos() == elemPos)
                {
                    return new System.Nullable<int>(sel.getCharPos());
                }
                else
                {
                    return null;
                }
            }
            else if (end.isOtherElem())
            {
                int onj = end.asOtherElem();
                if (onj > elemPos)
                {
                    return whole;
                }
                else if (onj < elemPos)
                {
                    return null;
                }
                else
                {
                    // An other-element end can't share the position of a text element, so equality
                    // is treated as an error.
                    throw SybeliaErr.err();
                }
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// Mirrors tryGetTextEnd: a begin before elemPos gives 0 and a begin at a character in this
        /// element gives that character. A later begin, or a begin at the paragraph end, gives
        /// null. Example: begin at element 2, character 3, gives 3 for elemPos 2 and 0 for elemPos
        /// 5.
        /// </summary>
        private static System.Nullable<int> tryGetTextBegin(int elemPos, RSSelParPtr begin)
        {
            if (begin.isParEnd())
            {
                return null;
            }
            else if (begin.isTextElem())
            {
                RSSelTextPtr sel = begin.asTextElem();
                if (sel.getParElemPos() < elemPos)
                {
                    return new System.Nullable<int>(0);
                }
                else if (sel.getParElemPos() == elemPos)
                {
                    return new System.Nullable<int>(sel.getCharPos());
                }
                else
                {
                    return null;
                }
            }
            else if (begin.isOtherElem())
            {
                int onj = begin.asOtherElem();
                if (onj < elemPos)
                {
                    return new System.Nullable<int>(0);
                }
                else if (onj > elemPos)
                {
                    return null;
                }
                else
                {
                    throw SybeliaErr.err();
                }
            }
            else
            {
                throw SybeliaErr.err();
            }
        }

        /// <summary>
        /// Makes a single range 0..numElems-1 carrying the given link; with numElems 0 the range is
        /// 0..-1.
        /// </summary>
        public static ElemsLinks linkToAll(int numElems, LinkData link)
        {
            return ElemsLinks.EMPTY.add(ElemsLink.create(0, numElems - 1, link));
        }
    }
}

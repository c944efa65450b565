/*
 * Turns one report paragraph into an HTML p tag for clipboard export. Each paragraph element is
 * rendered in order: plain text is first split by the data context into formatted pieces, other
 * kinds are formatted singly, and hidden results are dropped. Links are applied at two levels:
 * element-index ranges across the whole paragraph through ParElemLinkTagger, and character ranges
 * inside each text element through TextLinkTagger, which maps characters back to the formatted
 * pieces. The selection accessor is a mutable field that is repositioned before each element is
 * formatted, so elements must be walked in order.
 */
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker {
    public class RSParWalker {
        /// <summary>
        /// Width handed to createImageTag for image elements.
        /// </summary>
        private readonly Length contextWidth;
        
        
        
        /// <summary>
        /// Not readonly: formattedElems replaces it with trimToPos(i) before each element, and the
        /// formatting calls read that repositioned value.
        /// </summary>
        private ParSelAccessor accessor;
        
        private readonly StyleFormatter formatter;
        
        private readonly DataContext data;
        
        
        
        
        /// <summary>
        /// Text metrics passed to the data context whenever text or another element is formatted.
        /// </summary>
        private  readonly TextMetrics tm;
        
        /// <summary>
        /// Supplies link ranges for this paragraph. When it is null, only parentLinkOrNull can add
        /// links.
        /// </summary>
        private readonly ParLinkAccessor linkAccOrNull;
        
        /// <summary>
        /// When set, this link covers every element of the paragraph and takes precedence over
        /// linkAccOrNull for element-level ranges.
        /// </summary>
        private readonly LinkData parentLinkOrNull;
        
        
        
        
        /// <summary>
        /// Locates the paragraph; passed with the element position to uriGen when an image is met.
        /// </summary>
        private readonly RSContentElemPtr elemPtr;
        
        /// <summary>
        /// Encodes link data, returning null when it cannot, and produces the URIs for images.
        /// </summary>
        private readonly URIGenerator uriGen;
        
        public RSParWalker(Length contextWidth, DataContext data, TextMetrics tm, StyleFormatter formatter, ParSelAccessor accessor, ParLinkAccessor linkAccOrNull, LinkData linkOrNull, RSContentElemPtr elemPtr, URIGenerator imgAcc) {
            this.contextWidth = contextWidth;
            this.formatter = formatter;
            this.data = data;
            this.tm = tm;
            this.accessor = accessor;
            this.elemPtr = elemPtr;
            this.uriGen = imgAcc;
            this.linkAccOrNull = linkAccOrNull;
            this.parentLinkOrNull = linkOrNull;
        }
        
        /// <summary>
        /// Content is built first, then the p tag gets its style from alignment, border, line
        /// spacing, indent and margin.
        /// </summary>
        public virtual HTMLTag walk(RSPar par) {
            HTMLTagContent content = walk(par.getElems());
            // An empty paragraph gets a single br from walk(elems); that br is wrapped in the
            // paragraph font, since there is no element font to apply.
            if (par.getElems().size() == 0) {
                content = HTMLTagContent.EMPTY.add(HTMLTagHelper.wrapRSFont(formatter, par.getFont(), content.get(0)));
            }
            HTMLTag html = HTMLTagHelper.createContentHTMLTag("p", content);
            html = HTMLTagHelper.addPStyle(html, formatter, par.getAlign(), par.getBorder(), par.getLineSpacing(), par.getIndent(), par.getMargin());
            return html;
        }
        
        private HTMLTagContent walk(RSParElems elems) {
            // An empty element list yields one br element instead of empty content.
            if (elems.size() == 0) {
                return HTMLTagContent.EMPTY.add(createNBSP());
            }
            HTMLTagContents formatted = formattedElems(elems);
            // These ranges are element indices, matching formatted, which holds one entry per
            // element.
            ElemsLinks wholeLinkRanges = getWholeLinkRanges(elems.size());
            return addLinks(formatted, wholeLinkRanges);
        }        
        
        /// <summary>
        /// A parent link spans all numElems elements and wins. Otherwise the accessor's ranges are
        /// used, and with neither source there are no links.
        /// </summary>
        private ElemsLinks getWholeLinkRanges(int numElems) {
            LinkData parentLinkDataOrNull = this.parentLinkOrNull;
            if (parentLinkDataOrNull != null) {
                return ParLinkAccessor.linkToAll(numElems, parentLinkDataOrNull);
            }
            ParLinkAccessor linkAccOrNull = this.linkAccOrNull;
            if (linkAccOrNull == null) {
                return ElemsLinks.EMPTY;
            }
            return linkAccOrNull.wholeLinkRanges(numElems);
        }
        
        private HTMLTagContents formattedElems(RSParElems elems) {
            HTMLTagContents res = HTMLTagContents.EMPTY;
            for (int i = 0; i < elems.size(); i++) {
                // The field is reassigned, so each step trims the accessor left by the previous
                // step; unformattedElemWalk must see the accessor positioned at element i.
                this.accessor = this.accessor.trimToPos(i);
                HTMLTagContent content = unformattedElemWalk(elems.get(i), i, elems.size());
                res = res.add(content);
            }
            return res;
        }
        
        /// <summary>
        /// Builds a begin-only br tag with no parameters; walk uses it as the content of an empty
        /// paragraph.
        /// </summary>
        private static HTMLTagContentElem createNBSP() {
            return HTMLTagContentElem.createTag(HTMLTag.create("br", HTMLTagParams.EMPTY, HTMLTagKind.createBegin()));
        }
        
        /// <summary>
        /// Renders one source element; parElemPos and elemsNum locate it so its character-level
        /// link splits can be looked up.
        /// </summary>
        private HTMLTagContent unformattedElemWalk(RSParElem elem, int parElemPos, int elemsNum) {
            RSParElemKind kind = elem.getKind();
            HTMLTagContent res;
            if (kind.isText()) {
                string text = kind.asText();
                // The whole text is formatted at once into several pieces, and any of them may be
                // hidden.
                FormattedParElems elems = data.formatText(this.tm, text, elem.getFont(), this.accessor, 0);
                // Character-level link ranges inside this text, counted over text.Length
                // characters.
                ElemsLinks elemsLinks = textLinkSplits(text.Length, parElemPos, elemsNum);
                res = this.addLinks(elems, elemsLinks, text.Length);
            } else if ((kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage()) || kind.isAnchor()) {
                HTMLTagContent cont = HTMLTagContent.EMPTY;
                FormattedParElem elemFormatted = data.format(this.tm, elem, this.accessor.getCurrentParElemModifiers(), this.accessor.getSelValues());
                // A hidden result gives empty content, but the caller still adds it, so element
                // link indices stay aligned with source positions.
                if (!elemFormatted.getIsHidden()) {
                    cont = cont.add(this.formattedElemWalk(elemFormatted.getElem(), parElemPos));
                }
                res = cont;
            } else {
                // Any other kind is treated as a schema inconsistency.
                throw SybeliaErr.err("inconsistent schema");
            }
            return res;
        }        
        
        
        
        
        /// <summary>
        /// Without a link accessor, text gets no character-level links.
        /// </summary>
        private ElemsLinks textLinkSplits(int textLen, int parElemPos, int elemsNum) {
            ParLinkAccessor linkAccOrNull = this.linkAccOrNull;
            if (linkAccOrNull == null) {
                return ElemsLinks.EMPTY;
            }
            return linkAccOrNull.textLinkSplits(textLen, parElemPos, elemsNum);
        }
        
        
        
        
        
        /// <summary>
        /// Maps one element kind to HTML. Text, expression values and nbsp get the element's font
        /// wrapping, while br, tab, image and anchor do not.
        /// </summary>
        private HTMLTagContentElem formattedElemWalk(RSParElem elem, int parElemPos) {
            RSParElemKind kind = elem.getKind();
            HTMLTagContentElem res;
            if (kind.isText()) {
                res = HTMLTagContentElem.createText(kind.asText());
                res = HTMLTagHelper.wrapRSFont(this.formatter, elem.getFont(), res);
            } else if (kind.isExpr()) {
                // An expression element shows the value the data context resolves for that
                // expression.
                res = HTMLTagContentElem.createText(data.getValue(kind.asExpr()));
                res = HTMLTagHelper.wrapRSFont(this.formatter, elem.getFont(), res);
            } else if (kind.isBr()) {
                res = HTMLTagContentElem.createTag(HTMLTagHelper.createBeginHTMLTag("br"));
            } else if (kind.isHTab()) {
                res = HTMLTagContentElem.createText("\t");
            } else if (kind.isNbsp()) {
                res = HTMLTagContentElem.createText(" ");
                res = HTMLTagHelper.wrapRSFont(formatter, elem.getFont(), res);
            } else if (kind.isImage()) {
                RSImage image = kind.asImage();
                // uriGen is told of each image, with the paragraph pointer and element position,
                // and returns the URI to reference.
                string uri = this.uriGen.imageEncountered(elemPtr, parElemPos, image);
                res = HTMLTagContentElem.createTag(HTMLTagHelper.createImageTag(image, uri, contextWidth));
            } else if (kind.isAnchor()) {
                RSAnchorData anchor = kind.asAnchor();
                // An anchor becomes an empty a tag whose name parameter is the anchor label.
                HTMLTag imageTag = HTMLTagHelper.createTextHTMLTag("a", "");
                imageTag = HTMLTagHelper.addTextParam(imageTag, "name", anchor.getLabel());
                res = HTMLTagContentElem.createTag(imageTag);
            } else {
                throw SybeliaErr.err("inconsistent schema");
            }
            return res;
        }
        
        /// <summary>
        /// Applies element-index link ranges to the per-element content.
        /// </summary>
        private HTMLTagContent addLinks(HTMLTagContents elems, ElemsLinks links) {
            ParElemLinkTagger tagger = new ParElemLinkTagger(this, elems);
            LinkTaggerUtil.addLinks(tagger, links);
            return tagger.getResult();
        }        
        
        private HTMLTagContent createLink(RSParElems linked, LinkData data) {
            HTMLTagContent content = this.formattedElemWalk(linked);
            return this.createLink(content, data);
        }
        
        /// <summary>
        /// Renders pieces cut from formatted text. Every piece up to the range end passed through
        /// asText in map, so only text kinds arrive here and the position 0 is never used for an
        /// image.
        /// </summary>
        private HTMLTagContent formattedElemWalk(RSParElems elems) {
            HTMLTagContent res = HTMLTagContent.EMPTY; 
            for (int i = 0; i < elems.size(); i++) {
                HTMLTagContentElem elem = this.formattedElemWalk(elems.get(i), 0);
                res = res.add(elem);
            }
            return res;
        }        
        
        /// <summary>
        /// Concatenates the entries from fromIx through toIx inclusive; fromIx &gt; toIx gives
        /// empty content.
        /// </summary>
        private static HTMLTagContent subrange(HTMLTagContents contents, int fromIx, int toIx) {
            HTMLTagContent res = HTMLTagContent.EMPTY;
            for (int i = fromIx; i <= toIx; i++) {
                res = res.concat(contents.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// If the link data cannot be encoded, the content is returned unlinked rather than
        /// dropped.
        /// </summary>
        private HTMLTagContent createLink(HTMLTagContent content, LinkData data) {
            string linkOrNull = uriGen.tryEncodeLink(data.getData(), data.getContextPtr());
            if (linkOrNull == null) {
                return content;
            }
            HTMLTag tag = HTMLTagHelper.createLinkTag(content, linkOrNull);
            return HTMLTagContent.EMPTY.add(HTMLTagContentElem.createTag(tag));
        }        
        
        /// <summary>
        /// Applies character ranges to text that was formatted into pieces; textLength is the unit
        /// count for the ranges.
        /// </summary>
        private HTMLTagContent addLinks(FormattedParElems elems, ElemsLinks links, int textLength) {
            TextLinkTagger tagger = new TextLinkTagger(this, elems, textLength);
            LinkTaggerUtil.addLinks(tagger, links);
            return tagger.getResult();
        }
        
        /// <summary>
        /// Cuts an inclusive character range out of the formatted pieces; an empty range (first
        /// after last) yields no elements.
        /// </summary>
        private static RSParElems extractElems(FormattedParElems fElems, int firstCharIx, int lastCharIx) {
            if (firstCharIx > lastCharIx) {
                return RSParElems.EMPTY;
            }
            // Both ends become pointers made of a piece index and a character offset.
            RSSelTextPtr beg = map(fElems, firstCharIx);
            RSSelTextPtr end = map(fElems, lastCharIx);
            return extractElems(fElems, beg, end);
        }
        
        /// <summary>
        /// Keeps the tail of the first piece, every visible piece in between, and the head of the
        /// last piece; a hidden piece at either end is skipped whole.
        /// </summary>
        private static RSParElems extractElems(FormattedParElems elems, RSSelTextPtr beg, RSSelTextPtr end) {
            RSParElems res = RSParElems.EMPTY;
            FormattedParElem firstElem = elems.get(beg.getParElemPos());
            if (!firstElem.getIsHidden()) {
                // A range within one piece: for "hello" with offsets 1..3 the result is "ell".
                if (beg.getParElemPos() == end.getParElemPos()) {
                    RSParElem extracted = extract(firstElem.getElem(), beg.getCharPos(), end.getCharPos());
                    return res.add(extracted);
                }
                RSParElem from = extractFrom(firstElem.getElem(), beg.getCharPos());
                res = res.add(from);
            }
            // For adjacent pieces, beg+1 > end-1 and nothing is added here.
            res = res.concat(extractWholeElems(elems, beg.getParElemPos() + 1, end.getParElemPos() - 1));
            FormattedParElem lastElem = elems.get(end.getParElemPos());
            if (!lastElem.getIsHidden()) {
                RSParElem to = extractTo(lastElem.getElem(), end.getCharPos());
                res = res.add(to);
            }
            return res;
        }
        
        /// <summary>
        /// The range is inclusive, and hidden pieces are left out.
        /// </summary>
        private static RSParElems extractWholeElems(FormattedParElems fElems, int firstIx, int lastIx) {
            RSParElems res = RSParElems.EMPTY;
            for (int i = firstIx; i <= lastIx; i++) {
                FormattedParElem elem = fElems.get(i);
                if (!elem.getIsHidden()) {
                    res = res.add(elem.getElem());
                }
            }
            return res;
        }        
        
        private static RSParElem extractTo(RSParElem textElem, int lastCharIx) {
            string text = asText(textElem.getKind());
            // The end is inclusive: lastCharIx 2 keeps the first three characters.
            text = text.Substring(0, lastCharIx + 1);
            RSParElem res = createWithText(textElem, text);
            return res;
        }
        
        private static RSParElem extractFrom(RSParElem textElem, int firstCharIx) {
            string text = asText(textElem.getKind());
            text = text.Substring(firstCharIx);
            RSParElem res = createWithText(textElem, text);
            return res;
        }
        
        private static RSParElem extract(RSParElem textElem, int firstIx, int lastIx) {
            string text = asText(textElem.getKind());
            // The length is lastIx + 1 - firstIx because both ends are inclusive.
            text = text.Substring(firstIx, lastIx + 1 - firstIx);
            RSParElem res = createWithText(textElem, text);
            return res;
        }
        
        /// <summary>
        /// Returns the text of a text kind; every other kind raises an error, which also makes map
        /// fail on a non-text piece.
        /// </summary>
        private static string asText(RSParElemKind kind) {
            string res;
            if (kind.isText()) {
                res = kind.asText();
            } else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage()) {
                throw SybeliaErr.err();
            } else if (kind.isAnchor()) {
                throw SybeliaErr.err();
            }
            else {
                throw SybeliaErr.err();
            }
            return res;
        }
        
        
        
        /// <summary>
        /// Gives the piece its cut text through setKind on the source element.
        /// </summary>
        private static RSParElem createWithText(RSParElem textElem, string text) {
            RSParElem res = textElem.setKind(RSParElemKind.createText(text));
            return res;
        }        
        
        /// <summary>
        /// Converts a character index over the joined texts of all pieces, hidden ones included,
        /// into a piece index and offset. For texts "ab" and "cde" and index 3: 3 is not below 2,
        /// so 1 remains; 1 &lt; 3 gives (1, 1).
        /// </summary>
        private static RSSelTextPtr map(FormattedParElems fElems, int charIx) {
            int i = charIx;
            for (int j = 0; j < fElems.size(); j++) {
                FormattedParElem fElem = fElems.get(j);
                string text = asText(fElem.getElem().getKind());
                if (i < text.Length) {
                    // A negative index fails this check on the first piece.
                    SybeliaErr.ensure(i >= 0);
                    return RSSelTextPtr.create(j, i);
                }
                i -= text.Length;
            }
            // An index at or past the total text length is an error.
            throw SybeliaErr.err();
        }
        
		/// <summary>
		/// Link tagger over per-element content, where indices are element positions.
		/// </summary>
		private class ParElemLinkTagger : LinkTaggerUtil.LinkTagger {
            private HTMLTagContent res;
            private readonly HTMLTagContents elems;
            private RSParWalker outer;
            public ParElemLinkTagger(RSParWalker owner, HTMLTagContents elems) {
                outer = owner;
                res = HTMLTagContent.EMPTY;
                this.elems = elems;
            }
            
            public void addUnlinked(int fromIx, int toIx) {
                res = res.concat(RSParWalker.subrange(elems, fromIx, toIx));
            }
            
            /// <summary>
            /// An empty subrange, for example elements whose content was hidden, produces no link
            /// tag.
            /// </summary>
            public void addLink(int fromIx, int toIx, LinkData linkData) {
                HTMLTagContent notLinked = RSParWalker.subrange(elems, fromIx, toIx);
                if (notLinked.size() > 0) {
                    res = res.concat(outer.createLink(notLinked, linkData));
                }
            }
            
            /// <summary>
            /// Counts elements, so the range walk covers indices 0 to size-1.
            /// </summary>
            public int elemsNum() {
                return elems.size();
            }
            
            public HTMLTagContent getResult() {
                return res;
            }
            
        }

		/// <summary>
		/// Link tagger over one text element, where indices are character positions that
		/// extractElems maps to formatted pieces.
		/// </summary>
		private class TextLinkTagger : LinkTaggerUtil.LinkTagger {
            private HTMLTagContent res;
            private readonly FormattedParElems elems;
            private readonly int textLength;
            private RSParWalker outer;
            public TextLinkTagger(RSParWalker owner, FormattedParElems elems, int textLength) {
                outer = owner;
                res = HTMLTagContent.EMPTY;
                this.elems = elems;
                this.textLength = textLength;
            }
            
            
            /// <summary>
            /// Unlinked characters are cut out and rendered through formattedElemWalk without any
            /// link.
            /// </summary>
            public void addUnlinked(int fromCharIx, int toCharIx) {
                RSParElems nonlinked = RSParWalker.extractElems(this.elems, fromCharIx, toCharIx);
                res = res.concat(outer.formattedElemWalk(nonlinked));
            }
            
            /// <summary>
            /// A range that is empty or covers only hidden pieces adds nothing.
            /// </summary>
            public void addLink(int fromCharIx, int toCharIx, LinkData linkData) {
                RSParElems linked = extractElems(this.elems, fromCharIx, toCharIx);
                if (linked.size() > 0) {
                    res = res.concat(outer.createLink(linked, linkData));
                }
            }
            
            /// <summary>
            /// Reports characters, not pieces, as the unit count for the range walk.
            /// </summary>
            public int elemsNum() {
                return this.textLength;
            }
            
            public HTMLTagContent getResult() {
                return res;
            }
            
        }
    }
}

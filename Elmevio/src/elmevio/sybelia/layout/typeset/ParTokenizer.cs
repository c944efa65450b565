/*
 * Splits one paragraph node into measured tokens for a single line of limited width, or, in a
 * second mode, feeds its elements to a TextParElemProcessor to collect plain text. Both static
 * entry points build a private instance that starts at a given paragraph position. processPar
 * walks the elements from there and passes each, by kind, to the text, expression, break, image,
 * tab or anchor handler. The handlers append tokens through addToken or addTokens, which keep
 * curW, lineIsFull, allIsHidden and the next pointer up to date. When the walk ends without
 * filling the line, a paragraph-end token is appended; tryGetResult then puts the tokens in bidi
 * order. An instance is used for one call only, because every handler mutates the shared fields.
 */
namespace elmevio.sybelia.layout.typeset {
	public class ParTokenizer {
		/// <summary>
		/// symbol for empy paragraph
		/// </summary>
		private const string EMPTY_CONTENT_SIGN = "☼";
		/// <summary>
		/// symbol for end of par
		/// </summary>
		private const string PAR_END_SIGN = "¶";
		/// <summary>
		/// symbol for page break
		/// </summary>
		private const string PAGE_BR_SIGN = "¬";
		/// <summary>
		/// symbol for HTab end of par
		/// </summary>
		private const string HTAB_SIGN = "»";
		/// <summary>
		/// page width and height
		/// </summary>
		private readonly LayDim dim;
		/// <summary>
		/// input par that is to be tokenized
		/// </summary>
		private readonly elmevio.sybelia.rdom.intf.RDOM.ParNode parNode;
		/// <summary>
		/// Position, where content starts in given par
		/// </summary>
		private readonly int contentPos;
		/// <summary>
		/// next position for soft break from HTML. Can be null
		/// </summary>
		private readonly elmevio.sybelia.layout.types.LParLinePtr nextBreakOrNull;
		/// <summary>
		/// eg expanded collapsed units
		/// </summary>
		private readonly bool showHidden;
		/// <summary>
		/// if set then only text will be returned
		/// </summary>
		private readonly elmevio.sybelia.layout.typeset.TextParElemProcessor textProcOrNull;
		/// <summary>
		/// result of tokenization. - secured with curW for efficiency REWRITE
		/// </summary>
		private elmevio.sybelia.layout.types.TokensWithLevel curTokens;
		/// <summary>
		/// basic accessor for selections
		/// </summary>
		private elmevio.sybelia.data.formating.ParSelAccessor sel;
		/// <summary>
		/// tells position of next token after last Token of curTokens - secured with curW for efficiency REWRITE
		/// </summary>
		private elmevio.sybelia.layout.types.LParLinePtr next;
		/// <summary>
		/// current tokens width (width of curToken + curW = width of used space)
		/// </summary>
		private long curW;
		/// <summary>
		/// true iff current line can't be extended anymore
		/// </summary>
		private bool lineIsFull;
		/// <summary>
		/// true iff currTokens == empty || currTokens all hidden
		/// </summary>
		private bool allIsHidden;
		/// <summary>
		/// direction of paragraph
		/// </summary>
		private readonly elmevio.reportschema.document.RSDirection parDir;
		/// <summary>
		/// if text processor is set then holds resulting text (text holds STYLE_START and END signs!) and parElemPtrs holds positions of TextStyles, so it can be retrieved by getResult
		/// </summary>
		private java.lang.StringBuffer text;
		/// <summary>
		/// describes  positions of TextStyles in text
		/// </summary>
		private elmevio.sybelia.layout.types.IntArray parElemPtrs;
		/// <summary>
		/// if not null then TokensWithLevel holds proper directions for Tokens
		/// </summary>
		private readonly elmevio.sybelia.layout.typeset.ActualBidiLevel actLevelOrNull;
		/// <summary>
		/// Lays out one line starting at ptr, with bidi levels and no text processor, so every
		/// handler produces tokens. The result is null when visible content was met but no token
		/// was placed; otherwise it holds the ordered line and the pointer where the following line
		/// starts.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleParLine tryTokenizeLine(
			elmevio.sybelia.rdom.intf.RDOM.ParNode node, elmevio.sybelia.data.formating.ParSelAccessor sel,
			LayDim dim, elmevio.reportschema.ParLinePtr ptr, elmevio.sybelia.layout.types.LParLinePtr nextBreakOrNull, bool showHidden,
			elmevio.sybelia.layout.types.BidiLevels levels) {
			// A null text processor selects token mode; levels must be given, since tryDoProcess
			// and the handlers pass actLevelOrNull to errN before use.
			ParTokenizer proc = new  ParTokenizer(node,
				dim,
				sel, ptr,
				nextBreakOrNull,
				showHidden,
				null,
				levels);
			// The element part of ptr may be a text or an "other" pointer; getCharPos turns either
			// into the character offset inside the starting element.
			elmevio.sybelia.layout.types.SingleParLine res = proc.tryDoProcess(ptr.getParPos(), getCharPos(ptr.getElemPos()));
			return res;
		}

		/// <summary>
		/// Collects the text of the whole paragraph. It starts at element 0, character 0, with no
		/// bidi levels and a fresh TextParElemProcessor, and the result is read back from that
		/// processor.
		/// </summary>
		public static elmevio.sybelia.layout.types.TextWithParElemPtrs getText(
			elmevio.sybelia.rdom.intf.RDOM.ParNode node, elmevio.sybelia.data.formating.ParSelAccessor sel,
			LayDim dim, bool showHidden) {
			elmevio.reportschema.ParLinePtr ptr = elmevio.reportschema.ParLinePtr.create(0, elmevio.reportschema.ParLineElemPtr.createText(0));
			elmevio.sybelia.layout.types.TextWithParElemPtrs result = new elmevio.sybelia.layout.typeset.ParTokenizer(node, dim, sel, ptr,
				null, showHidden, new  TextParElemProcessor(),
				null).doProcessOnlyText(ptr.getParPos(), getCharPos(ptr.getElemPos()));
			return result;
		}
		/// <summary>
		/// Text and "other" element pointers both carry an int that is used as the character
		/// offset, e.g. createOther(0), used when an image or tab is deferred, gives 0. Any other
		/// pointer kind raises SybeliaErr.
		/// </summary>
		private static int getCharPos(elmevio.reportschema.ParLineElemPtr elemPos) {
			int charPos;
			if (elemPos.isOther()) {
				charPos = elemPos.asOther();
			}
			else if (elemPos.isText()) {
				charPos = elemPos.asText();
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return charPos;
		}
		/// <summary>
		/// next starts at the starting ptr, so a line that consumes nothing points the caller back
		/// to the same place. allIsHidden starts true and is cleared by the first visible or
		/// rejected token.
		/// </summary>
		private ParTokenizer(
			elmevio.sybelia.rdom.intf.RDOM.ParNode node, LayDim dim,
			elmevio.sybelia.data.formating.ParSelAccessor sel, elmevio.reportschema.ParLinePtr ptr, elmevio.sybelia.layout.types.LParLinePtr nextBreakOrNull, bool showHidden, elmevio.sybelia.layout.typeset.TextParElemProcessor textProcOrNull, elmevio.sybelia.layout.types.BidiLevels levelsOrNull) {
			text = new java.lang.StringBuffer();
			parElemPtrs = new elmevio.sybelia.layout.types.IntArray();
			parNode = node;
			this.dim = dim;
			// contentPos comes from the parent node and is passed on to TextTokenizer.breakText
			// for every text or expression element.
			contentPos = node.getParent().getContentPos();
			this.sel = sel;
			next = elmevio.sybelia.layout.types.LParLinePtr.createPos(ptr);
			lineIsFull = false;
			curW = 0;
			allIsHidden = true;
			this.nextBreakOrNull = nextBreakOrNull;
			this.showHidden = showHidden;
			curTokens = new elmevio.sybelia.layout.types.TokensWithLevel();
			parDir = node.getRS().getDirection();
			this.textProcOrNull = textProcOrNull;
			// The level helper exists only when levels were given, which is the case for
			// tryTokenizeLine and not for getText.
			actLevelOrNull = levelsOrNull == null ? null : new elmevio.sybelia.layout.typeset.ActualBidiLevel(levelsOrNull);
		}
		private elmevio.sybelia.layout.types.SingleParLine tryDoProcess(int pos,
			int charPos) {
			ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			// A collapsed, empty-content paragraph becomes a single placeholder token at the
			// paragraph-end level. next becomes "last", so the paragraph ends on this line.
			if (parNode.isEmptyContentPar()) {
				curTokens = getEmptyContentTokens(levels.getLevelForParEnd());
				next = elmevio.sybelia.layout.types.LParLinePtr.createLast();
			}
			else if (parNode.size() == 0) {
				curTokens = curTokens.add(mkParEndToken(levels.getLevelForParEnd()));
				next = elmevio.sybelia.layout.types.LParLinePtr.createLast();
			}
			else {
				processPar(parNode, pos, charPos);
			}
			elmevio.sybelia.layout.types.SingleParLine result = tryGetResult(curTokens, next);
			return result;
		}
		/// <summary>
		/// Empty-content and element-less paragraphs add nothing to the processor; otherwise the
		/// same walk as token mode runs, but every handler diverts to the processor. lineIsFull is
		/// then never set by width, so all elements are visited.
		/// </summary>
		virtual public elmevio.sybelia.layout.types.TextWithParElemPtrs doProcessOnlyText(int pos,
			int charPos) {
			if (parNode.isEmptyContentPar() || parNode.size() == 0) {
				//ignore - no text needed
			}
			else {
				processPar(parNode, pos, charPos);
			}
			TextParElemProcessor proc = textProcOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(proc);
			elmevio.sybelia.layout.types.TextWithParElemPtrs result = proc.getResult();
			return result;
		}
		private elmevio.sybelia.layout.types.TextWithParElemPtrs getResult() {
			elmevio.sybelia.layout.types.TextWithParElemPtrs result = elmevio.sybelia.layout.types.TextWithParElemPtrs.create(text.ToString(), parElemPtrs);
			return result;
		}
		/// <summary>
		/// Reorders the logical-order tokens into visual order for the paragraph direction.
		/// </summary>
		private elmevio.sybelia.layout.types.SingleParLine tryGetResult(elmevio.sybelia.layout.types.TokensWithLevel dirTokens,
			elmevio.sybelia.layout.types.LParLinePtr next) {
			elmevio.sybelia.sybelia_doc.Tokens ordered = elmevio.sybelia.layout.bidi.BidiIntf.order(dirTokens, parDir);
			elmevio.sybelia.layout.types.SingleParLine result;
			// An empty line with allIsHidden still true means that only hidden content, or
			// nothing, was passed, so an empty line is returned with next past it. When it is
			// false, something visible was seen but nothing was placed, and null is returned
			// instead.
			if (ordered.size() == 0 && !allIsHidden) {
				result = null;
			}
			else {
				result = elmevio.sybelia.layout.types.SingleParLine.create(elmevio.sybelia.sybelia_doc.ParLine.createLine(ordered), next);
			}
			return result;
		}
		/// <summary>
		/// return for collapsed section
		/// </summary>
		private elmevio.sybelia.layout.types.TokensWithLevel getEmptyContentTokens(int level) {
			// Uses the paragraph font, adjusted by the paragraph-end modifiers and selection
			// values of the accessor, so the placeholder is measured like the paragraph end.
			elmevio.reportschema.document.RSFont font = parNode.modifyFont(dim.getTm(), parNode.getRS().getFont(), sel.getParEndModifiers(), sel.getSelValues());
			string symbol = EMPTY_CONTENT_SIGN;
			elmevio.sybelia.sybelia_doc.Token parEnd = elmevio.sybelia.sybelia_doc.Token.create(
				TokenPtrBuilder.mkEmptyContent(),
				null, null,
				getTextMeasure(symbol, font),
				font, true, elmevio.sybelia.common.WeightTextHelper.createChars(symbol), false);
			elmevio.sybelia.layout.types.TokensWithLevel result = new elmevio.sybelia.layout.types.TokensWithLevel().add(elmevio.sybelia.layout.types.TokenWithLevel.create(parEnd, level));
			return result;
		}
		/// <summary>
		/// add tokens from given par   /// </summary>
		private void processPar(elmevio.sybelia.rdom.intf.RDOM.ParNode par, int pos, int charPos) {
			// Stops as soon as a handler marks the line full. charPos applies only to the first
			// element: when resuming at element 3, character 12, element 3 is read from 12 and
			// element 4 from 0.
			for (int i = pos; i < par.size() && !lineIsFull; ++i) {
				processParElem(par.getElem(i), i, charPos);
				charPos = 0;

			}
			// In text mode no paragraph-end token is wanted.
			if (textProcOrNull != null) {
				// add nothing
			}
			else if (!lineIsFull) {
				elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
				elmevio.sybelia.common.SybeliaErr.errN(levels);
				curTokens = curTokens.add(mkParEndToken(levels.getLevelForParEnd()));
				next = elmevio.sybelia.layout.types.LParLinePtr.createLast();
			}
		}

		/// <summary>
		///     add some token to curTokens + fixes next
		/// </summary>
		private void addToken(elmevio.sybelia.layout.types.TokenWithLevel dirElem, elmevio.reportschema.ParLinePtr ptr) {
			elmevio.sybelia.sybelia_doc.Token elem = dirElem.getToken();
			bool isHidden = elem.getIsHidden() && !showHidden;
			bool isNewLine = isNewline(elem);
			// Example with page width 500: at curW 420 a 100-wide token fails (80 < 100) unless it
			// is whitespace or a newline, while at curW 0 even a 700-wide token is accepted.
			bool isFitsInPage = !lineIsFull && (fitsInPage(elem.getMeasure().getWidth()) || elem.getWhitesp() || isNewLine);
			if (isHidden || isFitsInPage) {
				// next moves before the add decision, so skipped hidden tokens and the dropped
				// single newline are consumed as well.
				next = elmevio.sybelia.layout.types.LParLinePtr.createPos(ptr);
				if (!isHidden) {
					// works for whitesp & expr
					allIsHidden = false;
				}
				// A newline token is kept only when it is the first token, so an empty line still
				// has something to show.
				if (!isHidden && (!isNewLine || curTokens.size() == 0)) //single '\n' is not needed so next empty line can be correctly parsed
				{
					curTokens = curTokens.add(dirElem);
					curW += elem.getMeasure().getWidth();
					// With a soft-break pointer from HTML, the line ends right after the token
					// whose following position equals it.
					if (nextBreakReached(ptr)) {
						lineIsFull = true;
					}
				}
			}
			else {
				// A rejected token counts as visible content, so tryGetResult returns null if
				// nothing else was placed.
				allIsHidden = false;
				lineIsFull = true;
			}
		}
		/// <summary>
		/// Only a token whose text is exactly "\n" counts as a newline.
		/// </summary>
		private bool isNewline(elmevio.sybelia.sybelia_doc.Token elem) {
			string text = elem.getText().getText();
			bool result = com.ms.vjsharp.lang.StringImpl.equals(text, "\n");
			return result;
		}
		/// <summary>
		/// Without a pointer, or with a "last" pointer, no forced break happens; a position pointer
		/// matches by eq; any other kind raises Err.errM.
		/// </summary>
		private bool nextBreakReached(elmevio.reportschema.ParLinePtr ptr) {
			elmevio.sybelia.layout.types.LParLinePtr nextBreak = nextBreakOrNull;
			bool result;
			if (nextBreak == null) {
				result = false;
			}
			else if (nextBreak.isPos()) {
				result = ptr.eq(nextBreak.asPos()); //HTML typeset
			}
			else if (nextBreak.isLast()) {
				result = false;
			}
			else {
				throw ocean.common.Err.errM(nextBreak);
			}
			return result;
		}
		/// <summary>
		///     test, where there is enough space </summary>
		/// <returns> condition is some part m.isuch was prcessed in this page, and there's not
		///     enough space for m
		/// </returns>
		private bool fitsInPage(long width) {
			// The first token of a line always fits; after that the rest of the width must cover
			// it, e.g. page width 600, curW 450 lets a token of width up to 150 through.
			bool result = curW == 0 || dim.getW() - curW >= width;
			return result;
		}
		/// <summary>
		/// After adding the tokens of one text piece, the line is marked full when none returned a
		/// text pointer or the last one handled did not end at lastChar. For example, lastChar 10
		/// with tokens only up to char 5, because breakText was limited by the remaining width,
		/// leaves the rest for the next line.
		/// </summary>
		private void addTokens(elmevio.sybelia.layout.types.TokensWithLevel tokens,
			int parPos, int lastChar, bool parElemEnd, bool showParBrSym) {
			elmevio.sybelia.sybelia_doc.TokenTextPtr tc = tryAddTokens(tokens, parPos, lastChar, parElemEnd, showParBrSym);
			if (tc == null || tc.getCharEnd() != lastChar) {
				lineIsFull = true;
			}
		}
		/// <summary>
		/// Returns the text pointer of the last token handled, or null as soon as a token has no
		/// text pointer. Each token's following position is computed here so addToken can move next
		/// past it.
		/// </summary>
		private elmevio.sybelia.sybelia_doc.TokenTextPtr tryAddTokens(
			elmevio.sybelia.layout.types.TokensWithLevel tokens, int parPos, int lastChar, bool parElemEnd, bool showParBrSym) {
			elmevio.sybelia.sybelia_doc.TokenTextPtr tc = null;
			for (int tokenPos = 0; tokenPos < tokens.size() && (!lineIsFull); ++tokenPos) {
				elmevio.sybelia.layout.types.TokenWithLevel t = tokens.get(tokenPos);
				if (showParBrSym) {
					// A break-symbol token is appended directly, with no width check and no change
					// to curW.
					addIfParBrSym(t);
				}
				tc = tryGetTextFromToken(t.getToken().getPtr());
				if (tc == null) {
					return null;
				}
				// Example: in element 4 whose last char is 10, a token ending at 7 yields (4, text
				// 8), and one ending at 10 with parElemEnd yields (5, text 0).
				elmevio.reportschema.ParLinePtr ptr = nextPtr(parPos, parElemEnd && (tc.getCharEnd() == lastChar), tc.getCharEnd());
				addToken(t, ptr);
			}
			return tc;
		}
		/// <summary>
		/// Only break-symbol tokens are appended; the listed kinds are left to the normal path and
		/// unknown kinds raise SybeliaErr. Because tryGetTextFromToken returns null for a
		/// break-symbol token, reaching one makes tryAddTokens return null, and addTokens then
		/// marks the line full.
		/// </summary>
		private void addIfParBrSym(elmevio.sybelia.layout.types.TokenWithLevel token) {
			elmevio.sybelia.sybelia_doc.TokenPtr ptr = token.getToken().getPtr();
			if (ptr.isParEnd()) {
				//not needed
			}
			else if (ptr.isParBrSym()) {
				curTokens = curTokens.add(token);
			}
			else if (ptr.isBr() || ptr.isHTab() || ptr.isPagebr() || ptr.isText() || ptr.isImage() || ptr.isEmptyContent() || ptr.isAnchor()) {
				//skip
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		/// <summary>
		/// Only text tokens carry a character range; every other known kind yields null, and an
		/// unknown kind raises Err.errM.
		/// </summary>
		private static elmevio.sybelia.sybelia_doc.TokenTextPtr tryGetTextFromToken(elmevio.sybelia.sybelia_doc.TokenPtr curT) {
			elmevio.sybelia.sybelia_doc.TokenTextPtr resultTok;
			if (curT.isParEnd()) {
				//ignore				
				resultTok = null;
			}
			else if (curT.isBr() || curT.isHTab() || curT.isPagebr())
			{
				resultTok = null;
			}
			else if (curT.isText()) {
				resultTok = curT.asText();
			}
			else if (curT.isImage() || curT.isEmptyContent()) {
				resultTok = null;
			}
			else if (curT.isParBrSym() || curT.isAnchor()) {
				resultTok = null; //not needed
			}
			else {
				throw ocean.common.Err.errM(curT);
			}

			return resultTok;
		}
		/// <summary>
		/// Returns the raw text only for text elements; the other known kinds give null, which
		/// processParElem rejects with Err.errN, and unknown kinds raise Err.errM.
		/// </summary>
		private static string tryGetTextFromPar(elmevio.reportschema.document.RSParElem par) {
			elmevio.reportschema.document.RSParElemKind curKind = par.getKind();
			string text;
			if (curKind.isText()) {
				text = curKind.asText();
			}
			else if (curKind.isExpr() || curKind.isBr() || curKind.isHTab() || curKind.isNbsp() || curKind.isImage() || curKind.isAnchor()) {
				text = null;
			}
			else {
				throw ocean.common.Err.errM(curKind);
			}
			return text;
		}
		/// <summary>
		/// Builds the paragraph-end mark measured in the paragraph-end font at the given bidi
		/// level.
		/// </summary>
		private elmevio.sybelia.layout.types.TokenWithLevel mkParEndToken(int level) {
			string symbol = PAR_END_SIGN;
			elmevio.reportschema.document.RSPar par = parNode.getRS();
			elmevio.reportschema.document.RSFont font = getParEndFont(par);
			elmevio.sybelia.sybelia_doc.Measure m = getTextMeasure(symbol, font);
			elmevio.sybelia.layout.types.TokenWithLevel parEnd = elmevio.sybelia.layout.types.TokenWithLevel.create(elmevio.sybelia.sybelia_doc.Token.create(
				TokenPtrBuilder.mkParEnd(), null, null, m, font, true, elmevio.sybelia.common.WeightTextHelper.createChars(symbol), false), level);
			return parEnd;
		}
		/// <summary>
		/// Returns the Font of the ParEnd RSIndentation formatting
		/// </summary>
		private elmevio.reportschema.document.RSFont getParEndFont(elmevio.reportschema.document.RSPar par) {
			elmevio.reportschema.document.RSContentModifierArray modifiers = sel.getParEndModifiers();
			elmevio.reportschema.document.RSFont attrs;
			// An element-less paragraph takes its own font with the default font name; otherwise
			// the font of its last element is used, so the mark matches the text before it. In
			// both cases the par-end modifiers and selection values are applied.
			if (parNode.size() == 0) {
				string fontName = elmevio.sybelia.common.DefaultsSybelia.getDefaultRSFont().getFontName();
				attrs = par.getFont().setFontName(fontName);
			}
			else {
				attrs = parNode.getElem(parNode.size() - 1).getRS().getFont();
			}
			elmevio.reportschema.document.RSFont font = parNode.modifyFont(dim.getTm(), attrs, modifiers, sel.getSelValues());
			return font;
		}
		/// <summary>
		/// Handle Images, Breaks, HTabs
		/// </summary>
		private void processParElem(elmevio.sybelia.rdom.intf.RDOM.ParElemNode node, int elemPos,
			int charPos) {
			// The selection accessor is trimmed to this element and stored back into the field, so
			// later steps such as getParEndFont use the trimmed accessor.
			sel = sel.trimToPos(elemPos);
			//get formatted elem
			elmevio.sybelia.common.TextMetrics tm = dim.getTm();
			if (node.tryGetText() != null) {
				// Formatting can split one text element into several pieces with their own fonts,
				// starting at charPos.
				elmevio.sybelia.data.types.FormattedParElems formattedText = node.getFormatedText(tm, sel, charPos);
				for (int tPos = 0; tPos < formattedText.size() && !lineIsFull; ++tPos) {
					elmevio.sybelia.data.types.FormattedParElem elemF = formattedText.get(tPos);

					string text = tryGetTextFromPar(elemF.getElem());
					ocean.common.Err.errN(text);
					// Each piece covers [charPos, charPos+len-1], and only the final piece is
					// flagged as the element end. Example: pieces "ab" and "cde" from charPos 3
					// give ranges 3–4 and 5–7, the second flagged.
					processText(elemF, text, elemPos, charPos, charPos + com.ms.vjsharp.lang.StringImpl.length(text) - 1, tPos == formattedText.size() - 1, com.ms.vjsharp.lang.StringImpl.length(text));
					charPos += com.ms.vjsharp.lang.StringImpl.length(text);
				}
			}
			else {
				// Non-text elements are formatted as a single piece with the current element
				// modifiers.
				elmevio.sybelia.data.types.FormattedParElem elemF = getFormatedOther(tm, node, sel);
				elmevio.reportschema.document.RSParElemKind curKind = elemF.getElem().getKind();
				if (curKind.isText()) {
					throw ocean.common.Err.err();
				}
				else if (curKind.isExpr()) {
					string text = node.tryGetVarText();
					elmevio.reportschema.document.Formatting formatting = curKind.asExpr().getFormatting();
					ocean.common.Err.errN(text);
					// The whole variable text length is passed so the tokenizer knows the full
					// element length even when resuming inside it.
					processExpr(elemF, text, elemPos, charPos, com.ms.vjsharp.lang.StringImpl.length(text), formatting);
				}
				else if (curKind.isBr()) {
					processBr(elemF, elemPos);
				}
				else if (curKind.isImage()) {
					processImage(curKind.asImage(), elemF.getElem().getFont(), elemF.getIsHidden(), elemPos);
				}
				else if (curKind.isHTab()) {
					processHTab(elemF, elemPos);
				}
				else if (curKind.isNbsp()) {
					elmevio.sybelia.common.SybeliaErr.err();//cant be
				}
				else if (curKind.isAnchor()) {
					//anchor is of length 0, but putting it to par line caused problems, in isBreakSym used in TextLayoutIntf
					processSpecialElem(elemF, elemPos);
				}
				else {
					throw elmevio.sybelia.common.SybeliaErr.err();
				}
			}
		}
		private elmevio.sybelia.data.types.FormattedParElem getFormatedOther(elmevio.sybelia.common.TextMetrics tm, elmevio.sybelia.rdom.intf.RDOM.ParElemNode node, elmevio.sybelia.data.formating.ParSelAccessor sel) {
			elmevio.sybelia.data.types.FormattedParElem elemF = node.getFormatedOther(tm, sel.getCurrentParElemModifiers(), sel.getSelValues());
			return elemF;
		}
		/// <summary>
		/// Hidden expressions are skipped whole, and next jumps to the following element. In text
		/// mode the full text goes to the processor. Otherwise the text from charPos on is broken
		/// with its format's break rules, and the tokens are added with parElemEnd set.
		/// </summary>
		private void processExpr(elmevio.sybelia.data.types.FormattedParElem fElem,
			string text, int elemPos, int charPos, int parElemTextLen, elmevio.reportschema.document.Formatting formatting) {
			if (!showHidden && fElem.getIsHidden()) {
				next = elmevio.sybelia.layout.types.LParLinePtr.createPos(nextElemPar(elemPos));
				return;
			}
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processTextParElem(text);
				return;
			}
			int end = com.ms.vjsharp.lang.StringImpl.length(text) - 1;
			// A resume offset past the end restarts the expression: text "12.50" has end 4, so
			// charPos 7 becomes 0.
			if (charPos > end) {
				charPos = 0;
			}
			string t = com.ms.vjsharp.lang.StringImpl.substring(text, charPos);
			// An empty expression is shown as one space with end 0, so it still takes a token on
			// the line.
			if (com.ms.vjsharp.lang.StringImpl.length(t) == 0) {
				t = " ";
				end = 0;
			}
			elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			bool avoidBreak = avoidBreaking(formatting);
			bool showSym = showParSym(formatting);
			string breakSymbol = tryGetBreakSymbol(formatting);
			// Unlike plain text, expressions pass true to breakText together with avoidBreak and
			// the break symbol, and the remaining width is dim.getW() - curW.
			elmevio.sybelia.layout.types.TokensWithLevel tokens = elmevio.sybelia.layout.typeset.TextTokenizer.breakText(t,
				getRealFont(fElem), fElem, charPos, elemPos, contentPos, true, dim,
				dim.getW() - curW, parElemTextLen, levels.getLevelsForParElem(elemPos), avoidBreak, breakSymbol);
			addTokens(tokens, elemPos, end, true, showSym);
		}
		/// <summary>
		/// Plain and date-time values may be broken; number, price, percent and enum values ask the
		/// tokenizer to avoid breaks. Unknown kinds raise SybeliaErr.
		/// </summary>
		private bool avoidBreaking(elmevio.reportschema.document.Formatting formatting) {
			elmevio.reportschema.document.ExprFormatKind format = formatting.getFormat().getKind();
			bool result;
			if (format.isPlain()) {
				result = false;
			}
			else if (format.isDatetime()) {
				result = false;
			}
			else if (format.isNumber()) {
				result = true;
			}
			else if (format.isPrice()) {
				result = true;
			}
			else if (format.isPercent()) {
				result = true;
			}
			else if (format.isEnum()) {
				result = true;
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return result;
		}
		/// <summary>
		/// Any break-symbol setting other than None makes addTokens insert break-symbol tokens.
		/// </summary>
		private bool showParSym(elmevio.reportschema.document.Formatting formatting) {
			elmevio.reportschema.document.BreakSymbolFormat symbol = formatting.getFormat().getBreakSymbol();
			bool result;
			if (symbol.isNone()) {
				result = false;
			}
			else if (symbol.isDefault()) {
				result = true;
			}
			else if (symbol.isDefine()) {
				result = true;
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return result;
		}
		/// <summary>
		/// None gives no symbol, Default gives "~", and Define gives the user-defined symbol.
		/// </summary>
		private string tryGetBreakSymbol(elmevio.reportschema.document.Formatting formatting) {
			elmevio.reportschema.document.BreakSymbolFormat symbol = formatting.getFormat().getBreakSymbol();
			string result;
			if (symbol.isNone()) {
				result = null;
			}
			else if (symbol.isDefault()) {
				result = "~";
			}
			else if (symbol.isDefine()) {
				result = symbol.asDefine();
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return result;
		}
		private void processText(elmevio.sybelia.data.types.FormattedParElem elem, string text, int elemPos, int charPos,
			int lastChar, bool parElemEnd, int parElemTextLen) {
			// A hidden piece is skipped, and next moves past it: to the next element for the final
			// piece, else to lastChar + 1 in the same element.
			if (!showHidden && elem.getIsHidden()) {
				next = elmevio.sybelia.layout.types.LParLinePtr.createPos(nextPtr(elemPos, parElemEnd, lastChar));
				return;
			}
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processTextParElem(text);
				return;
			}
			elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			// Plain text breaks with no break-avoidance and no break symbol, limited to the width
			// still free on the line.
			elmevio.sybelia.layout.types.TokensWithLevel tokens = elmevio.sybelia.layout.typeset.TextTokenizer.breakText(text, getRealFont(elem), elem, charPos, elemPos, contentPos, false, dim, dim.getW() - curW, parElemTextLen, levels.getLevelsForParElem(elemPos), false, null);
			addTokens(tokens, elemPos, lastChar, parElemEnd, false);
		}
		/// <summary>
		/// Example: for element 2, charEnd 6 gives (2, text 7) mid-element and (3, text 0) at the
		/// element end.
		/// </summary>
		private elmevio.reportschema.ParLinePtr nextPtr(int parPos, bool parElemEnd, int charEnd) {
			elmevio.reportschema.ParLinePtr result;
			if (parElemEnd) {
				result = nextElemPar(parPos);
			}
			else {
				elmevio.reportschema.ParLineElemPtr c = elmevio.reportschema.ParLineElemPtr.createText(charEnd + 1);
				result = elmevio.reportschema.ParLinePtr.create(parPos, c);
			}
			return result;
		}
		/// <summary>
		/// ignore text after BR
		/// </summary>
		private void processBr(elmevio.sybelia.data.types.FormattedParElem elemF, int parPos) {
			// In text mode the break is only reported to the processor.
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processBrParElem();
				return;
			}
			// A break always ends the line. Its token is appended without a width check, even when
			// hidden, curW grows by its width, and the next line starts at the following element.
			string symbol = PAGE_BR_SIGN;
			elmevio.sybelia.sybelia_doc.Measure m = getTextMeasure(symbol, elemF.getElem().getFont());
			elmevio.sybelia.sybelia_doc.Token br = elmevio.sybelia.sybelia_doc.Token.create(
				TokenPtrBuilder.mkBr(parPos), null, null, m, elemF
				.getElem().getFont(), true, elmevio.sybelia.common.WeightTextHelper.createChars(symbol), elemF.getIsHidden());
			elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			curTokens = curTokens.add(elmevio.sybelia.layout.types.TokenWithLevel.create(br, levels.getLevelsForParElem(parPos).getFirstLevel()));
			next = elmevio.sybelia.layout.types.LParLinePtr.createPos(nextElemPar(parPos));
			curW += m.getWidth();
			lineIsFull = true;
		}
		/// <summary>
		/// Adds an image token, scaled down to the remaining line width and, on an empty page, to the page height.
		/// </summary>
		private void processImage(elmevio.reportschema.@base.RSImage image, elmevio.reportschema.document.RSFont font, bool hidden,
			int elemPos) {
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processImageParElem();
				return;
			}
			// Image sizes are converted to logical pixels before being compared with the page.
			long height = elmevio.reportschema.@base.LengthHelper.calcLogPx(image.getVerticalSize());
			long width = elmevio.reportschema.@base.LengthHelper.calcLogPx(image.getHorizontalSize());
			long maxWidth = dim.getW() - curW;
			// A too-wide image is deferred when the line already has content; next points at this
			// element with offset 0, so it is retried on a new line.
			if (width > maxWidth) {
				if (curW > 0) {
					//image won't fit on this page, wait until nwe page
					lineIsFull = true;
					next = elmevio.sybelia.layout.types.LParLinePtr.createPos(elmevio.reportschema.ParLinePtr.create(elemPos, elmevio.reportschema.ParLineElemPtr.createOther(0)));
					return;
				}
				// On an empty line the image is scaled to the remaining width with its aspect
				// ratio kept, e.g. 800x600 into 400 gives 400x300.
				height = com.ms.vjsharp.util.Utilities.doubleToLong((double)height * (double)maxWidth / width);
				width = maxWidth;
			}

			//shrink if too high
			if (dim.isEmptyPage()) {
				long maxHeight = dim.getH();
				if (height > maxHeight) {
					width = com.ms.vjsharp.util.Utilities.doubleToLong((double)width * (double)maxHeight / height);
					height = maxHeight;
				}
			}

			elmevio.sybelia.sybelia_doc.Measure m = elmevio.sybelia.sybelia_doc.Measure.create(height, width, height);
			// The pointer keeps the image's own size and data, while the measure holds the scaled
			// size used for layout.
			elmevio.sybelia.sybelia_doc.Token imageT = elmevio.sybelia.sybelia_doc.Token.create(
				TokenPtrBuilder.mkImage(elemPos, image.getHeigth(), image.getWidth(), image.getData()),
				null, null, m, font, false, elmevio.sybelia.common.WeightTextHelper.createChars(""), hidden);

			elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			addToken(elmevio.sybelia.layout.types.TokenWithLevel.create(imageT, levels.getLevelsForParElem(elemPos).getFirstLevel()),
				nextElemPar(elemPos));
		}
		/// <summary>
		///     handle html-tag anchor
		/// </summary>
		private void processSpecialElem(elmevio.sybelia.data.types.FormattedParElem elemF, int elemPos) {
			// In text mode an anchor contributes an empty string to the processor.
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processTextParElem("");
				return;
			}
			elmevio.reportschema.document.RSParElemKind kind = elemF.getElem().getKind();
			if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage()) {
				//c'ant be anchor within these par lines!
				elmevio.sybelia.common.SybeliaErr.err();
			}
			else if (kind.isAnchor()) {
				string symbol = ".";
				// The anchor is measured with "." to get a line height, then its width is set to 0
				// so it takes no horizontal space.
				elmevio.sybelia.sybelia_doc.Measure m = getTextMeasure(symbol, elemF.getElem().getFont()); //HTML
				m = m.setWidth(0);
				elmevio.sybelia.sybelia_doc.Token anchor = elmevio.sybelia.sybelia_doc.Token.create(
					TokenPtrBuilder.mkAnchor(elemPos), null, null, m, elemF.getElem().getFont(), false, 
					elmevio.sybelia.common.WeightTextHelper.createChars(""), elemF.getIsHidden());
				elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
				elmevio.sybelia.common.SybeliaErr.errN(levels);
				addToken(elmevio.sybelia.layout.types.TokenWithLevel.create(anchor, levels.getLevelsForParElem(elemPos).getFirstLevel()),
					nextElemPar(elemPos));
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
		}
		/// <summary>
		/// Points to character 0 of the element after curPos.
		/// </summary>
		private elmevio.reportschema.ParLinePtr nextElemPar(int curPos) {
			elmevio.reportschema.ParLinePtr result = elmevio.reportschema.ParLinePtr.create(curPos + 1, elmevio.reportschema.ParLineElemPtr.createText(0));
			return result;
		}
		/// <summary>
		/// Handle subscript and superscript
		/// In this case, we obtain a different Font instance than elem.getFont()
		/// </summary>
		private static elmevio.reportschema.document.RSFont getRealFont(elmevio.sybelia.data.types.FormattedParElem elem) {
			elmevio.reportschema.document.RSFont font = elem.getElem().getFont();
			elmevio.reportschema.document.RSFont realFont = getRealFont(font);
			return realFont;
		}
		private static elmevio.reportschema.document.RSFont getRealFont(elmevio.reportschema.document.RSFont font) {
			elmevio.reportschema.document.RSFont realFont;
			// Subscript and superscript text is measured at 70 percent of the size, using integer
			// division: 20 px becomes 14, and 15 px becomes 10.
			if (isSubSup(font.getSubSup())) {
				elmevio.reportschema.@base.Length fontSize = font.getFontSize();
				long realFontSize = elmevio.reportschema.@base.LengthHelper.calcLogPx(fontSize);
				realFontSize = 7 * realFontSize / 10;
				fontSize = elmevio.reportschema.@base.LengthHelper.createLogPx(realFontSize);
				realFont = font.setFontSize(fontSize);
			}
			else {
				realFont = font;
			}
			return realFont;
		}
		/// <summary>
		/// None gives false, sub and sup give true, and any other value raises SybeliaErr.
		/// </summary>
		private static bool isSubSup(elmevio.reportschema.@base.SubSup subscript) {
			bool result;
			if (subscript.isNone()) {
				result = false;
			}
			else if (subscript.isSub()) {
				result = true;
			}
			else if (subscript.isSup()) {
				result = true;
			}
			else {
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return result;
		}
		private elmevio.sybelia.sybelia_doc.Token mkHTabToken(elmevio.sybelia.data.types.FormattedParElem fElem, int parPos)
		{
			string symbol = HTAB_SIGN;
			// The pointer records the tab symbol's width and the default font, independent of the
			// element's own font.
			elmevio.sybelia.sybelia_doc.TokenPtr ptr = TokenPtrBuilder.mkHTab(parPos, getTextMeasure(symbol,
				elmevio.sybelia.common.DefaultsSybelia.getDefaultRSFont()).getWidth(), elmevio.sybelia.common.DefaultsSybelia.getDefaultRSFont());

			elmevio.reportschema.document.RSFont attrs = fElem.getElem().getFont();
			elmevio.reportschema.document.RSFont realAttrs = getRealFont(attrs);
			// The display measure uses the sub/sup-scaled font, while the unscaled measure and
			// font are also stored in the token; processHTab replaces the width later.
			elmevio.sybelia.sybelia_doc.Measure m = getTextMeasure(symbol, realAttrs);
			elmevio.sybelia.sybelia_doc.Token token = elmevio.sybelia.sybelia_doc.Token.create(
				ptr, getTextMeasure(symbol, attrs),
				attrs, m, realAttrs, false, elmevio.sybelia.common.WeightTextHelper.createChars(symbol), fElem.getIsHidden());

			elmevio.sybelia.sybelia_doc.Token result = token;
			return result;
		}
		/// <summary>
		/// All measuring goes through the text metrics held by dim.
		/// </summary>
		private elmevio.sybelia.sybelia_doc.Measure getTextMeasure(string text, elmevio.reportschema.document.RSFont font) {
			elmevio.sybelia.sybelia_doc.Measure result = dim.getTm().getTextMeasure(text, font);
			return result;
		}
		private void processHTab(elmevio.sybelia.data.types.FormattedParElem fElem, int elemPos) {
			TextParElemProcessor proc = textProcOrNull;
			if (proc != null) {
				proc.processHTabParElem();
				return;
			}
			//set last tab and set substract tab from current width
			elmevio.sybelia.sybelia_doc.Token htab = mkHTabToken(fElem, elemPos);
			elmevio.reportschema.document.RSHTabPos tabSize = getLParLinePtrTabPos(curW);
			long maxW = dim.getW();
			long htabWidth = elmevio.reportschema.@base.LengthHelper.calcLogPx(tabSize.getPos());
			// If that stop lies beyond the page width, the tab is not split. The line ends and
			// next points at this element, so the tab is retried at the start of the following
			// line.
			if (htabWidth > maxW) {
				lineIsFull = true;
				//dont split it - keep this HTab token for the next line
				next = elmevio.sybelia.layout.types.LParLinePtr.createPos(elmevio.reportschema.ParLinePtr.create(elemPos, elmevio.reportschema.ParLineElemPtr
					.createOther(0)));
				return;
			}
			// Example: curW 130 with stops at 100 and 200 picks 200, so the tab is 70 wide.
			long width = htabWidth - curW;
			htab = htab.setMeasure(htab.getMeasure().setWidth(width));
			elmevio.sybelia.layout.typeset.ActualBidiLevel levels = actLevelOrNull;
			elmevio.sybelia.common.SybeliaErr.errN(levels);
			addToken(elmevio.sybelia.layout.types.TokenWithLevel.create(htab, levels.getLevelsForParElem(elemPos).getFirstLevel()), nextElemPar(elemPos));
		}
		/// <summary>
		/// Picks the first defined stop strictly right of currWidth, falling back to a default stop
		/// when none is found.
		/// </summary>
		private elmevio.reportschema.document.RSHTabPos getLParLinePtrTabPos(
			long currWidth) {
			elmevio.reportschema.document.RSHTabPosArray tabPoses = parNode.getRS().getHTabPos();
			elmevio.reportschema.document.RSHTabPos res = null;
			int i = -1;
			long tabPos = 0;
			for (i = 0; i < tabPoses.size(); ++i) {
				tabPos = elmevio.reportschema.@base.LengthHelper
					.calcLogPx(tabPoses.get(i).getPos());
				if (tabPos > currWidth) {
					res = tabPoses.get(i);
					break;
				}
			}
			// After a break at index 0, tabPos holds the first stop; when even that lies past the
			// page width, the defined stops are ignored in favour of the default.
			if (i == 0 && tabPos > dim.getW()) //set default
			{
				res = null;
			}
			elmevio.reportschema.document.RSHTabPos result = mkLParLinePtrTabPosFrom(currWidth, res);
			return result;
		}
		/// <summary>
		/// With no defined stop, the default is the next multiple of the default tab size strictly
		/// above currWidth: with size 48, both 96 and 100 give 144.
		/// </summary>
		private elmevio.reportschema.document.RSHTabPos mkLParLinePtrTabPosFrom(long currWidth, elmevio.reportschema.document.RSHTabPos resOrNull) {
			if (resOrNull == null) {
				//step to next default tab - or add default page tab, if needed
				long tSize = elmevio.reportschema.@base.LengthHelper.calcLogPx(dim.getDefTabSize());
				long pos;
				// A default tab size wider than the page puts the stop one page width past
				// currWidth, and the result is always created as a left-aligned stop.
				if (tSize > dim.getW()) {
					pos = currWidth + dim.getW();
				}
				else {
					pos = (currWidth / tSize + 1) * tSize;
				}
				resOrNull = elmevio.reportschema.document.RSHTabPos.create(elmevio.reportschema.document.RSHPosType.createLeft(), elmevio.reportschema.@base.LengthHelper.createLogPx(pos));
			}
			return resOrNull;
		}
	}
}

/*
 * Finds the next occurrence of a search text in a report, walking forward or backward from a
 * caret. The static entry point orders the selection, picks one end as the start caret and builds
 * a searcher whose caret and caretKind fields are handed to every paragraph search. Those fields
 * are replaced when the search moves between a header and its footer. The query is normalized
 * once. Then the caret's prefix decides whether the main content or one header/footer pair is
 * walked: content elements, tables, grids and iterations are visited in search order, and the
 * first found result ends every loop.
 */
using System;
using System.Text;
using elmevio.sybelia.rdom.@base;
using elmevio.sybelia.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.caret.helper;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.sybelia.search.types;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.search {

	public class DocumentSearcher {

		private static readonly SearchResult NOT_FOUND = SearchResult.createNotFound();
		
		private readonly Report report;
		private readonly bool fwd;
		
		// modified during iteration
		private RSCaret caret;
		/// <summary>
		/// Both caret and caretKind are passed to each paragraph search, so whenever caret is
		/// replaced, caretKind must be recomputed from it, as tryFindInHeader and tryFindInFooter
		/// do.
		/// </summary>
		private ParCaretKind caretKind;
		
		private readonly bool caseSens;
		
		
		private DocumentSearcher(ReportWithData rd, bool fwd, RSCaret caret, bool caseSens) {
			this.report = new Report(rd);
			this.fwd = fwd;
			this.caret = caret;
			this.caretKind = ParCaretHelper.getParCaretKind(report, caret);
			this.caseSens = caseSens;
		}
				
		/// <summary>
		/// The selection's begin and end may arrive in either order, so they are swapped when end
		/// is less than begin.
		/// </summary>
		public static SearchResult find(ReportWithData rd, bool fwd, CaretPos caretPos, String text, bool caseSens) {
			// turn into uni-directional
			var caret1 = caretPos.getBeg();
			var caret2 = caretPos.getEnd();
			if(ParCaretHelper.isLess(caret2, caret1)) {
				caret1 = caretPos.getEnd();
				caret2 = caretPos.getBeg();
			}
			
			// pick pos closer to search begin
			var caret = !fwd ? caret1 : caret2;
					
			// do search
			var searcher = new DocumentSearcher(rd, fwd, caret, caseSens);
			var res = searcher.find(text);
			return res;
		}

		// interator

		private SearchResult findInHeader(GridNode gnode, String text) {
			var res = NOT_FOUND;
			
			if(gnode.hasHeader()) {
				// Every loop in this class uses the same pattern: from index n-1 down to 0 when
				// backward, or from 0 up to n-1 when forward. With n equal to 0 the body never
				// runs and NOT_FOUND is returned.
				for(int x = !fwd ? gnode.getNumCols() -1 : 0; x >= 0 && x < gnode.getNumCols(); x += !fwd ? -1 : 1) {
					res = find(gnode.getHeaderCell(x, 0), text);
					if(isFound(res)) return res;
				}
			}
			return res;
		}
		
		private SearchResult findInFooter(GridNode gnode, String text) {
			var res = NOT_FOUND;
			
			if(gnode.hasFooter()) {			
				for(int x = !fwd ? gnode.getNumCols() -1 : 0; x >= 0 && x < gnode.getNumCols(); x += !fwd ? -1 : 1) {
					res = find(gnode.getFooterCell(x, gnode.getNumRows() - 1), text);
					if(isFound(res)) return res;
				}
			}
			return res;
		}
		
		/// <summary>
		/// The grid order mirrors itself: forward visits header, detail rows, footer; backward
		/// visits footer, detail rows, header.
		/// </summary>
		private SearchResult find(GridNode gnode, String text) {	
			var res = NOT_FOUND;
			
			// HEADER
			if(fwd) {
				res = findInHeader(gnode, text);
			} else {
				res = findInFooter(gnode, text);
			}
			if(isFound(res)) return res;
					
			res = findAtDetail(gnode, text);
			if(isFound(res)) return res;
			
			if(fwd) {
				res = findInFooter(gnode, text);
			} else {
				res = findInHeader(gnode, text);
			}
			return res;
		}
		
		private SearchResult findAtDetail(GridNode gnode, String text) {
			var res = NOT_FOUND;
			
			for(int y = !fwd ? gnode.getNumRows() -1 : 0; y >= 0 && y < gnode.getNumRows(); y += !fwd ? -1 : 1) {
				res = findAtRow(gnode, y, text); 
				if(isFound(res)) return res;
			}
			return res;
		}
		
		private SearchResult findAtRow(GridNode gnode, int y, String text) {
			var res = NOT_FOUND;
			
			for(int x = !fwd ? gnode.getNumCols() -1 : 0; x >= 0 && x < gnode.getNumCols(); x += !fwd ? -1 : 1) {
				res = find(gnode.getDetailCell(x, y), text);
				if(isFound(res)) return res;
			}
			return res;
		}
		
		private SearchResult find(IterNode inode, String text) {
			var res = NOT_FOUND;
			for(int iter = !fwd ? inode.getNumIters() -1 : 0; iter >= 0 && iter < inode.getNumIters() ; iter += !fwd ? -1 : 1) {
				res = find(inode.getIter(RSIterEdge.createDetail(iter)), text);
				if(isFound(res)) return res;
			}
			return res;
		}
		
		/// <summary>
		/// The paragraph's range is half-open, from its first searchable position to its end. When
		/// forward, a paragraph lying wholly before the caret (cmp is after) is skipped. When
		/// backward, one lying wholly after it (cmp is before) is skipped. Paragraphs containing
		/// the caret, or on the searched side of it, go to ParSearcher together with cmp.
		/// </summary>
		private SearchResult find(ParNode pnode, String text) {
			var range = ParCaretHelper.mkParRange(pnode);
			var cmp = ParCaretHelper.cmpCarets(range.getBeg(), range.getEnd(), caret);
			
			if(fwd) {
				if(cmp.isBefore()) {
				} else if(cmp.isInside()) {
				} else if(cmp.isAfter()) {
					return NOT_FOUND; 
				} else {
					throw Err.errM(cmp);
				}
			} else {
				if(cmp.isBefore()) {
					return NOT_FOUND;
				} else if(cmp.isInside()) {
				} else if(cmp.isAfter()) {
				} else {
					throw Err.errM(cmp);
				}
			}
			
			return ParSearcher.find(pnode, fwd, caseSens, caretKind, cmp, text);
		}
		
		private SearchResult find(TableNode tnode, String text) {
			var res = NOT_FOUND;
			for(int y = !fwd ? tnode.getNumRows() - 1 : 0; y >= 0 && y < tnode.getNumRows(); y += !fwd ? -1 : 1) {
				res = findAtRow(tnode, y, text); 
				if(isFound(res)) return res;
			}
			return res;
		}
		
		private SearchResult findAtRow(TableNode tnode, int y, String text) {
			var res = NOT_FOUND;
			
			for(int x = !fwd ? tnode.getNumCols() -1 : 0; x >= 0 && x < tnode.getNumCols(); x += !fwd ? -1 : 1) {
				res = find(tnode.getCell(x, y), text);
				if(isFound(res)) return res;
			}
			return res;
		}
		
		/// <summary>
		/// Page breaks and charts carry no searchable text. Any other unrecognized kind reports
		/// through SybeliaErr and then yields NOT_FOUND.
		/// </summary>
		private SearchResult find(ContentElemNode cenode, String text) {
			SearchResult res;
			if(cenode.isTable()) {
				res = find(cenode.asTable(), text);
			} else if(cenode.isPar()) {
				res = find(cenode.asPar(), text);
			} else if(cenode.isIter()) {
				res = find(cenode.asIter(), text);
			} else if(cenode.isGrid()) {
				res = find(cenode.asGrid(), text);
			} else if(cenode.isPageBr() || cenode.isChart()) {
				res = NOT_FOUND;
			} else {
				SybeliaErr.err();
				res = NOT_FOUND;
			}
			return res;

		}
		
		private SearchResult find(ContentNode cnode, String text) {
			var res = NOT_FOUND;
			for(int pos = !fwd ? cnode.size() - 1 : 0; pos >= 0 && pos < cnode.size() ; pos += !fwd ? -1 : 1) {
				res = find(cnode.getElem(pos), text);
				if(isFound(res)) return res;
			}
			return res;
		}
		
		/// <summary>
		/// Returns null, rather than NOT_FOUND, when the report has no header for hp, so callers
		/// can tell a missing section apart from a section without a match.
		/// </summary>
		private SearchResult tryFindInHeader(ReportRoot root, String text, HeadersPtr hp, bool changeCaret) {
			var header = root.tryGetHeader(hp);
			if(header == null) {
				return null;
			}
			
			// On entering a section the search did not start in, the caret moves to the section
			// bound that Bounds.getDocBound gives for the search direction. Paragraph comparisons
			// are then made against that bound rather than the caret in the previous section.
			if(changeCaret) { 
				this.caret = Bounds.getDocBound(this.report, ReportElemPtr.createHeader(hp), fwd);
				this.caretKind = ParCaretHelper.getParCaretKind(report, caret);
			}
			
			var res = find(header, text);
			return res;
		}
		
		private SearchResult tryFindInFooter(ReportRoot root, String text, HeadersPtr hp, bool changeCaret) {
			var footer = root.tryGetFooter(hp);
			if(footer == null) {
				return null;
			}
			
			if(changeCaret) { 
				this.caret = Bounds.getDocBound(this.report, ReportElemPtr.createFooter(hp), fwd);
				this.caretKind = ParCaretHelper.getParCaretKind(report, caret);
			}
			
			var res = find(footer, text);
			return res;
		}
			
		/// <summary>
		/// The header is searched from the current caret. Only a forward search continues into the
		/// footer of the same hp, with the caret moved into it. A backward search, or a missing
		/// header, ends with NOT_FOUND.
		/// </summary>
		private SearchResult findFromHeader(ReportRoot root, HeadersPtr hp, String text) {
			var res = tryFindInHeader(root, text, hp, false);
			if(res == null) return NOT_FOUND;
			if(isFound(res)) return res;
			
			SearchResult res2 = null;
			if(fwd) {
				res2 = tryFindInFooter(root, text, hp, true);
			}
			if(res2 == null) return NOT_FOUND;		
			return res2;
		}
		
		/// <summary>
		/// This mirrors findFromHeader: the footer is searched first, and only a backward search
		/// moves on into the matching header.
		/// </summary>
		private SearchResult findFromFooter(ReportRoot root, HeadersPtr hp, String text) {
			var res = tryFindInFooter(root, text, hp, false);
			if(res == null) return NOT_FOUND;
			if(isFound(res)) return res;
			
			SearchResult res2 = null;
			if(!fwd) {
				res2 = tryFindInHeader(root, text, hp, true);
			}
			if(res2 == null) return NOT_FOUND;		
			return res2;
		}	

		
		/// <summary>
		/// A search that starts in the main content stays there and does not go on into headers or
		/// footers. A prefix kind that is none of the three throws.
		/// </summary>
		private SearchResult find(String text) {
			var root = report.getRoot();
			
			// fix search text
			text = processText(text);
			
			var kind = this.caret.getPrefix().getKind();
			if(kind.isMainContent()) {
				return find(root.getContent(), text);
			} else if(kind.isFooter()) {
				return findFromFooter(root, kind.asFooter(), text);
			} else if(kind.isHeader()) {
				return findFromHeader(root, kind.asHeader(), text);
			} else {
				throw Err.errM(kind);
			}
		}

		// text processing

		private int processWS(String text, int textLen, int startPos) {
			int pos = startPos;
			while(pos < textLen && java.lang.Character.isWhitespace(text[pos])) {
				pos++;
			}
			return pos;
		}

		private int processNonWS(String text, int textLen, int startPos) {
			int pos = startPos;
			while(pos < textLen && !java.lang.Character.isWhitespace(text[pos])) {
				pos++;
			}
			return pos;
		}

		/// <summary>
		/// Collapses each whitespace run into a single space and drops leading and trailing
		/// whitespace. For example, "  Foo \t Bar " becomes "Foo Bar", and then "foo bar" when the
		/// search is not case-sensitive. Empty or whitespace-only input gives "".
		/// </summary>
		public virtual String processText(String text) {
			var buf = new StringBuilder();
			int textLen = text.Length;
			
			int pos = 0;
			int start = 0;

			// Each pass skips a whitespace run, stops if the text has ended, then copies the
			// following non-whitespace word. A separator is added only after the first word.
			while(pos < textLen) {
				pos = processWS(text, textLen, pos);			
				if(pos < textLen) { // excluding white space at the end of the text
					start = pos;
				} else {
					break;
				}

				pos = processNonWS(text, textLen, pos);

				String word = text.Substring(start, pos - start);
				if(buf.Length > 0) {
					buf.Append(" ");
				}
				buf.Append(word);
			}

			var str = buf.ToString();
			
			if(!caseSens) {
				str = str.ToLower();
			}
			return str;
		}
		
		// utils
		
		private bool isFound(SearchResult res) {
			// A result that is neither found nor not-found throws, so it is never silently treated
			// as a miss.
			if(res.isNotFound()) {
				return false;
			} else if(res.isFound()) {
				return true;
			} else {
				throw Err.errM(res);
			}
		}
	}
}

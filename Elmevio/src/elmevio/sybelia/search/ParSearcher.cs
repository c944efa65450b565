/*
 * Flattens one paragraph into text entries and passes them, with the caret kind and range
 * comparison from DocumentSearcher, to TextElemsSearcher. Each instance serves one paragraph, and
 * its builder is filled in the constructor.
 */
using System;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.search.types;
using ocean.common;

namespace elmevio.sybelia.search {

	public class ParSearcher {
		
		private readonly TextElemsBuilder builder;
		private readonly TextElemsBuilder.TextElemEntries words;
		
		private ParSearcher(ParNode node) {	
			this.builder = new TextElemsBuilder();
			this.words	 = getWords(node);
		}

		public static SearchResult find(ParNode node, bool fwd, bool caseSens, ParCaretKind caretKind, CaretRangePos caretCmp, String text) {
			var ps = new ParSearcher(node);
			var res = ps.find(fwd, caseSens, caretKind, caretCmp, text);
			return res;
		}
		
		private SearchResult find(bool fwd, bool caseSens, ParCaretKind caretKind, CaretRangePos caretCmp, String text) {		
			var res = TextElemsSearcher.find(caretKind, caretCmp, fwd, caseSens, words, text);
			return res;
		}

		/// <summary>
		/// Text adds its text and an expression adds its variable text, flagged true. Breaks and
		/// anchors add a break; tabs, images and non-breaking spaces add whitespace. A null text
		/// adds nothing, and any other kind throws.
		/// </summary>
		private void getWords(ParElemNode penode) {
			var kind = penode.getRS().getKind();
			
			if(kind.isText()) {
				var text = penode.tryGetText();
				if(text != null) { // can be empty, that is fine
					builder.addText(text, penode, false);
				}
			} else if(kind.isExpr()) {
				var text = penode.tryGetVarText();
				if(text != null) { // can be empty, that is fine
					builder.addText(text, penode, true);
				}
			} else if(kind.isBr() || kind.isAnchor()) {
				builder.addBreak();
			} else if(kind.isHTab() || kind.isImage() || kind.isNbsp()) {
				builder.addWhitespace();
			} else {
				throw Err.errM(kind);
			}
		}
					
		/// <summary>
		/// Elements are added in paragraph order, and a break is appended after the last one before
		/// the entries are taken from the builder.
		/// </summary>
		private TextElemsBuilder.TextElemEntries getWords(ParNode pnode) {
			for(int pos = 0; pos < pnode.size(); pos++) {
				getWords(pnode.getElem(pos));
			}
			builder.addBreak();
			return builder.getElems();
		}
	}
}

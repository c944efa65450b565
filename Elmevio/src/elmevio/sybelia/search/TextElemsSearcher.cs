/*
 * Searches a built entry list for a string, forward or backward, starting from a caret, and
 * returns the found range as begin and end carets. find flattens the entries with TextWithMarkers
 * and turns the caret comparison and caret kind into a start index in that flat string. It then
 * runs an ordinal string search from there and maps the hit's start and end indices back to
 * carets. Any step that fails yields the shared not-found result.
 */
using System;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.search.types;
using ocean.common;

namespace elmevio.sybelia.search
{
public class TextElemsSearcher
  {
  private static readonly SearchResult NOT_FOUND = SearchResult.createNotFound();

  private readonly ParCaretKind caretKind;

  private readonly CaretRangePos caretCmp;

  private readonly bool fwd;

  private readonly TextElemsBuilder.TextElemEntries elems;

  private readonly bool caseSens;

  private TextElemsSearcher(ParCaretKind caretKind, CaretRangePos caretCmp,
                    bool fwd, bool caseSens,
                    TextElemsBuilder.TextElemEntries elems)
    {
      this.caretKind = caretKind;
      this.caretCmp = caretCmp;
      this.fwd = fwd;
      this.elems = elems;
      this.caseSens = caseSens;
    }

  public static SearchResult find(ParCaretKind caretKind,
                                  CaretRangePos caretCmp, bool fwd,
                                  bool caseSens,
                                  TextElemsBuilder.TextElemEntries elems, string text)
    {
      TextElemsSearcher tes = new TextElemsSearcher(caretKind, caretCmp, fwd,
                                    caseSens, elems);
      return tes.find(text);
    }

  /// <summary>
  /// A paragraph-end caret, or one that is not a paragraph caret, starts at the range edge for the
  /// direction: 0 forward, the text length backward.
  /// </summary>
  private int findPosIx(TextWithMarkers markText, int markTextLen)
    {
      if (caretKind.isParEnd()) {
        // text search in entire range
        return this.fwd ? 0 : markTextLen;

      } else if (caretKind.isTextElem()) {
        TextElem te = caretKind.asTextElem();
        return markText.findPosIxForText(te.getParPos(), te.getCharPos());

      } else if (caretKind.isOther()) {
        return markText.findPosIxForOther(caretKind.asOther());

      } else if (caretKind.isNotParCaret()) {
        return this.fwd ? 0 : markTextLen;

      } else {
        throw Err.errM(caretKind);
      }
    }

  /// <summary>
  /// A forward search includes charPosIx; a backward search only accepts matches starting before
  /// charPosIx. LastIndexOf looks backward for a match that lies wholly at or before its start
  /// index. A start of charPosIx + len - 2 therefore allows a latest match start of charPosIx - 1.
  /// E.g. charPosIx 5 with a two-letter query gives start 5, so a match at 4..5 is found but one at
  /// 5..6 is not.
  /// </summary>
  private SearchResult find(TextWithMarkers markText, string text,
                            int charPosIx)
    {
      // find text
      int posIx = -1;
      string t = markText.text;
      // Without case sensitivity, only the flat text is lowercased here.
      if (!this.caseSens) {
        t = t.ToLower();
      }

      if (this.fwd) {
        posIx = t.IndexOf(text, charPosIx, StringComparison.Ordinal);// charPosIx inclusive

      } else if (charPosIx > 0) {
        posIx = t.LastIndexOf(text,
                              Math.Min(charPosIx - 1 + text.Length - 1, t.Length - 1),
                              StringComparison.Ordinal);
      }

      if (posIx == -1) {
        return NOT_FOUND;
      }

      // The end index is exclusive; a hit whose ends cannot be mapped to carets counts as not
      // found.
      CaretPos caretPos = markText.tryFindCaretPos(posIx, posIx + text.Length);
      if (caretPos == null) {
        return NOT_FOUND;
      } else {
        return SearchResult.createFound(caretPos);
      }
    }

  private SearchResult find(string text)
    {
      if (this.elems.size() == 0) {
        return NOT_FOUND;
      }
      if (text.Length == 0) {
        return NOT_FOUND;
      }

      TextWithMarkers markText = new TextWithMarkers(this.fwd, this.elems);

      int markTextLen = markText.text.Length;
      int charPosIx = -1;
      // A caret before the range starts at 0 and one after it starts at the end. A forward search
      // from before, or a backward search from after, therefore covers everything, while the
      // opposite direction finds nothing.
      if (caretCmp.isBefore()) {
        charPosIx = 0;

      } else if (caretCmp.isInside()) {
        charPosIx = findPosIx(markText, markTextLen);

      } else if (caretCmp.isAfter()) {
        charPosIx = markTextLen;

      } else {
        throw Err.errM(caretCmp);
      }

      return find(markText, text, charPosIx);
    }
  }
}

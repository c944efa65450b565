/*
 * Flattens the builder's entries into one string and records, for each word, its start and end
 * index in that string and the entry it came from. Breaks and whitespace entries each become a
 * single space, so word boundaries in the string line up with entry boundaries. The searcher uses
 * the find methods to turn a caret into a start index in the string, and tryFindCaretPos to turn a
 * matched index range back into carets. All of these walk the markers and look up the entries by
 * index. In the find methods, fwd decides the walking order and which edge is returned when no
 * marker matches.
 */
using java.lang;
using elmevio.sybelia.search.types;
using elmevio.sybelia.rdom.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.search
{
public class TextWithMarkers
  {
  public const string WORDS_SEPARATOR = " ";

  private static readonly string BREAK_SEPARATOR = " "; // a word before a break ends on it as on a space (tryFindCaret)

  public readonly string text;

  /// <summary>
  /// One marker per word entry, in entry order.
  /// </summary>
  public readonly TextMarkers markers;

  private readonly bool fwd;

  private readonly TextElemsBuilder.TextElemEntries elems;

  public TextWithMarkers(bool fwd, TextElemsBuilder.TextElemEntries elems)
    {
      this.fwd = fwd;
      this.elems = elems;

      StringBuffer buf = new StringBuffer();
      TextMarkers markers = new TextMarkers();

      // Example: entries for word "ab", whitespace and word "cd" give the text "ab cd" with
      // markers (0,2,entry 0) and (3,5,entry 2).
      for (int ix = 0; ix < elems.size(); ++ ix) {
        TextElemsBuilder.TextElemEntry te = elems.tryGet(ix);
        if (te != null) {
          if (te.isBreak()) {
            buf.append(BREAK_SEPARATOR);

          } else if (te.isWhitespace()) {
            buf.append(TextWithMarkers.WORDS_SEPARATOR);

          } else if (te.isText()) {
            int begIx = buf.length();
            TextWithCaretPos twcp = TextWithMarkers.tryGetTextWithCaretPos(te.elem);
            if (twcp != null) {
              string text = twcp.getText();
              buf.append(text);
              int endIx = begIx + text.Length;
              // markers.add returns the list to keep, so the result is reassigned.
              markers = markers.add(TextMarker.create(begIx, endIx, ix));
            }
          }
        }
      }
      this.text = buf.ToString();
      this.markers = markers;
    }

  /// <summary>
  /// Places a caret at a non-text element with paragraph position parPos. Forward, it returns the
  /// start of the first word whose node is at or after parPos; backward, the end of the last word
  /// whose node is before parPos. With no such word it returns the far edge, from which the search
  /// finds nothing.
  /// </summary>
  public virtual int findPosIxForOther(int parPos)
    {
      for (int ix = this.fwd ? 0 : markers.size() - 1;
           ix >= 0 && ix < markers.size(); ix += this.fwd ? 1 : - 1) {
        TextMarker tm = markers.get(ix);
        TextElemsBuilder.TextElemEntry te = this.elems.tryGet(tm.getElemIx());
        if (te == null) {
          return this.fwd ? this.text.Length : 0;
        }

        RDOM.ParElemNode pen = te.penodeOrNull;
        if (pen == null) {
          return this.fwd ? this.text.Length : 0;
        }

        int p = pen.getParPos();
        if (this.fwd) {
          if (p >= parPos) {
            return tm.getBegIx();
          }
        } else {
          if (p < parPos) {
            return tm.getEndIx();
          }
        }
      }
      return this.fwd ? this.text.Length : 0;
    }

  /// <summary>
  /// Walks the words in search direction and returns the first index that tryFindInside resolves;
  /// with none, it returns the far edge as findPosIxForOther does.
  /// </summary>
  public virtual int findPosIxForText(int parPos, int charPos)
    {
      for (int ix = this.fwd ? 0 : markers.size() - 1;
           ix >= 0 && ix < markers.size(); ix += this.fwd ? 1 : - 1) {
        TextMarker tm = markers.get(ix);
        TextElemsBuilder.TextElemEntry te = this.elems.tryGet(tm.getElemIx());
        if (te == null) {
          return this.fwd ? 0 : this.text.Length;
        }

        int pos = tryFindInside(tm, te, parPos, charPos);
        if (pos != -1) {
          return pos;
        }
      }

      return this.fwd ? this.text.Length : 0;
    }

  /// <summary>
  /// Returns a flat index for the caret relative to one word, or -1 to keep looking. A caret in an
  /// earlier node (forward) or a later node (backward) maps to the word's near edge. In the same
  /// node, an offset inside the word maps to the matching character, e.g. a word at charPos 4 with
  /// marker start 10 and a caret at 6 gives 12. An offset right after the word maps to its end, and
  /// an expression maps to the edge that keeps it within the search.
  /// </summary>
  private int tryFindInside(TextMarker textMarker,
                            TextElemsBuilder.TextElemEntry entry, int parPos, int charPos)
    {
      int ecp = entry.charPos;// charPos of marker

      TextWithCaretPos twcp = TextWithMarkers.tryGetTextWithCaretPos(entry.elem);
      if (twcp == null) {
        return -1;
      }

      RDOM.ParElemNode penode = entry.penodeOrNull;
      if (penode == null) {
        return -1;
      }

      int pp = penode.getParPos();
      int len = twcp.getText().Length;

      if (this.fwd) {
        if (parPos < pp) {
          return textMarker.getBegIx();
        }
      } else {
        if (parPos > pp) {
          return textMarker.getEndIx();
        }
      }
      if (parPos == pp) {
        if (charPos >= ecp) {
          if (charPos < ecp + len) {
            if (twcp.getIsExpr()) {
              return this.fwd ? textMarker.getBegIx() : textMarker.getEndIx();
            } else {
              return textMarker.getBegIx() + (charPos - ecp);
            }
          } else if (charPos == ecp + len) {
            return textMarker.getBegIx() + (charPos - ecp);
          }
        }
      }

      return -1;
    }

  /// <summary>
  /// Maps a flat index to a caret by scanning the markers in order. An index inside a word gives a
  /// text caret at the same offset in its node, or for an expression its stored begin or end caret.
  /// An exclusive end index just past a word maps to that word's end caret when a space follows it.
  /// A null result makes tryFindCaretPos fail.
  /// </summary>
  private RSCaret tryFindCaret(int posIx, bool isBegin)
    {
      for (int ix = 0; ix < markers.size(); ++ ix) {
        TextMarker textMarker = markers.get(ix);
        TextElemsBuilder.TextElemEntry te = elems.tryGet(textMarker.getElemIx());
        if (te == null) {
          return null;
        }

        int begIx = textMarker.getBegIx();

        TextWithCaretPos twcp = TextWithMarkers.tryGetTextWithCaretPos(te.elem);
        if (twcp == null) {
          return null;
        }
        int len = twcp.getText().Length;

        // Example: a marker starting at 3 for word "cd" at charPos 7 with posIx 4 gives a text
        // caret at charPos 8.
        if (posIx >= begIx && posIx < (begIx + len)) {
          if (twcp.getIsExpr()) {
            if (isBegin) {
              return twcp.getCaretPos().getBeg();
            } else {
              return twcp.getCaretPos().getEnd();
            }
          } else {
            RDOM.ParElemNode penode = te.penodeOrNull;
            if (penode == null) {
              return null;
            }
            return ParCaretHelper.mkTextCaret(penode, te.charPos
                               + (posIx - begIx));
          }
        } else if (!isBegin && posIx == (begIx + len)) {
          // whitespace dazwischen?
          if (text[posIx] == TextWithMarkers.WORDS_SEPARATOR[0]) {
            return twcp.getCaretPos().getEnd();
          }
        }
      }
      return null;
    }

  /// <summary>
  /// The begin index is inclusive and the end index exclusive; if either one cannot be mapped, the
  /// whole range is null.
  /// </summary>
  public virtual CaretPos tryFindCaretPos(int begPosIx, int endPosIx)
    {
      RSCaret beg = tryFindCaret(begPosIx, true);
      if (beg == null) {
        return null;
      }

      RSCaret end = tryFindCaret(endPosIx, false);
      if (end == null) {
        return null;
      }

      return CaretPos.create(beg, end);
    }

  /// <summary>
  /// Returns the word payload, or null for breaks and whitespace; other kinds throw.
  /// </summary>
  private static TextWithCaretPos tryGetTextWithCaretPos(TextContentElem elem)
    {
      if (elem.isTextWithCaretPos()) {
        return elem.asTextWithCaretPos();
      } else if (elem.isBreak()) {
        return null;
      } else if (elem.isWhiteSpace()) {
        return null;
      } else {
        throw Err.errM(elem);
      }
    }
  }
}

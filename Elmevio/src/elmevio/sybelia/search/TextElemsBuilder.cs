/*
 * Collects the words, whitespace runs and breaks of paragraph content into an ordered list of
 * entries, which TextWithMarkers later flattens into one searchable string. addText splits a text
 * segment at whitespace. Each whitespace run becomes one whitespace entry, and each non-whitespace
 * run becomes a word entry that carries begin and end carets plus its source node and character
 * offset. The wasWS and wasBreak flags are shared by the add methods, so consecutive whitespace or
 * consecutive breaks collapse into one entry; adding a word resets both flags. Callers feed
 * segments in document order and read the result through getElems.
 */
using java.lang;
using java.util;
using elmevio.sybelia.search.types;
using elmevio.sybelia.rdom.intf;
using elmevio.sybelia.common;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using LinkedList = java.util.LinkedList;

namespace elmevio.sybelia.search
{
public class TextElemsBuilder
  {
  /// <summary>
  /// Entries in the order they were added. getElems hands out this same instance, so entries added
  /// later are visible to anyone holding it.
  /// </summary>
  private TextElemsBuilder.TextElemEntries elems;

  /// <summary>
  /// True when the last entry added was whitespace, so a further whitespace entry is suppressed
  /// until a word or break comes in between.
  /// </summary>
  private bool wasWS;

  private bool wasBreak;

  public TextElemsBuilder()
    {
      this.elems = new TextElemsBuilder.TextElemEntries();
      this.wasWS = false;
      this.wasBreak = false;
    }

  public virtual TextElemsBuilder.TextElemEntries getElems()
    {
      return this.elems;
    }

  /// <summary>
  /// Advances past whitespace from startPos and returns the first non-whitespace index, or textLen.
  /// addWhitespace is called once per character, but wasWS lets each run add only one entry.
  /// </summary>
  private int processWS(string text, int textLen, int startPos)
    {
      int ix;
      for (ix = startPos;
           ix < textLen
           && Character.isWhitespace(text[ix]);
           ++ ix) {
        addWhitespace();
      }

      return ix;
    }

  /// <summary>
  /// Reads one word starting at startPos and returns the index just after it. For plain text the
  /// begin caret is a text caret at the word's offset. For an expression it points at the node
  /// itself, and the end caret is the position after the node. The end caret is also the position
  /// after the node when the word reaches the end of the segment, e.g. "ab cd" from startPos 3
  /// stops at 5 with word "cd".
  /// </summary>
  private int processNonWS(string text, int textLen, int startPos,
                           RDOM.ParElemNode penode, bool isExpr)
    {
      // caret at part begin
      RSCaret caretBeg = null;
      int ix = startPos;
      // Nothing is left to read when the whitespace pass has already reached the end of the
      // segment.
      if (ix >= textLen) {
      } else {
        if (!isExpr) {
          caretBeg = ParCaretHelper.mkTextCaret(penode, ix);

        } else {
          caretBeg = ParCaretHelper.mkCaret(penode.getParent(),
                                     CaretBuilder.mkParOther(penode
                                     .getParPos(), true));
        }
        while (ix < textLen
               && !Character.isWhitespace(text[ix])) {
          ++ ix;
        }
        string word = text.Substring(startPos, ix - startPos);

        // caret at part end
        RSCaret caretEnd = null;
        if (isExpr || ix >= textLen) {
          caretEnd = ParCaretHelper.findCaretAftParElemNode(penode);
        } else {
          caretEnd = ParCaretHelper.mkTextCaret(penode, ix);
        }

        addWord(caretBeg, caretEnd, word, isExpr, penode, startPos);
      }
      return ix;
    }

  /// <summary>
  /// The loop body skips whitespace and the update step reads a word, so "  ab" yields one
  /// whitespace entry and then the word "ab" at charPos 2. An empty segment adds nothing and leaves
  /// the flags unchanged.
  /// </summary>
  public virtual void addText(string text, RDOM.ParElemNode penode, bool isExpr)
    {
      int textLen = text.Length;
      if (textLen == 0) {
        return;
      }

      for (int ix = 0; ix < textLen; ix = processNonWS(text, textLen, ix, penode, isExpr))
        ix = processWS(text, textLen, ix);
    }

  /// <summary>
  /// charPos is the word's offset inside penode's text; it is stored so that search hits can later
  /// be turned back into text carets.
  /// </summary>
  public virtual void addWord(RSCaret caretBeg, RSCaret caretEnd, string word,
                      bool isExpr, RDOM.ParElemNode penode,
                      int charPos)
    {
      TextContentElem elem = TextContentElem
        .createTextWithCaretPos(
                                TextWithCaretPos.create(CaretPos.create(caretBeg,
                                caretEnd), word, isExpr));
      TextElemsBuilder.TextElemEntry te = new TextElemsBuilder.TextElemEntry(elem,
                                penode, charPos);
      this.elems.add(te);
      this.wasBreak = false;
      this.wasWS = false;
    }

  /// <summary>
  /// Repeated breaks collapse into one entry. A break also ends a whitespace run, so whitespace
  /// after a break adds a new whitespace entry.
  /// </summary>
  public virtual void addBreak()
    {
      if (!this.wasBreak) {
        TextContentElem elem = TextContentElem.createBreak();
        TextElemsBuilder.TextElemEntry te = new TextElemsBuilder.TextElemEntry(elem, null,
                                  -1);
        this.elems.add(te);
      }
      this.wasBreak = true;
      this.wasWS = false;
    }

  public virtual void addWhitespace()
    {
      // Whitespace and break entries carry no node and a charPos of -1.
      if (!this.wasWS) {
        TextContentElem elem = TextContentElem.createWhiteSpace();
        TextElemsBuilder.TextElemEntry te = new TextElemsBuilder.TextElemEntry(elem, null,
                                  -1);
        this.elems.add(te);
      }
      this.wasBreak = false;
      this.wasWS = true;
    }

  /// <summary>
  /// Immutable record of one entry; penodeOrNull and charPos are set only for words.
  /// </summary>
  public class TextElemEntry
    {
    public readonly TextContentElem elem;

    public readonly RDOM.ParElemNode penodeOrNull;

    public readonly int charPos;

    public TextElemEntry(TextContentElem elem, RDOM.ParElemNode penodeOrNull,
                         int charPos)
      {
        this.elem = elem;
        this.penodeOrNull = penodeOrNull;
        this.charPos = charPos;
      }

    /// <summary>
    /// Each classifier throws for an element that is neither text, break nor whitespace.
    /// </summary>
    public virtual bool isBreak()
      {
        if (this.elem.isTextWithCaretPos()) {
          return false;
        } else if (this.elem.isBreak()) {
          return true;
        } else if (this.elem.isWhiteSpace()) {
          return false;
        }
        else {
          throw Err.errM(this.elem);
        }
      }

    public virtual bool isText()
      {
        if (this.elem.isTextWithCaretPos()) {
          return true;
        } else if (this.elem.isBreak()) {
          return false;
        } else if (this.elem.isWhiteSpace()) {
          return false;
        }
        else {
          throw Err.errM(this.elem);
        }
      }

    public virtual bool isWhitespace()
      {
        if (this.elem.isTextWithCaretPos()) {
          //besser false, aber reportschema könnte zwei aufeinanderolgende WS enthalten
          return false;
        } else if (this.elem.isBreak()) {
          return false;
        } else if (this.elem.isWhiteSpace()) {
          return true;
        }
        else {
          throw Err.errM(this.elem);
        }
      }

    }

  /// <summary>
  /// List wrapper indexed by insertion order.
  /// </summary>
  public class TextElemEntries
    {
    private LinkedList elems;

    public TextElemEntries()
      {
        this.elems = new LinkedList();
      }

    public virtual int size()
      {
        return this.elems.size();
      }

    /// <summary>
    /// Index access walks the linked list, so each call takes time proportional to the index.
    /// </summary>
    public virtual TextElemsBuilder.TextElemEntry tryGet(int ix)
      {
        return (TextElemsBuilder.TextElemEntry) this.elems.get(ix);
      }

    public virtual void add(TextElemsBuilder.TextElemEntry elem)
      {
        this.elems.add(elem);
      }

    }
  }
}

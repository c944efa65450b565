/*
 * Splits one paragraph element's text into measured tokens that fit the space left on the current
 * line. Each tokenizer keeps state shared by all steps: charPos advances as text is consumed,
 * availableW shrinks with each accepted token, and lineIsFull stops further splitting. Bidi level
 * positions are first made relative to charPos, and the text is split into runs of one level.
 * TextTranslator cuts each run into weighted pieces, which are split at spaces and newlines unless
 * avoidBreaking is set. An optional break symbol token is added last.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using elmevio.sybelia;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.data.types;
using elmevio.sybelia.layout.types;
using elmevio.sybelia.sybelia_doc;
using ocean.common;
using Integer = System.Int32;
using elmevio.sybelia.layout.bidi;

namespace elmevio.sybelia.layout.typeset{
public class TextTokenizer{
    private readonly TextMetrics/*!*/ tm;
    private int charPos;
    private readonly int parPos;
    private readonly int contentPos;
    private readonly bool isVar;
    private readonly RSFont/*!*/ baseFont;
    private readonly RSFont/*!*/ font;
    private readonly long maxW;
    private readonly bool isHidden;
    private readonly bool avoidBreaking;
    private TokensWithLevel/*!*/ par = new TokensWithLevel();
    private bool isFirstInLine;
    private long availableW;
    private bool lineIsFull;
    /// <summary>
    /// Replaced in doBreakText by positions relative to charPos; actLevel holds the level of the
    /// run being tokenized and is stored on every token.
    /// </summary>
    private BidiLevelsForParElem/*!*/ levels;
    private int actLevel;

    private TextTokenizer(/*pre:*/ RSParElem/*!*/ elem, RSFont/*!*/ font, int charPos, int parPos, int contentPos, bool isVar, /*post:*/ LayDim/*!*/ env, long availableW, bool isHidden, BidiLevelsForParElem levels, bool avoidBreaking){
      this.charPos = charPos;
      this.parPos = parPos;
      this.contentPos = contentPos;
      this.isVar = isVar;
      baseFont = elem.getFont();
      this.font = font;
      maxW = env.getW();
      tm = env.getTm();
      // The line counts as empty only while none of its width has been used; this lets a first
      // token overflow or be split instead of dropped.
      isFirstInLine = availableW == maxW;
      lineIsFull = false;
      this.availableW = availableW;
      this.isHidden = isHidden;
      this.levels = levels;
      this.avoidBreaking = avoidBreaking;
    }

    /*pre: realFont==Layouter.realFont(elemF.elem.font, ds, isHidden)*/
    public static TokensWithLevel/*!*/ breakText(String/*!*/ text, RSFont/*!*/ realFont, FormattedParElem/*!*/ elemF, int charPos, int parPos, int contentPos, bool isVar, /*post:*/ LayDim/*!*/ dim, /*pre: 0<=available<maxW*/ long availableW, int parElemTextLen , /*post:r.size()>0_or_r.head.token.text.length()>0_if_maxW>=1*/BidiLevelsForParElem levels, bool avoidBreaking, /*post: !avoidBreaking=>__r.map(x=>x.token.text).mkString("")==Util.substring(elemF.elem.content,charPos,charPos+text.length())*/ String breakSymbolOrNull){
      // Every call gets a fresh tokenizer, so width, position and line-full state never carry over
      // between elements.
      RSParElem/*!*/ elem = elemF.getElem();
      TextTokenizer/*!*/ tk = new elmevio.sybelia.layout.typeset.TextTokenizer(elem, realFont, charPos, parPos, contentPos, isVar, dim, availableW, elemF.getIsHidden(), levels, avoidBreaking);
      TokensWithLevel/*!*/ toks = tk.doBreakText(text, parElemTextLen, breakSymbolOrNull);
      return toks;
    }

    //a character in uncode world can be a RSChar thath is nothing but 2 bytes
    //so we transpose levels from RSWorld to Unicode Worls
    private static BidiLevelsForParElem/*!*/ transform(BidiLevelsForParElem/*!*/ levels, int offset){
      /*inv:_semOr(levels);*/
      
      NextLevelsForParElem/*!*/ nextLevels =  levels.getNextLevelsForParElem();
      
      /*looking for first position >= offset*/
      int ix = -1;
      // Stops at the last entry whose position is strictly below offset; an entry exactly at
      // offset is kept and shifted to 0. E.g. first level 0, entries (5,1),(10,0), offset 7: ix
      // ends at 0, the new first level is 1 and only (3,0) remains.
      for(; ix + 1 < nextLevels.size() && offset > getInt(nextLevels.get(ix + 1).getPos()); ix++) ;
      /*note!!: case ix == nextLevels.size()-1 isn't possible*/
      int firstLevel;
      if(ix == -1)
        firstLevel = levels.getFirstLevel();
      else
        firstLevel = nextLevels.get(ix).getLevel();
        
      ix++;

      NextLevelsForParElem/*!*/ nextLevels1 = new NextLevelsForParElem();
      for(; ix < nextLevels.size(); ix++){
        BidiLevelForParElem/*!*/ l = nextLevels.get(ix);
        // Positions become relative to offset, clamped at 0, and keep their text or other kind.
        l = l.setPos(minus(l.getPos(), offset));
        nextLevels1 = nextLevels1.add(l);
      }

      return BidiLevelsForParElem.create(firstLevel, nextLevels1)/*!*/;
    }
    

    private static ParLineElemPtr/*!*/ minus(/*!*/ ParLineElemPtr pos, int offset){
      ParLineElemPtr ptr;
      
      if(pos.isText())
	    ptr = ParLineElemPtr.createText(java.lang.Math.max(0, pos.asText()-offset));
      else if(pos.isOther())
	    ptr = ParLineElemPtr.createOther(java.lang.Math.max(0, pos.asOther()-offset));
      else
		throw Err.errM(pos);
      return ptr;
    }

    private TokensWithLevel/*!*/ doBreakText(String/*!*/ text, int parElemTextLen, String breakSymbolOrNull){
      // Done once, before charPos starts advancing, because the shifted positions index into text,
      // which begins at the original charPos.
      levels = transform(levels, charPos);
      NextLevelsForParElem/*!*/ nextLevels = levels.getNextLevelsForParElem();
      // ix = -1 is the run before the first level change, starting at 0; each run ends at the next
      // entry's position or at the end of text, and an entry at position 0 leaves the first run
      // empty.
      for(int ix = -1; ix < nextLevels.size(); ix++){
	    /*inv_nlxIfNonDefLevels: ix=-1 || nextLevels(ix).olpPos<x.length*/
	    actLevel = ix != -1 ? nextLevels.get(ix).getLevel() : levels.getFirstLevel();
	    int start = ix != -1 ? getInt(nextLevels.get(ix).getPos()) : 0;
	    int end = ix != (nextLevels.size() - 1) ? getInt(nextLevels.get(ix + 1).getPos()) : StringImpl.length(text);
  	    String substrText = StringImpl.substring(text, start, end);
	
	    doBreakText(substrText, parElemTextLen);
	  	}
      if(breakSymbolOrNull != null){
        par = addWordBreak(breakSymbolOrNull);
	  }
      return par;
    }

    private static int getInt(ParLineElemPtr pos){
	    int res;
	    if(pos.isText())
	      res = pos.asText();
	    else if(pos.isOther())
	      res = pos.asOther();
	    else
		  throw Err.errM(pos);
      return res;
    }

    private void doBreakText(String/*!*/ text, int parElemTextLen){
      RSDirection/*!*/ direction = BidiIntf.getCharsDir((sbyte)actLevel);
      WeightTextArray/*!*/ textToTransl = TextTranslator.translate(text, direction);
      for(int ix = 0; ix < textToTransl.size(); ix++){
	    WeightText/*!*/ wt = textToTransl.get(ix);
	    breakWeightText(wt.getText(), parElemTextLen, wt.getWeight());
	    // charPos must advance by each piece's RS length, because mkToken builds pointers as piece
	    // offset plus charPos.
	    this.charPos += WeightTextHelper.getRSLength(wt);
      }
    }

    private void breakWeightText(String text, int parElemTextLen, int weight){
      // With avoidBreaking the whole piece becomes one non-whitespace token at offset 0, even if
      // it contains spaces or newlines.
      if(avoidBreaking)
      	mkTokens(false, WeightText.create(text, weight), 0, parElemTextLen);
      else
	    breakWeightTextWithWS(text, parElemTextLen, weight);
    }

    private void breakWeightTextWithWS(String text, int parElemTextLen, int weight){
      int ixBeg = 0;
      TokenKind prevKind = TokenKind.createSpace();
      for(int ix = 0; ix < StringImpl.length(text) && !lineIsFull; ix++){
        TokenKind currKind = figureKind(StringImpl.charAt(text, ix));
        // A token ends where the character kind changes, and a newline always forms its own token.
        // E.g. "ab \ncd" yields "ab", whitespace " " and "\n"; lineIsFull then ends the scan, so
        // "cd" is not tokenized.
        if(!currKind.eq(prevKind) || isNewline(prevKind))
          if(ix > ixBeg){
            String/*!*/ word = StringImpl.substring(text, ixBeg, ix);
            // A '\r' right before '\n' is dropped, and a run that this leaves empty emits nothing.
            word = cutCR(word, isNewline(currKind));
            if(StringImpl.length(word) > 0)
              mkTokens(isSpace(prevKind), WeightText.create(word, weight), ixBeg, parElemTextLen);
            ixBeg = ix;
          }
        // Set only after the newline token was emitted, so the newline stays on this line and the
        // characters after it are not tokenized here.
        if(isNewline(prevKind))
          lineIsFull = true;
        
        prevKind = currKind;
      }
      // The final run has no kind change after it, so it is emitted here unless a newline or an
      // overflowing token filled the line.
      if(!lineIsFull && (ixBeg < StringImpl.length(text))){
        String/*!*/ suffix = StringImpl.substring(text, ixBeg, StringImpl.length(text));
        mkTokens(isSpace(prevKind), WeightText.create(suffix, weight), ixBeg, parElemTextLen);
      }
    }

    private static bool/*!*/ isNewline(TokenKind/*!*/ kind){
      bool b = kind.eq(TokenKind.createNewline());
      return b;
    }

    private static bool/*!*/ isSpace(TokenKind/*!*/ kind){
      bool b = kind.eq(TokenKind.createSpace());
      return b;
    }

    private static TokenKind/*!*/ figureKind(char c){
      TokenKind/*!*/ k;
      if(c == ' ') 
        k = TokenKind.createSpace();
      else if(c == '\n') 
        k = TokenKind.createNewline();
      else 
        k = TokenKind.createText();
      return k;
    }

    private static String/*!*/ cutCR(String/*!*/ word, bool nextIsNewline) {
      String/*!*/ res;
      if(nextIsNewline && StringImpl.charAt(word, StringImpl.length(word) - 1) == '\r') 
        res = StringImpl.substring(word, 0, StringImpl.length(word) - 1);
      else 
        res = word;
      return res;
    }

    private void mkTokens(bool ws, WeightText/*!*/ word, int pos, int parElemTextLen){
      TokenWithLevel/*!*/ tokenLevel = mkToken(ws, word, pos, parElemTextLen);
      
      // Accepted whitespace also reduces availableW, which can then fall below zero because
      // whitespace always fits.
      if(fitsInLine(tokenLevel.getToken())){
        par = par.add(tokenLevel);
        availableW -= tokenLevel.getToken().getMeasure().getWidth();
        isFirstInLine = false;
      }else{
        // A token that doesn't fit is dropped unless the line is empty. Then the prefix fitting
        // maxW is kept, but never fewer than getUndividedCharsNumber characters. Either way the
        // line is full afterwards.
        if(isFirstInLine){
		  int breakIx = WeightTextHelper.getTextBreakIx(word, 0, font, maxW, tm);
		  breakIx = java.lang.Math.max(breakIx, WeightTextHelper.getUndividedCharsNumber(word));
          par = par.add(mkToken(ws, WeightTextHelper.substring(word, 0, breakIx), pos, parElemTextLen));
        }
        lineIsFull = true;
      }
    }

    private bool fitsInLine(Token/*!*/ token){
      bool b;
      // On an empty line a token of displayed length at most 1 always fits, so a single character
      // that can't be placed never stalls tokenizing.
      if(isFirstInLine && (WeightTextHelper.getDisplayedLength(token.getText()) <= 1))
        b = true;
      else if(token.getWhitesp())
        b = true;
      else
        b = token.getMeasure().getWidth() <= availableW;
      return b;
    }

    private TokenWithLevel/*!*/ mkToken(bool whitespace, WeightText/*!*/ text, int pos, int parElemTextLen){
      Measure/*!*/ measureWithBaseFont = WeightTextHelper.getTextMeasure(text, baseFont, tm);
      Measure/*!*/ measure = measureWithBaseFont;
      // The real font is measured only when it differs from the element's base font; otherwise
      // both measures are the same value.
      if(!font.eq(baseFont))
        measure = WeightTextHelper.getTextMeasure(text, font, tm);

      // Pointer ends are inclusive: with charPos 10, piece offset 3 and RS length 4 the token
      // covers 13 to 16. Direction is always left-to-right here; the bidi level travels separately
      // as actLevel.
      TokenWithLevel/*!*/ tl = TokenWithLevel.create(Token.create(TokenPtrBuilder.mkText(parPos, pos + charPos,
        pos + charPos + WeightTextHelper.getRSLength(text)
        - 1, isVar, parElemTextLen, RSDirection.createLeftToRight()), measureWithBaseFont, baseFont, measure, font, whitespace, text, isHidden), actLevel);
      return tl;
    }

    private TokensWithLevel/*!*/ addWordBreak(String breakSymbol){
      TokensWithLevel/*!*/ result;
      // A break symbol is added only after a non-whitespace text token of a variable element that
      // ends before the element's last character; with parElemTextLen 10, charEnd 5 adds one and
      // charEnd 9 does not. Other known pointer kinds leave the list unchanged, and an unknown
      // kind throws.
      if(par.size() > 0){
        TokenWithLevel/*!*/ tokenLevel = par.get(par.size() - 1);
        TokenPtr/*!*/ ptr = tokenLevel.getToken().getPtr();
        if(ptr.isParEnd())
          result = par;
        else if(ptr.isBr())
          result = par;
        else if(ptr.isHTab())
          result = par;
        else if(ptr.isPagebr())
          result = par;
        else if(ptr.isText()){
          if(!tokenLevel.getToken().getWhitesp()){
            TokenTextPtr/*!*/ textPtr = ptr.asText();
            if(textPtr.getIsVar() && textPtr.getCharEnd() < textPtr.getParElemTextLen() - 1)
              result = par.add(addBreakSymbol(tokenLevel, textPtr, breakSymbol));
            else
              result = par;
          } else
            result = par;
        }else if(ptr.isImage())
          result = par;
        else if(ptr.isEmptyContent())
          result = par;
        else if(ptr.isParBrSym())
          result = par;
        else if(ptr.isAnchor())
          result = par;
        else
          throw Err.errM(ptr);
      } else
        result = par;
      return result;
    }

    /// <summary>
    /// Copies the last token but points it at a break symbol, with the symbol as text at weight 1
    /// and its displayed length as width rather than a font measurement; the other measure fields,
    /// fonts and level are kept.
    /// </summary>
    private TokenWithLevel/*!*/ addBreakSymbol(TokenWithLevel/*!*/ tokenLevel, TokenTextPtr/*!*/ textPtr, String breakSymbol){
      Token/*!*/ token = tokenLevel.getToken();
      token = token.setPtr(TokenPtr.createParBrSym());
      WeightText/*!*/ unBreakWText = WeightText.create(breakSymbol, 1);
      token = token.setText(unBreakWText);
      Measure/*!*/ m = token.getMeasure();
      long unBreakWidth = WeightTextHelper.getDisplayedLength(unBreakWText);
      token = token.setMeasure(m.setWidth(unBreakWidth));
      token = token.setWhitesp(false);
      TokenWithLevel/*!*/ tl = tokenLevel.setToken(token);
      return tl;
    }
  }
}

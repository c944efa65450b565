/*
 * Joins a paragraph's element texts into one string and records the offset where each element's
 * text starts. Text elements have every character whose bidi type equals BidiIntf.getBType()
 * replaced by U+2028 line separators. Breaks, images and tabs each add a one-character
 * placeholder. getResult adds a closing line separator and returns the string with the offsets.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using elmevio.sybelia;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.layout.types;
using elmevio.sybelia.sybelia_doc;
using ocean.common;
using Integer = System.Int32;
using elmevio.sybelia.layout.bidi;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.typeset{
public class TextParElemProcessor{
    private const char BREAK_LINE = '\u2028';
    private const String TAB = "\t";
    private const String IMAGE = TAB;
    private StringBuffer text;
    private IntArray parElemPtrs;

    public TextParElemProcessor(){
      text = new StringBuffer();
      parElemPtrs = new IntArray();
    }

    public void processTextParElem(String/*!*/ string_){
      // The pointer is taken before appending, so it is the start offset of this element; e.g.
      // after "ab" and then a tab, the pointers are 0 and 2 and the text is "ab\t".
      parElemPtrs = parElemPtrs.add(text.length());
      text = text.append(convertNewParSignsToBreakLines(string_));
    }

    private String convertNewParSignsToBreakLines(String string_){
      StringBuffer sb = new StringBuffer();
      for(int i = 0; i < StringImpl.length(string_); i++){
	    char ch = StringImpl.charAt(string_, i);
	    if(BidiIntf.getUnicodeBidiType(ch) == BidiIntf.getBType())
	      ch = BREAK_LINE;
        sb = sb.append(ch);
      }
      return sb.ToString();
    }

    public void processBrParElem(){
      processTextParElem(new StringBuffer().append("").append(BREAK_LINE).ToString());
    }

    public void processImageParElem(){
      processTextParElem(IMAGE);
    }

    public void processHTabParElem(){
      processTextParElem(TAB);
    }

    private void processParEnd(){
      processTextParElem(new StringBuffer().append("").append(BREAK_LINE).ToString());
    }

    public TextWithParElemPtrs/*!*/ getResult(){
      this.processParEnd();
      TextWithParElemPtrs tpe = TextWithParElemPtrs.create(text.ToString(), parElemPtrs);
      return tpe;
    }
  }
}

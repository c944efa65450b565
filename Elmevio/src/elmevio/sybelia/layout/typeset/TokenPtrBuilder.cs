/*
 * Static factories that wrap each kind of token pointer payload in a TokenPtr; they hold no state
 * and only forward their arguments, so the meaning of each position is fixed by the callers.
 */
namespace elmevio.sybelia.layout.typeset{
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.io;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using ocean.common;
using schema.runtime.datatypes;

public class TokenPtrBuilder{
    public static TokenPtr/*!*/ mkAnchor(int parPos){
      TokenPtr/*!*/ tokPtr = TokenPtr.createAnchor(TokenAnchorPtr.create(parPos));
      return tokPtr;
    }

    public static TokenPtr/*!*/ mkBr(int parPos){
      TokenPtr/*!*/ tokPtr = TokenPtr.createBr(TokenBrPtr.create(parPos));
      return tokPtr;
    }
                                                      
    public static TokenPtr/*!*/ mkHTab(int/*!*/ parPos, /*pre:0<=signWidth*/ long signWidth, /*!*/RSFont/*!*/ signFont ){
      TokenPtr/*!*/ tokPtr = TokenPtr.createHTab(TokenHTabPtr.create(parPos, signWidth, signFont));
      return tokPtr;
    }

    /// <summary>
    /// The paragraph end and empty content pointers carry no position at all.
    /// </summary>
    public static TokenPtr/*!*/ mkParEnd(){
      TokenPtr/*!*/ tokPtr = TokenPtr.createParEnd();
      return tokPtr;
    }

    /// <summary>
    /// Arguments reach TokenImagePtr.create in the same order, height before width.
    /// </summary>
    public static TokenPtr/*!*/ mkImage(int/*!*/ parPos, int/*!*/height, int/*!*/width, /*!*/SchemaBinary/*!*/ data){
      TokenPtr/*!*/ tokPtr = TokenPtr.createImage(TokenImagePtr.create(parPos, height, width, data));
      return tokPtr;
    }

    public static TokenPtr/*!*/ mkPageBr(int/*!*/parPos){
      TokenPtr/*!*/ tokPtr = TokenPtr.createPagebr(TokenPageBrPtr.create(parPos));
      return tokPtr;
    }

    /// <summary>
    /// TextTokenizer passes charPos1 and charPos2 as the first and last character positions, both
    /// inclusive, and always a left-to-right direction.
    /// </summary>
    public static TokenPtr/*!*/ mkText(int/*!*/ parPos, int/*!*/charPos1, int/*!*/charPos2, /*pre:isVar=(isVarBeg&&isVarEnd)*/ bool isVar, int/*!*/parElemTextLen, RSDirection/*!*/dir){
      TokenPtr/*!*/ tokPtr = TokenPtr.createText(TokenTextPtr.create(parPos, charPos1, charPos2, isVar, parElemTextLen, dir));
      return tokPtr;
    }

    public static TokenPtr/*!*/ mkEmptyContent(){
      TokenPtr/*!*/ tokPtr = TokenPtr.createEmptyContent()/*!*/;
      return tokPtr;
    }
  }
}

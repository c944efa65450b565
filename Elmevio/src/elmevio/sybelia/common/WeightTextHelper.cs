/*
 * Measures and slices WeightText, a string in which each displayed character stands for weight
 * units of report length. For weighted positions, nTimes repeats every character weight times,
 * TextMetrics measures the result, and the width is divided back by the weight. substring instead
 * divides weighted indices to get displayed ones.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using elmevio.sybelia.sybelia_doc;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
namespace elmevio.sybelia.common
{
 public class WeightTextHelper
 {
  public static int getRSLength(WeightText r) {
   
   int len = (r.getWeight()) * (r.getText().Length);
   return len;
  }
  
  public static int getDisplayedLength(WeightText r) {
   
   int len = r.getText().Length;
   return len;
  }
  
  /// <summary>
  /// pos counts weighted units. For "ab" with weight 2 and pos 3, "aab" is measured and its width
  /// is halved, truncated by the division.
  /// </summary>
  public static long getSubstringWidth(WeightText r, int pos, TextMetrics tm, RSFont font) {
   
   long ret = 
    tm.getTextWidth(
     StringImpl.substring(nTimes(r.getText(), r.getWeight()), 0, pos),
     font
    ) / r.getWeight();
    return ret;
  }
  
  /// <summary>
  /// Repeats each character in place rather than the whole string: "ab" with n 3 gives "aaabbb".
  /// </summary>
  private static String nTimes(String ch, int n) {
   
   java.lang.StringBuffer s = new java.lang.StringBuffer();
   for(int textCh = 0; textCh < ch.Length; textCh ++) {
    for(int i = 0; i < n; i ++) {
  
     s = s.append( ch[textCh]);
    }
   }
   string ret = s.ToString();
   return ret;
  }

  /// <summary>
  /// Width is multiplied by the weight because each repeated character keeps its full glyph width.
  /// fromIx and the returned index are both in weighted units.
  /// </summary>
  public static int getTextBreakIx(WeightText r, int fromIx, RSFont style, long width, TextMetrics tm){
  
   int ret = tm.getTextBreakIx(nTimes(r.getText(), r.getWeight()), fromIx, style, width * r.getWeight());
   return ret;
  }
  
  public static Measure getTextMeasure(WeightText r, RSFont font, TextMetrics tm) {

   Measure ret = tm.getTextMeasure(r.getText(), font);
   return ret;
  }
  
  /// <summary>
  /// Integer division rounds weighted indices down to whole characters: with weight 3, indices 4
  /// and 7 become 1 and 2.
  /// </summary>
  public static WeightText substring(WeightText r, int startIndex, int endIndex){
   
       WeightText ret = WeightText.create(StringImpl.substring(r.getText(), startIndex/r.getWeight(), endIndex/r.getWeight()), r.getWeight());
       return ret;
  }  
  
  public static int getUndividedCharsNumber(WeightText r){
  
   int ret = r.getWeight();
   return ret;
  }
  
  public static WeightText createChars(String text){
   
   WeightText ret = WeightText.create(text, 1);
   return ret;
  }

  public static String getDisplayText(WeightText r){
  
   String ret = r.getText();
   return ret;
  }
 }
}

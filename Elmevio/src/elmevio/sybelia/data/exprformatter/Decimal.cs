namespace elmevio.sybelia.data.exprformatter {

public partial class Decimal {
   private readonly string mainPart;
   private readonly string rest;

   /// <summary>
   /// Splits the value once at construction; both parts are then read through the getters.
   /// </summary>
   public Decimal(string val) {
      mainPart = getMainPart(val);
      rest     = getRest(val);
   }
   
   /// <summary>
   /// The digits before the decimal point of a plain decimal text such as "123.45"; all of it
   /// when it has no point.
   /// </summary>
   private static string getMainPart(string val) {
      int ix = com.ms.vjsharp.lang.StringImpl.indexOf(val, '.');
      string result = ix < 0 ? val : com.ms.vjsharp.lang.StringImpl.substring(val, 0, ix);
      return result;
   }

   /// <summary>
   /// The digits after the decimal point; empty when there is no point.
   /// </summary>
   private static string getRest(string val) {
      int ix = com.ms.vjsharp.lang.StringImpl.indexOf(val, '.');
      string result = ix < 0 ? "" : com.ms.vjsharp.lang.StringImpl.substring(val, ix + 1);
      return result;
   }

   private string getZeros(int num) {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      for (int i = 0; i < num; i++) { sb.append("0"); }
      string result = sb.ToString();

      return result;
   }

   public virtual string getMainPart() {
      string result = mainPart;
      return result;
   }

   public virtual string getRest() {
      string result = rest;
      return result;
   }
}

}

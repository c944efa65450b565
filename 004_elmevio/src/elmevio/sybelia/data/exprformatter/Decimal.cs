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

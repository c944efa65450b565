using JCO = com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
   /// <summary>
   /// Protocol negotiation with an 8.0.3 or later server. The request and the reply are those of
   /// TTIpro; the reply TTIpro reads carries no separate national character set, so the database
   /// character set stands for it.
   /// </summary>
   public class v8TTIpro : TTIpro
   {
      public v8TTIpro(MAREngine meg)
         : base(meg)
      {
      }

      public virtual short getncharCHARSET()
      {
         return getCharacterSet();
      }
   }
}

using JCO = com.ms.vjsharp.cor;

using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
   /// <summary>
   /// Column or bind type descriptor for an 8.0.3 or later server: the TTIoac fields followed by
   /// the object type id (length-prefixed bytes) and version (UB2), the character set id (UB2)
   /// and the character set form (UB1, 1 database set, 2 national set). The place of these
   /// fields after the older descriptor is not given by any caller.
   /// </summary>
   public class v8TTIoac : TTIoac
   {

      public v8TTIoac(int type, MAREngine meg, short is_unsigned)
         : base(type, meg, is_unsigned)
      {
         FormOfUse = 1;
      }

      public v8TTIoac(MAREngine meg)
         : base(meg)
      {
         FormOfUse = 1;
      }

      /// <summary>
      /// As TTIoac.setFieldsForBinds; a national character set bind is sent with form 2.
      /// </summary>
      public virtual void setFieldsForBinds(int type, int numRows, short charsetForm)
      {
         setFieldsForBinds(type, numRows);
         FormOfUse = charsetForm;
      }

      public override void unmarshal()
      {
         base.unmarshal();
         oactoid = meg.unmarshalDALC();
         oacvsn = meg.unmarshalUB2();
         ncs = meg.unmarshalUB2();
         FormOfUse = meg.unmarshalUB1();
      }

      public override void marshal()
      {
         base.marshal();
         meg.marshalDALC(oactoid);
         meg.marshalUB2(oacvsn);
         meg.marshalUB2(ncs);
         meg.marshalUB1(FormOfUse);
      }
   }
}

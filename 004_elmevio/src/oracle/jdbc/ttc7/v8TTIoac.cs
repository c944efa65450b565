using JCO = com.ms.vjsharp.cor;

using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
   /// <summary>
   /// Column or bind type descriptor for an 8.0.3 or later server: the TTIoac fields followed by
   /// the character set id (UB2) and the character set form (UB1, 1 database set, 2 national
   /// set). The place of the two fields after the older descriptor is not given by any caller.
   /// </summary>
   public class v8TTIoac : TTIoac
   {
      public int oaccsi;
      public short oaccsfrm;

      public v8TTIoac(int type, MAREngine meg, short is_unsigned)
         : base(type, meg, is_unsigned)
      {
         oaccsfrm = 1;
      }

      public v8TTIoac(MAREngine meg)
         : base(meg)
      {
         oaccsfrm = 1;
      }

      /// <summary>
      /// As TTIoac.setFieldsForBinds; a national character set bind is sent with form 2.
      /// </summary>
      public virtual void setFieldsForBinds(int type, int numRows, short charsetForm)
      {
         setFieldsForBinds(type, numRows);
         oaccsfrm = charsetForm;
      }

      public override void unmarshal()
      {
         base.unmarshal();
         oaccsi = meg.unmarshalUB2();
         oaccsfrm = meg.unmarshalUB1();
      }

      public override void marshal()
      {
         base.marshal();
         meg.marshalUB2(oaccsi);
         meg.marshalUB1(oaccsfrm);
      }
   }
}

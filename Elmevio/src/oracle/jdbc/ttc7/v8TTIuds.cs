namespace oracle.jdbc.ttc7
{
   /// <summary>
   /// Column descriptor from an 8.0.3 or later server: the TTIuds fields followed by the column
   /// name, the schema name and the type name, each a length-prefixed byte string. The order of
   /// the three names is not given by any caller; it is the order v8Odscrarr uses them in.
   /// </summary>
   public class v8TTIuds : TTIuds
   {
      private sbyte[] columName;
      private sbyte[] schemaName;
      private sbyte[] typeName;

      public v8TTIuds(MAREngine meg)
         : base(meg)
      {
         udsoac = new v8TTIoac(meg);
      }

      public override void unmarshal()
      {
         base.unmarshal();
         columName = meg.unmarshalDALC();
         schemaName = meg.unmarshalDALC();
         typeName = meg.unmarshalDALC();
      }

      public virtual sbyte[] getColumName()
      {
         return columName;
      }

      public virtual short getColumNameByteLength()
      {
         return (short)columName.Length;
      }

      public virtual sbyte[] getSchemaName()
      {
         return schemaName;
      }

      public virtual short getSchemaCharLength()
      {
         return (short)schemaName.Length;
      }

      public virtual sbyte[] getTypeName()
      {
         return typeName;
      }

      public virtual short getTypeCharLength()
      {
         return (short)typeName.Length;
      }
   }
}

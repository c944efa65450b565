using JCO = com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
   /// <summary>
   /// LOB data message (code 14): the chunked bytes of a LOB read or write.
   /// </summary>
   public class v8TTILobd : TTIMsg
   {
      public v8TTILobd(MAREngine meg)
         : base((sbyte)14)
      {
         setMarshalingEngine(meg);
      }

      /// <summary>
      /// Sends the first amount bytes of buffer.
      /// </summary>
      [JCO.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
      public virtual void marshalLobData(sbyte[] buffer, long amount)
      {
         marshalTTCcode();
         meg.marshalCLR(buffer, (int)amount);
      }

      /// <summary>
      /// Sends amount UCS-2 characters, two bytes each, from buffer.
      /// </summary>
      [JCO.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
      public virtual void marshalLobDataUB2(sbyte[] buffer, long amount)
      {
         marshalTTCcode();
         meg.marshalCLR(buffer, (int)(amount * 2));
      }

      /// <summary>
      /// Reads the data into buffer and returns the number of bytes read.
      /// </summary>
      [JCO.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
      public virtual long unmarshalLobData(sbyte[] buffer)
      {
         int[] retLen = new int[1];
         sbyte[] data = meg.unmarshalCLR(buffer.Length, retLen);
         java.lang.System.arraycopy((System.Array)data, 0, (System.Array)buffer, 0, retLen[0]);
         return retLen[0];
      }

      /// <summary>
      /// Reads UCS-2 character data into buffer and returns the number of characters read.
      /// </summary>
      [JCO.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
      public virtual long unmarshalClobUB2(sbyte[] buffer)
      {
         return unmarshalLobData(buffer) / 2;
      }
   }
}

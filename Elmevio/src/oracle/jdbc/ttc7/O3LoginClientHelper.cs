namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Client side of the O3LOGON exchange: derives the session key from the user, the password
	/// and the key the server sent, and encrypts the password with it. No caller determines the
	/// key derivation or the cipher, and none is written here: both calls report an unsupported
	/// feature, so a logon stops with that SQLException after the server's key arrives.
	/// </summary>
	public class O3LoginClientHelper
	{
		private bool serverMultiByte;

		public O3LoginClientHelper(bool serverMultiByte)
		{
			this.serverMultiByte = serverMultiByte;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] getSessionKey(string user, string password, sbyte[] encryptedServerKey)
		{
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] getEPasswd(sbyte[] sessionKey, sbyte[] paddedPassword)
		{
			oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
			return null;
		}
	}
}

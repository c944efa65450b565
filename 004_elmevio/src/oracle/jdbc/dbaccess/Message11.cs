using System;
using java.util;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.dbaccess
{

	/// <summary>
	/// Marks the class as implementing the J# interface Message so the J# runtime treats it as one.
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc/dbaccess/Message;")]
	public class Message11 : Message
	{
		private static ResourceBundle bundle;
		private static readonly System.String messageFile = "oracle.jdbc.dbaccess.Messages";

		public Message11()
		{
		}
	}
}

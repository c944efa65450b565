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

		/// <summary>
		/// The text stored under key in the message bundle, followed by the argument when there is
		/// one. Without the bundle, or without the key in it, the key stands for the text.
		/// </summary>
		public virtual System.String msg(System.String key, System.Object arg)
		{
			System.String text;
			try
			{
				if (bundle == null)
					bundle = ResourceBundle.getBundle(messageFile);
				text = bundle.getString(key);
			}
			catch (MissingResourceException)
			{
				text = key;
			}
			if (arg == null)
				return text;
			return text + ": " + arg;
		}
	}
}

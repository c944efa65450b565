/*
 * Implements ElmevioLog with every method empty, so a caller holding this instance can log
 * messages and exceptions while nothing is printed, recorded or thrown.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.log.intf;
using elmevio.log.types;
using java.lang;

namespace elmevio.log.impl
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/log/intf/ElmevioLog;")]
	public class NullElmevioLog : ElmevioLog
	{
		public virtual void log(MsgType type, string msg)
		{
		}

		public virtual void log(InfoMsgType type, string msg)
		{
		}

		public virtual void log(WarningMsgType type, string msg)
		{
		}

		public virtual void logException(Throwable t, string msg)
		{
		}

		public virtual void logException(Throwable t)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Cloning and ToString use the same ObjectImpl helpers as the other classes; the
			// returned copy is base.MemberwiseClone's shallow copy.
			global::System.Object obj = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string result = global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}

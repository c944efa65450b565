/*
 * Routes log messages by kind and prints the enabled ones to standard output. The seven switches
 * are read from LogConfig once, in the constructor, so later changes to that config do not reach
 * this instance. Errors and application info always print, while queries, expression errors,
 * mnemonic collisions and the four warning kinds print only when their switch is on. Any
 * unrecognised kind throws through Err.errM, and exceptions skip the switches and go to Err.info.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.log.intf;
using elmevio.log.types;
using java.io;
using java.lang;
using ocean.common;

namespace elmevio.log.impl
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/log/intf/ElmevioLog;")]
	public class ElmevioLogImpl : ElmevioLog
	{
		/// <summary>
		/// Each switch gates exactly one message kind in the private log methods below; none of
		/// them gates errors, application info or exceptions.
		/// </summary>
		readonly bool logQueries;

		readonly bool logExprErrors;

		readonly bool logMnemonicCollisions;

		readonly bool logInconsistens;

		readonly bool logOdlSQL;

		readonly bool logOdl;

		readonly bool logPDFWarning;

		public ElmevioLogImpl(LogConfig config)
			: base()
		{
			logQueries = config.getLogQuery();
			logExprErrors = config.getLogExprErrorInfo();
			logMnemonicCollisions = config.getLogMnemonicCollision();
			logInconsistens = config.getLogInconsistens();
			logOdlSQL = config.getLogOdlSQLWarning();
			logOdl = config.getLogOdlWarning();
			logPDFWarning = config.getLogPDFGenerationWarnings();
		}

		public virtual void log(MsgType type, string msg)
		{
			// Errors print unconditionally; info and warning kinds are narrowed with asInfo or
			// asWarning and handed to the matching overload, where the switches apply.
			if (type.isError())
			{
				this.doLog(msg);
			}
			else if (type.isInfo())
			{
				this.log(type.asInfo(), msg);
			}
			else if (type.isWarning())
			{
				this.log(type.asWarning(), msg);
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}

		public virtual void log(WarningMsgType type, string msg)
		{
			if (type.isOdlSQL())
			{
				this.logOdlSQLWarning(msg);
			}
			else if (type.isOdl())
			{
				this.logOdlWarning(msg);
			}
			else if (type.isInconsistentData())
			{
				this.logInconsistentData(msg);
			}
			else if (type.isPdfGeneration())
			{
				this.logPDFGenerationWarn(msg);
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}

		public virtual void log(InfoMsgType type, string msg)
		{
			if (type.isQuery())
			{
				this.logQuery(msg);
			}
			else if (type.isAppInfo())
			{
				this.doLog(msg);
			}
			else if (type.isExprError())
			{
				this.logExprError(msg);
			}
			else if (type.isMnemonicCollision())
			{
				this.logMnemonicCollision(msg);
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
		}

		void logInconsistentData(string msg)
		{
			if (logInconsistens)
			{
				this.doLog(msg);
			}
		}

		void logPDFGenerationWarn(string msg)
		{
			if (logPDFWarning)
			{
				this.doLog(msg);
			}
		}

		void logOdlWarning(string msg)
		{
			if (logOdl)
			{
				this.doLog(msg);
			}
		}

		void logOdlSQLWarning(string msg)
		{
			if (logOdlSQL)
			{
				this.doLog(msg);
			}
		}

		void logExprError(string msg)
		{
			if (logExprErrors)
			{
				this.doLog(msg);
			}
		}

		void logMnemonicCollision(string msg)
		{
			if (logMnemonicCollisions)
			{
				this.doLog(msg);
			}
		}

		void logQuery(string msg)
		{
			if (logQueries)
			{
				this.doLog(msg);
			}
		}

		void doLog(string msg)
		{
			// java.lang.System.out is read on every call, and output is skipped silently when it
			// is null; flush makes each line appear at once.
			PrintStream stream = java.lang.System.@out;
			if (stream != null)
			{
				stream.println(msg);
				stream.flush();
			}
		}

		/// <summary>
		/// Not gated by any switch: both overloads hand the Throwable, cast to System.Exception, to
		/// Err.info.
		/// </summary>
		public virtual void logException(Throwable t, string msg)
		{
			ocean.common.Err.info((System.Exception)t, msg);
		}

		public virtual void logException(Throwable t)
		{
			ocean.common.Err.info((System.Exception)t);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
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

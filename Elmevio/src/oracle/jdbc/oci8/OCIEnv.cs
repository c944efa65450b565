/*
 * Shares one environment handle per process among callers through reference counting. getEnv
 * creates the single static instance on its first call under a lock; later calls return that
 * instance even when given a different access object. getEnvHandle acquires the handle natively
 * when the count is zero and then increments, and freeEnvHandle decrements and releases it
 * natively at zero unless the access object's logon mode is 6. These and getRefCount synchronize
 * on the instance, so count changes and acquisition cannot interleave, and each getEnvHandle
 * should be paired with one freeEnvHandle.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using java.lang;
using oracle.jdbc.dbaccess;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace oracle.jdbc.oci8
{
	public class OCIEnv
	{
		// Value lost; no caller determines it.
		private static Class classLock;
		[JavaFlags(8)]
		public static OCIEnv environment;
		[JavaFlags(0)]
		public long OCIEnvHandle;
		[JavaFlags(0)]
		public OCIDBAccess access;
		[JavaFlags(0)]
		public long refCount;
		[JavaFlags(0)]
		public short envCharSetId;
		public OCIEnv(OCIDBAccess param0)
		{
			this.access = param0;
			this.OCIEnvHandle = 0L;
			this.refCount = 0L;
		}

		public static OCIEnv getEnv(OCIDBAccess param0)
		{
			object obj;
			Monitor.Enter(obj = OCIEnv.classLock);
			if (OCIEnv.environment == null)
			{
				OCIEnv oCIEnv = new OCIEnv(param0);
				OCIEnv.environment = oCIEnv;
			}
			OCIEnv result = OCIEnv.environment;
			Monitor.Exit(obj);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual long getRefCount()
		{
			return this.refCount;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getEnvHandle()
		{
			if (this.refCount == 0L)
			{
				// Acquisition runs only for the first reference; if throwSqlException raises, the
				// count stays zero and the next call tries again.
				int num = this.get_env_handle();
				if (num < 0)
				{
					DBError.throwSqlException(num, this);
				}
			}
			this.refCount += 1L;
			return this.OCIEnvHandle;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void freeEnvHandle()
		{
			// Frees at a count of zero are ignored, so the count never goes below zero.
			if (this.refCount > 0L)
			{
				this.refCount -= 1L;
				// In logon mode 6 the count still reaches zero but the handle is kept; otherwise
				// the release result is checked by the access object's check_error.
				if (this.refCount == 0L && this.access.logon_mode != 6)
				{
					this.access.check_error(this.free_env_handle(), null);
				}
			}
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(256)]
		public virtual int get_env_handle()
		{
			// The managed bodies of both native hooks only throw UnsatisfiedLinkError, so
			// getEnvHandle at a zero count ends in that error unless a subclass overrides them.
			throw new UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(256)]
		public virtual int free_env_handle()
		{
			throw new UnsatisfiedLinkError(" native method should be Static");
		}
	}
}

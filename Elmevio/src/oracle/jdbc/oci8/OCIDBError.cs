/*
 * Holds one error's reason bytes, SQL state bytes and vendor code as public fields, with
 * Java-style ToString and clone that go through the runtime helpers.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace oracle.jdbc.oci8
{
	public class OCIDBError
	{
		[JavaFlags(0)]
		public sbyte[] reason;
		[JavaFlags(0)]
		public sbyte[] SQLState;
		[JavaFlags(0)]
		public int vendorCode;
		public OCIDBError()
		{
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
			// The helper's result is discarded; the returned copy is the shallow one from
			// base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

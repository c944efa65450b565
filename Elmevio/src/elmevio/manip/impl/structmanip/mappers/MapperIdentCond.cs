/*
 * Supplies a selection mapper that changes nothing: tryMap hands back its argument untouched, so
 * it can stand wherever a mapper is required and every selection survives.
 */
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers
{
	/// <summary>
	/// Identity mapper. It returns its argument as is, including null, for edits that leave every
	/// selection valid.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperIdentCond : CondSelMapper
	{
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			return selOrNull;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			try
			{
				// ObjectImpl.clone runs before the shallow copy, and an exception from either step
				// is caught below.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			catch (System.Exception _ex)
			{
				com.ms.vjsharp.lang.ObjectImpl.bind(_ex);
				// The caught exception is bound and rethrown inside a ThrowableWrapper, so callers
				// see the wrapper rather than the original exception type.
				throw new com.ms.vjsharp.lang.ThrowableWrapper(_ex);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}

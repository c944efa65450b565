/*
 * Implements both AllMapper methods as identities and keeps no context or position, so it needs no
 * constructor arguments.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.shape.mappers
{
/// <summary>
/// Leaves the caret and line pointers unchanged.
/// </summary>
public class MapperIdent : AllMapper
{
	public virtual RSCaret map(RSCaret caret)
	{
		return caret;
	}

	/// <summary>
	/// No MappingWalker pass is made, so pointers nested inside any element are returned untouched
	/// as well.
	/// </summary>
	public virtual RSLinePtr tryMap(RSLinePtr pBr)
	{
		return pBr;
	}
}
}

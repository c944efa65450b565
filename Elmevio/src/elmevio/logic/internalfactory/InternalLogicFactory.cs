/*
 * Creates the logic function service by building a LogicFuncImpl from the given font service,
 * schema and cache.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.logic.intf;
using elmevio.logic.impl;

namespace elmevio.logic.internalfactory{
	public class InternalLogicFactory
	{
		public static LogicFunc createFunc (elmevio.logic.intf.FontMS fontms, UserdefERSchema schema, SybeliaDocCache cache)
		{
			LogicFunc func = new LogicFuncImpl(fontms, schema, cache);
			return func;
		}
	}
}

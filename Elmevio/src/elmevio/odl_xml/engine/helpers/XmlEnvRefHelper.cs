/*
 * Resolves query environment references and looks up argument values for a named query parameter.
 * Every argument lookup goes through findRSQueryArg, which requires the name to exist among the
 * query arguments. RSQueryArgHelper then pulls the typed values. Value results pass through
 * formatConst, so datetime constants come out in full date-time form.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_xml.types;
using elmevio.odl_xml.helpers;
using ocean.common;

namespace elmevio.odl_xml.engine.helpers
{
	public class XmlEnvRefHelper
	{
		public static XmlEnvElem resolveEnvRef(EnvRef envRef, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
		{
			EnvRefKind r = envRef.getRef();
			if (r.isParam())
			{
				string name = r.asParam();
				EntityRef e = @params.tryGet(name);
				// A parameter missing from params still yields an element, tied to an entity with
				// an empty name.
				if (e == null)
				{
					e = EntityRef.create("");
				}
				string value = findEntityArgValue(name, args);
				return XmlEnvElem.create(EnvElemType.mkEntity(value, e.getEntityName()), DataType.createString());
			}
			if (r.isLocal())
			{
				LocalEnvRef localRef = r.asLocal();
				// A local reference picks a stack frame by stack index, then an item within that
				// frame.
				return stack.get(localRef.getStackIx()).getItems().get(localRef.getItemIx());
			}
			throw Err.errM(r);
		}
		private static string findEntityArgValue(string name, RSQueryArgs args)
		{
			RSQueryArg arg = findRSQueryArg(name, args);
			DataTypeArray ar = DataTypeArray.EMPTY.add(DataType.createString());
			RSQueryArgValue vv = RSQueryArgHelper.getEntityArgValue(arg, ar);
			// Only the first value is used, and both a none result and an empty list give an empty
			// string.
			if (vv.isNone()) return "";
			if (vv.isValue())
			{
				DataValueArray x = vv.asValue();
				if (x.size() == 0) return "";
				return x.get(0);
			}
			throw Err.errM(vv);
		}
		public static string tryFindValueArgValue(string name, RSQueryArgs args, RSQueryValueParams valueParams)
		{
			RSQueryArg arg = findRSQueryArg(name, args);
			string arg_name = RSQueryArgHelper.getArgName(arg);
			ParamDataType type = valueParams.tryGet(arg_name);
			if (type == null) return null;
			RSQueryArgValue vv = RSQueryArgHelper.getValueArgValue(arg, type);
			if (vv.isNone()) return null;
			if (vv.isValue())
			{
				DataValueArray x = vv.asValue();
				// Values are joined with a comma and space, so the values a and b give "a, b".
				// Null is returned when the parameter has no declared type, no value, or an empty
				// list.
				x = formatConst(x, type);
				if (x.size() > 0)
				{
					string xx = x.get(0);
					for (int i1 = 1; i1 < x.size(); i1++)
					{
						xx = xx + ", " + x.get(i1);
					}
					return xx;
				}
				return null;
			}
			throw Err.errM(vv);
		}
		private static RSQueryArg findRSQueryArg(string name, RSQueryArgs args)
		{
			for (int i1 = 0; i1 < args.size(); i1++)
			{
				if (name.Equals(RSQueryArgHelper.getArgName(args.get(i1))))
				{
					return args.get(i1);
				}
			}
			// A name that matches no argument is treated as a precondition failure and throws.
			throw Err.err();
		}
		public static DataValueArray tryFindValueArgValueList(string name, RSQueryArgs args, RSQueryValueParams valueParams)
		{
			RSQueryArg arg = findRSQueryArg(name, args);
			string arg_name = RSQueryArgHelper.getArgName(arg);
			ParamDataType type = valueParams.tryGet(arg_name);
			if (type == null) return null;
			RSQueryArgValue vv = RSQueryArgHelper.getValueArgValue(arg, type);
			if (vv.isNone()) return null;
			if (vv.isValue())
			{
				return formatConst(vv.asValue(), type);
			}
			throw Err.errM(vv);
		}
		private static DataValueArray formatConst(DataValueArray arg, ParamDataType type)
		{
			DataType r = type.getSimpleType();
			for (int i1 = 0; i1 < arg.size(); i1++)
			{
				// Each element is replaced by index, keeping the array that put returns.
				arg = arg.put(i1, DataTypesHelper.formatConstDate(r, arg.get(i1)));
			}
			return arg;
		}
	}
}

/*
 * Converts between the tagged string variants used by the XML engine: string, null, error and
 * combinations of them. Each method tests the variant with its is-checks and rebuilds the matching
 * variant of the target type. A variant the target cannot hold, or one that matches none of the
 * checks, ends in an Err exception.
 */
using ocean.common;
using elmevio.odl_xml.types;

namespace elmevio.odl_xml.engine.helpers
{
	public class StringNullOrErrorHelper
	{
		public static StringOrNull convert(StringNullOrError value)
		{
			if (value.isString()) return StringOrNull.createString(value.asString());

			// StringOrNull cannot carry an error, so an error is thrown rather than returned.
			if (value.isErr()) throw Err.err();

			if (value.isNull()) return StringOrNull.createNull();

			throw Err.errM(value);
		}
		public static string tryConvert(StringOrNull v1)
		{
			if (v1.isString()) return v1.asString();

			if (v1.isNull()) return null;

			throw Err.errM(v1);
		}
		public static FirstSecondOrBothNull convert(string arg1OrNull, string arg2OrNull)
		{
			if (arg1OrNull == null && arg2OrNull == null) return FirstSecondOrBothNull.createBothNull();

			// When both arguments are non-null, the first one wins and the second is dropped.
			if (arg1OrNull != null) return FirstSecondOrBothNull.createString1(arg1OrNull);

			if (arg2OrNull != null) return FirstSecondOrBothNull.createString2(arg2OrNull);

			throw Err.err();
		}
		public static StringNullOrError convert(StringOrNull v1)
		{
			if (v1.isString()) return StringNullOrError.createString(v1.asString());

			if (v1.isNull()) return StringNullOrError.createNull();

			throw Err.errM(v1);
		}
		public static StringOrNullArrayOrError convert(StringNullOrErrorArray arg)
		{
			StringOrNullArray ar = new StringOrNullArray();
			for (int i1 = 0; i1 < arg.size(); i1++)
			{
				StringNullOrError item = arg.get(i1);
				if (item.isString())
				{
					ar = ar.add(StringOrNull.createString(item.asString()));
					continue;
				}
				// The first error item stops the loop and is returned alone, and any items already
				// collected are discarded.
				if (item.isErr())
				{
					return StringOrNullArrayOrError.createErr(item.asErr());
				}

				if (item.isNull())
				{
					ar = ar.add(StringOrNull.createNull());
					continue;
				}

				throw Err.errM(item);
			}
			return StringOrNullArrayOrError.createNoErr(ar);
		}
		public static StringNullOrError convert(StringOrError arg)
		{
			if (arg.isString()) return StringNullOrError.createString(arg.asString());

			if (arg.isErr()) return StringNullOrError.createErr(arg.asErr());

			throw Err.errM(arg);
		}
	}
}

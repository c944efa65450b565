/*
 * Wraps XML-specific error descriptions as DataErrorInfo entries for data errors. Errors with no
 * detail are built once as static readonly fields and reused, while each mk method builds a new
 * entry on every call around the entity name or value text it is given.
 */
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl_xml.engine.helpers
{
	/// <summary>
	/// Shared data error entries for query evaluation, plus factories for entries that carry the
	/// offending entity or value.
	/// </summary>
	public class XmlErrorHelper
	{
		/// <summary>
		/// These fields are set once, when the class is first used, so every reader of a field gets
		/// the same instance.
		/// </summary>
		public static readonly DataErrorInfo DATA_KIND_MISMATCH = DataErrorInfo.createXml(XmlErrorInfo.createDataKindMismatch());
		public static readonly DataErrorInfo INCORRECT_USER_RELATION = DataErrorInfo.createXml(XmlErrorInfo.createIncorrectUserRelation());
		public static readonly DataErrorInfo DIV_BY_ZERO = DataErrorInfo.createXml(XmlErrorInfo.createDivByZero());
		public static readonly DataErrorInfo NO_HIERARCHY = DataErrorInfo.createXml(XmlErrorInfo.createNoHierarchySupported());
		public static readonly DataErrorInfo NULL_ARGUMENT = DataErrorInfo.createXml(XmlErrorInfo.createNullArgument());
		public static readonly DataErrorInfo NO_DATA_FOR_ITER = DataErrorInfo.createXml(XmlErrorInfo.createNoDataForIter());
		/// <summary>
		/// The entity name is handed on unchanged, so an empty or null name goes into the entry as
		/// it is.
		/// </summary>
		public static DataErrorInfo mkNoDataForRelationshipToEntity(string entity)
		{
			DataErrorInfo x = DataErrorInfo.createXml(XmlErrorInfo.createNoDataForRelationshipToEntity(entity));
			return x;
		}
		public static DataErrorInfo mkNoDataForEntity(string entity)
		{
			DataErrorInfo x = DataErrorInfo.createXml(XmlErrorInfo.createNoDataForEntity(entity));
			return x;
		}
		/// <summary>
		/// The value is the raw text that failed to read as a number, kept exactly as given.
		/// </summary>
		public static DataErrorInfo mkIncorrectInteger(string value)
		{
			DataErrorInfo x = DataErrorInfo.createXml(XmlErrorInfo.createIncorrectInteger(value));
			return x;
		}
		/// <summary>
		/// Builds the same integer error kind as mkIncorrectInteger.
		/// </summary>
		public static DataErrorInfo mkIncorrectDecimal(string value)
		{
			DataErrorInfo x = DataErrorInfo.createXml(XmlErrorInfo.createIncorrectInteger(value));
			return x;
		}
		/// <summary>
		/// This factory takes no argument but still builds a fresh entry on each call instead of
		/// sharing a field.
		/// </summary>
		public static DataErrorInfo mkUserFunction()
		{
			DataErrorInfo x = DataErrorInfo.createXml(XmlErrorInfo.createUserFunctionNotAllowed());
			return x;
		}
	}
}

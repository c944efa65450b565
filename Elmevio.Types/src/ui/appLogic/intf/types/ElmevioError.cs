/*
 * Holds one error as an immutable value made of one of 32 integer tags and, for ten of those tags,
 * a payload object such as an element or attribute name. Callers build values through static
 * create methods, or through mk methods that first build the payload from plain strings. Kinds
 * without a payload hand back one shared static instance, while payload kinds allocate a new
 * object on each call. Consumers test the kind with the is* methods and read the payload through
 * the as* accessors. match, matchUnpack and ToString each walk tags 0 to 31 in order, and equality
 * and the lazily cached hash both go by tag and payload.
 */
namespace elmevio.ui.appLogic.intf.types;

/// <summary>
/// Immutable tagged value holding one of 32 error kinds, some with a payload object. Equality and
/// hashing go by kind and payload, not by reference.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ElmevioError : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Mixed into the hash codes of kinds without a payload. Also stored in place of a computed
		/// hash of zero.
		/// </summary>
		private const int TYPE_HASH = 1920073111;
		
		/// <summary>
		/// Cached hash code, where 0 means not computed yet. Only GetHashCode writes it, and it
		/// never stores 0.
		/// </summary>
		private int hash;
	/// <summary>
	/// The 22 kinds without a payload each get one instance, built during type initialization
	/// before any create method can return it. All callers share that instance, so they also share
	/// its cached hash field. Every caller computes the same number for it, so whichever call
	/// stores the hash first leaves the same value.
	/// </summary>
	private static readonly ElmevioError CONST_GRSREADERROR = new ElmevioError(0);
	
	private static readonly ElmevioError CONST_GRSWRITEERROR = new ElmevioError(1);
	
	private static readonly ElmevioError CONST_REPREADERROR = new ElmevioError(2);
	
	private static readonly ElmevioError CONST_REPWRITEERROR = new ElmevioError(3);
	
	private static readonly ElmevioError CONST_UFNREADERROR = new ElmevioError(4);
	
	private static readonly ElmevioError CONST_UFNWRITEERROR = new ElmevioError(5);
	
	private static readonly ElmevioError CONST_XMLREADERROR = new ElmevioError(6);
	
	/// <summary>
	/// Tags 7 to 11 have no shared instance here. Those kinds carry a payload, so their create
	/// methods build a new object on each call.
	/// </summary>
	private static readonly ElmevioError CONST_XSDBADMAINELEMERROR = new ElmevioError(12);
	
	private static readonly ElmevioError CONST_XSDEMPTYSCHEMAERROR = new ElmevioError(13);
	
	private static readonly ElmevioError CONST_XSDBADREFERENCEERROR = new ElmevioError(14);
	
	/// <summary>
	/// Tag 15 is a payload kind, so it is left out of this list for the same reason.
	/// </summary>
	private static readonly ElmevioError CONST_XSDNODEEXPECTEDERROR = new ElmevioError(16);
	
	private static readonly ElmevioError CONST_XSDNOATTRIBUTESERROR = new ElmevioError(17);
	
	private static readonly ElmevioError CONST_XSDMISSINGNAMESPACEERROR = new ElmevioError(18);
	
	/// <summary>
	/// Tag 19 is left out here because it is a payload kind.
	/// </summary>
	private static readonly ElmevioError CONST_XSDBADCOMPLEXTYPEERROR = new ElmevioError(20);
	
	private static readonly ElmevioError CONST_XSDINVALIDKEYERROR = new ElmevioError(21);
	
	private static readonly ElmevioError CONST_XSDNOFIELDERROR = new ElmevioError(22);
	
	private static readonly ElmevioError CONST_XSDBADXPATHERROR = new ElmevioError(23);
	
	/// <summary>
	/// Tags 24 to 26 are payload kinds. From tag 27 through 31 the list runs without gaps again.
	/// </summary>
	private static readonly ElmevioError CONST_UNSUPPORTEDENCODING = new ElmevioError(27);
	
	private static readonly ElmevioError CONST_DATASOURCEREADERROR = new ElmevioError(28);
	
	private static readonly ElmevioError CONST_INCORRECTREPORTPARAMETERS = new ElmevioError(29);
	
	private static readonly ElmevioError CONST_CONFIGREADERROR = new ElmevioError(30);
	
	/// <summary>
	/// Highest tag in use. match, matchUnpack and ToString all throw for any tag that is not one of
	/// 0 to 31.
	/// </summary>
	private static readonly ElmevioError CONST_CONFIGWRITEERROR = new ElmevioError(31);
	
	/// <summary>
	/// Kind tag, 0 to 31. The same number must be used by the matching create method, the is* test
	/// and every branch of match, matchUnpack and ToString. It also feeds GetHashCode, so
	/// renumbering a kind changes its hash codes.
	/// </summary>
	private readonly int variant;
	
	/// <summary>
	/// Payload object. It is non-null exactly for tags 7, 8, 9, 10, 11, 15, 19, 24, 25 and 26, and
	/// then always of the type the matching create method takes. It is null for every other tag.
	/// </summary>
	private readonly object value;
	
		/// <summary>
		/// Used only for kinds without a payload. value stays null, and eq and GetHashCode rely on
		/// that.
		/// </summary>
		private ElmevioError(int variant)
		{
			// Zeroing hash gives the same value as the field's default. The first GetHashCode call
			// on this instance replaces it, and for the shared constants that cached result then
			// serves every caller.
			this.hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Only the ten payload create methods call this constructor. Nothing here checks that the
		/// payload's type suits the tag, so each create method alone fixes which type sits under
		/// which tag, and every as* cast depends on that pairing.
		/// </summary>
		private ElmevioError(int variant, object value)
		{
			hash = 0;
			// A payload kind with a null value would look like a kind without a payload to eq and
			// GetHashCode, so null is rejected here.
			schema.runtime.err.SchemaException.ensure(value != null ? true : false);
			// The tag and payload are stored only after the null check. Both fields are readonly,
			// so the pairing cannot change once the constructor returns.
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Kinds without a payload come from a shared static instance, so repeated calls return the
		/// same object instead of allocating. Compare with eq or Equals anyway, because payload
		/// kinds are new objects on each call.
		/// </summary>
		public static ElmevioError createGrsReadError()
		{
			// Every call returns this very object, so two results of this method are the same
			// reference, and eq's same-reference shortcut answers without comparing fields.
			ElmevioError result = CONST_GRSREADERROR;
			return result;
		}
		
		public static ElmevioError createGrsWriteError()
		{
			ElmevioError result = CONST_GRSWRITEERROR;
			return result;
		}
		
		public static ElmevioError createRepReadError()
		{
			ElmevioError result = CONST_REPREADERROR;
			return result;
		}
		
		public static ElmevioError createRepWriteError()
		{
			ElmevioError result = CONST_REPWRITEERROR;
			return result;
		}
		
		public static ElmevioError createUfnReadError()
		{
			ElmevioError result = CONST_UFNREADERROR;
			return result;
		}
		
		public static ElmevioError createUfnWriteError()
		{
			ElmevioError result = CONST_UFNWRITEERROR;
			return result;
		}
		
		public static ElmevioError createXmlReadError()
		{
			// Tag 6 is the last kind without a payload before the run of payload kinds that starts
			// at tag 7.
			ElmevioError result = CONST_XMLREADERROR;
			return result;
		}
		
		/// <summary>
		/// Allocates a new error on each call, and the constructor rejects a null payload. Tag 7
		/// here must match isXsdRootError and asXsdRootError.
		/// </summary>
		public static ElmevioError createXsdRootError(XSDRootError value)
		{
			// Widening to object lets all ten payload kinds share the single value field. The
			// XSDRootError type comes back only through the cast in asXsdRootError.
			ElmevioError result = new ElmevioError(7, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdElemNotFoundError(XSDElemNotFoundError value)
		{
			// Tag 8 must match isXsdElemNotFoundError and asXsdElemNotFoundError. Any
			// XSDElemNotFoundError that reaches here holds a non-null elem, because its create and
			// setElem are the only paths to its constructor and both check for null.
			ElmevioError result = new ElmevioError(8, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdElemNotHereError(XSDElemNotHereError value)
		{
			// Tag 9 must match isXsdElemNotHereError and asXsdElemNotHereError.
			ElmevioError result = new ElmevioError(9, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdInvalidChildrenError(XSDInvalidChildrenError value)
		{
			// Tag 10 pairs with isXsdInvalidChildrenError and asXsdInvalidChildrenError.
			ElmevioError result = new ElmevioError(10, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdAttributeNotDefinedError(XSDAttributeNotDefinedError value)
		{
			// Tag 11 pairs with isXsdAttributeNotDefinedError and asXsdAttributeNotDefinedError.
			// Every XSDAttributeNotDefinedError holds a non-null name, since create and setName
			// both check it before construction.
			ElmevioError result = new ElmevioError(11, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdBadMainElemError()
		{
			// Tag 12 resumes the kinds without a payload after the run of payload tags 7 to 11.
			ElmevioError result = CONST_XSDBADMAINELEMERROR;
			return result;
		}
		
		public static ElmevioError createXsdEmptySchemaError()
		{
			ElmevioError result = CONST_XSDEMPTYSCHEMAERROR;
			return result;
		}
		
		public static ElmevioError createXsdBadReferenceError()
		{
			ElmevioError result = CONST_XSDBADREFERENCEERROR;
			return result;
		}
		
		public static ElmevioError createXsdNotSupportedElemError(XSDNotSupportedElemError value)
		{
			// Tag 15 is a payload kind that sits between tags 14 and 16, which have no payload. It
			// must match isXsdNotSupportedElemError and asXsdNotSupportedElemError.
			ElmevioError result = new ElmevioError(15, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdNodeExpectedError()
		{
			ElmevioError result = CONST_XSDNODEEXPECTEDERROR;
			return result;
		}
		
		public static ElmevioError createXsdNoAttributesError()
		{
			ElmevioError result = CONST_XSDNOATTRIBUTESERROR;
			return result;
		}
		
		public static ElmevioError createXsdMissingNamespaceError()
		{
			ElmevioError result = CONST_XSDMISSINGNAMESPACEERROR;
			return result;
		}
		
		public static ElmevioError createXsdTypeNotSupportedError(XSDTypeNotSupportedError value)
		{
			// Tag 19 must match isXsdTypeNotSupportedError and asXsdTypeNotSupportedError.
			ElmevioError result = new ElmevioError(19, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdBadComplexTypeError()
		{
			ElmevioError result = CONST_XSDBADCOMPLEXTYPEERROR;
			return result;
		}
		
		public static ElmevioError createXsdInvalidKeyError()
		{
			ElmevioError result = CONST_XSDINVALIDKEYERROR;
			return result;
		}
		
		public static ElmevioError createXsdNoFieldError()
		{
			ElmevioError result = CONST_XSDNOFIELDERROR;
			return result;
		}
		
		public static ElmevioError createXsdBadXPathError()
		{
			ElmevioError result = CONST_XSDBADXPATHERROR;
			return result;
		}
		
		public static ElmevioError createXsdMissingAttributeError(XSDMissingAttributeError value)
		{
			// Tags 24, 25 and 26 form the last run of payload kinds. This one pairs with
			// isXsdMissingAttributeError and asXsdMissingAttributeError.
			ElmevioError result = new ElmevioError(24, (object) value);
			return result;
		}
		
		public static ElmevioError createXsdRerefenceNotFound(XSDReferenceNotFound value)
		{
			// Tag 25 pairs with isXsdRerefenceNotFound and asXsdRerefenceNotFound.
			// XSDReferenceNotFound is the type that accessor casts back to.
			ElmevioError result = new ElmevioError(25, (object) value);
			return result;
		}
		
		public static ElmevioError createFileNotExistsError(FileNotExistsError value)
		{
			// Tag 26 must match isFileNotExistsError and asFileNotExistsError.
			ElmevioError result = new ElmevioError(26, (object) value);
			return result;
		}
		
		public static ElmevioError createUnsupportedEncoding()
		{
			// Tag 27 starts the unbroken run of kinds without a payload that lasts through tag 31.
			ElmevioError result = CONST_UNSUPPORTEDENCODING;
			return result;
		}
		
		public static ElmevioError createDatasourceReadError()
		{
			ElmevioError result = CONST_DATASOURCEREADERROR;
			return result;
		}
		
		public static ElmevioError createIncorrectReportParameters()
		{
			ElmevioError result = CONST_INCORRECTREPORTPARAMETERS;
			return result;
		}
		
		public static ElmevioError createConfigReadError()
		{
			ElmevioError result = CONST_CONFIGREADERROR;
			return result;
		}
		
		public static ElmevioError createConfigWriteError()
		{
			ElmevioError result = CONST_CONFIGWRITEERROR;
			return result;
		}
		
		/// <summary>
		/// Convenience wrapper that builds the payload from plain strings and wraps it as tag 7.
		/// </summary>
		public static ElmevioError mkXsdRootError(System.String expected, System.String found)
		{
			// The two strings go to XSDRootError.create in the same order, expected then found.
			// The resulting payload then faces the constructor's non-null check like any other.
			ElmevioError result = createXsdRootError(XSDRootError.create(expected, found));
			return result;
		}
		
		/// <summary>
		/// XSDElemNotFoundError.create rejects a null elem, so a null string fails before any error
		/// is built.
		/// </summary>
		public static ElmevioError mkXsdElemNotFoundError(System.String elem)
		{
			// Each call builds a new payload and a new error, so two calls with "Report" give
			// distinct objects. eq still treats them as equal, because eqElem compares the two
			// elem strings.
			ElmevioError result = createXsdElemNotFoundError(XSDElemNotFoundError.create(elem));
			return result;
		}
		
		public static ElmevioError mkXsdElemNotHereError(System.String elem)
		{
			// The payload is built first, so whatever XSDElemNotHereError.create does with its
			// argument happens before the tag 9 error exists.
			ElmevioError result = createXsdElemNotHereError(XSDElemNotHereError.create(elem));
			return result;
		}
		
		public static ElmevioError mkXsdInvalidChildrenError(System.String elem)
		{
			// Same shape as the other mk methods: the payload is built first, then wrapped as tag
			// 10.
			ElmevioError result = createXsdInvalidChildrenError(XSDInvalidChildrenError.create(elem));
			return result;
		}
		
		/// <summary>
		/// XSDAttributeNotDefinedError.create rejects a null name before the error is built.
		/// </summary>
		public static ElmevioError mkXsdAttributeNotDefinedError(System.String name)
		{
			// Two calls with the name id give different references but equal values, since eqName
			// compares the names. They also hash alike, since the payload hash depends only on the
			// name and the wrapper adds the same tag 11 base.
			ElmevioError result = createXsdAttributeNotDefinedError(XSDAttributeNotDefinedError.create(name));
			return result;
		}
		
		public static ElmevioError mkXsdNotSupportedElemError(System.String elem)
		{
			// Builds the tag 15 payload from the element string, then wraps it.
			ElmevioError result = createXsdNotSupportedElemError(XSDNotSupportedElemError.create(elem));
			return result;
		}
		
		public static ElmevioError mkXsdTypeNotSupportedError(System.String typeName)
		{
			// Builds the tag 19 payload from the type name, then wraps it.
			ElmevioError result = createXsdTypeNotSupportedError(XSDTypeNotSupportedError.create(typeName));
			return result;
		}
		
		public static ElmevioError mkXsdMissingAttributeError(System.String name)
		{
			// Builds the tag 24 payload from the attribute name, then wraps it.
			ElmevioError result = createXsdMissingAttributeError(XSDMissingAttributeError.create(name));
			return result;
		}
		
		public static ElmevioError mkXsdRerefenceNotFound(System.String name)
		{
			// Builds the tag 25 payload through XSDReferenceNotFound.create, then wraps it with
			// the matching create method.
			ElmevioError result = createXsdRerefenceNotFound(XSDReferenceNotFound.create(name));
			return result;
		}
		
		public static ElmevioError mkFileNotExistsError(System.String name)
		{
			// Builds the tag 26 payload from the name, then wraps it.
			ElmevioError result = createFileNotExistsError(FileNotExistsError.create(name));
			return result;
		}
		
		/// <summary>
		/// Each is* method tests the tag alone, so at most one of them is true for a given
		/// instance.
		/// </summary>
		public virtual bool isGrsReadError()
		{
			// The round trip through ? 1 : 0 and != 0 gives the same result as variant == 0. Every
			// is* method uses this form with its own tag.
			bool result = (variant == 0 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isGrsWriteError()
		{
			bool result = (variant == 1 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isRepReadError()
		{
			bool result = (variant == 2 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isRepWriteError()
		{
			bool result = (variant == 3 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isUfnReadError()
		{
			bool result = (variant == 4 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isUfnWriteError()
		{
			bool result = (variant == 5 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXmlReadError()
		{
			bool result = (variant == 6 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdRootError()
		{
			// True exactly when the object came from createXsdRootError or mkXsdRootError, because
			// no other path uses tag 7.
			bool result = (variant == 7 ? 1 : 0) != 0;
			return result;
		}
		
		/// <summary>
		/// Precondition: isXsdRootError() is true, which SchemaException.ensure checks before the
		/// cast. The cast matches because createXsdRootError is the only place that pairs tag 7
		/// with a value, and it takes an XSDRootError.
		/// </summary>
		public virtual XSDRootError asXsdRootError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdRootError());
			// Once the check passes the tag is 7, and the payload constructor has already made
			// sure value is non-null, so this cast returns a non-null XSDRootError.
			XSDRootError result = (XSDRootError) value;
			return result;
		}
		
		public virtual bool isXsdElemNotFoundError()
		{
			bool result = (variant == 8 ? 1 : 0) != 0;
			return result;
		}
		
		/// <summary>
		/// Every as* accessor follows this pattern: kind check first, then a cast to the type the
		/// corresponding create method accepted.
		/// </summary>
		public virtual XSDElemNotFoundError asXsdElemNotFoundError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdElemNotFoundError());
			XSDElemNotFoundError result = (XSDElemNotFoundError) value;
			return result;
		}
		
		public virtual bool isXsdElemNotHereError()
		{
			bool result = (variant == 9 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDElemNotHereError asXsdElemNotHereError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdElemNotHereError());
			XSDElemNotHereError result = (XSDElemNotHereError) value;
			return result;
		}
		
		public virtual bool isXsdInvalidChildrenError()
		{
			bool result = (variant == 10 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDInvalidChildrenError asXsdInvalidChildrenError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdInvalidChildrenError());
			XSDInvalidChildrenError result = (XSDInvalidChildrenError) value;
			return result;
		}
		
		public virtual bool isXsdAttributeNotDefinedError()
		{
			bool result = (variant == 11 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDAttributeNotDefinedError asXsdAttributeNotDefinedError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdAttributeNotDefinedError());
			XSDAttributeNotDefinedError result = (XSDAttributeNotDefinedError) value;
			return result;
		}
		
		public virtual bool isXsdBadMainElemError()
		{
			bool result = (variant == 12 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdEmptySchemaError()
		{
			bool result = (variant == 13 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdBadReferenceError()
		{
			bool result = (variant == 14 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdNotSupportedElemError()
		{
			bool result = (variant == 15 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDNotSupportedElemError asXsdNotSupportedElemError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdNotSupportedElemError());
			XSDNotSupportedElemError result = (XSDNotSupportedElemError) value;
			return result;
		}
		
		public virtual bool isXsdNodeExpectedError()
		{
			bool result = (variant == 16 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdNoAttributesError()
		{
			bool result = (variant == 17 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdMissingNamespaceError()
		{
			bool result = (variant == 18 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdTypeNotSupportedError()
		{
			bool result = (variant == 19 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDTypeNotSupportedError asXsdTypeNotSupportedError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdTypeNotSupportedError());
			XSDTypeNotSupportedError result = (XSDTypeNotSupportedError) value;
			return result;
		}
		
		public virtual bool isXsdBadComplexTypeError()
		{
			bool result = (variant == 20 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdInvalidKeyError()
		{
			bool result = (variant == 21 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdNoFieldError()
		{
			bool result = (variant == 22 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdBadXPathError()
		{
			bool result = (variant == 23 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isXsdMissingAttributeError()
		{
			bool result = (variant == 24 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDMissingAttributeError asXsdMissingAttributeError()
		{
			schema.runtime.err.SchemaException.ensure(isXsdMissingAttributeError());
			XSDMissingAttributeError result = (XSDMissingAttributeError) value;
			return result;
		}
		
		public virtual bool isXsdRerefenceNotFound()
		{
			bool result = (variant == 25 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual XSDReferenceNotFound asXsdRerefenceNotFound()
		{
			schema.runtime.err.SchemaException.ensure(isXsdRerefenceNotFound());
			XSDReferenceNotFound result = (XSDReferenceNotFound) value;
			return result;
		}
		
		public virtual bool isFileNotExistsError()
		{
			bool result = (variant == 26 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual FileNotExistsError asFileNotExistsError()
		{
			schema.runtime.err.SchemaException.ensure(isFileNotExistsError());
			// For tag 26 this cast matches, since createFileNotExistsError is the only method that
			// pairs that tag with a value, and its parameter is a FileNotExistsError.
			FileNotExistsError result = (FileNotExistsError) value;
			return result;
		}
		
		public virtual bool isUnsupportedEncoding()
		{
			bool result = (variant == 27 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isDatasourceReadError()
		{
			bool result = (variant == 28 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isIncorrectReportParameters()
		{
			bool result = (variant == 29 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isConfigReadError()
		{
			bool result = (variant == 30 ? 1 : 0) != 0;
			return result;
		}
		
		public virtual bool isConfigWriteError()
		{
			bool result = (variant == 31 ? 1 : 0) != 0;
			return result;
		}
		
		/// <summary>
		/// Exhaustive check over all 32 tags in tag order. Known kinds fall through with no action,
		/// and only a tag outside 0 to 31 reaches the throw. A new kind needs a branch here, or
		/// every instance of it throws. Only one test can succeed, so the order of the tests does
		/// not change the outcome.
		/// </summary>
		public virtual void match()
		{
			// Tests start at tag 0. A tag 0 error stops after one test, while a tag 31 error runs
			// through all 32 tests before one matches.
			if (isGrsReadError()) { }
			else
				{
					if (isGrsWriteError()) { }
					else
						{
							if (isRepReadError()) { }
							else
								{
									if (isRepWriteError()) { }
									else
										{
											if (isUfnReadError()) { }
											else
												{
													if (isUfnWriteError()) { }
													else
														{
															if (isXmlReadError()) { }
															else
																{
																	// Tag 7 is only tested here. Unlike in matchUnpack,
																	// the payload is not read.
																	if (isXsdRootError()) { }
																	else
																		{
																			if (isXsdElemNotFoundError()) { }
																			else
																				{
																					if (isXsdElemNotHereError()) { }
																					else
																						{
																							if (isXsdInvalidChildrenError()) { }
																							else
																								{
																									if (isXsdAttributeNotDefinedError()) { }
																									else
																										{
																											// Tags 12 to 14 have no payload, so their empty
																											// branches look the same as the ones above.
																											if (isXsdBadMainElemError()) { }
																											else
																												{
																													if (isXsdEmptySchemaError()) { }
																													else
																														{
																															if (isXsdBadReferenceError()) { }
																															else
																																{
																																	if (isXsdNotSupportedElemError()) { }
																																	else
																																		{
																																			if (isXsdNodeExpectedError()) { }
																																			else
																																				{
																																					if (isXsdNoAttributesError()) { }
																																					else
																																						{
																																							if (isXsdMissingNamespaceError()) { }
																																							else
																																								{
																																									if (isXsdTypeNotSupportedError()) { }
																																									else
																																										{
																																											if (isXsdBadComplexTypeError()) { }
																																											else
																																												{
																																													if (isXsdInvalidKeyError()) { }
																																													else
																																														{
																																															if (isXsdNoFieldError()) { }
																																															else
																																																{
																																																	if (isXsdBadXPathError()) { }
																																																	else
																																																		{
																																																			if (isXsdMissingAttributeError()) { }
																																																			else
																																																				{
																																																					if (isXsdRerefenceNotFound()) { }
																																																					else
																																																						{
																																																							if (isFileNotExistsError()) { }
																																																							else
																																																								{
																																																									if (isUnsupportedEncoding()) { }
																																																									else
																																																										{
																																																											if (isDatasourceReadError()) { }
																																																											else
																																																												{
																																																													if (isIncorrectReportParameters()) { }
																																																													else
																																																														{
																																																															if (isConfigReadError()) { }
																																																															else
																																																																{
																																																																	// Last known tag. The else branch below is the only
																																																																	// way out of match that throws.
																																																																	if (isConfigWriteError()) { }
																																																																	else
																																																																		{
																																																																			// Reached only by an unknown tag. The error object
																																																																			// itself is passed to Err.errM.
																																																																			throw ocean.common.Err.errM(this);
																																																																		}
																																																																}
																																																														}
																																																												}
																																																										}
																																																								}
																																																						}
																																																				}
																																																		}
																																																}
																																														}
																																												}
																																										}
																																								}
																																						}
																																				}
																																		}
																																}
																														}
																												}
																										}
																								}
																						}
																				}
																		}
																}
														}
												}
										}
								}
						}
				}
		}
		
		/// <summary>
		/// Works like match, but payload kinds also go through their as* accessor, which repeats
		/// the kind check and the cast. The unpacked payloads are discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			// Tags 0 to 6 carry no payload, so this first part behaves exactly like the one in
			// match.
			if (isGrsReadError()) { }
			else
				{
					if (isGrsWriteError()) { }
					else
						{
							if (isRepReadError()) { }
							else
								{
									if (isRepWriteError()) { }
									else
										{
											if (isUfnReadError()) { }
											else
												{
													if (isUfnWriteError()) { }
													else
														{
															if (isXmlReadError()) { }
															else
																{
																	// First payload kind. From here on, every kind with
																	// a payload calls its accessor.
																	if (isXsdRootError())
																		{
																			asXsdRootError();
																		}
																	else
																		{
																			if (isXsdElemNotFoundError())
																				{
																					asXsdElemNotFoundError();
																				}
																			else
																				{
																					if (isXsdElemNotHereError())
																						{
																							asXsdElemNotHereError();
																						}
																					else
																						{
																							if (isXsdInvalidChildrenError())
																								{
																									asXsdInvalidChildrenError();
																								}
																							else
																								{
																									if (isXsdAttributeNotDefinedError())
																										{
																											asXsdAttributeNotDefinedError();
																										}
																									else
																										{
																											// Tags 12 to 14 have no payload, so their branches
																											// stay empty.
																											if (isXsdBadMainElemError()) { }
																											else
																												{
																													if (isXsdEmptySchemaError()) { }
																													else
																														{
																															if (isXsdBadReferenceError()) { }
																															else
																																{
																																	// Tag 15 is a payload kind between tags that have
																																	// none, so its accessor is called here.
																																	if (isXsdNotSupportedElemError())
																																		{
																																			asXsdNotSupportedElemError();
																																		}
																																	else
																																		{
																																			if (isXsdNodeExpectedError()) { }
																																			else
																																				{
																																					if (isXsdNoAttributesError()) { }
																																					else
																																						{
																																							if (isXsdMissingNamespaceError()) { }
																																							else
																																								{
																																									// Tag 19 is likewise a payload kind, so its accessor
																																									// runs too.
																																									if (isXsdTypeNotSupportedError())
																																										{
																																											asXsdTypeNotSupportedError();
																																										}
																																									else
																																										{
																																											if (isXsdBadComplexTypeError()) { }
																																											else
																																												{
																																													if (isXsdInvalidKeyError()) { }
																																													else
																																														{
																																															if (isXsdNoFieldError()) { }
																																															else
																																																{
																																																	if (isXsdBadXPathError()) { }
																																																	else
																																																		{
																																																			// Tags 24, 25 and 26 are consecutive payload kinds,
																																																			// and each is unpacked through its accessor.
																																																			if (isXsdMissingAttributeError())
																																																				{
																																																					asXsdMissingAttributeError();
																																																				}
																																																			else
																																																				{
																																																					if (isXsdRerefenceNotFound())
																																																						{
																																																							asXsdRerefenceNotFound();
																																																						}
																																																					else
																																																						{
																																																							if (isFileNotExistsError())
																																																								{
																																																									asFileNotExistsError();
																																																								}
																																																							else
																																																								{
																																																									// No kind from tag 27 to 31 carries a payload, so
																																																									// the branches are empty again.
																																																									if (isUnsupportedEncoding()) { }
																																																									else
																																																										{
																																																											if (isDatasourceReadError()) { }
																																																											else
																																																												{
																																																													if (isIncorrectReportParameters()) { }
																																																													else
																																																														{
																																																															if (isConfigReadError()) { }
																																																															else
																																																																{
																																																																	if (isConfigWriteError()) { }
																																																																	else
																																																																		{
																																																																			// Same exit for an unknown tag as in match.
																																																																			throw ocean.common.Err.errM(this);
																																																																		}
																																																																}
																																																														}
																																																												}
																																																										}
																																																								}
																																																						}
																																																				}
																																																		}
																																																}
																																														}
																																												}
																																										}
																																								}
																																						}
																																				}
																																		}
																																}
																														}
																												}
																										}
																								}
																						}
																				}
																		}
																}
														}
												}
										}
								}
						}
				}
		}
		
		/// <summary>
		/// Prints the kind name. For payload kinds it is followed by the payload's own ToString in
		/// parentheses. For example, mkXsdElemNotFoundError("Report") prints
		/// xsdElemNotFoundError({elem=Report}), while createXmlReadError() prints xmlReadError.
		/// </summary>
		public override System.String ToString()
		{
			// result is assigned in every branch that does not throw, which meets C# definite
			// assignment for the single return at the end.
			System.String result;
			if (isGrsReadError())
				{
					// Each printed name is the matching is* method name without its is prefix and
					// with a lowercase first letter. For example, isGrsReadError gives
					// grsReadError.
					result = "grsReadError";
				}
			else
				{
					if (isGrsWriteError())
						{
							result = "grsWriteError";
						}
					else
						{
							if (isRepReadError())
								{
									result = "repReadError";
								}
							else
								{
									if (isRepWriteError())
										{
											result = "repWriteError";
										}
									else
										{
											if (isUfnReadError())
												{
													result = "ufnReadError";
												}
											else
												{
													if (isUfnWriteError())
														{
															result = "ufnWriteError";
														}
													else
														{
															if (isXmlReadError())
																{
																	result = "xmlReadError";
																}
															else
																{
																	if (isXsdRootError())
																		{
																			// The payload is converted with its own ToString.
																			// The shown payload types print as {field=value}.
																			result = "xsdRootError(" + asXsdRootError() + ")";
																		}
																	else
																		{
																			if (isXsdElemNotFoundError())
																				{
																					result = "xsdElemNotFoundError(" + asXsdElemNotFoundError() + ")";
																				}
																			else
																				{
																					if (isXsdElemNotHereError())
																						{
																							result = "xsdElemNotHereError(" + asXsdElemNotHereError() + ")";
																						}
																					else
																						{
																							if (isXsdInvalidChildrenError())
																								{
																									result = "xsdInvalidChildrenError(" + asXsdInvalidChildrenError() + ")";
																								}
																							else
																								{
																									if (isXsdAttributeNotDefinedError())
																										{
																											// For a payload created with the name id, this
																											// yields xsdAttributeNotDefinedError({name=id}).
																											result = "xsdAttributeNotDefinedError(" + asXsdAttributeNotDefinedError() + ")";
																										}
																									else
																										{
																											if (isXsdBadMainElemError())
																												{
																													// Kinds without a payload print the bare name with
																													// no parentheses.
																													result = "xsdBadMainElemError";
																												}
																											else
																												{
																													if (isXsdEmptySchemaError())
																														{
																															result = "xsdEmptySchemaError";
																														}
																													else
																														{
																															if (isXsdBadReferenceError())
																																{
																																	result = "xsdBadReferenceError";
																																}
																															else
																																{
																																	if (isXsdNotSupportedElemError())
																																		{
																																			// asXsdNotSupportedElemError repeats the tag check
																																			// that the if has just made. The payload is then
																																			// converted through its own ToString during
																																			// concatenation.
																																			result = "xsdNotSupportedElemError(" + asXsdNotSupportedElemError() + ")";
																																		}
																																	else
																																		{
																																			if (isXsdNodeExpectedError())
																																				{
																																					result = "xsdNodeExpectedError";
																																				}
																																			else
																																				{
																																					if (isXsdNoAttributesError())
																																						{
																																							result = "xsdNoAttributesError";
																																						}
																																					else
																																						{
																																							if (isXsdMissingNamespaceError())
																																								{
																																									result = "xsdMissingNamespaceError";
																																								}
																																							else
																																								{
																																									if (isXsdTypeNotSupportedError())
																																										{
																																											result = "xsdTypeNotSupportedError(" + asXsdTypeNotSupportedError() + ")";
																																										}
																																									else
																																										{
																																											if (isXsdBadComplexTypeError())
																																												{
																																													result = "xsdBadComplexTypeError";
																																												}
																																											else
																																												{
																																													if (isXsdInvalidKeyError())
																																														{
																																															result = "xsdInvalidKeyError";
																																														}
																																													else
																																														{
																																															if (isXsdNoFieldError())
																																																{
																																																	result = "xsdNoFieldError";
																																																}
																																															else
																																																{
																																																	if (isXsdBadXPathError())
																																																		{
																																																			result = "xsdBadXPathError";
																																																		}
																																																	else
																																																		{
																																																			if (isXsdMissingAttributeError())
																																																				{
																																																					result = "xsdMissingAttributeError(" + asXsdMissingAttributeError() + ")";
																																																				}
																																																			else
																																																				{
																																																					if (isXsdRerefenceNotFound())
																																																						{
																																																							// The printed name follows the is* method name, so
																																																							// this kind prints as xsdRerefenceNotFound followed
																																																							// by the payload in parentheses.
																																																							result = "xsdRerefenceNotFound(" + asXsdRerefenceNotFound() + ")";
																																																						}
																																																					else
																																																						{
																																																							if (isFileNotExistsError())
																																																								{
																																																									// The text in the parentheses is whatever
																																																									// FileNotExistsError.ToString returns.
																																																									result = "fileNotExistsError(" + asFileNotExistsError() + ")";
																																																								}
																																																							else
																																																								{
																																																									if (isUnsupportedEncoding())
																																																										{
																																																											result = "unsupportedEncoding";
																																																										}
																																																									else
																																																										{
																																																											if (isDatasourceReadError())
																																																												{
																																																													result = "datasourceReadError";
																																																												}
																																																											else
																																																												{
																																																													if (isIncorrectReportParameters())
																																																														{
																																																															result = "incorrectReportParameters";
																																																														}
																																																													else
																																																														{
																																																															if (isConfigReadError())
																																																																{
																																																																	result = "configReadError";
																																																																}
																																																															else
																																																																{
																																																																	if (isConfigWriteError())
																																																																		{
																																																																			result = "configWriteError";
																																																																		}
																																																																	else
																																																																		{
																																																																			// An unknown tag throws here instead of being
																																																																			// printed, so a new kind needs a branch before it
																																																																			// can be logged.
																																																																			throw schema.runtime.err.SchemaException.err();
																																																																		}
																																																																}
																																																														}
																																																												}
																																																										}
																																																								}
																																																						}
																																																				}
																																																		}
																																																}
																																														}
																																												}
																																										}
																																								}
																																						}
																																				}
																																		}
																																}
																														}
																												}
																										}
																								}
																						}
																				}
																		}
																}
														}
												}
										}
								}
						}
				}
			// Kinds without a payload always give a fixed string. Payload kinds give a string that
			// depends on the payload, so two equal errors print alike only when their equal
			// payloads print alike.
			return result;
		}
		
		/// <summary>
		/// Value equality used by Equals. The typed argument lets callers that already hold a
		/// ElmevioError skip the type test.
		/// </summary>
		public virtual bool eq(ElmevioError obj)
		{
			bool result;
			// A null argument counts as unequal rather than raising an error.
			if (obj == null)
				{
					result = false;
				}
			else
				{
					// The same reference is equal without looking at fields. This also covers the
					// shared instances of kinds without a payload.
					if (((object) this) == ((object) obj))
						{
							result = true;
						}
					else
						{
							// Tag and payload must both match. Kinds without a payload are equal
							// when both values are null. Payload kinds compare by the payload's
							// Equals, which for the shown payload types compares the carried
							// string, so two separately built errors for the same element name are
							// equal.
							result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) ? true : false;
						}
				}
			// The same-reference test comes first, so comparing a shared constant with itself
			// never reaches the field comparison.
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			// Any object that is not a ElmevioError, null included, is unequal. Equal values have
			// the same tag and equal payloads, so GetHashCode agrees as long as the payload's
			// Equals and GetHashCode agree.
			bool result = obj is ElmevioError && eq((ElmevioError) obj);
			return result;
		}
		
		public override int GetHashCode()
		{
			// result is assigned only on the first call, and later calls go straight to returning
			// the cached field. XOR with one constant maps distinct inputs to distinct outputs, so
			// the distinct per-kind bases give the 22 kinds without a payload 22 distinct hash
			// values.
			int result;
			// Computed once and cached. The inputs never change after construction, so callers
			// racing here store the same number as long as the payload's hash is stable. The shown
			// payload types cache theirs the same way.
			if (hash == 0)
				{
					// Each kind gets its own base before the payload is mixed in. Over tags 0 to
					// 31, variant * (variant - 79) + 1601 falls steadily: tag 0 gives 1601, tag 7
					// gives 7 * -72 + 1601 = 1097, and tag 31 gives 31 * -48 + 1601 = 113. No two
					// kinds share a base.
					result = (variant * (variant - 79)) + 1601;
					// value is null exactly for the kinds without a payload, since the payload
					// constructor rejects null. This test therefore splits the 32 kinds along the
					// same line as the create methods do.
					if (value != null)
						{
							// Strings are hashed with the J# runtime string hash instead of
							// String.GetHashCode. Other payloads use their own GetHashCode.
							result ^= ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : value.GetHashCode());
						}
					else
						{
							// Kinds without a payload are mixed with TYPE_HASH, so their hashes
							// are not just the small per-kind bases.
							result ^= TYPE_HASH;
						}
					// Zero marks "not computed yet" in the hash field, so a computed zero is
					// replaced by TYPE_HASH. Otherwise a value hashing to zero would be recomputed
					// on every call.
					hash = result != 0 ? result : TYPE_HASH;
				}
			// Returning the field rather than result serves both paths. On a cached call result
			// was never assigned, and on the first call the field has just been set, to TYPE_HASH
			// if the computed value was zero.
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			object clone_ = com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}

/*
 * Holds the metrics of one font, taken from an Adobe Font Metrics record, and lets callers read
 * them, make changed copies, compare them and hash them. Instances come from create, which checks
 * through SchemaException.ensure that fontName, fontBBox, charMetrics and kernPairs are not null
 * and then calls the private constructor. The other reference fields may be null, while isCIDFont,
 * nCharMetrics and nKernPairs are plain values that always have one. Each setter builds a new AFM
 * with one field replaced and leaves the receiver as it was. Equality walks the fields in
 * declaration order through the virtual getters, while GetHashCode reads the fields directly and
 * caches its result in hash, the only field not marked readonly.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.pdfgenerator.types;

/// <summary>
///     AFM a font metric from the Adobe Font Metric file.
/// </summary>
public class AFM : ImmObject
{
    /// <summary>
    /// Seed for every hash that GetHashCode computes. It is also the value stored in place of a
    /// combined hash that comes out as exactly 0, so a cached hash is never 0.
    /// </summary>
    const int TYPE_HASH = 64712;
    /// <summary>
    /// Cached hash, where 0 means not computed yet. It is not readonly so GetHashCode can fill it
    /// on first use. Every instance a setter returns starts again at 0, because the constructor
    /// never assigns it.
    /// </summary>
    int hash;
    /// <summary>
    /// Required: create and setFontName pass a non-null check for it to SchemaException.ensure, and
    /// GetHashCode hashes it with no null test of its own.
    /// </summary>
    readonly string fontName;
    /// <summary>
    /// Optional: may hold null, and tryGetFullName returns it as is. The same holds for every field
    /// whose create parameter ends in OrNull.
    /// </summary>
    readonly string fullName;
    readonly string familyName;
    readonly string weight;
    /// <summary>
    /// Required like fontName. GetHashCode calls its GetHashCode directly and relies on the checks
    /// in create and setFontBBox.
    /// </summary>
    readonly AFMBox fontBBox;
    readonly string version;
    readonly string notice;
    readonly string encodingScheme;
    /// <summary>
    /// Boxed Integer, so an absent value can be stored as null, unlike the plain int counts further
    /// down.
    /// </summary>
    readonly Integer mappingScheme;
    readonly Integer escChar;
    readonly string characterSet;
    readonly Integer characters;
    readonly Boolean isBaseFont;
    readonly AFMPair vVector;
    readonly Boolean isFixedV;
    /// <summary>
    /// Plain bool, so it always holds a value. eqIsCIDFont compares it with ==, and GetHashCode
    /// maps it to one of two constants.
    /// </summary>
    readonly bool isCIDFont;
    readonly Integer capHeight;
    readonly Integer xHeight;
    readonly Integer ascender;
    readonly Integer descender;
    readonly Integer underlinePosition;
    readonly Integer underlineThickness;
    readonly Double italicAngle;
    readonly AFMPair charWidth;
    readonly Boolean isFixedPitch;
    readonly Integer stdHW;
    readonly Integer stdVW;
    /// <summary>
    /// Plain int stored exactly as given. Nothing in this class ties it to the number of entries
    /// held in charMetrics.
    /// </summary>
    readonly int nCharMetrics;
    /// <summary>
    /// Required: checked against null in create and in setCharMetrics.
    /// </summary>
    readonly AFMCharMetrics charMetrics;
    /// <summary>
    /// Plain int stored as given. Like nCharMetrics, it is set apart from the collection it counts.
    /// </summary>
    readonly int nKernPairs;
    /// <summary>
    /// Required: checked against null in create and in setKernPairs.
    /// </summary>
    readonly AFMKernPairs kernPairs;

    /// <summary>
    /// Stores its arguments without any check. Being private, it is reached only through create and
    /// the setters, which carry all the null checks. Its 31 parameters follow field order, and
    /// every call passes all of them by position.
    /// </summary>
    AFM(string fontName,
	string fullName,
	string familyName,
	string weight,
	AFMBox fontBBox,
	string version,
	string notice,
	string encodingScheme,
	Integer mappingScheme,
	Integer escChar,
	string characterSet,
	Integer characters,
	Boolean isBaseFont,
	AFMPair vVector,
	Boolean isFixedV,
	bool isCIDFont,
	Integer capHeight,
	Integer xHeight,
	Integer ascender,
	Integer descender,
	Integer underlinePosition,
	Integer underlineThickness,
	Double italicAngle,
	AFMPair charWidth,
	Boolean isFixedPitch,
	Integer stdHW,
	Integer stdVW,
	int nCharMetrics,
	AFMCharMetrics charMetrics,
	int nKernPairs,
	AFMKernPairs kernPairs)
    {
	// The assignments mirror the parameter list one for one. Many neighbouring parameters share a
	// type (string, Integer), so two swapped arguments at a call site would still compile and put
	// values in the wrong fields. When adding a field, keep the constructor, create and every
	// setter in the same order.
	this.fontName = fontName;
	this.fullName = fullName;
	this.familyName = familyName;
	this.weight = weight;
	this.fontBBox = fontBBox;
	this.version = version;
	this.notice = notice;
	this.encodingScheme = encodingScheme;
	this.mappingScheme = mappingScheme;
	this.escChar = escChar;
	this.characterSet = characterSet;
	this.characters = characters;
	this.isBaseFont = isBaseFont;
	this.vVector = vVector;
	this.isFixedV = isFixedV;
	this.isCIDFont = isCIDFont;
	this.capHeight = capHeight;
	this.xHeight = xHeight;
	this.ascender = ascender;
	this.descender = descender;
	this.underlinePosition = underlinePosition;
	this.underlineThickness = underlineThickness;
	this.italicAngle = italicAngle;
	this.charWidth = charWidth;
	this.isFixedPitch = isFixedPitch;
	this.stdHW = stdHW;
	this.stdVW = stdVW;
	this.nCharMetrics = nCharMetrics;
	this.charMetrics = charMetrics;
	this.nKernPairs = nKernPairs;
	this.kernPairs = kernPairs;
    }

    /// <summary>
    ///     Creates a AFM
    /// </summary>
    public static AFM create(string fontName,
			     string fullNameOrNull,
			     string familyNameOrNull,
			     string weightOrNull,
			     AFMBox fontBBox,
			     string versionOrNull,
			     string noticeOrNull,
			     string encodingSchemeOrNull,
			     Integer mappingSchemeOrNull,
			     Integer escCharOrNull,
			     string characterSetOrNull,
			     Integer charactersOrNull,
			     Boolean isBaseFontOrNull,
			     AFMPair vVectorOrNull,
			     Boolean isFixedVOrNull,
			     bool isCIDFont,
			     Integer capHeightOrNull,
			     Integer xHeightOrNull,
			     Integer ascenderOrNull,
			     Integer descenderOrNull,
			     Integer underlinePositionOrNull,
			     Integer underlineThicknessOrNull,
			     Double italicAngleOrNull,
			     AFMPair charWidthOrNull,
			     Boolean isFixedPitchOrNull,
			     Integer stdHWOrNull,
			     Integer stdVWOrNull,
			     int nCharMetrics,
			     AFMCharMetrics charMetrics,
			     int nKernPairs,
			     AFMKernPairs kernPairs)
    {
	// The required references are checked before anything is built: fontName and fontBBox here,
	// charMetrics and kernPairs just below. Parameters named OrNull, and the plain bool and int
	// values, get no null check.
	SchemaException.ensure(fontName != null);
	SchemaException.ensure(fontBBox != null);

	SchemaException.ensure(true);
	// charMetrics is a required reference and gets the same null check as fontName.
	SchemaException.ensure(charMetrics != null);

	SchemaException.ensure(true);
	// kernPairs is the last required reference. GetHashCode depends on it being non-null.
	SchemaException.ensure(kernPairs != null);

	// Forwards every argument in the constructor's order. The OrNull parameter names map onto the
	// plain field names.
	return new AFM(fontName,
		   fullNameOrNull,
		   familyNameOrNull,
		   weightOrNull,
		   fontBBox,
		   versionOrNull,
		   noticeOrNull,
		   encodingSchemeOrNull,
		   mappingSchemeOrNull,
		   escCharOrNull,
		   characterSetOrNull,
		   charactersOrNull,
		   isBaseFontOrNull,
		   vVectorOrNull,
		   isFixedVOrNull,
		   isCIDFont,
		   capHeightOrNull,
		   xHeightOrNull,
		   ascenderOrNull,
		   descenderOrNull,
		   underlinePositionOrNull,
		   underlineThicknessOrNull,
		   italicAngleOrNull,
		   charWidthOrNull,
		   isFixedPitchOrNull,
		   stdHWOrNull,
		   stdVWOrNull,
		   nCharMetrics,
		   charMetrics,
		   nKernPairs,
		   kernPairs);
    }

    /// <summary>
    ///     Getter for fontName
    /// </summary>
    public virtual string getFontName()
    {
	// Returns the stored reference. The get prefix marks a field that create and setFontName check
	// against null, unlike the tryGet accessors.
	var retValue = this.fontName;

	return retValue;
    }

    /// <summary>
    ///     Getter for fullName
    /// </summary>
    public virtual string? tryGetFullName()
    {
	// Returns null when no full name was given. The tryGet prefix marks each accessor whose result
	// may be null.
	var retValue = this.fullName;

	return retValue;
    }

    /// <summary>
    ///     Getter for familyName
    /// </summary>
    public virtual string? tryGetFamilyName()
    {
	var retValue = this.familyName;

	return retValue;
    }

    /// <summary>
    ///     Getter for weight
    /// </summary>
    public virtual string? tryGetWeight()
    {
	var retValue = this.weight;

	return retValue;
    }

    /// <summary>
    ///     Getter for fontBBox
    /// </summary>
    public virtual AFMBox getFontBBox()
    {
	// Reads the required bounding box. eqFontBBox and ToString reach it through this virtual
	// method, but GetHashCode reads the field directly.
	var retValue = this.fontBBox;

	return retValue;
    }

    /// <summary>
    ///     Getter for version
    /// </summary>
    public virtual string? tryGetVersion()
    {
	var retValue = this.version;

	return retValue;
    }

    /// <summary>
    ///     Getter for notice
    /// </summary>
    public virtual string? tryGetNotice()
    {
	var retValue = this.notice;

	return retValue;
    }

    /// <summary>
    ///     Getter for encodingScheme
    /// </summary>
    public virtual string? tryGetEncodingScheme()
    {
	var retValue = this.encodingScheme;

	return retValue;
    }

    /// <summary>
    ///     Getter for mappingScheme
    /// </summary>
    public virtual Integer? tryGetMappingScheme()
    {
	// Returns the boxed Integer itself, or null, so a caller must test for null before reading the
	// number.
	var retValue = this.mappingScheme;

	return retValue;
    }

    /// <summary>
    ///     Getter for escChar
    /// </summary>
    public virtual Integer? tryGetEscChar()
    {
	var retValue = this.escChar;

	return retValue;
    }

    /// <summary>
    ///     Getter for characterSet
    /// </summary>
    public virtual string? tryGetCharacterSet()
    {
	var retValue = this.characterSet;

	return retValue;
    }

    /// <summary>
    ///     Getter for characters
    /// </summary>
    public virtual Integer? tryGetCharacters()
    {
	var retValue = this.characters;

	return retValue;
    }

    /// <summary>
    ///     Getter for isBaseFont
    /// </summary>
    public virtual Boolean? tryGetIsBaseFont()
    {
	var retValue = this.isBaseFont;

	return retValue;
    }

    /// <summary>
    ///     Getter for vVector
    /// </summary>
    public virtual AFMPair? tryGetVVector()
    {
	// Returns the stored AFMPair reference or null. eqVVector compares it with eq, not by
	// reference.
	var retValue = this.vVector;

	return retValue;
    }

    /// <summary>
    ///     Getter for isFixedV
    /// </summary>
    public virtual Boolean? tryGetIsFixedV()
    {
	var retValue = this.isFixedV;

	return retValue;
    }

    /// <summary>
    ///     Getter for isCIDFont
    /// </summary>
    public virtual bool getIsCIDFont()
    {
	// Plain bool accessor. It carries the get prefix because a bool cannot be absent.
	var retValue = this.isCIDFont;

	return retValue;
    }

    /// <summary>
    ///     Getter for capHeight
    /// </summary>
    public virtual Integer? tryGetCapHeight()
    {
	var retValue = this.capHeight;

	return retValue;
    }

    /// <summary>
    ///     Getter for xHeight
    /// </summary>
    public virtual Integer? tryGetXHeight()
    {
	var retValue = this.xHeight;

	return retValue;
    }

    /// <summary>
    ///     Getter for ascender
    /// </summary>
    public virtual Integer? tryGetAscender()
    {
	var retValue = this.ascender;

	return retValue;
    }

    /// <summary>
    ///     Getter for descender
    /// </summary>
    public virtual Integer? tryGetDescender()
    {
	var retValue = this.descender;

	return retValue;
    }

    /// <summary>
    ///     Getter for underlinePosition
    /// </summary>
    public virtual Integer? tryGetUnderlinePosition()
    {
	var retValue = this.underlinePosition;

	return retValue;
    }

    /// <summary>
    ///     Getter for underlineThickness
    /// </summary>
    public virtual Integer? tryGetUnderlineThickness()
    {
	var retValue = this.underlineThickness;

	return retValue;
    }

    /// <summary>
    ///     Getter for italicAngle
    /// </summary>
    public virtual Double? tryGetItalicAngle()
    {
	// Returns the stored angle value or null. eqItalicAngle compares it through its Equals.
	var retValue = this.italicAngle;

	return retValue;
    }

    /// <summary>
    ///     Getter for charWidth
    /// </summary>
    public virtual AFMPair? tryGetCharWidth()
    {
	var retValue = this.charWidth;

	return retValue;
    }

    /// <summary>
    ///     Getter for isFixedPitch
    /// </summary>
    public virtual Boolean? tryGetIsFixedPitch()
    {
	// The nullable Boolean allows three states: true, false and null when the record gave no
	// value.
	var retValue = this.isFixedPitch;

	return retValue;
    }

    /// <summary>
    ///     Getter for stdHW
    /// </summary>
    public virtual Integer? tryGetStdHW()
    {
	var retValue = this.stdHW;

	return retValue;
    }

    /// <summary>
    ///     Getter for stdVW
    /// </summary>
    public virtual Integer? tryGetStdVW()
    {
	var retValue = this.stdVW;

	return retValue;
    }

    /// <summary>
    ///     Getter for nCharMetrics
    /// </summary>
    public virtual int getNCharMetrics()
    {
	// Returns the count as given to create or setNCharMetrics. It is not worked out from
	// charMetrics.
	var retValue = this.nCharMetrics;

	return retValue;
    }

    /// <summary>
    ///     Getter for charMetrics
    /// </summary>
    public virtual AFMCharMetrics getCharMetrics()
    {
	// Returns the same collection reference this instance holds, so the caller and this AFM share
	// it.
	var retValue = this.charMetrics;

	return retValue;
    }

    /// <summary>
    ///     Getter for nKernPairs
    /// </summary>
    public virtual int getNKernPairs()
    {
	// Returns the stored count as given. It is not worked out from kernPairs.
	var retValue = this.nKernPairs;

	return retValue;
    }

    /// <summary>
    ///     Getter for kernPairs
    /// </summary>
    public virtual AFMKernPairs getKernPairs()
    {
	// Returns the held kernPairs reference. create and setKernPairs require it to be non-null.
	var retValue = this.kernPairs;

	return retValue;
    }

    /// <summary>
    ///     Setter for fontName
    /// </summary>
    public virtual AFM setFontName(string fontName)
    {
	// Keeps the same non-null rule for fontName that create applies. The setters for optional
	// fields accept null without a check.
	SchemaException.ensure(fontName != null);

	// Builds a fresh instance with only fontName replaced. This object keeps its own values and
	// its cached hash, and the new one will compute its hash anew.
	var retValue = new AFM(fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for fullName
    /// </summary>
    public virtual AFM setFullName(string? fullNameOrNull)
    {
	// A null argument clears fullName in the copy. Every other value is taken from this, including
	// the required references already checked when this was built.
	var retValue = new AFM(this.fontName,
			   fullNameOrNull,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for familyName
    /// </summary>
    public virtual AFM setFamilyName(string? familyNameOrNull)
    {
	// Same copy-with-one-change as setFullName, with the argument placed in the familyName slot,
	// the third position.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   familyNameOrNull,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for weight
    /// </summary>
    public virtual AFM setWeight(string? weightOrNull)
    {
	// weight takes the fourth position. The result compares unequal to this whenever the new
	// weight differs from the old one.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   weightOrNull,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for fontBBox
    /// </summary>
    public virtual AFM setFontBBox(AFMBox fontBBox)
    {
	// fontBBox is required, so it is checked here as in create. The setters for optional fields
	// have no such check.
	SchemaException.ensure(fontBBox != null);

	// The new box goes in the fifth position. Every other field is passed on from this by
	// reference.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for version
    /// </summary>
    public virtual AFM setVersion(string? versionOrNull)
    {
	// version goes in the sixth position. Null is accepted and makes tryGetVersion return null on
	// the copy.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   versionOrNull,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for notice
    /// </summary>
    public virtual AFM setNotice(string? noticeOrNull)
    {
	// notice goes in the seventh position. All other fields come unchanged from this.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   noticeOrNull,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for encodingScheme
    /// </summary>
    public virtual AFM setEncodingScheme(string? encodingSchemeOrNull)
    {
	// encodingScheme goes in the eighth position of the constructor call.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   encodingSchemeOrNull,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for mappingScheme
    /// </summary>
    public virtual AFM setMappingScheme(Integer? mappingSchemeOrNull)
    {
	// mappingScheme is a boxed Integer in the ninth position. Passing null gives a copy whose
	// tryGetMappingScheme returns null.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   mappingSchemeOrNull,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for escChar
    /// </summary>
    public virtual AFM setEscChar(Integer? escCharOrNull)
    {
	// escChar goes in the tenth position. The Integer reference is stored as passed.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   escCharOrNull,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for characterSet
    /// </summary>
    public virtual AFM setCharacterSet(string? characterSetOrNull)
    {
	// characterSet goes in the eleventh position. The other fields are carried over from this.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   characterSetOrNull,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for characters
    /// </summary>
    public virtual AFM setCharacters(Integer? charactersOrNull)
    {
	// characters goes in the twelfth position, as a nullable Integer like mappingScheme.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   charactersOrNull,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for isBaseFont
    /// </summary>
    public virtual AFM setIsBaseFont(Boolean? isBaseFontOrNull)
    {
	// isBaseFont goes in the thirteenth position. Null stays distinct from false in eq and
	// GetHashCode.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   isBaseFontOrNull,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for vVector
    /// </summary>
    public virtual AFM setVVector(AFMPair? vVectorOrNull)
    {
	// vVector goes in the fourteenth position. The AFMPair reference passed in is stored as it is.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   vVectorOrNull,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for isFixedV
    /// </summary>
    public virtual AFM setIsFixedV(Boolean? isFixedVOrNull)
    {
	// isFixedV goes in the fifteenth position. The pair in vVector is left unchanged.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   isFixedVOrNull,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for isCIDFont
    /// </summary>
    public virtual AFM setIsCIDFont(bool isCIDFont)
    {
	SchemaException.ensure(true);

	// isCIDFont is a plain bool needing no null test. It takes the sixteenth position.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for capHeight
    /// </summary>
    public virtual AFM setCapHeight(Integer? capHeightOrNull)
    {
	// capHeight goes in the seventeenth position. Null clears it in the copy.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   capHeightOrNull,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for xHeight
    /// </summary>
    public virtual AFM setXHeight(Integer? xHeightOrNull)
    {
	// xHeight goes in the eighteenth position, just after capHeight.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   xHeightOrNull,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for ascender
    /// </summary>
    public virtual AFM setAscender(Integer? ascenderOrNull)
    {
	// ascender goes in the nineteenth position. descender is untouched.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   ascenderOrNull,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for descender
    /// </summary>
    public virtual AFM setDescender(Integer? descenderOrNull)
    {
	// descender goes in the twentieth position, just after ascender.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   descenderOrNull,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for underlinePosition
    /// </summary>
    public virtual AFM setUnderlinePosition(Integer? underlinePositionOrNull)
    {
	// underlinePosition goes in the twenty-first position. underlineThickness is carried over.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   underlinePositionOrNull,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for underlineThickness
    /// </summary>
    public virtual AFM setUnderlineThickness(Integer? underlineThicknessOrNull)
    {
	// underlineThickness goes in the twenty-second position.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   underlineThicknessOrNull,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for italicAngle
    /// </summary>
    public virtual AFM setItalicAngle(Double? italicAngleOrNull)
    {
	// italicAngle goes in the twenty-third position. Null makes tryGetItalicAngle return null on
	// the copy.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   italicAngleOrNull,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for charWidth
    /// </summary>
    public virtual AFM setCharWidth(AFMPair? charWidthOrNull)
    {
	// charWidth goes in the twenty-fourth position. The AFMPair reference is shared with the
	// caller.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   charWidthOrNull,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for isFixedPitch
    /// </summary>
    public virtual AFM setIsFixedPitch(Boolean? isFixedPitchOrNull)
    {
	// isFixedPitch goes in the twenty-fifth position. Null remains a distinct third state.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   isFixedPitchOrNull,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for stdHW
    /// </summary>
    public virtual AFM setStdHW(Integer? stdHWOrNull)
    {
	// stdHW goes in the twenty-sixth position, stdVW in the next one.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   stdHWOrNull,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for stdVW
    /// </summary>
    public virtual AFM setStdVW(Integer? stdVWOrNull)
    {
	// stdVW goes in the twenty-seventh position, the last of the optional fields.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   stdVWOrNull,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for nCharMetrics
    /// </summary>
    public virtual AFM setNCharMetrics(int nCharMetrics)
    {
	SchemaException.ensure(true);

	// Only the count changes in the twenty-eighth position. charMetrics is copied unchanged, so
	// the count and the collection can disagree after this call.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for charMetrics
    /// </summary>
    public virtual AFM setCharMetrics(AFMCharMetrics charMetrics)
    {
	// charMetrics is required, so the setter repeats the null check from create.
	SchemaException.ensure(charMetrics != null);

	// The new collection goes in the twenty-ninth position. nCharMetrics is kept from this and not
	// recounted.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   charMetrics,
			   this.nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for nKernPairs
    /// </summary>
    public virtual AFM setNKernPairs(int nKernPairs)
    {
	SchemaException.ensure(true);

	// The new count goes in the thirtieth position. kernPairs itself is carried over unchanged.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   nKernPairs,
			   this.kernPairs);

	return retValue;
    }

    /// <summary>
    ///     Setter for kernPairs
    /// </summary>
    public virtual AFM setKernPairs(AFMKernPairs kernPairs)
    {
	// kernPairs is required, so the setter repeats the null check from create.
	SchemaException.ensure(kernPairs != null);

	// The new kernPairs fills the thirty-first and last position. nKernPairs is kept from this.
	var retValue = new AFM(this.fontName,
			   this.fullName,
			   this.familyName,
			   this.weight,
			   this.fontBBox,
			   this.version,
			   this.notice,
			   this.encodingScheme,
			   this.mappingScheme,
			   this.escChar,
			   this.characterSet,
			   this.characters,
			   this.isBaseFont,
			   this.vVector,
			   this.isFixedV,
			   this.isCIDFont,
			   this.capHeight,
			   this.xHeight,
			   this.ascender,
			   this.descender,
			   this.underlinePosition,
			   this.underlineThickness,
			   this.italicAngle,
			   this.charWidth,
			   this.isFixedPitch,
			   this.stdHW,
			   this.stdVW,
			   this.nCharMetrics,
			   this.charMetrics,
			   this.nKernPairs,
			   kernPairs);

	return retValue;
    }

    /// <summary>
    /// Sends object equality to eq. A null obj, or any object that is not an AFM, fails the type
    /// pattern and yields false, while a subclass instance of AFM passes it.
    /// </summary>
    public override bool Equals(object? obj)
    {
	var retValue = (obj is AFM o) && eq(o);

	return retValue;
    }

    /// <summary>
    ///     Value equality.
    /// </summary>
    public virtual bool eq(AFM? obj)
    {
	// Null gives false and the same reference gives true at once. Otherwise all 31 field checks
	// run in declaration order joined by &&, stopping at the first mismatch. Example: two
	// instances that differ only in kernPairs pass 30 checks before eqKernPairs returns false. The
	// helpers read through the virtual getters, so overriding a getter changes equality while
	// GetHashCode keeps reading the fields.
	var retValue = obj switch
	{
	    null => false,
	    var _ when ReferenceEquals(this, obj) => true,
	    _ =>
	    eqFontName(this, obj)
	    && eqFullName(this, obj)
	    && eqFamilyName(this, obj)
	    && eqWeight(this, obj)
	    && eqFontBBox(this, obj)
	    && eqVersion(this, obj)
	    && eqNotice(this, obj)
	    && eqEncodingScheme(this, obj)
	    && eqMappingScheme(this, obj)
	    && eqEscChar(this, obj)
	    && eqCharacterSet(this, obj)
	    && eqCharacters(this, obj)
	    && eqIsBaseFont(this, obj)
	    && eqVVector(this, obj)
	    && eqIsFixedV(this, obj)
	    && eqIsCIDFont(this, obj)
	    && eqCapHeight(this, obj)
	    && eqXHeight(this, obj)
	    && eqAscender(this, obj)
	    && eqDescender(this, obj)
	    && eqUnderlinePosition(this, obj)
	    && eqUnderlineThickness(this, obj)
	    && eqItalicAngle(this, obj)
	    && eqCharWidth(this, obj)
	    && eqIsFixedPitch(this, obj)
	    && eqStdHW(this, obj)
	    && eqStdVW(this, obj)
	    && eqNCharMetrics(this, obj)
	    && eqCharMetrics(this, obj)
	    && eqNKernPairs(this, obj)
	    && eqKernPairs(this, obj)
	};

	return retValue;
    }

    /// <summary>
    /// Static per-field comparers used by eq. Each treats two nulls as a match and a single null as
    /// a mismatch, then uses the value's own comparison: Equals for strings and boxed values, eq
    /// for the metric types.
    /// </summary>
    static bool eqFontName(AFM o1,
				     AFM o2)
    {
	var v1 = o1.getFontName();
	var v2 = o2.getFontName();

	// Both names are C# strings, so Equals compares them ordinally and case-sensitively.
	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Optional name: absent on both sides counts as a match, so two fonts that both lack a full
    /// name are equal on this field.
    /// </summary>
    static bool eqFullName(AFM o1,
				     AFM o2)
    {
	var v1 = o1.tryGetFullName();
	var v2 = o2.tryGetFullName();

	// Example: fullName null on this side and "A" on the other hits the (null, _) arm and gives
	// false without calling Equals.
	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Same null handling and string comparison as eqFullName, applied to familyName.
    /// </summary>
    static bool eqFamilyName(AFM o1,
				       AFM o2)
    {
	var v1 = o1.tryGetFamilyName();
	var v2 = o2.tryGetFamilyName();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Compares weight strings with the same rules as the other optional names.
    /// </summary>
    static bool eqWeight(AFM o1,
				   AFM o2)
    {
	var v1 = o1.tryGetWeight();
	var v2 = o2.tryGetWeight();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// The box is compared with its own eq rather than Equals, so this field follows AFMBox's value
    /// comparison.
    /// </summary>
    static bool eqFontBBox(AFM o1,
				     AFM o2)
    {
	var v1 = o1.getFontBBox();
	var v2 = o2.getFontBBox();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.eq(v2),
	};

	return retValue;
    }

    static bool eqVersion(AFM o1,
				    AFM o2)
    {
	var v1 = o1.tryGetVersion();
	var v2 = o2.tryGetVersion();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqNotice(AFM o1,
				   AFM o2)
    {
	var v1 = o1.tryGetNotice();
	var v2 = o2.tryGetNotice();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqEncodingScheme(AFM o1,
					   AFM o2)
    {
	var v1 = o1.tryGetEncodingScheme();
	var v2 = o2.tryGetEncodingScheme();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Integer values are compared through the boxes' Equals, after the null arms have dealt with
    /// absent ones.
    /// </summary>
    static bool eqMappingScheme(AFM o1,
					  AFM o2)
    {
	var v1 = o1.tryGetMappingScheme();
	var v2 = o2.tryGetMappingScheme();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqEscChar(AFM o1,
				    AFM o2)
    {
	var v1 = o1.tryGetEscChar();
	var v2 = o2.tryGetEscChar();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqCharacterSet(AFM o1,
					 AFM o2)
    {
	var v1 = o1.tryGetCharacterSet();
	var v2 = o2.tryGetCharacterSet();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqCharacters(AFM o1,
				       AFM o2)
    {
	var v1 = o1.tryGetCharacters();
	var v2 = o2.tryGetCharacters();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// A null flag on one side and false on the other is a mismatch, because the null arms decide
    /// before Equals runs.
    /// </summary>
    static bool eqIsBaseFont(AFM o1,
				       AFM o2)
    {
	var v1 = o1.tryGetIsBaseFont();
	var v2 = o2.tryGetIsBaseFont();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// vVector is compared with AFMPair's eq once both sides are present.
    /// </summary>
    static bool eqVVector(AFM o1,
				    AFM o2)
    {
	var v1 = o1.tryGetVVector();
	var v2 = o2.tryGetVVector();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.eq(v2),
	};

	return retValue;
    }

    static bool eqIsFixedV(AFM o1,
				     AFM o2)
    {
	var v1 = o1.tryGetIsFixedV();
	var v2 = o2.tryGetIsFixedV();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// isCIDFont is a plain bool, so there are no null arms and == decides.
    /// </summary>
    static bool eqIsCIDFont(AFM o1,
				      AFM o2)
    {
	var retValue = o1.getIsCIDFont() == o2.getIsCIDFont();

	return retValue;
    }

    static bool eqCapHeight(AFM o1,
				      AFM o2)
    {
	var v1 = o1.tryGetCapHeight();
	var v2 = o2.tryGetCapHeight();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqXHeight(AFM o1,
				    AFM o2)
    {
	var v1 = o1.tryGetXHeight();
	var v2 = o2.tryGetXHeight();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqAscender(AFM o1,
				     AFM o2)
    {
	var v1 = o1.tryGetAscender();
	var v2 = o2.tryGetAscender();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqDescender(AFM o1,
				      AFM o2)
    {
	var v1 = o1.tryGetDescender();
	var v2 = o2.tryGetDescender();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqUnderlinePosition(AFM o1,
						  AFM o2)
    {
	var v1 = o1.tryGetUnderlinePosition();
	var v2 = o2.tryGetUnderlinePosition();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqUnderlineThickness(AFM o1,
						   AFM o2)
    {
	var v1 = o1.tryGetUnderlineThickness();
	var v2 = o2.tryGetUnderlineThickness();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// The angle is compared through its Equals once both sides are present.
    /// </summary>
    static bool eqItalicAngle(AFM o1,
					AFM o2)
    {
	var v1 = o1.tryGetItalicAngle();
	var v2 = o2.tryGetItalicAngle();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// charWidth, like vVector, is compared with AFMPair's eq.
    /// </summary>
    static bool eqCharWidth(AFM o1,
				      AFM o2)
    {
	var v1 = o1.tryGetCharWidth();
	var v2 = o2.tryGetCharWidth();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.eq(v2),
	};

	return retValue;
    }

    static bool eqIsFixedPitch(AFM o1,
					 AFM o2)
    {
	var v1 = o1.tryGetIsFixedPitch();
	var v2 = o2.tryGetIsFixedPitch();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqStdHW(AFM o1,
				  AFM o2)
    {
	var v1 = o1.tryGetStdHW();
	var v2 = o2.tryGetStdHW();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    static bool eqStdVW(AFM o1,
				  AFM o2)
    {
	var v1 = o1.tryGetStdVW();
	var v2 = o2.tryGetStdVW();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.Equals(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Plain int counts, compared directly with ==.
    /// </summary>
    static bool eqNCharMetrics(AFM o1,
					 AFM o2)
    {
	var retValue = o1.getNCharMetrics() == o2.getNCharMetrics();

	return retValue;
    }

    /// <summary>
    /// Compares the collections with AFMCharMetrics's eq. It runs only if every earlier field has
    /// matched.
    /// </summary>
    static bool eqCharMetrics(AFM o1,
					AFM o2)
    {
	var v1 = o1.getCharMetrics();
	var v2 = o2.getCharMetrics();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.eq(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Plain int comparison. It is reached only after charMetrics has matched.
    /// </summary>
    static bool eqNKernPairs(AFM o1,
				       AFM o2)
    {
	var retValue = o1.getNKernPairs() == o2.getNKernPairs();

	return retValue;
    }

    /// <summary>
    /// Last check in eq. It is reached only when all 30 earlier fields match.
    /// </summary>
    static bool eqKernPairs(AFM o1,
				      AFM o2)
    {
	var v1 = o1.getKernPairs();
	var v2 = o2.getKernPairs();

	var retValue = (v1, v2) switch
	{
	    (null, null) => true,
	    (null, _) => false,
	    (_, null) => false,
	    _ => v1.eq(v2),
	};

	return retValue;
    }

    /// <summary>
    /// Builds a one-line text form: each field in declaration order as name=value, separated by ",
    /// " and wrapped in braces, such as {fontName=..., fullName=..., ...}.
    /// </summary>
    public override string ToString()
    {

	// java.lang StringBuffer, whose append returns the buffer so the calls chain.
	var buf = new StringBuffer();

	// Values are read through the getters, in the same order as eq. The cast to object picks the
	// append overload for objects, so boxed numbers, flags and metric types use their own string
	// form. Strings, the bool and the int counts use their typed overloads, and an absent optional
	// field is passed to append as null.
	buf.append("{")
	    .append("fontName=")
	    .append(this.getFontName())
	    .append(", ")
	    .append("fullName=")
	    .append(this.tryGetFullName())
	    .append(", ")
	    .append("familyName=")
	    .append(this.tryGetFamilyName())
	    .append(", ")
	    .append("weight=")
	    .append(this.tryGetWeight())
	    .append(", ")
	    .append("fontBBox=")
	    .append((object)this.getFontBBox())
	    .append(", ")
	    .append("version=")
	    .append(this.tryGetVersion())
	    .append(", ")
	    .append("notice=")
	    .append(this.tryGetNotice())
	    .append(", ")
	    .append("encodingScheme=")
	    .append(this.tryGetEncodingScheme())
	    .append(", ")
	    .append("mappingScheme=")
	    .append((object)this.tryGetMappingScheme())
	    .append(", ")
	    .append("escChar=")
	    .append((object)this.tryGetEscChar())
	    .append(", ")
	    .append("characterSet=")
	    .append(this.tryGetCharacterSet())
	    .append(", ")
	    .append("characters=")
	    .append((object)this.tryGetCharacters())
	    .append(", ")
	    .append("isBaseFont=")
	    .append((object)this.tryGetIsBaseFont())
	    .append(", ")
	    .append("vVector=")
	    .append((object)this.tryGetVVector())
	    .append(", ")
	    .append("isFixedV=")
	    .append((object)this.tryGetIsFixedV())
	    .append(", ")
	    .append("isCIDFont=")
	    .append(this.getIsCIDFont())
	    .append(", ")
	    .append("capHeight=")
	    .append((object)this.tryGetCapHeight())
	    .append(", ")
	    .append("xHeight=")
	    .append((object)this.tryGetXHeight())
	    .append(", ")
	    .append("ascender=")
	    .append((object)this.tryGetAscender())
	    .append(", ")
	    .append("descender=")
	    .append((object)this.tryGetDescender())
	    .append(", ")
	    .append("underlinePosition=")
	    .append((object)this.tryGetUnderlinePosition())
	    .append(", ")
	    .append("underlineThickness=")
	    .append((object)this.tryGetUnderlineThickness())
	    .append(", ")
	    .append("italicAngle=")
	    .append((object)this.tryGetItalicAngle())
	    .append(", ")
	    .append("charWidth=")
	    .append((object)this.tryGetCharWidth())
	    .append(", ")
	    .append("isFixedPitch=")
	    .append((object)this.tryGetIsFixedPitch())
	    .append(", ")
	    .append("stdHW=")
	    .append((object)this.tryGetStdHW())
	    .append(", ")
	    .append("stdVW=")
	    .append((object)this.tryGetStdVW())
	    .append(", ")
	    .append("nCharMetrics=")
	    .append(this.getNCharMetrics())
	    .append(", ")
	    .append("charMetrics=")
	    .append((object)this.getCharMetrics())
	    .append(", ")
	    .append("nKernPairs=")
	    .append(this.getNKernPairs())
	    .append(", ")
	    .append("kernPairs=")
	    .append((object)this.getKernPairs())
	    .append("}");

	// Turns the filled buffer into the returned string.
	string retValue = buf.ToString();

	return retValue;
    }

    /// <summary>
    /// Computes the hash once, caches it in hash and returns the cached value on later calls. Every
    /// field the hash reads is readonly, so the cached value stays right for the life of the
    /// instance.
    /// </summary>
    public override int GetHashCode()
    {
	var retValue = this.hash;

	// 0 marks a hash that has not been computed. It cannot be a stored result because of the
	// replacement at the end.
	if (retValue == 0)
	{
	    // Starts from TYPE_HASH and folds in each field with XOR, adding a separate constant for
	    // each field so that two fields holding the same value do not simply cancel out.
	    retValue = TYPE_HASH;
	    // fontName, fontBBox, charMetrics and kernPairs are hashed without a null test, relying on
	    // create and their setters having checked them.
	    retValue ^= StringImpl.hashCode(this.fontName) + -1133940534;
	    // An absent optional field adds only its constant, and a present one adds its hash plus
	    // the same constant. The additions wrap on overflow in C#'s default unchecked context.
	    retValue ^= this.fullName == null ? -168532214 : StringImpl.hashCode(this.fullName) + -168532214;
	    retValue ^= this.familyName == null ? -1295902369 : StringImpl.hashCode(this.familyName) + -1295902369;
	    retValue ^= this.weight == null ? -2116056120 : StringImpl.hashCode(this.weight) + -2116056120;
	    retValue ^= this.fontBBox.GetHashCode() + -1134327736;
	    retValue ^= this.version == null ? -2052063864 : StringImpl.hashCode(this.version) + -2052063864;
	    retValue ^= this.notice == null ? 1930813480 : StringImpl.hashCode(this.notice) + 1930813480;
	    retValue ^= this.encodingScheme == null ? 2032975400 : StringImpl.hashCode(this.encodingScheme) + 2032975400;
	    retValue ^= this.mappingScheme == null ? 442467523 : this.mappingScheme.GetHashCode() + 442467523;
	    retValue ^= this.escChar == null ? 425766683 : this.escChar.GetHashCode() + 425766683;
	    retValue ^= this.characterSet == null ? 123754953 : StringImpl.hashCode(this.characterSet) + 123754953;
	    retValue ^= this.characters == null ? -849032262 : this.characters.GetHashCode() + -849032262;
	    retValue ^= this.isBaseFont == null ? -314671270 : this.isBaseFont.GetHashCode() + -314671270;
	    retValue ^= this.vVector == null ? 1800994313 : this.vVector.GetHashCode() + 1800994313;
	    retValue ^= this.isFixedV == null ? -2099499396 : this.isFixedV.GetHashCode() + -2099499396;
	    // The flag maps to one of two fixed constants, so true and false make different
	    // contributions.
	    retValue ^= this.isCIDFont ? 7416403 : -7416404;
	    retValue ^= this.capHeight == null ? -2052731831 : this.capHeight.GetHashCode() + -2052731831;
	    retValue ^= this.xHeight == null ? -1119607697 : this.xHeight.GetHashCode() + -1119607697;
	    retValue ^= this.ascender == null ? 1964139591 : this.ascender.GetHashCode() + 1964139591;
	    retValue ^= this.descender == null ? -2043235449 : this.descender.GetHashCode() + -2043235449;
	    retValue ^= this.underlinePosition == null ? -126419771 : this.underlinePosition.GetHashCode() + -126419771;
	    retValue ^= this.underlineThickness == null ? 1956251480 : this.underlineThickness.GetHashCode() + 1956251480;
	    retValue ^= this.italicAngle == null ? 86127923 : this.italicAngle.GetHashCode() + 86127923;
	    retValue ^= this.charWidth == null ? -1976122176 : this.charWidth.GetHashCode() + -1976122176;
	    retValue ^= this.isFixedPitch == null ? 1137016390 : this.isFixedPitch.GetHashCode() + 1137016390;
	    retValue ^= this.stdHW == null ? -1595533534 : this.stdHW.GetHashCode() + -1595533534;
	    retValue ^= this.stdVW == null ? -1595533100 : this.stdVW.GetHashCode() + -1595533100;
	    // Counts are added to their constants directly. For example, nCharMetrics 0 contributes
	    // -305054577 and nCharMetrics 1 contributes -305054576 before the XOR.
	    retValue ^= this.nCharMetrics + -305054577;
	    retValue ^= this.charMetrics.GetHashCode() + -1062764227;
	    retValue ^= this.nKernPairs + 896234981;
	    retValue ^= this.kernPairs.GetHashCode() + 1892093459;
	    // If the folded result is exactly 0, it is replaced by TYPE_HASH (64712). The cache is
	    // then filled and the next call returns 64712 without recomputing.
	    this.hash = retValue == 0 ? TYPE_HASH : retValue;
	    // Returns what was just cached, so the first call and later calls give the same number.
	    retValue = this.hash;
	}

	return retValue;
    }

    /// <summary>
    ///     Return copy of [this].
    /// </summary>
    public virtual new object? MemberwiseClone()
    {
	ObjectImpl.clone(this);

	// base.MemberwiseClone is System.Object's shallow copy. The new object gets the same field
	// values, so it shares fontBBox, charMetrics, kernPairs and the other references with this,
	// and it also takes over the cached hash.
	var retValue =
	     base.MemberwiseClone();

	return retValue;
    }
}

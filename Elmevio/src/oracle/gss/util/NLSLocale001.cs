/*
 * Builds the lookup tables that translate NLS language, territory, locale and character-set names
 * to and from their Java and IANA counterparts. Each create method allocates a new
 * java.util.Hashtable, fills it with a fixed series of put calls and returns it. No field is read
 * or written, so the methods share no state and can be called in any order or more than once, and
 * each call yields an independent table. Paired tables run in opposite directions but are not
 * exact inverses: where several names map to one value, the reverse table keeps a single preferred
 * answer, so a round trip can change a name.
 */
using java.util;
using oracle.gss.util;
using com.ms.vjsharp.cor;
namespace oracle.gss.util{
/// <summary>
/// Supplies the mapping tables used by NLSLocale to convert
/// NLS_LANG parts (language, territory and character set) to Java
/// languages, territories, locales and charsets, and to convert
/// NLS and Java charsets to IANA charsets and vice versa.
/// </summary>
[JavaFlags(0)]
public class NLSLocale001 : NLSLocale
{
	/// <summary>
	/// Constructor NLSLocale001()
	/// </summary>
	[JavaFlags(0)]
	public NLSLocale001()
	{
	}

	/// <summary>
	/// createNLSLang2JavaLang()
	/// creates the hashtable for NLS language to Java language mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createNLSLang2JavaLang()
	{
		// Capacity 57 with load factor 1 matches the 57 put calls below, so the table is filled
		// without a rehash. Keys are upper-case NLS language names, some containing spaces. Values
		// are lower-case two-letter Java language codes. String keys are compared
		// case-sensitively, so "american" finds nothing and only "AMERICAN" yields "en".
		Hashtable list = new Hashtable(57, 1f);
		list.put("AMERICAN", "en");
		list.put("ARABIC", "ar");
		list.put("ASSAMESE", "as");
		// BANGLA and BENGALI both give "bn". Several NLS names collapse onto one code in this way
		// (BRAZILIAN PORTUGUESE and PORTUGUESE both give "pt"), which is why
		// createJavaLang2NLSLang can return only one of them per code.
		list.put("BANGLA", "bn");
		list.put("BENGALI", "bn");
		// Only the language survives here, and the Brazilian part is dropped. The country comes
		// from the combined key in createNLSLocale2JavaLocale, where "BRAZILIAN PORTUGUESE_BRAZIL"
		// gives pt_BR.
		list.put("BRAZILIAN PORTUGUESE", "pt");
		list.put("BULGARIAN", "bg");
		list.put("CANADIAN FRENCH", "fr");
		list.put("CATALAN", "ca");
		list.put("CROATIAN", "hr");
		list.put("CZECH", "cs");
		list.put("DANISH", "da");
		list.put("DUTCH", "nl");
		// EGYPTIAN is given the same code as ARABIC. In the reverse direction,
		// createJavaLocale2NLSLocale sends ar_EG to "EGYPTIAN_EGYPT" rather than to
		// "ARABIC_EGYPT".
		list.put("EGYPTIAN", "ar");
		list.put("ENGLISH", "en");
		list.put("ESTONIAN", "et");
		list.put("FINNISH", "fi");
		list.put("FRENCH", "fr");
		list.put("GERMAN", "de");
		list.put("GERMAN DIN", "de");
		list.put("GREEK", "el");
		list.put("GUJARATI", "gu");
		// The modern code "he" is returned here. The Java-to-NLS tables accept both "he" and "iw"
		// as input and send either one to HEBREW.
		list.put("HEBREW", "he");
		list.put("HINDI", "hi");
		list.put("HUNGARIAN", "hu");
		list.put("ICELANDIC", "is");
		// The modern code "id" is returned here. The reverse tables list both "id" and "in" for
		// INDONESIAN.
		list.put("INDONESIAN", "id");
		list.put("ITALIAN", "it");
		list.put("JAPANESE", "ja");
		list.put("KANNADA", "kn");
		list.put("KOREAN", "ko");
		// LATIN AMERICAN SPANISH, MEXICAN SPANISH and SPANISH all give "es". Only the territory,
		// through the combined locale key, tells the variants apart, for example "MEXICAN
		// SPANISH_MEXICO" gives es_MX.
		list.put("LATIN AMERICAN SPANISH", "es");
		list.put("LATVIAN", "lv");
		list.put("LITHUANIAN", "lt");
		list.put("MALAY", "ms");
		list.put("MALAYALAM", "ml");
		list.put("MARATHI", "mr");
		list.put("MEXICAN SPANISH", "es");
		list.put("NORWEGIAN", "no");
		list.put("ORIYA", "or");
		list.put("POLISH", "pl");
		list.put("PORTUGUESE", "pt");
		list.put("PUNJABI", "pa");
		list.put("ROMANIAN", "ro");
		list.put("RUSSIAN", "ru");
		// SIMPLIFIED CHINESE and TRADITIONAL CHINESE both give "zh" because a bare language code
		// cannot carry the script. The distinction survives only through a territory, for example
		// "TRADITIONAL CHINESE_TAIWAN" gives zh_TW in createNLSLocale2JavaLocale.
		list.put("SIMPLIFIED CHINESE", "zh");
		list.put("SLOVAK", "sk");
		list.put("SLOVENIAN", "sl");
		list.put("SPANISH", "es");
		list.put("SWEDISH", "sv");
		list.put("TAMIL", "ta");
		list.put("TELUGU", "te");
		list.put("THAI", "th");
		list.put("TRADITIONAL CHINESE", "zh");
		list.put("TURKISH", "tr");
		list.put("UKRAINIAN", "uk");
		list.put("VIETNAMESE", "vi");
		// Each call returns a newly built table that is not kept here, so changes a caller makes
		// to it affect no other call. A name that is not listed gives null from Hashtable.get, and
		// a null key makes Hashtable.get throw.
		return list;
	}

	/// <summary>
	/// createNLSTerr2JavaTerr()
	/// creates the hashtable for NLS territory to Java territory mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createNLSTerr2JavaTerr()
	{
		// Capacity 89 equals the 89 put calls below. Keys are upper-case NLS territory names, and
		// multi-word names keep their spaces ("SAUDI ARABIA", "THE NETHERLANDS"). Values are
		// upper-case two-letter country codes of the kind Java Locale takes as its country.
		Hashtable list = new Hashtable(89, 1f);
		list.put("ALGERIA", "DZ");
		list.put("AMERICA", "US");
		list.put("AUSTRALIA", "AU");
		list.put("AUSTRIA", "AT");
		list.put("BAHRAIN", "BH");
		list.put("BANGLADESH", "BD");
		list.put("BELGIUM", "BE");
		list.put("BRAZIL", "BR");
		list.put("BULGARIA", "BG");
		list.put("CANADA", "CA");
		// CATALONIA shares "ES" with SPAIN. Because createJavaTerr2NLSTerr has only one entry for
		// "ES", a trip from CATALONIA to "ES" and back ends at SPAIN.
		list.put("CATALONIA", "ES");
		list.put("CHILE", "CL");
		list.put("CHINA", "CN");
		// The territory name CIS maps to "RU", and createJavaTerr2NLSTerr maps "RU" back to CIS,
		// so this pair survives a round trip.
		list.put("CIS", "RU");
		list.put("COLOMBIA", "CO");
		list.put("COSTA RICA", "CR");
		list.put("CROATIA", "HR");
		list.put("CYPRUS", "CY");
		list.put("CZECH REPUBLIC", "CZ");
		// CZECHOSLOVAKIA and CZECH REPUBLIC both give "CZ". Going back, "CZ" yields CZECH REPUBLIC
		// only.
		list.put("CZECHOSLOVAKIA", "CZ");
		list.put("DENMARK", "DK");
		list.put("DJIBOUTI", "DJ");
		list.put("EGYPT", "EG");
		list.put("EL SALVADOR", "SV");
		list.put("ESTONIA", "EE");
		list.put("FINLAND", "FI");
		list.put("FRANCE", "FR");
		list.put("GERMANY", "DE");
		list.put("GREECE", "GR");
		list.put("GUATEMALA", "GT");
		list.put("HONG KONG", "HK");
		list.put("HUNGARY", "HU");
		list.put("ICELAND", "IS");
		list.put("INDIA", "IN");
		list.put("INDONESIA", "ID");
		list.put("IRAQ", "IQ");
		list.put("IRELAND", "IE");
		list.put("ISRAEL", "IL");
		list.put("ITALY", "IT");
		list.put("JAPAN", "JP");
		list.put("JORDAN", "JO");
		list.put("KAZAKHSTAN", "KZ");
		list.put("KOREA", "KR");
		list.put("KUWAIT", "KW");
		list.put("LATVIA", "LV");
		list.put("LEBANON", "LB");
		list.put("LIBYA", "LY");
		list.put("LITHUANIA", "LT");
		list.put("LUXEMBOURG", "LU");
		list.put("MACEDONIA", "MK");
		list.put("MALAYSIA", "MY");
		list.put("MAURITANIA", "MR");
		list.put("MEXICO", "MX");
		list.put("MOROCCO", "MA");
		list.put("NEW ZEALAND", "NZ");
		list.put("NICARAGUA", "NI");
		list.put("NORWAY", "NO");
		list.put("OMAN", "OM");
		list.put("PANAMA", "PA");
		list.put("PERU", "PE");
		list.put("POLAND", "PL");
		list.put("PORTUGAL", "PT");
		list.put("PUERTO RICO", "PR");
		list.put("QATAR", "QA");
		list.put("ROMANIA", "RO");
		list.put("SAUDI ARABIA", "SA");
		list.put("SINGAPORE", "SG");
		list.put("SLOVAKIA", "SK");
		list.put("SLOVENIA", "SI");
		list.put("SOMALIA", "SO");
		list.put("SOUTH AFRICA", "ZA");
		list.put("SPAIN", "ES");
		list.put("SUDAN", "SD");
		list.put("SWEDEN", "SE");
		list.put("SWITZERLAND", "CH");
		list.put("SYRIA", "SY");
		list.put("TAIWAN", "TW");
		list.put("THAILAND", "TH");
		list.put("THE NETHERLANDS", "NL");
		list.put("TUNISIA", "TN");
		list.put("TURKEY", "TR");
		list.put("UKRAINE", "UA");
		list.put("UNITED ARAB EMIRATES", "AE");
		list.put("UNITED KINGDOM", "GB");
		list.put("UZBEKISTAN", "UZ");
		list.put("VENEZUELA", "VE");
		list.put("VIETNAM", "VN");
		list.put("YEMEN", "YE");
		// The value is passed on as a plain string. A Java Locale built from it keeps "YU" as its
		// country without any checking shown here.
		list.put("YUGOSLAVIA", "YU");
		return list;
	}

	/// <summary>
	/// createNLSLocale2JavaLocale()
	/// creates the hashtable for the combination of nls_lang & nls_territory to java locale.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createNLSLocale2JavaLocale()
	{
		// Capacity 125 equals the 125 put calls below. Each key joins an NLS language and an NLS
		// territory with one underscore. None of the names in these tables contains an underscore,
		// so the first underscore always separates the two parts, even when either part has
		// spaces. A new Locale is built for every entry, for example "GERMAN_AUSTRIA" holds
		// Locale("de", "AT").
		Hashtable list = new Hashtable(125, 1f);
		// "AMERICAN_AMERICA" and "ENGLISH_AMERICA" both give en_US. createJavaLocale2NLSLocale
		// sends en_US back to "AMERICAN_AMERICA", so the ENGLISH spelling does not survive a round
		// trip.
		list.put("AMERICAN_AMERICA", new Locale("en", "US"));
		list.put("ARABIC_ALGERIA", new Locale("ar", "DZ"));
		list.put("ARABIC_BAHRAIN", new Locale("ar", "BH"));
		list.put("ARABIC_DJIBOUTI", new Locale("ar", "DJ"));
		list.put("ARABIC_EGYPT", new Locale("ar", "EG"));
		list.put("ARABIC_IRAQ", new Locale("ar", "IQ"));
		list.put("ARABIC_JORDAN", new Locale("ar", "JO"));
		list.put("ARABIC_KUWAIT", new Locale("ar", "KW"));
		list.put("ARABIC_LEBANON", new Locale("ar", "LB"));
		list.put("ARABIC_LIBYA", new Locale("ar", "LY"));
		list.put("ARABIC_MOROCCO", new Locale("ar", "MA"));
		list.put("ARABIC_OMAN", new Locale("ar", "OM"));
		list.put("ARABIC_QATAR", new Locale("ar", "QA"));
		// The territory part keeps its internal space. A lookup must use "ARABIC_SAUDI ARABIA"
		// exactly, because a space or underscore anywhere else would not match.
		list.put("ARABIC_SAUDI ARABIA", new Locale("ar", "SA"));
		list.put("ARABIC_SOMALIA", new Locale("ar", "SO"));
		list.put("ARABIC_SUDAN", new Locale("ar", "SD"));
		list.put("ARABIC_SYRIA", new Locale("ar", "SY"));
		list.put("ARABIC_TUNISIA", new Locale("ar", "TN"));
		list.put("ARABIC_UNITED ARAB EMIRATES", new Locale("ar", "AE"));
		list.put("ARABIC_YEMEN", new Locale("ar", "YE"));
		list.put("ASSAMESE_INDIA", new Locale("as", "IN"));
		list.put("BANGLA_BANGLADESH", new Locale("bn", "BD"));
		list.put("BANGLA_INDIA", new Locale("bn", "IN"));
		list.put("BENGALI_BANGLADESH", new Locale("bn", "BD"));
		list.put("BRAZILIAN PORTUGUESE_BRAZIL", new Locale("pt", "BR"));
		list.put("BULGARIAN_BULGARIA", new Locale("bg", "BG"));
		list.put("CANADIAN FRENCH_CANADA", new Locale("fr", "CA"));
		// "CATALAN_CATALONIA" and "CATALAN_SPAIN" both build ca_ES. The reverse table sends ca_ES
		// to "CATALAN_CATALONIA".
		list.put("CATALAN_CATALONIA", new Locale("ca", "ES"));
		list.put("CATALAN_SPAIN", new Locale("ca", "ES"));
		list.put("CROATIAN_CROATIA", new Locale("hr", "HR"));
		list.put("CZECH_CZECH REPUBLIC", new Locale("cs", "CZ"));
		list.put("DANISH_DENMARK", new Locale("da", "DK"));
		list.put("DUTCH_BELGIUM", new Locale("nl", "BE"));
		list.put("DUTCH_THE NETHERLANDS", new Locale("nl", "NL"));
		// "EGYPTIAN_EGYPT" and "ARABIC_EGYPT" (above) are two keys with an equal Locale, ar_EG.
		// Traced back through createJavaLocale2NLSLocale, ar_EG becomes "EGYPTIAN_EGYPT".
		list.put("EGYPTIAN_EGYPT", new Locale("ar", "EG"));
		list.put("ENGLISH_AMERICA", new Locale("en", "US"));
		list.put("ENGLISH_AUSTRALIA", new Locale("en", "AU"));
		list.put("ENGLISH_CANADA", new Locale("en", "CA"));
		list.put("ENGLISH_HONG KONG", new Locale("en", "HK"));
		list.put("ENGLISH_INDIA", new Locale("en", "IN"));
		list.put("ENGLISH_IRELAND", new Locale("en", "IE"));
		list.put("ENGLISH_NEW ZEALAND", new Locale("en", "NZ"));
		list.put("ENGLISH_SINGAPORE", new Locale("en", "SG"));
		list.put("ENGLISH_SOUTH AFRICA", new Locale("en", "ZA"));
		list.put("ENGLISH_UNITED KINGDOM", new Locale("en", "GB"));
		list.put("ESTONIAN_ESTONIA", new Locale("et", "EE"));
		list.put("FINNISH_FINLAND", new Locale("fi", "FI"));
		list.put("FRENCH_BELGIUM", new Locale("fr", "BE"));
		// "FRENCH_CANADA" and "CANADIAN FRENCH_CANADA" both yield fr_CA. The reverse table chooses
		// "CANADIAN FRENCH_CANADA".
		list.put("FRENCH_CANADA", new Locale("fr", "CA"));
		list.put("FRENCH_DJIBOUTI", new Locale("fr", "DJ"));
		list.put("FRENCH_FRANCE", new Locale("fr", "FR"));
		list.put("FRENCH_LUXEMBOURG", new Locale("fr", "LU"));
		list.put("FRENCH_MAURITANIA", new Locale("fr", "MR"));
		list.put("FRENCH_SWITZERLAND", new Locale("fr", "CH"));
		list.put("GERMAN_AUSTRIA", new Locale("de", "AT"));
		list.put("GERMAN_BELGIUM", new Locale("de", "BE"));
		list.put("GERMAN_GERMANY", new Locale("de", "DE"));
		list.put("GERMAN_LUXEMBOURG", new Locale("de", "LU"));
		list.put("GERMAN_SWITZERLAND", new Locale("de", "CH"));
		list.put("GREEK_CYPRUS", new Locale("el", "CY"));
		list.put("GREEK_GREECE", new Locale("el", "GR"));
		list.put("GUJARATI_INDIA", new Locale("gu", "IN"));
		list.put("HEBREW_ISRAEL", new Locale("he", "IL"));
		list.put("HINDI_INDIA", new Locale("hi", "IN"));
		list.put("HUNGARIAN_HUNGARY", new Locale("hu", "HU"));
		list.put("ICELANDIC_ICELAND", new Locale("is", "IS"));
		list.put("INDONESIAN_INDONESIA", new Locale("id", "ID"));
		list.put("ITALIAN_ITALY", new Locale("it", "IT"));
		list.put("ITALIAN_SWITZERLAND", new Locale("it", "CH"));
		list.put("JAPANESE_JAPAN", new Locale("ja", "JP"));
		list.put("KANNADA_INDIA", new Locale("kn", "IN"));
		list.put("KOREAN_KOREA", new Locale("ko", "KR"));
		// Each LATIN AMERICAN SPANISH_<territory> key has a SPANISH_<territory> twin further down
		// that builds an equal Locale. For es_CL the reverse table returns the LATIN AMERICAN
		// SPANISH form, while es_ES and es_MX go to "SPANISH_SPAIN" and "MEXICAN SPANISH_MEXICO".
		list.put("LATIN AMERICAN SPANISH_CHILE", new Locale("es", "CL"));
		list.put("LATIN AMERICAN SPANISH_COLOMBIA", new Locale("es", "CO"));
		list.put("LATIN AMERICAN SPANISH_COSTA RICA", new Locale("es", "CR"));
		list.put("LATIN AMERICAN SPANISH_EL SALVADOR", new Locale("es", "SV"));
		list.put("LATIN AMERICAN SPANISH_GUATEMALA", new Locale("es", "GT"));
		list.put("LATIN AMERICAN SPANISH_MEXICO", new Locale("es", "MX"));
		list.put("LATIN AMERICAN SPANISH_NICARAGUA", new Locale("es", "NI"));
		list.put("LATIN AMERICAN SPANISH_PANAMA", new Locale("es", "PA"));
		list.put("LATIN AMERICAN SPANISH_PERU", new Locale("es", "PE"));
		list.put("LATIN AMERICAN SPANISH_PUERTO RICO", new Locale("es", "PR"));
		list.put("LATIN AMERICAN SPANISH_VENEZUELA", new Locale("es", "VE"));
		list.put("LATVIAN_LATVIA", new Locale("lv", "LV"));
		list.put("LITHUANIAN_LITHUANIA", new Locale("lt", "LT"));
		list.put("MALAY_MALAYSIA", new Locale("ms", "MY"));
		list.put("MALAY_SINGAPORE", new Locale("ms", "SG"));
		list.put("MALAYALAM_INDIA", new Locale("ml", "IN"));
		list.put("MARATHI_INDIA", new Locale("mr", "IN"));
		list.put("MEXICAN SPANISH_MEXICO", new Locale("es", "MX"));
		list.put("NORWEGIAN_NORWAY", new Locale("no", "NO"));
		list.put("ORIYA_INDIA", new Locale("or", "IN"));
		list.put("POLISH_POLAND", new Locale("pl", "PL"));
		list.put("PORTUGUESE_BRAZIL", new Locale("pt", "BR"));
		list.put("PORTUGUESE_PORTUGAL", new Locale("pt", "PT"));
		list.put("PUNJABI_INDIA", new Locale("pa", "IN"));
		list.put("ROMANIAN_ROMANIA", new Locale("ro", "RO"));
		// RUSSIAN uses the territory name CIS, and the Java country becomes "RU" as in
		// createNLSTerr2JavaTerr.
		list.put("RUSSIAN_CIS", new Locale("ru", "RU"));
		// Two territories for one language (CHINA, SINGAPORE) give two Locales that differ only in
		// country. The script is not encoded, so zh_SG here is read as simplified through its key
		// name alone.
		list.put("SIMPLIFIED CHINESE_CHINA", new Locale("zh", "CN"));
		list.put("SIMPLIFIED CHINESE_SINGAPORE", new Locale("zh", "SG"));
		list.put("SLOVAK_SLOVAKIA", new Locale("sk", "SK"));
		list.put("SLOVENIAN_SLOVENIA", new Locale("sl", "SI"));
		list.put("SPANISH_CHILE", new Locale("es", "CL"));
		list.put("SPANISH_COLOMBIA", new Locale("es", "CO"));
		list.put("SPANISH_COSTA RICA", new Locale("es", "CR"));
		list.put("SPANISH_EL SALVADOR", new Locale("es", "SV"));
		list.put("SPANISH_GUATEMALA", new Locale("es", "GT"));
		list.put("SPANISH_MEXICO", new Locale("es", "MX"));
		list.put("SPANISH_NICARAGUA", new Locale("es", "NI"));
		list.put("SPANISH_PANAMA", new Locale("es", "PA"));
		list.put("SPANISH_PERU", new Locale("es", "PE"));
		list.put("SPANISH_PUERTO RICO", new Locale("es", "PR"));
		list.put("SPANISH_SPAIN", new Locale("es", "ES"));
		list.put("SPANISH_VENEZUELA", new Locale("es", "VE"));
		list.put("SWEDISH_FINLAND", new Locale("sv", "FI"));
		list.put("SWEDISH_SWEDEN", new Locale("sv", "SE"));
		list.put("TAMIL_INDIA", new Locale("ta", "IN"));
		list.put("TAMIL_SINGAPORE", new Locale("ta", "SG"));
		list.put("TELUGU_INDIA", new Locale("te", "IN"));
		list.put("THAI_THAILAND", new Locale("th", "TH"));
		list.put("TRADITIONAL CHINESE_HONG KONG", new Locale("zh", "HK"));
		list.put("TRADITIONAL CHINESE_TAIWAN", new Locale("zh", "TW"));
		list.put("TURKISH_TURKEY", new Locale("tr", "TR"));
		list.put("UKRAINIAN_UKRAINE", new Locale("uk", "UA"));
		list.put("VIETNAMESE_VIETNAM", new Locale("vi", "VN"));
		// The returned map holds Locale values, not strings, so callers get ready-made Locale
		// objects and need not split the language and country codes themselves.
		return list;
	}

	/// <summary>
	/// createNLSCharset2JavaCharset()
	/// creates the hashtable for NLS Character sets codes to Java character encodings
	/// mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createNLSCharset2JavaCharset()
	{
		// Values are Java encoding names in their older spellings ("8859_1", "Cp1252", "UTF8",
		// "SJIS"). There are 112 put calls but 111 distinct keys, since WE8EBCDIC1047 is put
		// twice. Starting at capacity 88 with load factor 1, the table rehashes as it grows past
		// that size. Many NLS names share one encoding; suffix variants such as S, C, R, X, TILDE
		// and YEN map to the same value as their base name.
		Hashtable list = new Hashtable(88, 1f);
		// AL24UTFFSS, UTF8 and AL32UTF8 (below) all give "UTF8". createJavaCharset2NLSCharset
		// returns only "AL32UTF8" for "UTF8", so the other two names change on a round trip.
		list.put("AL24UTFFSS", "UTF8");
		list.put("AR8ARABICMAC", "MacArabic");
		list.put("AR8ARABICMACS", "MacArabic");
		list.put("AR8ISO8859P6", "8859_6");
		list.put("AR8MSAWIN", "Cp1256");
		list.put("AR8MSWIN1256", "Cp1256");
		list.put("BLT8EBCDIC1112", "Cp1112");
		list.put("BLT8EBCDIC1112S", "Cp1112");
		list.put("BLT8MSWIN1257", "Cp1257");
		list.put("BLT8PC775", "Cp775");
		list.put("CDN8PC863", "Cp863");
		list.put("CL8EBCDIC1025", "Cp1025");
		list.put("CL8EBCDIC1025R", "Cp1025");
		list.put("CL8EBCDIC1025C", "Cp1025");
		list.put("CL8EBCDIC1025S", "Cp1025");
		list.put("CL8EBCDIC1025X", "Cp1025");
		list.put("CL8ISO8859P5", "8859_5");
		list.put("CL8KOI8R", "KOI8_R");
		list.put("CL8MACCYRILLIC", "MacCyrillic");
		list.put("CL8MACCYRILLICS", "MacCyrillic");
		list.put("CL8MSWIN1251", "Cp1251");
		list.put("D8EBCDIC273", "Cp273");
		list.put("DK8EBCDIC277", "Cp277");
		list.put("EE8EBCDIC870", "Cp870");
		list.put("EE8EBCDIC870C", "Cp870");
		list.put("EE8EBCDIC870S", "Cp870");
		list.put("EE8ISO8859P2", "8859_2");
		list.put("EE8MACCE", "MacCentralEurope");
		list.put("EE8MACCES", "MacCentralEurope");
		list.put("EE8MACCROATIAN", "MacCroatian");
		list.put("EE8MACCROATIANS", "MacCroatian");
		list.put("EE8MSWIN1250", "Cp1250");
		list.put("EE8PC852", "Cp852");
		list.put("EL8EBCDIC875", "Cp875");
		list.put("EL8EBCDIC875S", "Cp875");
		list.put("EL8EBCDIC875R", "Cp875");
		list.put("EL8ISO8859P7", "8859_7");
		list.put("EL8MACGREEK", "MacGreek");
		list.put("EL8MACGREEKS", "MacGreek");
		list.put("EL8MSWIN1253", "Cp1253");
		list.put("EL8PC737", "Cp737");
		list.put("EL8PC869", "Cp869");
		list.put("F8EBCDIC297", "Cp297");
		list.put("I8EBCDIC280", "Cp280");
		list.put("IS8MACICELANDIC", "MacIceland");
		list.put("IS8MACICELANDICS", "MacIceland");
		list.put("IS8PC861", "Cp861");
		list.put("IW8ISO8859P8", "8859_8");
		list.put("IW8EBCDIC424", "Cp424");
		list.put("IW8EBCDIC424S", "Cp424");
		list.put("IW8MACHEBREW", "MacHebrew");
		list.put("IW8MACHEBREWS", "MacHebrew");
		list.put("IW8MSWIN1255", "Cp1255");
		list.put("JA16EBCDIC930", "Cp930");
		// JA16EUC and its TILDE and YEN variants all give "EUCJIS". Only JA16EUC is listed as the
		// answer for "EUCJIS" in the reverse table.
		list.put("JA16EUC", "EUCJIS");
		list.put("JA16EUCTILDE", "EUCJIS");
		list.put("JA16EUCYEN", "EUCJIS");
		list.put("JA16MACSJIS", "SJIS");
		list.put("JA16SJIS", "SJIS");
		list.put("JA16SJISTILDE", "SJIS");
		list.put("JA16SJISYEN", "SJIS");
		// JA16VMS gives "JIS0208", a value that has no key in createJavaCharset2NLSCharset, so
		// that direction has no way back for it.
		list.put("JA16VMS", "JIS0208");
		list.put("KO16KSC5601", "KSC5601");
		list.put("LT8MSWIN921", "Cp921");
		list.put("N8PC865", "Cp865");
		list.put("NEE8ISO8859P4", "8859_4");
		list.put("RU8PC855", "Cp855");
		list.put("RU8PC866", "Cp866");
		list.put("S8EBCDIC278", "Cp278");
		list.put("SE8ISO8859P3", "8859_3");
		list.put("TH8MACTHAI", "MacThai");
		list.put("TH8MACTHAIS", "MacThai");
		list.put("TH8TISASCII", "TIS620");
		list.put("TR8EBCDIC1026", "Cp1026");
		list.put("TR8EBCDIC1026S", "Cp1026");
		list.put("TR8MACTURKISH", "MacTurkish");
		list.put("TR8MACTURKISHS", "MacTurkish");
		list.put("TR8MSWIN1254", "Cp1254");
		list.put("TR8PC857", "Cp857");
		// US7ASCII is given "8859_1", the same encoding as WE8ISO8859P1. Traced through
		// createJavaCharset2NLSCharset, "8859_1" returns WE8ISO8859P1, so US7ASCII comes back as
		// WE8ISO8859P1.
		list.put("US7ASCII", "8859_1");
		list.put("US8PC437", "Cp437");
		list.put("UTF8", "UTF8");
		list.put("AL32UTF8", "UTF8");
		list.put("VN8MSWIN1258", "Cp1258");
		list.put("WE8EBCDIC1047", "Cp1047");
		list.put("WE8EBCDIC284", "Cp284");
		list.put("WE8EBCDIC285", "Cp285");
		list.put("WE8EBCDIC37", "Cp037");
		list.put("WE8EBCDIC37C", "Cp037");
		list.put("WE8EBCDIC500", "Cp500");
		list.put("WE8EBCDIC500C", "Cp500");
		list.put("WE8EBCDIC871", "Cp871");
		list.put("WE8ISO8859P1", "8859_1");
		list.put("WE8ISO8859P9", "8859_9");
		list.put("WE8MACROMAN8", "MacRoman");
		list.put("WE8MACROMAN8S", "MacRoman");
		list.put("WE8MSWIN1252", "Cp1252");
		list.put("WE8PC850", "Cp850");
		list.put("WE8PC860", "Cp860");
		list.put("ZHS16CGB231280", "GB2312");
		list.put("ZHS16GBK", "GBK");
		list.put("ZHS16MACCGB231280", "GB2312");
		list.put("ZHT16BIG5", "Big5");
		list.put("ZHT32EUC", "EUC_TW");
		// Unlike most keys, the ISO 2022 names keep a hyphen ("ISO2022-CN"), and the Java value
		// drops it ("ISO2022CN"). Lookups must match each spelling exactly.
		list.put("ISO2022-CN", "ISO2022CN");
		list.put("ISO2022-JP", "ISO2022JP");
		list.put("ISO2022-KR", "ISO2022KR");
		list.put("ZHT16MSWIN950", "Cp950");
		// WE8EBCDIC1047 was already put above with the same value. Hashtable.put replaces the
		// value of an existing key, so this call leaves the content unchanged and does not add a
		// second entry.
		list.put("WE8EBCDIC1047", "Cp1047");
		// The UTF-16 names use hyphenated Java names ("UTF-16BE", "UTF-16LE") that differ from the
		// older "UTF8" style. Big and little endian stay separate in both directions.
		list.put("AL16UTF16", "UTF-16BE");
		list.put("AL16UTF16LE", "UTF-16LE");
		list.put("ZHS32GB18030", "GB18030");
		return list;
	}

	/// <summary>
	/// createJavaCharset2NLSCharset()
	/// creates the hashtable for Java character encodings to NLS Character sets
	/// mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaCharset2NLSCharset()
	{
		// The Java names as keys use the same mixed-case spellings as the values of
		// createNLSCharset2JavaCharset, so many of its results can be looked up here directly.
		// There are 77 put calls with 76 distinct keys, because "Cp1047" is put twice. Starting at
		// capacity 67, the table rehashes while it is filled. For each encoding one NLS name is
		// kept; "SJIS" gives JA16SJIS even though four NLS names map to "SJIS".
		Hashtable list = new Hashtable(67, 1f);
		// "8859_1" gives WE8ISO8859P1 even though US7ASCII also maps to "8859_1" in the other
		// direction.
		list.put("8859_1", "WE8ISO8859P1");
		list.put("8859_2", "EE8ISO8859P2");
		list.put("8859_3", "SE8ISO8859P3");
		list.put("8859_4", "NEE8ISO8859P4");
		list.put("8859_5", "CL8ISO8859P5");
		list.put("8859_6", "AR8ISO8859P6");
		list.put("8859_7", "EL8ISO8859P7");
		list.put("8859_8", "IW8ISO8859P8");
		list.put("8859_9", "WE8ISO8859P9");
		list.put("Big5", "ZHT16BIG5");
		list.put("Cp037", "WE8EBCDIC37");
		list.put("Cp1025", "CL8EBCDIC1025");
		list.put("Cp1026", "TR8EBCDIC1026");
		list.put("Cp1112", "BLT8EBCDIC1112");
		list.put("Cp1047", "WE8EBCDIC1047");
		list.put("Cp1250", "EE8MSWIN1250");
		list.put("Cp1251", "CL8MSWIN1251");
		list.put("Cp1252", "WE8MSWIN1252");
		list.put("Cp1253", "EL8MSWIN1253");
		list.put("Cp1254", "TR8MSWIN1254");
		list.put("Cp1255", "IW8MSWIN1255");
		list.put("Cp1256", "AR8MSWIN1256");
		list.put("Cp1257", "BLT8MSWIN1257");
		list.put("Cp1258", "VN8MSWIN1258");
		list.put("Cp273", "D8EBCDIC273");
		list.put("Cp277", "DK8EBCDIC277");
		list.put("Cp278", "S8EBCDIC278");
		list.put("Cp280", "I8EBCDIC280");
		list.put("Cp284", "WE8EBCDIC284");
		list.put("Cp285", "WE8EBCDIC285");
		list.put("Cp297", "F8EBCDIC297");
		list.put("Cp424", "IW8EBCDIC424");
		list.put("Cp437", "US8PC437");
		list.put("Cp500", "WE8EBCDIC500");
		list.put("Cp737", "EL8PC737");
		list.put("Cp775", "BLT8PC775");
		list.put("Cp850", "WE8PC850");
		list.put("Cp852", "EE8PC852");
		list.put("Cp855", "RU8PC855");
		list.put("Cp857", "TR8PC857");
		list.put("Cp860", "WE8PC860");
		list.put("Cp861", "IS8PC861");
		list.put("Cp863", "CDN8PC863");
		list.put("Cp865", "N8PC865");
		list.put("Cp866", "RU8PC866");
		list.put("Cp869", "EL8PC869");
		list.put("Cp870", "EE8EBCDIC870");
		list.put("Cp871", "WE8EBCDIC871");
		// "Cp874" gives TH8TISASCII. The forward table gives "TIS620", not "Cp874", for that NLS
		// name, so the two directions use different Java spellings for it.
		list.put("Cp874", "TH8TISASCII");
		list.put("Cp875", "EL8EBCDIC875");
		list.put("Cp921", "LT8MSWIN921");
		list.put("Cp930", "JA16EBCDIC930");
		list.put("EUCJIS", "JA16EUC");
		list.put("GB2312", "ZHS16CGB231280");
		list.put("GBK", "ZHS16GBK");
		list.put("KOI8_R", "CL8KOI8R");
		list.put("KSC5601", "KO16KSC5601");
		list.put("MacArabic", "AR8ARABICMAC");
		list.put("MacCentralEurope", "EE8MACCE");
		list.put("MacCroatian", "EE8MACCROATIAN");
		list.put("MacCyrillic", "CL8MACCYRILLIC");
		list.put("MacGreek", "EL8MACGREEK");
		list.put("MacHebrew", "IW8MACHEBREW");
		list.put("MacIceland", "IS8MACICELANDIC");
		list.put("MacRoman", "WE8MACROMAN8");
		list.put("MacThai", "TH8MACTHAI");
		list.put("MacTurkish", "TR8MACTURKISH");
		list.put("SJIS", "JA16SJIS");
		// One UTF-8 answer is chosen here. A trace from AL24UTFFSS to "UTF8" and back ends at
		// "AL32UTF8".
		list.put("UTF8", "AL32UTF8");
		list.put("Cp950", "ZHT16MSWIN950");
		// "Cp1047" repeats the entry above with the same value. put overwrites in place, so the
		// table still holds one "Cp1047" key.
		list.put("Cp1047", "WE8EBCDIC1047");
		list.put("ISO2022CN", "ISO2022-CN");
		list.put("ISO2022JP", "ISO2022-JP");
		list.put("ISO2022KR", "ISO2022-KR");
		list.put("UTF-16BE", "AL16UTF16");
		list.put("UTF-16LE", "AL16UTF16LE");
		list.put("GB18030", "ZHS32GB18030");
		return list;
	}

	/// <summary>
	/// Constructs the Hashtable for Converting NLS Charset to IANA Registered Charset.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createNLSCharset2IANACharset()
	{
		// Values are upper-case IANA-style charset names. There are 86 put calls against an
		// initial capacity of 76, so the table rehashes while it is filled. This table also lists
		// NLS names that have no key in createNLSCharset2JavaCharset, such as KO16MSWIN949,
		// WE8ISO8859P15, BLT8ISO8859P13, CEL8ISO8859P14 and TH8TISEBCDIC, so an IANA name can be
		// found for them even without a Java name.
		Hashtable list = new Hashtable(76, 1f);
		list.put("AL16UTF16", "UTF-16BE");
		list.put("AL16UTF16LE", "UTF-16LE");
		// AL24UTFFSS gets its own name "UNICODE-1-1-UTF-8", and createIANACharset2NLSCharset maps
		// that name back to AL24UTFFSS. UTF8 and AL32UTF8 both give "UTF-8", which goes back to
		// AL32UTF8 only.
		list.put("AL24UTFFSS", "UNICODE-1-1-UTF-8");
		list.put("AR8ISO8859P6", "ISO-8859-6");
		list.put("AR8MSAWIN", "WINDOWS-1256");
		list.put("AR8MSWIN1256", "WINDOWS-1256");
		list.put("BLT8MSWIN1257", "WINDOWS-1257");
		list.put("BLT8PC775", "CP775");
		list.put("BLT8EBCDIC1112", "CP1112");
		list.put("BLT8EBCDIC1112S", "CP1112");
		list.put("CDN8PC863", "CP863");
		list.put("CL8ISO8859P5", "ISO-8859-5");
		list.put("CL8KOI8R", "KOI8-R");
		list.put("CL8MSWIN1251", "WINDOWS-1251");
		list.put("CL8EBCDIC1025", "CP1025");
		list.put("CL8EBCDIC1025R", "CP1025");
		list.put("CL8EBCDIC1025C", "CP1025");
		list.put("CL8EBCDIC1025X", "CP1025");
		list.put("CL8EBCDIC1025S", "CP1025");
		list.put("D8EBCDIC273", "CP273");
		// Most EBCDIC and PC code pages get a "CP" name, but a few get "IBM" names (DK8EBCDIC277
		// gives "IBM277", EE8PC852 gives "IBM852"). The reverse table has keys for both spellings.
		list.put("DK8EBCDIC277", "IBM277");
		list.put("EE8EBCDIC870", "CP870");
		list.put("EE8EBCDIC870C", "CP870");
		list.put("EE8EBCDIC870S", "CP870");
		list.put("EL8EBCDIC875", "CP875");
		list.put("EL8EBCDIC875S", "CP875");
		list.put("EL8EBCDIC875R", "CP875");
		list.put("EE8ISO8859P2", "ISO-8859-2");
		list.put("EE8MSWIN1250", "WINDOWS-1250");
		list.put("EE8PC852", "IBM852");
		list.put("EL8ISO8859P7", "ISO-8859-7");
		list.put("EL8MSWIN1253", "WINDOWS-1253");
		list.put("EL8PC869", "CP869");
		list.put("F8EBCDIC297", "CP297");
		list.put("I8EBCDIC280", "CP280");
		list.put("IS8PC861", "CP861");
		list.put("ISO2022-CN", "ISO-2022-CN");
		list.put("ISO2022-JP", "ISO-2022-JP");
		list.put("ISO2022-KR", "ISO-2022-KR");
		list.put("IW8EBCDIC424", "CP424");
		list.put("IW8EBCDIC424S", "CP424");
		list.put("IW8ISO8859P8", "ISO-8859-8");
		list.put("IW8MSWIN1255", "WINDOWS-1255");
		list.put("JA16EUC", "EUC-JP");
		list.put("JA16EUCTILDE", "EUC-JP");
		list.put("JA16SJIS", "SHIFT_JIS");
		list.put("JA16SJISTILDE", "SHIFT_JIS");
		list.put("KO16KSC5601", "KS_C_5601-1987");
		list.put("KO16MSWIN949", "WINDOWS-949");
		list.put("N8PC865", "CP865");
		list.put("NEE8ISO8859P4", "ISO-8859-4");
		list.put("RU8PC855", "CP855");
		list.put("RU8PC866", "CP866");
		list.put("S8EBCDIC278", "CP278");
		list.put("SE8ISO8859P3", "ISO-8859-3");
		list.put("TH8TISASCII", "TIS-620");
		list.put("TR8EBCDIC1026", "CP1026");
		list.put("TR8EBCDIC1026S", "CP1026");
		list.put("TR8MSWIN1254", "WINDOWS-1254");
		list.put("TR8PC857", "CP857");
		list.put("TH8TISEBCDIC", "CP838");
		list.put("TH8TISEBCDICS", "CP838");
		list.put("US7ASCII", "US-ASCII");
		list.put("US8PC437", "CP437");
		list.put("UTF8", "UTF-8");
		list.put("AL32UTF8", "UTF-8");
		list.put("VN8MSWIN1258", "WINDOWS-1258");
		list.put("WE8EBCDIC284", "CP284");
		list.put("WE8EBCDIC285", "CP285");
		// WE8EBCDIC37 gives the generic name "EBCDIC", and createIANACharset2NLSCharset maps
		// "EBCDIC" back to WE8EBCDIC37.
		list.put("WE8EBCDIC37", "EBCDIC");
		list.put("WE8EBCDIC500", "CP500");
		list.put("WE8EBCDIC871", "CP871");
		list.put("WE8ISO8859P1", "ISO-8859-1");
		list.put("WE8ISO8859P9", "ISO-8859-9");
		list.put("WE8ISO8859P15", "ISO-8859-15");
		list.put("BLT8ISO8859P13", "ISO-8859-13");
		list.put("CEL8ISO8859P14", "ISO-8859-14");
		list.put("WE8MSWIN1252", "WINDOWS-1252");
		list.put("WE8PC850", "CP850");
		list.put("WE8PC860", "CP860");
		list.put("ZHS16CGB231280", "GB2312");
		// ZHS16GBK gives "WINDOWS-936", which the reverse table maps back to ZHS16GBK. The Java
		// side instead uses the name "GBK".
		list.put("ZHS16GBK", "WINDOWS-936");
		list.put("ZHS32GB18030", "GB18030");
		// ZHT16BIG5 and ZHT16MSWIN950 both give "BIG5". The reverse table maps "BIG5" to
		// ZHT16MSWIN950, so ZHT16BIG5 becomes ZHT16MSWIN950 on a round trip.
		list.put("ZHT16BIG5", "BIG5");
		list.put("ZHT16MSWIN950", "BIG5");
		list.put("ZHT32EUC", "EUC-TW");
		return list;
	}

	/// <summary>
	/// Constructs the Hashtable for Converting IANA Registered Charset to NLS Charset.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createIANACharset2NLSCharset()
	{
		// Keys are IANA names and their registered aliases, written in upper case. Because String
		// keys compare case-sensitively, "utf-8" misses and only "UTF-8" finds AL32UTF8. Each
		// charset has several aliases; ISO-8859-1, ISO_8859-1, ISO_8859-1:1987, ISO-IR-100,
		// LATIN1, L1, CP819, IBM819, ISO8859-1 and CSISOLATIN1 all give WE8ISO8859P1. With over
		// 300 put calls against an initial capacity of 76, the table rehashes several times while
		// it is filled.
		Hashtable list = new Hashtable(76, 1f);
		// Bare code-page numbers are accepted as names. "437" gives US8PC437, the same as "CP437",
		// "IBM437" and "CSPC8CODEPAGE437".
		list.put("437", "US8PC437");
		list.put("850", "WE8PC850");
		list.put("852", "EE8PC852");
		list.put("855", "RU8PC855");
		list.put("857", "TR8PC857");
		list.put("860", "WE8PC860");
		list.put("861", "IS8PC861");
		list.put("863", "CDN8PC863");
		list.put("865", "N8PC865");
		list.put("866", "RU8PC866");
		list.put("869", "EL8PC869");
		list.put("ANSI_X3.4-1986", "US7ASCII");
		list.put("ANSI_X3.4-1968", "US7ASCII");
		list.put("ARABIC", "AR8ISO8859P6");
		list.put("ASCII", "US7ASCII");
		list.put("ASMO-708", "AR8ISO8859P6");
		// "BIG5", "CSBIG5" and "X-X-BIG5" all give ZHT16MSWIN950 rather than ZHT16BIG5.
		list.put("BIG5", "ZHT16MSWIN950");
		list.put("CHINESE", "ZHS16CGB231280");
		list.put("CP-GR", "EL8PC869");
		list.put("CP-IS", "IS8PC861");
		list.put("CP037", "WE8EBCDIC37");
		list.put("CP1026", "TR8EBCDIC1026");
		list.put("CP273", "D8EBCDIC273");
		list.put("CP278", "S8EBCDIC278");
		list.put("CP280", "I8EBCDIC280");
		list.put("CP284", "WE8EBCDIC284");
		list.put("CP285", "WE8EBCDIC285");
		list.put("CP297", "F8EBCDIC297");
		list.put("CP367", "US7ASCII");
		// CP420 and its aliases give AR8EBCDIC420S, an NLS name that has no key in the NLS-to-Java
		// or NLS-to-IANA tables.
		list.put("CP420", "AR8EBCDIC420S");
		list.put("CP424", "IW8EBCDIC424");
		list.put("CP437", "US8PC437");
		list.put("CP500", "WE8EBCDIC500");
		list.put("CP775", "BLT8PC775");
		list.put("CP819", "WE8ISO8859P1");
		list.put("CP838", "TH8TISEBCDIC");
		list.put("CP850", "WE8PC850");
		list.put("CP852", "EE8PC852");
		list.put("CP855", "RU8PC855");
		list.put("CP857", "TR8PC857");
		list.put("CP860", "WE8PC860");
		list.put("CP861", "IS8PC861");
		list.put("CP863", "CDN8PC863");
		list.put("CP865", "N8PC865");
		list.put("CP866", "RU8PC866");
		list.put("CP869", "EL8PC869");
		list.put("CP870", "EE8EBCDIC870");
		list.put("CP871", "WE8EBCDIC871");
		list.put("CP875", "EL8EBCDIC875");
		list.put("CP1025", "CL8EBCDIC1025");
		list.put("CP1112", "BLT8EBCDIC1112");
		list.put("CSASCII", "US7ASCII");
		list.put("CSBIG5", "ZHT16MSWIN950");
		list.put("CSEUCPKDFMTJAPANESE", "JA16EUC");
		list.put("CSGB2312", "ZHS16CGB231280");
		list.put("CSIBM037", "WE8EBCDIC37");
		list.put("CSIBM1026", "TR8EBCDIC1026");
		list.put("CSIBM273", "D8EBCDIC273");
		list.put("CSIBM277", "DK8EBCDIC277");
		list.put("CSIBM278", "S8EBCDIC278");
		list.put("CSIBM280", "I8EBCDIC280");
		list.put("CSIBM284", "WE8EBCDIC284");
		list.put("CSIBM285", "WE8EBCDIC285");
		list.put("CSIBM297", "F8EBCDIC297");
		list.put("CSIBM420", "AR8EBCDIC420S");
		list.put("CSIBM424", "IW8EBCDIC424");
		list.put("CSIBM500", "WE8EBCDIC500");
		list.put("CSIBM855", "RU8PC855");
		list.put("CSIBM857", "TR8PC857");
		list.put("CSIBM860", "WE8PC860");
		list.put("CSIBM861", "IS8PC861");
		list.put("CSIBM863", "CDN8PC863");
		list.put("CSIBM865", "N8PC865");
		list.put("CSIBM866", "RU8PC866");
		list.put("CSIBM869", "EL8PC869");
		list.put("CSIBM870", "EE8EBCDIC870");
		list.put("CSIBM871", "WE8EBCDIC871");
		list.put("CSISO2022CN", "ISO2022-CN");
		list.put("CSISO2022JP", "ISO2022-JP");
		list.put("CSISO2022KR", "ISO2022-KR");
		list.put("CSISO58GB231280", "ZHS16CGB231280");
		list.put("CSISOLATIN1", "WE8ISO8859P1");
		list.put("CSISOLATIN2", "EE8ISO8859P2");
		list.put("CSISOLATIN3", "SE8ISO8859P3");
		list.put("CSISOLATIN4", "NEE8ISO8859P4");
		list.put("CSISOLATIN5", "WE8ISO8859P9");
		list.put("CSISOLATINARABIC", "AR8ISO8859P6");
		list.put("CSISOLATINCYRILLIC", "CL8ISO8859P5");
		list.put("CSISOLATINGREEK", "EL8ISO8859P7");
		list.put("CSISOLATINHEBREW", "IW8ISO8859P8");
		list.put("CSKOI8R", "CL8KOI8R");
		list.put("CSKOI8-R", "CL8KOI8R");
		list.put("CSKSC56011987", "KO16KSC5601");
		list.put("CSPC775BALTIC", "BLT8PC775");
		list.put("CSPC850MULTILINGUAL", "WE8PC850");
		list.put("CSPC8CODEPAGE437", "US8PC437");
		list.put("CSPCP852", "EE8PC852");
		list.put("CSSHIFTJIS", "JA16SJIS");
		list.put("CSWINDOWS31J", "JA16SJIS");
		list.put("CYRILLIC", "CL8ISO8859P5");
		list.put("EBCDIC", "WE8EBCDIC37");
		list.put("EBCDIC-CP-AR1", "AR8EBCDIC420S");
		list.put("EBCDIC-CP-BE", "WE8EBCDIC500");
		list.put("EBCDIC-CP-CA", "WE8EBCDIC37");
		list.put("EBCDIC-CP-CH", "WE8EBCDIC500");
		list.put("EBCDIC-CP-DK", "DK8EBCDIC277");
		list.put("EBCDIC-CP-ES", "WE8EBCDIC284");
		list.put("EBCDIC-CP-FI", "S8EBCDIC278");
		list.put("EBCDIC-CP-FR", "F8EBCDIC297");
		list.put("EBCDIC-CP-GB", "WE8EBCDIC285");
		list.put("EBCDIC-CP-HE", "IW8EBCDIC424");
		list.put("EBCDIC-CP-IS", "WE8EBCDIC871");
		list.put("EBCDIC-CP-IT", "I8EBCDIC280");
		list.put("EBCDIC-CP-NL", "WE8EBCDIC37");
		list.put("EBCDIC-CP-NO", "DK8EBCDIC277");
		list.put("EBCDIC-CP-ROECE", "EE8EBCDIC870");
		list.put("EBCDIC-CP-SE", "S8EBCDIC278");
		list.put("EBCDIC-CP-US", "WE8EBCDIC37");
		list.put("EBCDIC-CP-WT", "WE8EBCDIC37");
		list.put("EBCDIC-CP-YU", "EE8EBCDIC870");
		list.put("ECMA-114", "AR8ISO8859P6");
		list.put("ECMA-118", "EL8ISO8859P7");
		list.put("ELOT_928", "EL8ISO8859P7");
		list.put("EUC-CN", "ZHS16CGB231280");
		list.put("EUC-JP", "JA16EUC");
		list.put("EUC-KR", "KO16KSC5601");
		list.put("EUC-TW", "ZHT32EUC");
		list.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "JA16EUC");
		list.put("GB18030", "ZHS32GB18030");
		list.put("GB2312", "ZHS16CGB231280");
		list.put("GBK", "ZHS16GBK");
		list.put("GB_2312-80", "ZHS16CGB231280");
		list.put("GREEK", "EL8ISO8859P7");
		list.put("GREEK8", "EL8ISO8859P7");
		list.put("HEBREW", "IW8ISO8859P8");
		list.put("HZ", "HZ-GB-2312");
		list.put("HZ-GB-2312", "HZ-GB-2312");
		list.put("IBM037", "WE8EBCDIC37");
		list.put("IBM1026", "TR8EBCDIC1026");
		list.put("IBM273", "D8EBCDIC273");
		list.put("IBM277", "DK8EBCDIC277");
		list.put("IBM278", "S8EBCDIC278");
		list.put("IBM280", "I8EBCDIC280");
		list.put("IBM284", "WE8EBCDIC284");
		list.put("IBM285", "WE8EBCDIC285");
		list.put("IBM297", "F8EBCDIC297");
		list.put("IBM367", "US7ASCII");
		list.put("IBM420", "AR8EBCDIC420S");
		list.put("IBM424", "IW8EBCDIC424");
		list.put("IBM437", "US8PC437");
		list.put("IBM500", "WE8EBCDIC500");
		list.put("IBM775", "BLT8PC775");
		list.put("IBM819", "WE8ISO8859P1");
		list.put("IBM850", "WE8PC850");
		list.put("IBM852", "EE8PC852");
		list.put("IBM855", "RU8PC855");
		list.put("IBM857", "TR8PC857");
		list.put("IBM860", "WE8PC860");
		list.put("IBM861", "IS8PC861");
		list.put("IBM863", "CDN8PC863");
		list.put("IBM865", "N8PC865");
		list.put("IBM866", "RU8PC866");
		list.put("IBM869", "EL8PC869");
		list.put("IBM870", "EE8EBCDIC870");
		list.put("IBM871", "WE8EBCDIC871");
		list.put("ISO-2022-CN", "ISO2022-CN");
		list.put("ISO-2022-JP", "ISO2022-JP");
		list.put("ISO-2022-KR", "ISO2022-KR");
		list.put("ISO-8859-1", "WE8ISO8859P1");
		list.put("ISO-8859-2", "EE8ISO8859P2");
		list.put("ISO-8859-3", "SE8ISO8859P3");
		list.put("ISO-8859-4", "NEE8ISO8859P4");
		list.put("ISO-8859-5", "CL8ISO8859P5");
		list.put("ISO-8859-6", "AR8ISO8859P6");
		list.put("ISO-8859-7", "EL8ISO8859P7");
		// This key contains a space and must be matched with the space in place. It shares
		// IW8ISO8859P8 with "ISO-8859-8" and "VISUAL".
		list.put("ISO-8859-8 VISUAL", "IW8ISO8859P8");
		list.put("ISO-8859-8", "IW8ISO8859P8");
		list.put("ISO-8859-9", "WE8ISO8859P9");
		list.put("ISO-8859-13", "BLT8ISO8859P13");
		list.put("ISO-8859-14", "CEL8ISO8859P14");
		list.put("ISO-8859-15", "WE8ISO8859P15");
		list.put("ISO-IR-100", "WE8ISO8859P1");
		list.put("ISO-IR-101", "EE8ISO8859P2");
		list.put("ISO-IR-109", "SE8ISO8859P3");
		list.put("ISO-IR-110", "NEE8ISO8859P4");
		list.put("ISO-IR-126", "EL8ISO8859P7");
		list.put("ISO-IR-127", "AR8ISO8859P6");
		list.put("ISO-IR-138", "IW8ISO8859P8");
		list.put("ISO-IR-144", "CL8ISO8859P5");
		list.put("ISO-IR-148", "WE8ISO8859P9");
		list.put("ISO-IR-58", "ZHS16CGB231280");
		list.put("ISO-IR-6", "US7ASCII");
		list.put("ISO646-US", "US7ASCII");
		list.put("ISO8859-1", "WE8ISO8859P1");
		list.put("ISO8859-2", "EE8ISO8859P2");
		list.put("ISO_646.IRV:1991", "US7ASCII");
		list.put("ISO_8859-1", "WE8ISO8859P1");
		list.put("ISO_8859-1:1987", "WE8ISO8859P1");
		list.put("ISO_8859-2", "EE8ISO8859P2");
		list.put("ISO_8859-2:1987", "EE8ISO8859P2");
		list.put("ISO_8859-3", "SE8ISO8859P3");
		list.put("ISO_8859-3:1988", "SE8ISO8859P3");
		list.put("ISO_8859-4", "NEE8ISO8859P4");
		list.put("ISO_8859-4:1988", "NEE8ISO8859P4");
		list.put("ISO_8859-5", "CL8ISO8859P5");
		list.put("ISO_8859-5:1988", "CL8ISO8859P5");
		list.put("ISO_8859-6", "AR8ISO8859P6");
		list.put("ISO_8859-6:1987", "AR8ISO8859P6");
		list.put("ISO_8859-7", "EL8ISO8859P7");
		list.put("ISO_8859-7:1987", "EL8ISO8859P7");
		list.put("ISO_8859-8", "IW8ISO8859P8");
		list.put("ISO_8859-8:1988", "IW8ISO8859P8");
		list.put("ISO_8859-9", "WE8ISO8859P9");
		list.put("ISO_8859-9:1989", "WE8ISO8859P9");
		list.put("ISO_8859-13", "BLT8ISO8859P13");
		list.put("ISO_8859-14", "CEL8ISO8859P14");
		list.put("ISO_8859-15", "WE8ISO8859P15");
		list.put("KOI", "CL8KOI8R");
		list.put("KOI8-R", "CL8KOI8R");
		list.put("KOREAN", "KO16KSC5601");
		list.put("KS_C_5601", "KO16KSC5601");
		list.put("KSC_5601", "KO16KSC5601");
		list.put("KS_C_5601-1987", "KO16KSC5601");
		list.put("L1", "WE8ISO8859P1");
		list.put("L2", "EE8ISO8859P2");
		list.put("L3", "SE8ISO8859P3");
		list.put("L4", "NEE8ISO8859P4");
		list.put("L5", "WE8ISO8859P9");
		list.put("LATIN1", "WE8ISO8859P1");
		list.put("LATIN2", "EE8ISO8859P2");
		list.put("LATIN3", "SE8ISO8859P3");
		list.put("LATIN4", "NEE8ISO8859P4");
		list.put("LATIN5", "WE8ISO8859P9");
		// "LOGICAL" gives IW8MSWIN1255, while "VISUAL" gives IW8ISO8859P8, so the two Hebrew
		// orderings lead to different NLS charsets.
		list.put("LOGICAL", "IW8MSWIN1255");
		list.put("MS_KANJI", "JA16SJIS");
		list.put("SHIFT-JIS", "JA16SJIS");
		list.put("SHIFT_JIS", "JA16SJIS");
		list.put("TIS-620", "TH8TISASCII");
		// The two Unicode UTF-8 names give different NLS charsets. Version 1.1 gives AL24UTFFSS,
		// while version 2.0 and "UTF-8" give AL32UTF8.
		list.put("UNICODE-1-1-UTF-8", "AL24UTFFSS");
		list.put("UNICODE-2-0-UTF-8", "AL32UTF8");
		list.put("US", "US7ASCII");
		list.put("US-ASCII", "US7ASCII");
		list.put("UTF-8", "AL32UTF8");
		list.put("VISUAL", "IW8ISO8859P8");
		list.put("WINDOWS-1250", "EE8MSWIN1250");
		list.put("WINDOWS-1251", "CL8MSWIN1251");
		list.put("WINDOWS-1252", "WE8MSWIN1252");
		list.put("WINDOWS-1253", "EL8MSWIN1253");
		list.put("WINDOWS-1254", "TR8MSWIN1254");
		list.put("WINDOWS-1255", "IW8MSWIN1255");
		list.put("WINDOWS-1256", "AR8MSWIN1256");
		list.put("WINDOWS-1257", "BLT8MSWIN1257");
		list.put("WINDOWS-1258", "VN8MSWIN1258");
		// "WINDOWS-874" and "TIS-620" both give TH8TISASCII. createIANACharset2JavaCharset sends
		// both to "TIS620".
		list.put("WINDOWS-874", "TH8TISASCII");
		list.put("WINDOWS-949", "KO16MSWIN949");
		list.put("WINDOWS-950", "ZHT16MSWIN950");
		list.put("WINDOWS-936", "ZHS16GBK");
		list.put("X-ANSI", "WE8MSWIN1252");
		list.put("X-CP1251", "CL8MSWIN1251");
		list.put("X-EUC", "JA16EUC");
		list.put("X-EUC-JP", "JA16EUC");
		list.put("X-MS-CP932", "JA16SJIS");
		list.put("X-SJIS", "JA16SJIS");
		list.put("X-UNICODE-2-0-UTF-8", "AL32UTF8");
		list.put("X-X-BIG5", "ZHT16MSWIN950");
		list.put("X-CP1250", "EE8MSWIN1250");
		list.put("CSEUC-KR", "KO16KSC5601");
		list.put("CSEUCKR", "KO16KSC5601");
		// The euro code pages (858 and 1140 to 1148) give NLS names such as WE8PC858 and
		// WE8EBCDIC1140 that are not keys in createNLSCharset2JavaCharset. Each has four
		// spellings: IBM, CCSID, CP with a leading zero, and a descriptive "+EURO" form.
		list.put("IBM00858", "WE8PC858");
		list.put("CCSID00858", "WE8PC858");
		list.put("CP00858", "WE8PC858");
		list.put("PC-MULTILINGUAL-850+EURO", "WE8PC858");
		list.put("IBM01140", "WE8EBCDIC1140");
		list.put("CCSID01140", "WE8EBCDIC1140");
		list.put("CP01140", "WE8EBCDIC1140");
		list.put("EBCDIC-US-37+EURO", "WE8EBCDIC1140");
		list.put("IBM01141", "D8EBCDIC1141");
		list.put("CCSID01141", "D8EBCDIC1141");
		list.put("CP01141", "D8EBCDIC1141");
		list.put("EBCDIC-DE-273+EURO", "D8EBCDIC1141");
		list.put("IBM01142", "DK8EBCDIC1142");
		list.put("CCSID01142", "DK8EBCDIC1142");
		list.put("CP01142", "DK8EBCDIC1142");
		list.put("EBCDIC-DK-277+EURO", "DK8EBCDIC1142");
		// The Danish and Norwegian "+EURO" names both give DK8EBCDIC1142, just as the Finnish and
		// Swedish names below share S8EBCDIC1143.
		list.put("EBCDIC-NO-277+EURO", "DK8EBCDIC1142");
		list.put("IBM01143", "S8EBCDIC1143");
		list.put("CCSID01143", "S8EBCDIC1143");
		list.put("CP01143", "S8EBCDIC1143");
		list.put("EBCDIC-FI-278+EURO", "S8EBCDIC1143");
		list.put("EBCDIC-SE-278+EURO", "S8EBCDIC1143");
		list.put("IBM01144", "I8EBCDIC1144");
		list.put("CCSID01144", "I8EBCDIC1144");
		list.put("CP01144", "I8EBCDIC1144");
		list.put("EBCDIC-IT-280+EURO", "I8EBCDIC1144");
		list.put("IBM01145", "WE8EBCDIC1145");
		list.put("CCSID01145", "WE8EBCDIC1145");
		list.put("CP01145", "WE8EBCDIC1145");
		list.put("EBCDIC-ES-284+EURO", "WE8EBCDIC1145");
		list.put("IBM01146", "WE8EBCDIC1146");
		list.put("CCSID01146", "WE8EBCDIC1146");
		list.put("CP01146", "WE8EBCDIC1146");
		list.put("EBCDIC-GB-285+EURO", "WE8EBCDIC1146");
		list.put("IBM01147", "F8EBCDIC1147");
		list.put("CCSID01147", "F8EBCDIC1147");
		list.put("CP01147", "F8EBCDIC1147");
		list.put("EBCDIC-FR-297+EURO", "F8EBCDIC1147");
		list.put("IBM01148", "WE8EBCDIC1148");
		list.put("CP01148", "WE8EBCDIC1148");
		list.put("CCSID01148", "WE8EBCDIC1148");
		list.put("EBCDIC-INTERNATIONAL-500+EURO", "WE8EBCDIC1148");
		// The UTF-16 names map to distinct NLS names for each byte order, matching
		// createNLSCharset2IANACharset in reverse.
		list.put("UTF-16BE", "AL16UTF16");
		list.put("UTF-16LE", "AL16UTF16LE");
		return list;
	}

	/// <summary>
	/// createJavaLocale2NLSLocale()
	/// creates the hashtable for java locale to NLS locale mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaLocale2NLSLocale()
	{
		// Capacity 159 equals the 159 put calls below. Keys are Locale objects, and Hashtable
		// finds them through Locale.equals and hashCode, which compare language, country and
		// variant. A Locale carrying a variant therefore does not match the plain entry. Entries
		// with an empty country give a default NLS locale for a bare language; Locale("de", "")
		// gives "GERMAN_GERMANY". Values use the LANGUAGE_TERRITORY form of
		// createNLSLocale2JavaLocale.
		Hashtable list = new Hashtable(159, 1f);
		// A bare "ar" gives the same answer as ar_SA.
		list.put(new Locale("ar", ""), "ARABIC_SAUDI ARABIA");
		list.put(new Locale("ar", "AE"), "ARABIC_UNITED ARAB EMIRATES");
		list.put(new Locale("ar", "BH"), "ARABIC_BAHRAIN");
		list.put(new Locale("ar", "DJ"), "ARABIC_DJIBOUTI");
		list.put(new Locale("ar", "DZ"), "ARABIC_ALGERIA");
		// ar_EG gives "EGYPTIAN_EGYPT", not "ARABIC_EGYPT", even though both keys in
		// createNLSLocale2JavaLocale give ar_EG.
		list.put(new Locale("ar", "EG"), "EGYPTIAN_EGYPT");
		list.put(new Locale("ar", "IQ"), "ARABIC_IRAQ");
		list.put(new Locale("ar", "JO"), "ARABIC_JORDAN");
		list.put(new Locale("ar", "KW"), "ARABIC_KUWAIT");
		list.put(new Locale("ar", "LB"), "ARABIC_LEBANON");
		list.put(new Locale("ar", "LY"), "ARABIC_LIBYA");
		list.put(new Locale("ar", "MA"), "ARABIC_MOROCCO");
		list.put(new Locale("ar", "OM"), "ARABIC_OMAN");
		list.put(new Locale("ar", "QA"), "ARABIC_QATAR");
		list.put(new Locale("ar", "SA"), "ARABIC_SAUDI ARABIA");
		list.put(new Locale("ar", "SD"), "ARABIC_SUDAN");
		list.put(new Locale("ar", "SO"), "ARABIC_SOMALIA");
		list.put(new Locale("ar", "SY"), "ARABIC_SYRIA");
		list.put(new Locale("ar", "TN"), "ARABIC_TUNISIA");
		list.put(new Locale("ar", "YE"), "ARABIC_YEMEN");
		list.put(new Locale("as", ""), "ASSAMESE_INDIA");
		list.put(new Locale("as", "IN"), "ASSAMESE_INDIA");
		list.put(new Locale("bg", ""), "BULGARIAN_BULGARIA");
		list.put(new Locale("bg", "BG"), "BULGARIAN_BULGARIA");
		list.put(new Locale("bn", ""), "BANGLA_BANGLADESH");
		list.put(new Locale("bn", "BD"), "BANGLA_BANGLADESH");
		list.put(new Locale("bn", "IN"), "BANGLA_INDIA");
		list.put(new Locale("ca", ""), "CATALAN_CATALONIA");
		list.put(new Locale("ca", "ES"), "CATALAN_CATALONIA");
		list.put(new Locale("cs", ""), "CZECH_CZECH REPUBLIC");
		list.put(new Locale("cs", "CZ"), "CZECH_CZECH REPUBLIC");
		list.put(new Locale("da", ""), "DANISH_DENMARK");
		list.put(new Locale("da", "DK"), "DANISH_DENMARK");
		list.put(new Locale("de", ""), "GERMAN_GERMANY");
		list.put(new Locale("de", "AT"), "GERMAN_AUSTRIA");
		list.put(new Locale("de", "BE"), "GERMAN_BELGIUM");
		list.put(new Locale("de", "CH"), "GERMAN_SWITZERLAND");
		list.put(new Locale("de", "DE"), "GERMAN_GERMANY");
		list.put(new Locale("de", "LU"), "GERMAN_LUXEMBOURG");
		list.put(new Locale("el", ""), "GREEK_GREECE");
		list.put(new Locale("el", "CY"), "GREEK_CYPRUS");
		list.put(new Locale("el", "GR"), "GREEK_GREECE");
		// A bare "en" and en_US both give "AMERICAN_AMERICA", while other English countries use
		// ENGLISH with their territory; en_GB gives "ENGLISH_UNITED KINGDOM".
		list.put(new Locale("en", ""), "AMERICAN_AMERICA");
		list.put(new Locale("en", "AU"), "ENGLISH_AUSTRALIA");
		list.put(new Locale("en", "CA"), "ENGLISH_CANADA");
		list.put(new Locale("en", "GB"), "ENGLISH_UNITED KINGDOM");
		list.put(new Locale("en", "HK"), "ENGLISH_HONG KONG");
		list.put(new Locale("en", "IE"), "ENGLISH_IRELAND");
		list.put(new Locale("en", "IN"), "ENGLISH_INDIA");
		list.put(new Locale("en", "NZ"), "ENGLISH_NEW ZEALAND");
		list.put(new Locale("en", "SG"), "ENGLISH_SINGAPORE");
		list.put(new Locale("en", "US"), "AMERICAN_AMERICA");
		list.put(new Locale("en", "ZA"), "ENGLISH_SOUTH AFRICA");
		// The value for a bare "es" pairs LATIN AMERICAN SPANISH with the territory AMERICA. Each
		// es_<country> below chooses its own territory, and es_ES and es_MX pick SPANISH and
		// MEXICAN SPANISH instead.
		list.put(new Locale("es", ""), "LATIN AMERICAN SPANISH_AMERICA");
		list.put(new Locale("es", "CL"), "LATIN AMERICAN SPANISH_CHILE");
		list.put(new Locale("es", "CO"), "LATIN AMERICAN SPANISH_COLOMBIA");
		list.put(new Locale("es", "CR"), "LATIN AMERICAN SPANISH_COSTA RICA");
		list.put(new Locale("es", "ES"), "SPANISH_SPAIN");
		list.put(new Locale("es", "GT"), "LATIN AMERICAN SPANISH_GUATEMALA");
		list.put(new Locale("es", "MX"), "MEXICAN SPANISH_MEXICO");
		list.put(new Locale("es", "NI"), "LATIN AMERICAN SPANISH_NICARAGUA");
		list.put(new Locale("es", "PA"), "LATIN AMERICAN SPANISH_PANAMA");
		list.put(new Locale("es", "PE"), "LATIN AMERICAN SPANISH_PERU");
		list.put(new Locale("es", "PR"), "LATIN AMERICAN SPANISH_PUERTO RICO");
		list.put(new Locale("es", "SV"), "LATIN AMERICAN SPANISH_EL SALVADOR");
		list.put(new Locale("es", "VE"), "LATIN AMERICAN SPANISH_VENEZUELA");
		list.put(new Locale("et", ""), "ESTONIAN_ESTONIA");
		list.put(new Locale("et", "EE"), "ESTONIAN_ESTONIA");
		list.put(new Locale("fi", ""), "FINNISH_FINLAND");
		list.put(new Locale("fi", "FI"), "FINNISH_FINLAND");
		list.put(new Locale("fr", ""), "FRENCH_FRANCE");
		list.put(new Locale("fr", "BE"), "FRENCH_BELGIUM");
		// fr_CA gives "CANADIAN FRENCH_CANADA", while a bare "fr" and fr_FR give "FRENCH_FRANCE".
		list.put(new Locale("fr", "CA"), "CANADIAN FRENCH_CANADA");
		list.put(new Locale("fr", "CH"), "FRENCH_SWITZERLAND");
		list.put(new Locale("fr", "DJ"), "FRENCH_DJIBOUTI");
		list.put(new Locale("fr", "FR"), "FRENCH_FRANCE");
		list.put(new Locale("fr", "LU"), "FRENCH_LUXEMBOURG");
		list.put(new Locale("fr", "MR"), "FRENCH_MAURITANIA");
		list.put(new Locale("gu", ""), "GUJARATI_INDIA");
		list.put(new Locale("gu", "IN"), "GUJARATI_INDIA");
		list.put(new Locale("he", ""), "HEBREW_ISRAEL");
		list.put(new Locale("he", "IL"), "HEBREW_ISRAEL");
		list.put(new Locale("hi", ""), "HINDI_INDIA");
		list.put(new Locale("hi", "IN"), "HINDI_INDIA");
		list.put(new Locale("hr", ""), "CROATIAN_CROATIA");
		list.put(new Locale("hr", "HR"), "CROATIAN_CROATIA");
		list.put(new Locale("hu", ""), "HUNGARIAN_HUNGARY");
		list.put(new Locale("hu", "HU"), "HUNGARIAN_HUNGARY");
		list.put(new Locale("id", ""), "INDONESIAN_INDONESIA");
		list.put(new Locale("id", "ID"), "INDONESIAN_INDONESIA");
		// Both the modern "id" and the older "in" code are listed, with and without a country, so
		// either spelling of Indonesian finds "INDONESIAN_INDONESIA".
		list.put(new Locale("in", ""), "INDONESIAN_INDONESIA");
		list.put(new Locale("in", "ID"), "INDONESIAN_INDONESIA");
		list.put(new Locale("is", ""), "ICELANDIC_ICELAND");
		list.put(new Locale("is", "IS"), "ICELANDIC_ICELAND");
		list.put(new Locale("it", ""), "ITALIAN_ITALY");
		list.put(new Locale("it", "CH"), "ITALIAN_SWITZERLAND");
		list.put(new Locale("it", "IT"), "ITALIAN_ITALY");
		// As with "in", the older Hebrew code "iw" is listed next to "he", and both give
		// "HEBREW_ISRAEL".
		list.put(new Locale("iw", ""), "HEBREW_ISRAEL");
		list.put(new Locale("iw", "IL"), "HEBREW_ISRAEL");
		list.put(new Locale("ja", ""), "JAPANESE_JAPAN");
		list.put(new Locale("ja", "JP"), "JAPANESE_JAPAN");
		list.put(new Locale("kn", ""), "KANNADA_INDIA");
		list.put(new Locale("kn", "IN"), "KANNADA_INDIA");
		list.put(new Locale("ko", ""), "KOREAN_KOREA");
		list.put(new Locale("ko", "KR"), "KOREAN_KOREA");
		list.put(new Locale("lt", ""), "LITHUANIAN_LITHUANIA");
		list.put(new Locale("lt", "LT"), "LITHUANIAN_LITHUANIA");
		list.put(new Locale("lv", ""), "LATVIAN_LATVIA");
		list.put(new Locale("lv", "LV"), "LATVIAN_LATVIA");
		list.put(new Locale("ml", ""), "MALAYALAM_INDIA");
		list.put(new Locale("ml", "IN"), "MALAYALAM_INDIA");
		list.put(new Locale("mr", ""), "MARATHI_INDIA");
		list.put(new Locale("mr", "IN"), "MARATHI_INDIA");
		list.put(new Locale("ms", ""), "MALAY_MALAYSIA");
		list.put(new Locale("ms", "MY"), "MALAY_MALAYSIA");
		list.put(new Locale("ms", "SG"), "MALAY_SINGAPORE");
		list.put(new Locale("nl", ""), "DUTCH_THE NETHERLANDS");
		list.put(new Locale("nl", "BE"), "DUTCH_BELGIUM");
		list.put(new Locale("nl", "NL"), "DUTCH_THE NETHERLANDS");
		list.put(new Locale("no", ""), "NORWEGIAN_NORWAY");
		list.put(new Locale("no", "NO"), "NORWEGIAN_NORWAY");
		list.put(new Locale("or", ""), "ORIYA_INDIA");
		list.put(new Locale("or", "IN"), "ORIYA_INDIA");
		list.put(new Locale("pa", ""), "PUNJABI_INDIA");
		list.put(new Locale("pa", "IN"), "PUNJABI_INDIA");
		list.put(new Locale("pl", ""), "POLISH_POLAND");
		list.put(new Locale("pl", "PL"), "POLISH_POLAND");
		list.put(new Locale("pt", ""), "PORTUGUESE_PORTUGAL");
		// pt_BR gives "BRAZILIAN PORTUGUESE_BRAZIL", while a bare "pt" and pt_PT give
		// "PORTUGUESE_PORTUGAL".
		list.put(new Locale("pt", "BR"), "BRAZILIAN PORTUGUESE_BRAZIL");
		list.put(new Locale("pt", "PT"), "PORTUGUESE_PORTUGAL");
		list.put(new Locale("ro", ""), "ROMANIAN_ROMANIA");
		list.put(new Locale("ro", "RO"), "ROMANIAN_ROMANIA");
		list.put(new Locale("ru", ""), "RUSSIAN_CIS");
		list.put(new Locale("ru", "RU"), "RUSSIAN_CIS");
		list.put(new Locale("sk", ""), "SLOVAK_SLOVAKIA");
		list.put(new Locale("sk", "SK"), "SLOVAK_SLOVAKIA");
		list.put(new Locale("sl", ""), "SLOVENIAN_SLOVENIA");
		list.put(new Locale("sl", "SI"), "SLOVENIAN_SLOVENIA");
		list.put(new Locale("sv", ""), "SWEDISH_SWEDEN");
		list.put(new Locale("sv", "FI"), "SWEDISH_FINLAND");
		list.put(new Locale("sv", "SE"), "SWEDISH_SWEDEN");
		list.put(new Locale("ta", ""), "TAMIL_INDIA");
		list.put(new Locale("ta", "IN"), "TAMIL_INDIA");
		list.put(new Locale("ta", "SG"), "TAMIL_SINGAPORE");
		list.put(new Locale("te", ""), "TELUGU_INDIA");
		list.put(new Locale("te", "IN"), "TELUGU_INDIA");
		list.put(new Locale("th", ""), "THAI_THAILAND");
		list.put(new Locale("th", "TH"), "THAI_THAILAND");
		list.put(new Locale("tr", ""), "TURKISH_TURKEY");
		list.put(new Locale("tr", "TR"), "TURKISH_TURKEY");
		list.put(new Locale("uk", ""), "UKRAINIAN_UKRAINE");
		list.put(new Locale("uk", "UA"), "UKRAINIAN_UKRAINE");
		list.put(new Locale("vi", ""), "VIETNAMESE_VIETNAM");
		list.put(new Locale("vi", "VN"), "VIETNAMESE_VIETNAM");
		// A bare "zh", zh_CN and zh_SG give SIMPLIFIED CHINESE, while zh_HK and zh_TW give
		// TRADITIONAL CHINESE. The country alone decides the script.
		list.put(new Locale("zh", ""), "SIMPLIFIED CHINESE_CHINA");
		list.put(new Locale("zh", "CN"), "SIMPLIFIED CHINESE_CHINA");
		list.put(new Locale("zh", "HK"), "TRADITIONAL CHINESE_HONG KONG");
		list.put(new Locale("zh", "SG"), "SIMPLIFIED CHINESE_SINGAPORE");
		list.put(new Locale("zh", "TW"), "TRADITIONAL CHINESE_TAIWAN");
		return list;
	}

	/// <summary>
	/// createJavaLocale2NLSLang()
	/// creates the hashtable for java locale to NLS language mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaLocale2NLSLang()
	{
		// Capacity 30 equals the 30 put calls below. Only locales whose NLS language depends on
		// the country are listed, plus a few bare languages, and all other languages go through
		// createJavaLang2NLSLang. Spanish country codes AR, BO, DO, EC, HN, PY and UY appear here
		// but have no entry in createJavaLocale2NLSLocale.
		Hashtable list = new Hashtable(30, 1f);
		// A bare "en" and en_US both give AMERICAN. createJavaLang2NLSLang gives ENGLISH for "en",
		// so the two tables answer differently for the same language.
		list.put(new Locale("en", ""), "AMERICAN");
		list.put(new Locale("en", "US"), "AMERICAN");
		list.put(new Locale("pt", "BR"), "BRAZILIAN PORTUGUESE");
		list.put(new Locale("fr", "CA"), "CANADIAN FRENCH");
		list.put(new Locale("es", ""), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "AR"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "BO"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "CL"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "CO"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "CR"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "DO"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "EC"), "LATIN AMERICAN SPANISH");
		// Among the Spanish entries, only es_ES gives SPANISH and es_MX gives MEXICAN SPANISH.
		// Every other listed Spanish locale, including a bare "es", gives LATIN AMERICAN SPANISH.
		list.put(new Locale("es", "ES"), "SPANISH");
		list.put(new Locale("es", "SV"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "GT"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "HN"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "NI"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "PA"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "PY"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "PE"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "PR"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "UY"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "VE"), "LATIN AMERICAN SPANISH");
		list.put(new Locale("es", "MX"), "MEXICAN SPANISH");
		// zh_TW and zh_HK give TRADITIONAL CHINESE, while zh_CN and a bare "zh" give SIMPLIFIED
		// CHINESE.
		list.put(new Locale("zh", "CN"), "SIMPLIFIED CHINESE");
		list.put(new Locale("zh", "TW"), "TRADITIONAL CHINESE");
		list.put(new Locale("zh", "HK"), "TRADITIONAL CHINESE");
		list.put(new Locale("zh", ""), "SIMPLIFIED CHINESE");
		list.put(new Locale("jp", ""), "JAPANESE");
		list.put(new Locale("ko", ""), "KOREAN");
		return list;
	}

	/// <summary>
	/// Constructs the Hashtable for Converting Java Lang to NLS Lang.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaLang2NLSLang()
	{
		// Capacity 50 equals the 50 put calls below. Keys are lower-case two-letter language
		// codes, and each maps to one generic NLS language. "es" gives SPANISH, "pt" gives
		// PORTUGUESE and "fr" gives FRENCH; regional names such as MEXICAN SPANISH come only from
		// the locale-based tables.
		Hashtable list = new Hashtable(50, 1f);
		list.put("ar", "ARABIC");
		list.put("as", "ASSAMESE");
		list.put("bg", "BULGARIAN");
		list.put("bn", "BANGLA");
		list.put("ca", "CATALAN");
		list.put("cs", "CZECH");
		list.put("da", "DANISH");
		list.put("de", "GERMAN");
		list.put("el", "GREEK");
		// "en" gives ENGLISH here, whereas createJavaLocale2NLSLang gives AMERICAN for a bare "en"
		// Locale.
		list.put("en", "ENGLISH");
		list.put("es", "SPANISH");
		list.put("et", "ESTONIAN");
		list.put("fi", "FINNISH");
		list.put("fr", "FRENCH");
		list.put("gu", "GUJARATI");
		list.put("he", "HEBREW");
		list.put("hi", "HINDI");
		list.put("hr", "CROATIAN");
		list.put("hu", "HUNGARIAN");
		// "id" and "in" both give INDONESIAN, and "he" and "iw" both give HEBREW below. Either
		// form of these codes is therefore accepted.
		list.put("id", "INDONESIAN");
		list.put("in", "INDONESIAN");
		list.put("is", "ICELANDIC");
		list.put("it", "ITALIAN");
		list.put("iw", "HEBREW");
		list.put("ja", "JAPANESE");
		list.put("kn", "KANNADA");
		list.put("ko", "KOREAN");
		list.put("lt", "LITHUANIAN");
		list.put("lv", "LATVIAN");
		list.put("ml", "MALAYALAM");
		list.put("mr", "MARATHI");
		list.put("ms", "MALAY");
		list.put("nl", "DUTCH");
		list.put("no", "NORWEGIAN");
		list.put("or", "ORIYA");
		list.put("pa", "PUNJABI");
		list.put("pl", "POLISH");
		list.put("pt", "PORTUGUESE");
		list.put("ro", "ROMANIAN");
		list.put("ru", "RUSSIAN");
		list.put("sk", "SLOVAK");
		list.put("sl", "SLOVENIAN");
		list.put("sv", "SWEDISH");
		list.put("ta", "TAMIL");
		list.put("te", "TELUGU");
		list.put("th", "THAI");
		list.put("tr", "TURKISH");
		list.put("uk", "UKRAINIAN");
		list.put("vi", "VIETNAMESE");
		// A bare "zh" can only give SIMPLIFIED CHINESE. TRADITIONAL CHINESE is reachable only
		// through a country in createJavaLocale2NLSLang or createJavaLocale2NLSLocale.
		list.put("zh", "SIMPLIFIED CHINESE");
		return list;
	}

	/// <summary>
	/// createJavaTerr2NLSTerr()
	/// creates the hashtable for Java territory to NLS territory mapping.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaTerr2NLSTerr()
	{
		// Capacity 87 equals the 87 put calls below. The table reverses createNLSTerr2JavaTerr,
		// which has two more names, CATALONIA and CZECHOSLOVAKIA, that share "ES" and "CZ" with
		// SPAIN and CZECH REPUBLIC. For those codes only SPAIN and CZECH REPUBLIC are returned.
		Hashtable list = new Hashtable(87, 1f);
		list.put("DZ", "ALGERIA");
		list.put("US", "AMERICA");
		list.put("AU", "AUSTRALIA");
		list.put("AT", "AUSTRIA");
		list.put("BH", "BAHRAIN");
		list.put("BD", "BANGLADESH");
		list.put("BE", "BELGIUM");
		list.put("BR", "BRAZIL");
		list.put("BG", "BULGARIA");
		list.put("CA", "CANADA");
		list.put("CL", "CHILE");
		list.put("CN", "CHINA");
		// "RU" gives CIS rather than a separate Russia territory, matching the RUSSIAN_CIS locale.
		list.put("RU", "CIS");
		list.put("CO", "COLOMBIA");
		list.put("CR", "COSTA RICA");
		list.put("HR", "CROATIA");
		list.put("CY", "CYPRUS");
		list.put("CZ", "CZECH REPUBLIC");
		list.put("DK", "DENMARK");
		list.put("DJ", "DJIBOUTI");
		list.put("EG", "EGYPT");
		list.put("SV", "EL SALVADOR");
		list.put("EE", "ESTONIA");
		list.put("FI", "FINLAND");
		list.put("FR", "FRANCE");
		list.put("DE", "GERMANY");
		list.put("GR", "GREECE");
		list.put("GT", "GUATEMALA");
		list.put("HK", "HONG KONG");
		list.put("HU", "HUNGARY");
		list.put("IS", "ICELAND");
		list.put("IN", "INDIA");
		list.put("ID", "INDONESIA");
		list.put("IQ", "IRAQ");
		list.put("IE", "IRELAND");
		list.put("IL", "ISRAEL");
		list.put("IT", "ITALY");
		list.put("JP", "JAPAN");
		list.put("JO", "JORDAN");
		list.put("KZ", "KAZAKHSTAN");
		list.put("KR", "KOREA");
		list.put("KW", "KUWAIT");
		list.put("LV", "LATVIA");
		list.put("LB", "LEBANON");
		list.put("LY", "LIBYA");
		list.put("LT", "LITHUANIA");
		list.put("LU", "LUXEMBOURG");
		list.put("MK", "MACEDONIA");
		list.put("MY", "MALAYSIA");
		list.put("MR", "MAURITANIA");
		list.put("MX", "MEXICO");
		list.put("MA", "MOROCCO");
		list.put("NZ", "NEW ZEALAND");
		list.put("NI", "NICARAGUA");
		list.put("NO", "NORWAY");
		list.put("OM", "OMAN");
		list.put("PA", "PANAMA");
		list.put("PE", "PERU");
		list.put("PL", "POLAND");
		list.put("PT", "PORTUGAL");
		list.put("PR", "PUERTO RICO");
		list.put("QA", "QATAR");
		list.put("RO", "ROMANIA");
		list.put("SA", "SAUDI ARABIA");
		list.put("SG", "SINGAPORE");
		list.put("SK", "SLOVAKIA");
		list.put("SI", "SLOVENIA");
		list.put("SO", "SOMALIA");
		list.put("ZA", "SOUTH AFRICA");
		list.put("ES", "SPAIN");
		list.put("SD", "SUDAN");
		list.put("SE", "SWEDEN");
		list.put("CH", "SWITZERLAND");
		list.put("SY", "SYRIA");
		list.put("TW", "TAIWAN");
		list.put("TH", "THAILAND");
		list.put("NL", "THE NETHERLANDS");
		list.put("TN", "TUNISIA");
		list.put("TR", "TURKEY");
		list.put("UA", "UKRAINE");
		list.put("AE", "UNITED ARAB EMIRATES");
		list.put("GB", "UNITED KINGDOM");
		list.put("UZ", "UZBEKISTAN");
		list.put("VE", "VENEZUELA");
		list.put("VN", "VIETNAM");
		list.put("YE", "YEMEN");
		list.put("YU", "YUGOSLAVIA");
		return list;
	}

	/// <summary>
	/// Constructs the Hashtable for Converting Java Charset to IANA Registered Charset.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createJavaCharset2IANACharset()
	{
		// Capacity 100 is more than the 68 put calls below, so the table does not rehash while it
		// is filled. Keys use upper-case spellings ("CP1252", "BIG5"), while
		// createNLSCharset2JavaCharset returns mixed-case names ("Cp1252", "Big5"). Because lookup
		// is case-sensitive, such names match here only in upper case. Names such as "8859_1",
		// "UTF8", "SJIS" and "GBK" match as they are.
		Hashtable list = new Hashtable(100, 1f);
		// Some names map to themselves ("ASCII", "BIG5", "GBK", "GB18030"), so a lookup confirms
		// the name is known without changing it.
		list.put("ASCII", "ASCII");
		list.put("8859_1", "ISO-8859-1");
		list.put("8859_2", "ISO-8859-2");
		list.put("8859_3", "ISO-8859-3");
		list.put("8859_4", "ISO-8859-4");
		list.put("8859_5", "ISO-8859-5");
		list.put("8859_6", "ISO-8859-6");
		list.put("8859_7", "ISO-8859-7");
		list.put("8859_8", "ISO-8859-8");
		list.put("8859_9", "ISO-8859-9");
		list.put("BIG5", "BIG5");
		// CP037 gives the generic "EBCDIC", while the other EBCDIC pages get country-tagged names
		// such as "EBCDIC-CP-DK" for CP277.
		list.put("CP037", "EBCDIC");
		list.put("CP273", "IBM273");
		list.put("CP277", "EBCDIC-CP-DK");
		list.put("CP278", "EBCDIC-CP-FI");
		list.put("CP280", "EBCDIC-CP-IT");
		list.put("CP284", "EBCDIC-CP-ES");
		list.put("CP285", "EBCDIC-CP-GB");
		list.put("CP297", "EBCDIC-CP-FR");
		list.put("CP420", "EBCDIC-CP-AR1");
		list.put("CP424", "EBCDIC-CP-HE");
		list.put("CP500", "EBCDIC-CP-BE");
		list.put("CP437", "IBM437");
		list.put("CP775", "IBM775");
		list.put("CP850", "IBM850");
		list.put("CP852", "IBM852");
		list.put("CP855", "IBM855");
		list.put("CP857", "IBM857");
		list.put("CP860", "IBM860");
		list.put("CP861", "IBM861");
		list.put("CP862", "IBM862");
		list.put("CP863", "IBM863");
		list.put("CP864", "IBM864");
		list.put("CP865", "IBM865");
		list.put("CP866", "IBM866");
		list.put("CP868", "IBM868");
		list.put("CP869", "IBM869");
		list.put("CP870", "EBCDIC-CP-ROECE");
		list.put("CP871", "EBCDIC-CP-IS");
		list.put("CP918", "EBCDIC-CP-AR2");
		list.put("CP1026", "IBM1026");
		list.put("CP1250", "WINDOWS-1250");
		list.put("CP1251", "WINDOWS-1251");
		list.put("CP1252", "WINDOWS-1252");
		list.put("CP1253", "WINDOWS-1253");
		list.put("CP1254", "WINDOWS-1254");
		list.put("CP1255", "WINDOWS-1255");
		list.put("CP1256", "WINDOWS-1256");
		list.put("CP1257", "WINDOWS-1257");
		list.put("CP1258", "WINDOWS-1258");
		// The EUC keys use underscores and their values use IANA names. EUC_CN gives "GB2312" and
		// EUC_KR gives "KS_C_5601-1987", not "EUC-KR".
		list.put("EUC_CN", "GB2312");
		list.put("GBK", "GBK");
		list.put("EUC_JP", "EUC-JP");
		list.put("EUC_TW", "EUC-TW");
		list.put("EUC_KR", "KS_C_5601-1987");
		list.put("ISO2022KR", "ISO-2022-KR");
		list.put("ISO2022JP", "ISO-2022-JP");
		list.put("ISO2022CN", "ISO-2022-CN");
		list.put("KOI8_R", "KOI8-R");
		// MS874 and CP874 both give "TIS-620", and MS950 and CP950 both give "BIG5".
		list.put("MS874", "TIS-620");
		list.put("CP874", "TIS-620");
		list.put("MS950", "BIG5");
		list.put("CP950", "BIG5");
		list.put("SJIS", "SHIFT_JIS");
		list.put("UTF8", "UTF-8");
		list.put("UTF-16BE", "UTF-16BE");
		list.put("UTF-16LE", "UTF-16LE");
		list.put("GB18030", "GB18030");
		return list;
	}

	/// <summary>
	/// Constructs the Hashtable for Converting IANA Registered Charset to Java Charset.
	/// </summary>
	[JavaFlags(0)]
	public override Hashtable createIANACharset2JavaCharset()
	{
		// Values are Java encoding names in mixed case, and keys are upper-case IANA names and
		// aliases, so this table normalises aliases. "LATIN2" gives "8859_2", which
		// createJavaCharset2IANACharset turns into "ISO-8859-2". There are 318 put calls against
		// an initial capacity of 100, so the table rehashes several times while it is filled.
		Hashtable list = new Hashtable(100, 1f);
		list.put("ASCII", "ASCII");
		list.put("US-ASCII", "ASCII");
		list.put("ANSI_X3.4-1986", "ASCII");
		list.put("US", "ASCII");
		list.put("CP367", "ASCII");
		list.put("CSASCII", "ASCII");
		list.put("ISO-IR-6", "ASCII");
		list.put("ISO_646.IRV:1991", "ASCII");
		list.put("ISO646-US", "ASCII");
		list.put("IBM367", "ASCII");
		list.put("ISO-8859-1", "8859_1");
		list.put("ISO_8859-1", "8859_1");
		list.put("ISO_8859-1:1987", "8859_1");
		list.put("ISO-IR-100", "8859_1");
		list.put("LATIN1", "8859_1");
		list.put("L1", "8859_1");
		list.put("IBM819", "8859_1");
		list.put("CP819", "8859_1");
		list.put("CSISOLATIN1", "8859_1");
		list.put("ISO-8859-2", "8859_2");
		list.put("ISO_8859-2", "8859_2");
		list.put("ISO_8859-2:1987", "8859_2");
		list.put("ISO8859-2", "8859_2");
		list.put("ISO-IR-101", "8859_2");
		list.put("LATIN2", "8859_2");
		list.put("L2", "8859_2");
		list.put("CSISOLATIN2", "8859_2");
		list.put("ISO-8859-3", "8859_3");
		list.put("ISO_8859-3", "8859_3");
		list.put("ISO_8859-3:1988", "8859_3");
		list.put("ISO-IR-109", "8859_3");
		list.put("LATIN3", "8859_3");
		list.put("L3", "8859_3");
		list.put("CSISOLATIN3", "8859_3");
		list.put("ISO-8859-4", "8859_4");
		list.put("ISO_8859-4", "8859_4");
		list.put("ISO_8859-4:1988", "8859_4");
		list.put("ISO-IR-110", "8859_4");
		list.put("LATIN4", "8859_4");
		list.put("L4", "8859_4");
		list.put("CSISOLATIN4", "8859_4");
		list.put("ISO-8859-5", "8859_5");
		list.put("ISO_8859-5", "8859_5");
		list.put("ISO_8859-5:1988", "8859_5");
		list.put("ISO-IR-144", "8859_5");
		list.put("CYRILLIC", "8859_5");
		list.put("CSISOLATINCYRILLIC", "8859_5");
		list.put("ISO-8859-6", "8859_6");
		list.put("ISO_8859-6", "8859_6");
		list.put("ISO_8859-6:1987", "8859_6");
		list.put("ISO-IR-127", "8859_6");
		list.put("ECMA-114", "8859_6");
		list.put("ARABIC", "8859_6");
		list.put("ASMO-708", "8859_6");
		list.put("CSISOLATINARABIC", "8859_6");
		list.put("ISO-8859-7", "8859_7");
		list.put("ISO_8859-7", "8859_7");
		list.put("ISO_8859-7:1987", "8859_7");
		list.put("ISO-IR-126", "8859_7");
		list.put("ECMA-118", "8859_7");
		list.put("ELOT_928", "8859_7");
		list.put("GREEK", "8859_7");
		list.put("GREEK8", "8859_7");
		list.put("CSISOLATINGREEK", "8859_7");
		list.put("ISO-8859-8", "8859_8");
		list.put("ISO_8859-8", "8859_8");
		list.put("ISO_8859-8:1988", "8859_8");
		list.put("ISO-IR-138", "8859_8");
		list.put("HEBREW", "8859_8");
		list.put("VISUAL", "8859_8");
		list.put("ISO-8859-8 VISUAL", "8859_8");
		list.put("CSISOLATINHEBREW", "8859_8");
		list.put("ISO-8859-9", "8859_9");
		list.put("ISO_8859-9", "8859_9");
		list.put("ISO_8859-9:1989", "8859_9");
		list.put("ISO-IR-148", "8859_9");
		list.put("LATIN5", "8859_9");
		list.put("L5", "8859_9");
		list.put("CSISOLATIN5", "8859_9");
		// The Big5 names give "MS950". createJavaCharset2IANACharset maps "MS950" back to "BIG5",
		// so "BIG5" survives a round trip.
		list.put("BIG5", "MS950");
		list.put("CSBIG5", "MS950");
		list.put("X-X-BIG5", "MS950");
		list.put("EBCDIC", "Cp037");
		list.put("EBCDIC-CP-US", "Cp037");
		list.put("EBCDIC-CP-CA", "Cp037");
		list.put("EBCDIC-CP-NL", "Cp037");
		list.put("EBCDIC-CP-WT", "Cp037");
		list.put("IBM037", "Cp037");
		list.put("CP037", "Cp037");
		list.put("CSIBM037", "Cp037");
		list.put("IBM273", "Cp273");
		list.put("CP273", "Cp273");
		list.put("CSIBM273", "Cp273");
		list.put("EBCDIC-CP-DK", "Cp277");
		list.put("EBCDIC-CP-NO", "Cp277");
		list.put("IBM277", "Cp277");
		list.put("CSIBM277", "Cp277");
		list.put("EBCDIC-CP-FI", "Cp278");
		list.put("EBCDIC-CP-SE", "Cp278");
		list.put("IBM278", "Cp278");
		list.put("CP278", "Cp278");
		list.put("CSIBM278", "Cp278");
		list.put("EBCDIC-CP-IT", "Cp280");
		list.put("IBM280", "Cp280");
		list.put("CP280", "Cp280");
		list.put("CSIBM280", "Cp280");
		list.put("EBCDIC-CP-ES", "Cp284");
		list.put("IBM284", "Cp284");
		list.put("CP284", "Cp284");
		list.put("CSIBM284", "Cp284");
		list.put("EBCDIC-CP-GB", "Cp285");
		list.put("IBM285", "Cp285");
		list.put("CP285", "Cp285");
		list.put("CSIBM285", "Cp285");
		list.put("EBCDIC-CP-FR", "Cp297");
		list.put("IBM297", "Cp297");
		list.put("CP297", "Cp297");
		list.put("CSIBM297", "Cp297");
		list.put("EBCDIC-CP-AR1", "Cp420");
		list.put("IBM420", "Cp420");
		list.put("CP420", "Cp420");
		list.put("CSIBM420", "Cp420");
		list.put("EBCDIC-CP-HE", "Cp424");
		list.put("IBM424", "Cp424");
		list.put("CP424", "Cp424");
		list.put("CSIBM424", "Cp424");
		list.put("IBM437", "Cp437");
		list.put("CP437", "Cp437");
		// Bare code-page numbers such as "437" are keys alongside their CP, IBM and CS forms, all
		// giving the same "Cp" name.
		list.put("437", "Cp437");
		list.put("CSPC8CODEPAGE437", "Cp437");
		list.put("EBCDIC-CP-BE", "Cp500");
		list.put("EBCDIC-CP-CH", "Cp500");
		list.put("IBM500", "Cp500");
		list.put("CP500", "Cp500");
		list.put("CSIBM500", "Cp500");
		list.put("IBM775", "Cp775");
		list.put("CP775", "Cp775");
		list.put("CSPC775BALTIC", "Cp775");
		list.put("IBM850", "Cp850");
		list.put("CP850", "Cp850");
		list.put("850", "Cp850");
		list.put("CSPC850MULTILINGUAL", "Cp850");
		list.put("IBM852", "Cp852");
		list.put("852", "Cp852");
		list.put("CP852", "Cp852");
		list.put("CSPCP852", "Cp852");
		list.put("IBM855", "Cp855");
		list.put("CP855", "Cp855");
		list.put("855", "Cp855");
		list.put("CSIBM855", "Cp855");
		list.put("IBM857", "Cp857");
		list.put("CP857", "Cp857");
		list.put("857", "Cp857");
		list.put("CSIBM857", "Cp857");
		list.put("IBM860", "Cp860");
		list.put("CP860", "Cp860");
		list.put("860", "Cp860");
		list.put("CSIBM860", "Cp860");
		list.put("IBM861", "Cp861");
		list.put("CP861", "Cp861");
		list.put("861", "Cp861");
		list.put("CSIBM861", "Cp861");
		list.put("CP-IS", "Cp861");
		list.put("IBM862", "Cp862");
		list.put("CP862", "Cp862");
		list.put("862", "Cp862");
		list.put("CSPC862LATINHEBREW", "Cp862");
		list.put("IBM863", "Cp863");
		list.put("CP863", "Cp863");
		list.put("863", "Cp863");
		list.put("CSIBM863", "Cp863");
		list.put("IBM864", "Cp864");
		list.put("CP864", "Cp864");
		list.put("CSIBM864", "Cp864");
		list.put("IBM865", "Cp865");
		list.put("CP865", "Cp865");
		list.put("865", "Cp865");
		list.put("CSIBM865", "Cp865");
		list.put("IBM866", "Cp866");
		list.put("866", "Cp866");
		list.put("CP866", "Cp866");
		list.put("CSIBM866", "Cp866");
		list.put("IBM868", "Cp868");
		list.put("CP868", "Cp868");
		list.put("CP-AR", "Cp868");
		list.put("CSIBM868", "Cp868");
		list.put("IBM869", "Cp869");
		list.put("CP869", "Cp869");
		list.put("869", "Cp869");
		list.put("CP-GR", "Cp869");
		list.put("CSIBM869", "Cp869");
		list.put("EBCDIC-CP-ROECE", "Cp870");
		list.put("EBCDIC-CP-YU", "Cp870");
		list.put("IBM870", "Cp870");
		list.put("CP870", "Cp870");
		list.put("CSIBM870", "Cp870");
		list.put("EBCDIC-CP-IS", "Cp871");
		list.put("IBM871", "Cp871");
		list.put("CP871", "Cp871");
		list.put("CSIBM871", "Cp871");
		list.put("EBCDIC-CP-AR2", "Cp918");
		list.put("IBM918", "Cp918");
		list.put("CP918", "Cp918");
		list.put("CSIBM918", "Cp918");
		list.put("IBM1026", "Cp1026");
		list.put("CP1026", "Cp1026");
		list.put("CSIBM1026", "Cp1026");
		list.put("WINDOWS-1250", "Cp1250");
		list.put("X-CP1250", "Cp1250");
		list.put("WINDOWS-1251", "Cp1251");
		list.put("X-CP1251", "Cp1251");
		list.put("WINDOWS-1252", "Cp1252");
		list.put("WINDOWS-1253", "Cp1253");
		list.put("WINDOWS-1254", "Cp1254");
		list.put("WINDOWS-1255", "Cp1255");
		list.put("LOGICAL", "Cp1255");
		list.put("WINDOWS-1256", "Cp1256");
		list.put("WINDOWS-1257", "Cp1257");
		list.put("WINDOWS-1258", "Cp1258");
		list.put("EUC-CN", "EUC_CN");
		list.put("EUC-JP", "EUC_JP");
		list.put("CSEUCPKDFMTJAPANESE", "EUC_JP");
		list.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "EUC_JP");
		list.put("X-EUC", "EUC_JP");
		list.put("X-EUC-JP", "EUC_JP");
		list.put("KS_C_5601-1987", "EUC_KR");
		list.put("EUC-KR", "EUC_KR");
		list.put("KOREAN", "EUC_KR");
		list.put("KS_C_5601", "EUC_KR");
		list.put("KSC_5601", "EUC_KR");
		list.put("CSKSC56011987", "EUC_KR");
		// "CSEUC-KR" is put twice with the same value. The second put replaces the first, so the
		// key is stored once.
		list.put("CSEUC-KR", "EUC_KR");
		list.put("CSEUC-KR", "EUC_KR");
		list.put("EUC-TW", "EUC_TW");
		list.put("GBK", "GBK");
		list.put("GB2312", "EUC_CN");
		list.put("CHINESE", "EUC_CN");
		list.put("CSGB2312", "EUC_CN");
		list.put("CSISO58GB231280", "EUC_CN");
		list.put("GB_2312-80", "EUC_CN");
		list.put("ISO-IR-58", "EUC_CN");
		list.put("ISO-2022-KR", "ISO2022KR");
		list.put("CSISO2022KR", "ISO2022KR");
		list.put("ISO-2022-JP", "ISO2022JP");
		list.put("CSISO2022JP", "ISO2022JP");
		list.put("ISO-2022-CN", "ISO2022CN");
		list.put("CSISO2022CN", "ISO2022CN");
		list.put("KOI8-R", "KOI8_R");
		list.put("CSKOI8-R", "KOI8_R");
		list.put("KOI", "KOI8_R");
		// The euro code pages map to Java names Cp858, Cp924 and Cp1140 to Cp1149. The key
		// "EBCDIC-LATIN9--EURO" contains a double hyphen and matches only with that exact
		// spelling.
		list.put("IBM00858", "Cp858");
		list.put("CCSID00858", "Cp858");
		list.put("CP00858", "Cp858");
		list.put("PC-MULTILINGUAL-850+EURO", "Cp858");
		list.put("IBM00924", "Cp924");
		list.put("CCSID00924", "Cp924");
		list.put("CP00924", "Cp924");
		list.put("EBCDIC-LATIN9--EURO", "Cp924");
		list.put("IBM01140", "Cp1140");
		list.put("CCSID01140", "Cp1140");
		list.put("CP01140", "Cp1140");
		list.put("EBCDIC-US-37+EURO", "Cp1140");
		list.put("IBM01141", "Cp1141");
		list.put("CCSID01141", "Cp1141");
		list.put("CP01141", "Cp1141");
		list.put("EBCDIC-DE-273+EURO", "Cp1141");
		list.put("IBM01142", "Cp1142");
		list.put("CCSID01142", "Cp1142");
		list.put("CP01142", "Cp1142");
		list.put("EBCDIC-DK-277+EURO", "Cp1142");
		list.put("EBCDIC-NO-277+EURO", "Cp1142");
		list.put("IBM01143", "Cp1143");
		list.put("CCSID01143", "Cp1143");
		list.put("CP01143", "Cp1143");
		list.put("EBCDIC-FI-278+EURO", "Cp1143");
		list.put("EBCDIC-SE-278+EURO", "Cp1143");
		list.put("IBM01144", "Cp1144");
		list.put("CCSID01144", "Cp1144");
		list.put("CP01144", "Cp1144");
		list.put("EBCDIC-IT-280+EURO", "Cp1144");
		list.put("IBM01145", "Cp1145");
		list.put("CCSID01145", "Cp1145");
		list.put("CP01145", "Cp1145");
		list.put("EBCDIC-ES-284+EURO", "Cp1145");
		list.put("IBM01146", "Cp1146");
		list.put("CCSID01146", "Cp1146");
		list.put("CP01146", "Cp1146");
		list.put("EBCDIC-GB-285+EURO", "Cp1146");
		list.put("IBM01147", "Cp1147");
		list.put("CCSID01147", "Cp1147");
		list.put("CP01147", "Cp1147");
		list.put("EBCDIC-FR-297+EURO", "Cp1147");
		list.put("IBM01148", "Cp1148");
		list.put("CP01148", "Cp1148");
		list.put("CCSID01148", "Cp1148");
		list.put("EBCDIC-INTERNATIONAL-500+EURO", "Cp1148");
		list.put("IBM01149", "Cp1149");
		list.put("CCSID01149", "Cp1149");
		list.put("CP01149", "Cp1149");
		list.put("EBCDIC-IS-871+EURO", "Cp1149");
		// "WINDOWS-874" and "TIS-620" give "TIS620". In the Java-to-IANA direction, "TIS620" has
		// no key; only "MS874" and "CP874" do.
		list.put("WINDOWS-874", "TIS620");
		list.put("TIS-620", "TIS620");
		list.put("SHIFT_JIS", "SJIS");
		list.put("SHIFT-JIS", "SJIS");
		list.put("MS_KANJI", "SJIS");
		list.put("X-MS-CP932", "SJIS");
		list.put("X-SJIS", "SJIS");
		list.put("CSSHIFTJIS", "SJIS");
		list.put("CSWINDOWS31J", "SJIS");
		list.put("WINDOWS-950", "Cp950");
		// All four UTF-8 names give "UTF8", including "UNICODE-1-1-UTF-8", which
		// createIANACharset2NLSCharset keeps apart as AL24UTFFSS.
		list.put("UTF-8", "UTF8");
		list.put("UNICODE-1-1-UTF-8", "UTF8");
		list.put("UNICODE-2-0-UTF-8", "UTF8");
		list.put("X-UNICODE-2-0-UTF-8", "UTF8");
		list.put("CSKOI8R", "KOI8_R");
		list.put("UTF-16BE", "UTF-16BE");
		list.put("UTF-16LE", "UTF-16LE");
		// "GB18030" maps to itself in both Java and IANA tables and to ZHS32GB18030 in the NLS
		// tables.
		list.put("GB18030", "GB18030");
		return list;
	}
}
}

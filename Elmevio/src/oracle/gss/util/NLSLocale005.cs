/*
 * Supplies fixed lookup tables that translate names for languages, territories, locales and
 * character sets between NLS spellings, Java language, country and charset codes, and IANA charset
 * names. Each overriding method allocates a new java.util.Hashtable, fills it with constant pairs
 * and returns it. The methods read and write no fields, so calls share no state and may come in
 * any order. Forward and reverse directions are listed as separate tables rather than derived from
 * one another, so a name can map one way without mapping back to where it started. String keys are
 * compared by exact spelling, including case.
 */
using System.Collections;
/* The following imports are used just to satisfy the references
 in the JavaLib */
namespace oracle.gss.util {
#region NLSLocale005

/// <summary>
/// NLS Locale Support Class
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(0)]
public class NLSLocale005 : NLSLocale {
    /// <summary>
    /// Default constructor
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public NLSLocale005() {
    }

    /// <summary>
    /// Build language mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createNLSLang2JavaLang() {
        // Turns an NLS language name into the lowercase two-letter language code used by
        // java.util.Locale. No territory is carried, so several NLS languages collapse onto one
        // code: AMERICAN and ENGLISH both give en, and SPANISH, MEXICAN SPANISH and LATIN AMERICAN
        // SPANISH all give es. Keys are upper case with their inner spaces kept, so a lookup of
        // BRAZILIAN PORTUGUESE must supply the space and the case to match.
        java.util.Hashtable table = null;
        // Sized for the 57 entries put below; with load factor 1 the table fills to that count
        // before it needs to grow. Adding a language only lets the table grow, it does not stop
        // any existing lookup from matching.
        table = new java.util.Hashtable(57, 1);
        // AMERICAN maps to en, the same code as ENGLISH further down; createJavaLang2NLSLang sends
        // en back to ENGLISH, so AMERICAN to en to ENGLISH changes the name on a round trip
        // through these two tables.
        table.put("AMERICAN", "en");
        table.put("ARABIC", "ar");
        table.put("ASSAMESE", "as");
        // BANGLA and BENGALI are two keys for the one code bn; createJavaLang2NLSLang sends bn
        // back to BANGLA only.
        table.put("BANGLA", "bn");
        table.put("BENGALI", "bn");
        // BRAZILIAN PORTUGUESE gives plain pt, the same as PORTUGUESE, and CANADIAN FRENCH gives
        // plain fr; the country part is kept only by the locale table, where BRAZILIAN
        // PORTUGUESE_BRAZIL gives pt_BR and CANADIAN FRENCH_CANADA gives fr_CA.
        table.put("BRAZILIAN PORTUGUESE", "pt");
        table.put("BULGARIAN", "bg");
        table.put("CANADIAN FRENCH", "fr");
        table.put("CATALAN", "ca");
        table.put("CROATIAN", "hr");
        table.put("CZECH", "cs");
        table.put("DANISH", "da");
        table.put("DUTCH", "nl");
        // EGYPTIAN maps to ar like ARABIC; the reverse language table sends ar to ARABIC, while
        // createJavaLocale2NLSLocale sends the Locale ar_EG to EGYPTIAN_EGYPT.
        table.put("EGYPTIAN", "ar");
        table.put("ENGLISH", "en");
        table.put("ESTONIAN", "et");
        table.put("FINNISH", "fi");
        table.put("FRENCH", "fr");
        table.put("GERMAN", "de");
        // GERMAN DIN shares de with GERMAN, so both NLS names produce the same Java language and
        // neither can be told apart from the code alone.
        table.put("GERMAN DIN", "de");
        table.put("GREEK", "el");
        table.put("GUJARATI", "gu");
        // HEBREW yields he; the reverse language table lists both he and iw for HEBREW, so either
        // code leads back here.
        table.put("HEBREW", "he");
        table.put("HINDI", "hi");
        table.put("HUNGARIAN", "hu");
        table.put("ICELANDIC", "is");
        // INDONESIAN yields id; the reverse language table lists both id and in for INDONESIAN.
        table.put("INDONESIAN", "id");
        table.put("ITALIAN", "it");
        table.put("JAPANESE", "ja");
        table.put("KANNADA", "kn");
        table.put("KOREAN", "ko");
        // LATIN AMERICAN SPANISH, MEXICAN SPANISH and SPANISH all yield es; createJavaLang2NLSLang
        // sends es to SPANISH, while createJavaLocale2NLSLang chooses among the three by country,
        // e.g. es_MX gives MEXICAN SPANISH.
        table.put("LATIN AMERICAN SPANISH", "es");
        table.put("LATVIAN", "lv");
        table.put("LITHUANIAN", "lt");
        table.put("MALAY", "ms");
        table.put("MALAYALAM", "ml");
        table.put("MARATHI", "mr");
        table.put("MEXICAN SPANISH", "es");
        table.put("NORWEGIAN", "no");
        table.put("ORIYA", "or");
        table.put("POLISH", "pl");
        table.put("PORTUGUESE", "pt");
        table.put("PUNJABI", "pa");
        table.put("ROMANIAN", "ro");
        table.put("RUSSIAN", "ru");
        // SIMPLIFIED CHINESE and TRADITIONAL CHINESE both yield zh, so the difference is lost
        // here; the locale tables keep it through the territory, zh_CN and zh_SG against zh_TW and
        // zh_HK.
        table.put("SIMPLIFIED CHINESE", "zh");
        table.put("SLOVAK", "sk");
        table.put("SLOVENIAN", "sl");
        table.put("SPANISH", "es");
        table.put("SWEDISH", "sv");
        table.put("TAMIL", "ta");
        table.put("TELUGU", "te");
        table.put("THAI", "th");
        table.put("TRADITIONAL CHINESE", "zh");
        table.put("TURKISH", "tr");
        table.put("UKRAINIAN", "uk");
        table.put("VIETNAMESE", "vi");
        return table;
    }

    /// <summary>
    /// Build territory mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createNLSTerr2JavaTerr() {
        // Turns an NLS territory name into the uppercase two-letter country code used by
        // java.util.Locale. The mapping is many-to-one in places: CATALONIA and SPAIN both give
        // ES, and CZECH REPUBLIC and CZECHOSLOVAKIA both give CZ. createJavaTerr2NLSTerr is the
        // reverse direction and holds one name per code.
        java.util.Hashtable table = null;
        // Sized for the 89 entries put below; with load factor 1 it reaches that count before
        // growing.
        table = new java.util.Hashtable(89, 1);
        table.put("ALGERIA", "DZ");
        // AMERICA is the NLS territory for US; createJavaTerr2NLSTerr sends US back to AMERICA, so
        // this pair round-trips.
        table.put("AMERICA", "US");
        table.put("AUSTRALIA", "AU");
        table.put("AUSTRIA", "AT");
        table.put("BAHRAIN", "BH");
        table.put("BANGLADESH", "BD");
        table.put("BELGIUM", "BE");
        table.put("BRAZIL", "BR");
        table.put("BULGARIA", "BG");
        table.put("CANADA", "CA");
        // CATALONIA gives ES, the same code as SPAIN; the reverse territory table has no
        // CATALONIA, so CATALONIA to ES to SPAIN changes the territory name on a round trip.
        table.put("CATALONIA", "ES");
        table.put("CHILE", "CL");
        table.put("CHINA", "CN");
        // CIS gives RU, and createJavaTerr2NLSTerr sends RU back to CIS, so a Russian Locale
        // always comes back with the CIS territory.
        table.put("CIS", "RU");
        table.put("COLOMBIA", "CO");
        table.put("COSTA RICA", "CR");
        table.put("CROATIA", "HR");
        table.put("CYPRUS", "CY");
        // CZECH REPUBLIC and CZECHOSLOVAKIA both give CZ; the reverse table returns CZECH REPUBLIC
        // for CZ, so CZECHOSLOVAKIA does not survive a round trip.
        table.put("CZECH REPUBLIC", "CZ");
        table.put("CZECHOSLOVAKIA", "CZ");
        table.put("DENMARK", "DK");
        table.put("DJIBOUTI", "DJ");
        table.put("EGYPT", "EG");
        table.put("EL SALVADOR", "SV");
        table.put("ESTONIA", "EE");
        table.put("FINLAND", "FI");
        table.put("FRANCE", "FR");
        table.put("GERMANY", "DE");
        table.put("GREECE", "GR");
        table.put("GUATEMALA", "GT");
        // Multi-word territories keep their spaces in the key, as in HONG KONG, NEW ZEALAND and
        // THE NETHERLANDS; a lookup must supply the spaced, upper-case form exactly.
        table.put("HONG KONG", "HK");
        table.put("HUNGARY", "HU");
        table.put("ICELAND", "IS");
        table.put("INDIA", "IN");
        table.put("INDONESIA", "ID");
        table.put("IRAQ", "IQ");
        table.put("IRELAND", "IE");
        table.put("ISRAEL", "IL");
        table.put("ITALY", "IT");
        table.put("JAPAN", "JP");
        table.put("JORDAN", "JO");
        table.put("KAZAKHSTAN", "KZ");
        table.put("KOREA", "KR");
        table.put("KUWAIT", "KW");
        table.put("LATVIA", "LV");
        table.put("LEBANON", "LB");
        table.put("LIBYA", "LY");
        table.put("LITHUANIA", "LT");
        table.put("LUXEMBOURG", "LU");
        table.put("MACEDONIA", "MK");
        table.put("MALAYSIA", "MY");
        table.put("MAURITANIA", "MR");
        table.put("MEXICO", "MX");
        table.put("MOROCCO", "MA");
        table.put("NEW ZEALAND", "NZ");
        table.put("NICARAGUA", "NI");
        table.put("NORWAY", "NO");
        table.put("OMAN", "OM");
        table.put("PANAMA", "PA");
        table.put("PERU", "PE");
        table.put("POLAND", "PL");
        table.put("PORTUGAL", "PT");
        table.put("PUERTO RICO", "PR");
        table.put("QATAR", "QA");
        table.put("ROMANIA", "RO");
        table.put("SAUDI ARABIA", "SA");
        table.put("SINGAPORE", "SG");
        table.put("SLOVAKIA", "SK");
        table.put("SLOVENIA", "SI");
        table.put("SOMALIA", "SO");
        table.put("SOUTH AFRICA", "ZA");
        table.put("SPAIN", "ES");
        table.put("SUDAN", "SD");
        table.put("SWEDEN", "SE");
        table.put("SWITZERLAND", "CH");
        table.put("SYRIA", "SY");
        table.put("TAIWAN", "TW");
        table.put("THAILAND", "TH");
        table.put("THE NETHERLANDS", "NL");
        table.put("TUNISIA", "TN");
        table.put("TURKEY", "TR");
        table.put("UKRAINE", "UA");
        table.put("UNITED ARAB EMIRATES", "AE");
        table.put("UNITED KINGDOM", "GB");
        table.put("UZBEKISTAN", "UZ");
        table.put("VENEZUELA", "VE");
        table.put("VIETNAM", "VN");
        table.put("YEMEN", "YE");
        // YUGOSLAVIA gives YU, and YU is also a key in the reverse territory table that returns
        // YUGOSLAVIA, so the pair holds in both directions.
        table.put("YUGOSLAVIA", "YU");
        return table;
    }

    /// <summary>
    /// Build locale mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createNLSLocale2JavaLocale() {
        // Maps a combined NLS locale name to a java.util.Locale holding a language and a country.
        // Keys join an NLS language and an NLS territory with a single underscore, as in
        // ARABIC_SAUDI ARABIA; since both parts can contain spaces, the underscore is the only
        // separator, and each key here has exactly one. The pairs are listed directly rather than
        // built from the language and territory tables, yet they agree with them: FRENCH gives fr
        // and CANADA gives CA, matching FRENCH_CANADA to fr_CA.
        java.util.Hashtable table = null;
        // Sized for the 125 entries put below; each value is a separate Locale instance created
        // while the table is filled.
        table = new java.util.Hashtable(125, 1);
        // AMERICAN_AMERICA and ENGLISH_AMERICA both give en_US; createJavaLocale2NLSLocale sends
        // en_US back to AMERICAN_AMERICA only.
        table.put("AMERICAN_AMERICA", new java.util.Locale("en", "US"));
        // The Arabic block gives language ar with each country's code, using the same codes as the
        // territory table, e.g. ALGERIA gives DZ there and ARABIC_ALGERIA gives ar_DZ here.
        table.put("ARABIC_ALGERIA", new java.util.Locale("ar", "DZ"));
        table.put("ARABIC_BAHRAIN", new java.util.Locale("ar", "BH"));
        table.put("ARABIC_DJIBOUTI", new java.util.Locale("ar", "DJ"));
        table.put("ARABIC_EGYPT", new java.util.Locale("ar", "EG"));
        table.put("ARABIC_IRAQ", new java.util.Locale("ar", "IQ"));
        table.put("ARABIC_JORDAN", new java.util.Locale("ar", "JO"));
        table.put("ARABIC_KUWAIT", new java.util.Locale("ar", "KW"));
        table.put("ARABIC_LEBANON", new java.util.Locale("ar", "LB"));
        table.put("ARABIC_LIBYA", new java.util.Locale("ar", "LY"));
        table.put("ARABIC_MOROCCO", new java.util.Locale("ar", "MA"));
        table.put("ARABIC_OMAN", new java.util.Locale("ar", "OM"));
        table.put("ARABIC_QATAR", new java.util.Locale("ar", "QA"));
        table.put("ARABIC_SAUDI ARABIA", new java.util.Locale("ar", "SA"));
        table.put("ARABIC_SOMALIA", new java.util.Locale("ar", "SO"));
        table.put("ARABIC_SUDAN", new java.util.Locale("ar", "SD"));
        table.put("ARABIC_SYRIA", new java.util.Locale("ar", "SY"));
        table.put("ARABIC_TUNISIA", new java.util.Locale("ar", "TN"));
        table.put("ARABIC_UNITED ARAB EMIRATES", new java.util.Locale("ar", "AE"));
        table.put("ARABIC_YEMEN", new java.util.Locale("ar", "YE"));
        table.put("ASSAMESE_INDIA", new java.util.Locale("as", "IN"));
        // BANGLA_BANGLADESH and BENGALI_BANGLADESH both give bn_BD; only BANGLA is also paired
        // with INDIA, and the reverse locale table returns BANGLA names for every bn Locale.
        table.put("BANGLA_BANGLADESH", new java.util.Locale("bn", "BD"));
        table.put("BANGLA_INDIA", new java.util.Locale("bn", "IN"));
        table.put("BENGALI_BANGLADESH", new java.util.Locale("bn", "BD"));
        // BRAZILIAN PORTUGUESE_BRAZIL and PORTUGUESE_BRAZIL both give pt_BR; the reverse locale
        // table returns BRAZILIAN PORTUGUESE_BRAZIL for pt_BR.
        table.put("BRAZILIAN PORTUGUESE_BRAZIL", new java.util.Locale("pt", "BR"));
        table.put("BULGARIAN_BULGARIA", new java.util.Locale("bg", "BG"));
        table.put("CANADIAN FRENCH_CANADA", new java.util.Locale("fr", "CA"));
        // CATALAN_CATALONIA and CATALAN_SPAIN both give ca_ES because CATALONIA and SPAIN share
        // the country code ES; ca_ES maps back to CATALAN_CATALONIA.
        table.put("CATALAN_CATALONIA", new java.util.Locale("ca", "ES"));
        table.put("CATALAN_SPAIN", new java.util.Locale("ca", "ES"));
        table.put("CROATIAN_CROATIA", new java.util.Locale("hr", "HR"));
        table.put("CZECH_CZECH REPUBLIC", new java.util.Locale("cs", "CZ"));
        table.put("DANISH_DENMARK", new java.util.Locale("da", "DK"));
        table.put("DUTCH_BELGIUM", new java.util.Locale("nl", "BE"));
        table.put("DUTCH_THE NETHERLANDS", new java.util.Locale("nl", "NL"));
        // EGYPTIAN_EGYPT and ARABIC_EGYPT both give ar_EG; the reverse locale table chooses
        // EGYPTIAN_EGYPT for that Locale.
        table.put("EGYPTIAN_EGYPT", new java.util.Locale("ar", "EG"));
        // The English block covers ten countries; ENGLISH_UNITED KINGDOM gives en_GB, and its key
        // keeps the space inside the territory part.
        table.put("ENGLISH_AMERICA", new java.util.Locale("en", "US"));
        table.put("ENGLISH_AUSTRALIA", new java.util.Locale("en", "AU"));
        table.put("ENGLISH_CANADA", new java.util.Locale("en", "CA"));
        table.put("ENGLISH_HONG KONG", new java.util.Locale("en", "HK"));
        table.put("ENGLISH_INDIA", new java.util.Locale("en", "IN"));
        table.put("ENGLISH_IRELAND", new java.util.Locale("en", "IE"));
        table.put("ENGLISH_NEW ZEALAND", new java.util.Locale("en", "NZ"));
        table.put("ENGLISH_SINGAPORE", new java.util.Locale("en", "SG"));
        table.put("ENGLISH_SOUTH AFRICA", new java.util.Locale("en", "ZA"));
        table.put("ENGLISH_UNITED KINGDOM", new java.util.Locale("en", "GB"));
        table.put("ESTONIAN_ESTONIA", new java.util.Locale("et", "EE"));
        table.put("FINNISH_FINLAND", new java.util.Locale("fi", "FI"));
        // French is paired with seven territories, and CANADIAN FRENCH_CANADA is an eighth key
        // that also gives fr_CA, the same as FRENCH_CANADA; the reverse locale table returns
        // CANADIAN FRENCH_CANADA.
        table.put("FRENCH_BELGIUM", new java.util.Locale("fr", "BE"));
        table.put("FRENCH_CANADA", new java.util.Locale("fr", "CA"));
        table.put("FRENCH_DJIBOUTI", new java.util.Locale("fr", "DJ"));
        table.put("FRENCH_FRANCE", new java.util.Locale("fr", "FR"));
        table.put("FRENCH_LUXEMBOURG", new java.util.Locale("fr", "LU"));
        table.put("FRENCH_MAURITANIA", new java.util.Locale("fr", "MR"));
        table.put("FRENCH_SWITZERLAND", new java.util.Locale("fr", "CH"));
        // The German block gives de with five countries; GERMAN DIN from the language table has no
        // locale key here.
        table.put("GERMAN_AUSTRIA", new java.util.Locale("de", "AT"));
        table.put("GERMAN_BELGIUM", new java.util.Locale("de", "BE"));
        table.put("GERMAN_GERMANY", new java.util.Locale("de", "DE"));
        table.put("GERMAN_LUXEMBOURG", new java.util.Locale("de", "LU"));
        table.put("GERMAN_SWITZERLAND", new java.util.Locale("de", "CH"));
        table.put("GREEK_CYPRUS", new java.util.Locale("el", "CY"));
        table.put("GREEK_GREECE", new java.util.Locale("el", "GR"));
        table.put("GUJARATI_INDIA", new java.util.Locale("gu", "IN"));
        table.put("HEBREW_ISRAEL", new java.util.Locale("he", "IL"));
        table.put("HINDI_INDIA", new java.util.Locale("hi", "IN"));
        table.put("HUNGARIAN_HUNGARY", new java.util.Locale("hu", "HU"));
        table.put("ICELANDIC_ICELAND", new java.util.Locale("is", "IS"));
        table.put("INDONESIAN_INDONESIA", new java.util.Locale("id", "ID"));
        table.put("ITALIAN_ITALY", new java.util.Locale("it", "IT"));
        table.put("ITALIAN_SWITZERLAND", new java.util.Locale("it", "CH"));
        table.put("JAPANESE_JAPAN", new java.util.Locale("ja", "JP"));
        table.put("KANNADA_INDIA", new java.util.Locale("kn", "IN"));
        table.put("KOREAN_KOREA", new java.util.Locale("ko", "KR"));
        // LATIN AMERICAN SPANISH_MEXICO, MEXICAN SPANISH_MEXICO and SPANISH_MEXICO all give es_MX;
        // the reverse locale table picks MEXICAN SPANISH_MEXICO for es_MX and a LATIN AMERICAN
        // SPANISH name for the other Latin American countries.
        table.put("LATIN AMERICAN SPANISH_CHILE", new java.util.Locale("es", "CL"));
        table.put("LATIN AMERICAN SPANISH_COLOMBIA", new java.util.Locale("es", "CO"));
        table.put("LATIN AMERICAN SPANISH_COSTA RICA", new java.util.Locale("es", "CR"));
        table.put("LATIN AMERICAN SPANISH_EL SALVADOR", new java.util.Locale("es", "SV"));
        table.put("LATIN AMERICAN SPANISH_GUATEMALA", new java.util.Locale("es", "GT"));
        table.put("LATIN AMERICAN SPANISH_MEXICO", new java.util.Locale("es", "MX"));
        table.put("LATIN AMERICAN SPANISH_NICARAGUA", new java.util.Locale("es", "NI"));
        table.put("LATIN AMERICAN SPANISH_PANAMA", new java.util.Locale("es", "PA"));
        table.put("LATIN AMERICAN SPANISH_PERU", new java.util.Locale("es", "PE"));
        table.put("LATIN AMERICAN SPANISH_PUERTO RICO", new java.util.Locale("es", "PR"));
        table.put("LATIN AMERICAN SPANISH_VENEZUELA", new java.util.Locale("es", "VE"));
        table.put("LATVIAN_LATVIA", new java.util.Locale("lv", "LV"));
        table.put("LITHUANIAN_LITHUANIA", new java.util.Locale("lt", "LT"));
        table.put("MALAY_MALAYSIA", new java.util.Locale("ms", "MY"));
        table.put("MALAY_SINGAPORE", new java.util.Locale("ms", "SG"));
        table.put("MALAYALAM_INDIA", new java.util.Locale("ml", "IN"));
        table.put("MARATHI_INDIA", new java.util.Locale("mr", "IN"));
        table.put("MEXICAN SPANISH_MEXICO", new java.util.Locale("es", "MX"));
        table.put("NORWEGIAN_NORWAY", new java.util.Locale("no", "NO"));
        table.put("ORIYA_INDIA", new java.util.Locale("or", "IN"));
        table.put("POLISH_POLAND", new java.util.Locale("pl", "PL"));
        table.put("PORTUGUESE_BRAZIL", new java.util.Locale("pt", "BR"));
        table.put("PORTUGUESE_PORTUGAL", new java.util.Locale("pt", "PT"));
        table.put("PUNJABI_INDIA", new java.util.Locale("pa", "IN"));
        table.put("ROMANIAN_ROMANIA", new java.util.Locale("ro", "RO"));
        // RUSSIAN_CIS gives ru_RU because the territory CIS corresponds to the country code RU in
        // the territory table.
        table.put("RUSSIAN_CIS", new java.util.Locale("ru", "RU"));
        // Chinese is split by name and territory: SIMPLIFIED CHINESE gives zh_CN and zh_SG, while
        // TRADITIONAL CHINESE gives zh_HK and zh_TW.
        table.put("SIMPLIFIED CHINESE_CHINA", new java.util.Locale("zh", "CN"));
        table.put("SIMPLIFIED CHINESE_SINGAPORE", new java.util.Locale("zh", "SG"));
        table.put("SLOVAK_SLOVAKIA", new java.util.Locale("sk", "SK"));
        table.put("SLOVENIAN_SLOVENIA", new java.util.Locale("sl", "SI"));
        // The SPANISH_ keys repeat every Latin American country of the block above and add SPAIN,
        // so es_CL, for example, is reached from both SPANISH_CHILE and LATIN AMERICAN
        // SPANISH_CHILE.
        table.put("SPANISH_CHILE", new java.util.Locale("es", "CL"));
        table.put("SPANISH_COLOMBIA", new java.util.Locale("es", "CO"));
        table.put("SPANISH_COSTA RICA", new java.util.Locale("es", "CR"));
        table.put("SPANISH_EL SALVADOR", new java.util.Locale("es", "SV"));
        table.put("SPANISH_GUATEMALA", new java.util.Locale("es", "GT"));
        table.put("SPANISH_MEXICO", new java.util.Locale("es", "MX"));
        table.put("SPANISH_NICARAGUA", new java.util.Locale("es", "NI"));
        table.put("SPANISH_PANAMA", new java.util.Locale("es", "PA"));
        table.put("SPANISH_PERU", new java.util.Locale("es", "PE"));
        table.put("SPANISH_PUERTO RICO", new java.util.Locale("es", "PR"));
        table.put("SPANISH_SPAIN", new java.util.Locale("es", "ES"));
        table.put("SPANISH_VENEZUELA", new java.util.Locale("es", "VE"));
        // SWEDISH_FINLAND gives sv_FI, a language and country that differ; the reverse locale
        // table keeps this pair and sends sv_FI back to SWEDISH_FINLAND.
        table.put("SWEDISH_FINLAND", new java.util.Locale("sv", "FI"));
        table.put("SWEDISH_SWEDEN", new java.util.Locale("sv", "SE"));
        table.put("TAMIL_INDIA", new java.util.Locale("ta", "IN"));
        table.put("TAMIL_SINGAPORE", new java.util.Locale("ta", "SG"));
        table.put("TELUGU_INDIA", new java.util.Locale("te", "IN"));
        table.put("THAI_THAILAND", new java.util.Locale("th", "TH"));
        table.put("TRADITIONAL CHINESE_HONG KONG", new java.util.Locale("zh", "HK"));
        table.put("TRADITIONAL CHINESE_TAIWAN", new java.util.Locale("zh", "TW"));
        table.put("TURKISH_TURKEY", new java.util.Locale("tr", "TR"));
        table.put("UKRAINIAN_UKRAINE", new java.util.Locale("uk", "UA"));
        table.put("VIETNAMESE_VIETNAM", new java.util.Locale("vi", "VN"));
        return table;
    }

    /// <summary>
    /// Build character set mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createNLSCharset2JavaCharset() {
        // Maps an NLS character set name to a Java charset name. Values are a Java name such as
        // Cp1252 or the empty string; get returns that empty string for a listed key but null for
        // an unlisted name, so callers see two different results. Hashtable.put on a key already
        // present replaces its value, so for a key listed twice the later listing is what lookups
        // return. Several NLS names often share one Java name, and createJavaCharset2NLSCharset
        // picks one NLS name for each.
        java.util.Hashtable table = null;
        // The initial capacity only sizes the first allocation; the table grows as the puts below
        // fill it, so the figure does not cap the number of entries.
        table = new java.util.Hashtable(92, 1);
        // AL24UTFFSS, UTF8 and AL32UTF8 all give Java UTF8; the reverse table sends UTF8 to
        // AL32UTF8, so AL24UTFFSS to UTF8 to AL32UTF8 changes the NLS name.
        table.put("AL24UTFFSS", "UTF8");
        table.put("AR8ADOS710", "");
        table.put("AR8ADOS710T", "");
        table.put("AR8ADOS720", "");
        table.put("AR8ADOS720T", "");
        table.put("AR8APTEC715", "");
        table.put("AR8APTEC715T", "");
        // AR8ARABICMAC and AR8ARABICMACS share MacArabic, and the reverse table returns the name
        // without the trailing S; the same holds for the other Mac sets below, e.g. EE8MACCE and
        // EE8MACCES both give MacCentralEurope, which returns EE8MACCE.
        table.put("AR8ARABICMAC", "MacArabic");
        table.put("AR8ARABICMACS", "MacArabic");
        table.put("AR8ARABICMACT", "");
        table.put("AR8ASMO708PLUS", "");
        table.put("AR8ASMO8X", "");
        // AR8EBCDIC420S has no unsuffixed form here and is the NLS name that Cp420 maps back to.
        table.put("AR8EBCDIC420S", "Cp420");
        table.put("AR8EBCDICX", "");
        table.put("AR8HPARABIC8T", "");
        table.put("AR8ISO8859P6", "ISO8859_6");
        // AR8MSAWIN and AR8MSWIN1256 both give Cp1256; Cp1256 returns AR8MSWIN1256, so AR8MSAWIN
        // does not survive a round trip.
        table.put("AR8MSAWIN", "Cp1256");
        table.put("AR8MSWIN1256", "Cp1256");
        table.put("AR8MUSSAD768", "");
        table.put("AR8MUSSAD768T", "");
        table.put("AR8NAFITHA711", "");
        table.put("AR8NAFITHA711T", "");
        table.put("AR8NAFITHA721", "");
        table.put("AR8NAFITHA721T", "");
        table.put("AR8SAKHR706", "");
        table.put("AR8SAKHR707", "");
        table.put("AR8SAKHR707T", "");
        table.put("AR8XBASIC", "");
        table.put("BG8MSWIN", "");
        table.put("BG8PC437S", "");
        // BLT8CP921 and LT8MSWIN921 both give Cp921, and Cp921 returns LT8MSWIN921, so BLT8CP921
        // to Cp921 to LT8MSWIN921 changes the name.
        table.put("BLT8CP921", "Cp921");
        table.put("BLT8EBCDIC1112", "Cp1112");
        table.put("BLT8EBCDIC1112S", "Cp1112");
        table.put("BLT8MSWIN1257", "Cp1257");
        table.put("BLT8PC775", "Cp775");
        table.put("CDN8PC863", "Cp863");
        table.put("CH7DEC", "");
        table.put("CL8BS2000", "");
        // CL8EBCDIC1025 and its C, S, X and R suffixed forms all give Cp1025; the reverse table
        // returns only CL8EBCDIC1025.
        table.put("CL8EBCDIC1025", "Cp1025");
        table.put("CL8EBCDIC1025C", "Cp1025");
        table.put("CL8EBCDIC1025S", "Cp1025");
        table.put("CL8EBCDIC1025X", "Cp1025");
        table.put("CL8EBCDIC1025R", "Cp1025");
        // The ISO 8859 sets turn the trailing P and number into an underscore form on the Java
        // side: CL8ISO8859P5 gives ISO8859_5, and ISO8859_5 returns CL8ISO8859P5.
        table.put("CL8ISO8859P5", "ISO8859_5");
        table.put("CL8KOI8R", "KOI8_R");
        table.put("CL8MACCYRILLIC", "MacCyrillic");
        table.put("CL8MACCYRILLICS", "MacCyrillic");
        table.put("CL8MSWIN1251", "Cp1251");
        table.put("D7DEC", "");
        table.put("D7SIEMENS9780X", "");
        table.put("D8BS2000", "");
        // D8EBCDIC1141 gives Cp1141 and D8EBCDIC273 gives Cp273; each Java name has its own
        // reverse entry, so both pairs round-trip.
        table.put("D8EBCDIC1141", "Cp1141");
        table.put("D8EBCDIC273", "Cp273");
        table.put("DK7SIEMENS9780X", "");
        table.put("DK8BS2000", "");
        table.put("DK8EBCDIC1142", "Cp1142");
        table.put("DK8EBCDIC277", "Cp277");
        table.put("E7DEC", "");
        table.put("E7SIEMENS9780X", "");
        table.put("E8BS2000", "");
        table.put("EE8EBCDIC870", "Cp870");
        table.put("EE8EBCDIC870C", "Cp870");
        table.put("EE8EBCDIC870S", "Cp870");
        table.put("EE8ISO8859P2", "ISO8859_2");
        table.put("EE8MACCE", "MacCentralEurope");
        table.put("EE8MACCES", "MacCentralEurope");
        table.put("EE8MACCROATIAN", "MacCroatian");
        table.put("EE8MACCROATIANS", "MacCroatian");
        table.put("EE8MSWIN1250", "Cp1250");
        table.put("EE8PC852", "Cp852");
        table.put("EEC8EUROASCI", "");
        table.put("EEC8EUROPA3", "");
        table.put("EL8DEC", "");
        table.put("EL8EBCDIC875", "Cp875");
        table.put("EL8EBCDIC875S", "Cp875");
        table.put("EL8EBCDIC875R", "Cp875");
        table.put("EL8GCOS7", "");
        table.put("EL8ISO8859P7", "ISO8859_7");
        table.put("EL8MACGREEK", "MacGreek");
        table.put("EL8MACGREEKS", "MacGreek");
        table.put("EL8MSWIN1253", "Cp1253");
        // EL8PC437S gives Cp437, the same as US8PC437; Cp437 returns US8PC437.
        table.put("EL8PC437S", "Cp437");
        table.put("EL8PC737", "Cp737");
        table.put("EL8PC869", "Cp869");
        table.put("ET8MSWIN923", "");
        table.put("F7DEC", "");
        table.put("F7SIEMENS9780X", "");
        table.put("F8BS2000", "");
        table.put("F8EBCDIC1147", "Cp1147");
        table.put("F8EBCDIC297", "Cp297");
        table.put("HU8ABMOD", "");
        table.put("HU8CWI2", "");
        table.put("I7DEC", "");
        table.put("I7SIEMENS9780X", "");
        table.put("I8EBCDIC1144", "Cp1144");
        table.put("I8EBCDIC280", "Cp280");
        table.put("IN8ISCII", "");
        table.put("IS8MACICELANDIC", "MacIceland");
        table.put("IS8MACICELANDICS", "MacIceland");
        table.put("IS8PC861", "Cp861");
        // The ISO2022 names drop the hyphen on the Java side, ISO2022-CN giving ISO2022CN, and the
        // reverse table restores it.
        table.put("ISO2022-CN", "ISO2022CN");
        table.put("ISO2022-JP", "ISO2022JP");
        table.put("ISO2022-KR", "ISO2022KR");
        table.put("IW7IS960", "");
        table.put("IW8EBCDIC1086", "");
        table.put("IW8EBCDIC424", "Cp424");
        table.put("IW8EBCDIC424S", "Cp424");
        table.put("IW8ISO8859P8", "ISO8859_8");
        table.put("IW8MACHEBREW", "MacHebrew");
        table.put("IW8MACHEBREWS", "MacHebrew");
        table.put("IW8MSWIN1255", "Cp1255");
        table.put("IW8PC1507", "");
        table.put("JA16DBCS", "");
        table.put("JA16DBCSFIXED", "");
        table.put("JA16EBCDIC930", "Cp930");
        // JA16EUC, JA16EUCTILDE and JA16EUCYEN all give EUC_JP; EUC_JP returns JA16EUC.
        table.put("JA16EUC", "EUC_JP");
        table.put("JA16EUCFIXED", "");
        table.put("JA16EUCTILDE", "EUC_JP");
        table.put("JA16EUCYEN", "EUC_JP");
        // JA16MACSJIS, JA16SJIS, JA16SJISTILDE and JA16SJISYEN give MS932, and MS932 returns
        // JA16SJIS.
        table.put("JA16MACSJIS", "MS932");
        table.put("JA16SJIS", "MS932");
        table.put("JA16SJISFIXED", "");
        table.put("JA16SJISTILDE", "MS932");
        table.put("JA16SJISYEN", "MS932");
        table.put("JA16TSTSET", "");
        table.put("JA16TSTSET2", "");
        table.put("JA16VMS", "EUC_JP");
        table.put("JA16VMS", "");
        table.put("KO16DBCS", "");
        // KO16KSC5601 gives EUC_KR and KO16MSWIN949 gives MS949; each Java name returns to the
        // same NLS name it came from.
        table.put("KO16KSC5601", "EUC_KR");
        table.put("KO16KSC5601FIXED", "");
        table.put("KO16KSCCS", "");
        table.put("KO16MSWIN949", "MS949");
        table.put("KO16TSTSET", "");
        table.put("LA8ISO6937", "");
        table.put("LA8PASSPORT", "");
        table.put("LT8MSWIN921", "Cp921");
        table.put("LT8PC772", "");
        table.put("LT8PC774", "");
        table.put("LV8PC1117", "");
        table.put("LV8PC8LR", "");
        table.put("LV8RST104090", "");
        table.put("N7SIEMENS9780X", "");
        table.put("N8PC865", "Cp865");
        table.put("NDK7DEC", "");
        table.put("NE8ISO8859P10", "");
        table.put("NEE8ISO8859P4", "ISO8859_4");
        table.put("NL7DEC", "");
        table.put("RU8BESTA", "");
        table.put("RU8PC855", "Cp855");
        table.put("RU8PC866", "Cp866");
        table.put("S7DEC", "");
        table.put("S7SIEMENS9780X", "");
        table.put("S8BS2000", "");
        table.put("S8EBCDIC1143", "Cp1143");
        table.put("S8EBCDIC278", "Cp278");
        table.put("SE8ISO8859P3", "ISO8859_3");
        table.put("SF7ASCII", "");
        table.put("SF7DEC", "");
        table.put("TH8MACTHAI", "MacThai");
        table.put("TH8MACTHAIS", "MacThai");
        // TH8TISASCII gives TIS620; on the way back Cp874, MS874 and TIS620 all return
        // TH8TISASCII.
        table.put("TH8TISASCII", "TIS620");
        table.put("TH8TISEBCDIC", "Cp838");
        table.put("TH8TISEBCDICS", "Cp838");
        table.put("TR7DEC", "");
        table.put("TR8DEC", "");
        table.put("TR8EBCDIC1026", "Cp1026");
        table.put("TR8EBCDIC1026S", "Cp1026");
        table.put("TR8MACTURKISH", "MacTurkish");
        table.put("TR8MACTURKISHS", "MacTurkish");
        table.put("TR8MSWIN1254", "Cp1254");
        table.put("TR8PC857", "Cp857");
        table.put("US16TSTFIXED", "");
        // US7ASCII gives ASCII and ASCII returns US7ASCII, a pair that round-trips.
        table.put("US7ASCII", "ASCII");
        table.put("US8BS2000", "");
        table.put("US8ICL", "");
        table.put("US8PC437", "Cp437");
        // UTF8 is both an NLS key and the Java value here, but the reverse table sends Java UTF8
        // to AL32UTF8, not back to UTF8.
        table.put("UTF8", "UTF8");
        table.put("UTFE", "");
        table.put("AL32UTF8", "UTF8");
        table.put("VN8MSWIN1258", "Cp1258");
        table.put("VN8VN3", "");
        table.put("WE16DECTST", "");
        table.put("WE16DECTST2", "");
        table.put("WE8BS2000", "");
        table.put("WE8BS2000L5", "");
        table.put("WE8DEC", "");
        table.put("WE8DECTST", "");
        table.put("WE8DG", "");
        table.put("WE8EBCDIC1047", "Cp1047");
        table.put("WE8EBCDIC1140", "Cp1140");
        table.put("WE8EBCDIC1140C", "Cp1140");
        table.put("WE8EBCDIC1145", "Cp1145");
        table.put("WE8EBCDIC1146", "Cp1146");
        table.put("WE8EBCDIC1148", "Cp1148");
        table.put("WE8EBCDIC1148C", "Cp1148");
        table.put("WE8EBCDIC284", "Cp284");
        table.put("WE8EBCDIC285", "Cp285");
        // WE8EBCDIC37 and WE8EBCDIC37C give Cp037, whose number carries a leading zero the NLS
        // name lacks; Cp037 returns WE8EBCDIC37.
        table.put("WE8EBCDIC37", "Cp037");
        table.put("WE8EBCDIC37C", "Cp037");
        table.put("WE8EBCDIC500", "Cp500");
        table.put("WE8EBCDIC500C", "Cp500");
        table.put("WE8EBCDIC871", "Cp871");
        table.put("WE8GCOS7", "");
        table.put("WE8HP", "");
        table.put("WE8ICL", "");
        // WE8ISO8859P1 gives ISO8859_1; the reverse table also accepts the spelling 8859_1 for the
        // same set.
        table.put("WE8ISO8859P1", "ISO8859_1");
        table.put("BLT8ISO8859P13", "ISO8859_13");
        // WE8ISO8859P15 gives ISO8859_15_FDIS rather than ISO8859_15; the reverse table and both
        // Java-and-IANA tables use that longer spelling too.
        table.put("WE8ISO8859P15", "ISO8859_15_FDIS");
        table.put("WE8ISO8859P9", "ISO8859_9");
        table.put("WE8ISOICLUK", "");
        table.put("WE8MACROMAN8", "MacRoman");
        table.put("WE8MACROMAN8S", "MacRoman");
        table.put("WE8MSWIN1252", "Cp1252");
        table.put("WE8NCR4970", "");
        table.put("WE8NEXTSTEP", "");
        table.put("WE8PC850", "Cp850");
        table.put("WE8PC858", "Cp858");
        table.put("WE8PC860", "Cp860");
        table.put("WE8ROMAN8", "");
        table.put("YUG7ASCII", "");
        // ZHS16CGB231280 and ZHS16MACCGB231280 give EUC_CN, and ZHS16GBK gives MS936; EUC_CN
        // returns ZHS16CGB231280, and both GBK and MS936 return ZHS16GBK.
        table.put("ZHS16CGB231280", "EUC_CN");
        table.put("ZHS16CGB231280FIXED", "");
        table.put("ZHS16DBCS", "");
        table.put("ZHS16DBCSFIXED", "");
        table.put("ZHS16GBK", "MS936");
        table.put("ZHS16GBKFIXED", "");
        table.put("ZHS16MACCGB231280", "EUC_CN");
        // ZHT16BIG5 gives Big5 and ZHT16MSWIN950 gives MS950; each Java name returns to its own
        // NLS name through the reverse table.
        table.put("ZHT16BIG5", "Big5");
        table.put("ZHT16BIG5FIXED", "");
        table.put("ZHT16CCDC", "");
        table.put("ZHT16DBCS", "");
        table.put("ZHT16DBCSFIXED", "");
        table.put("ZHT16DBT", "");
        // ZHT16HKSCS gives Big5_HKSCS with an underscore; the reverse table accepts both
        // Big5_HKSCS and Big5-HKSCS for it.
        table.put("ZHT16HKSCS", "Big5_HKSCS");
        table.put("ZHT16MSWIN950", "MS950");
        table.put("ZHT32EUC", "EUC_TW");
        table.put("ZHT32EUCFIXED", "");
        table.put("ZHT32SOPS", "");
        table.put("ZHT32TRIS", "");
        table.put("ZHT32TRISFIXED", "");
        // The UTF-16 names use the hyphenated Java spelling that states byte order: AL16UTF16
        // gives UTF-16BE and AL16UTF16LE gives UTF-16LE.
        table.put("AL16UTF16", "UTF-16BE");
        table.put("AL16UTF16LE", "UTF-16LE");
        table.put("ZHS32GB18030", "GB18030");
        return table;
    }

    /// <summary>
    /// Build character set mapping Java to NLS
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaCharset2NLSCharset() {
        // Maps a Java charset name to one NLS character set name, choosing a single NLS name where
        // several map the other way. Keys use the Java spelling with exact case, such as Cp1252
        // and Big5; values are an NLS name or the empty string. A Java name whose NLS name maps
        // back to it round-trips: Cp1252 gives WE8MSWIN1252, which createNLSCharset2JavaCharset
        // turns back into Cp1252.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries below
        // are added.
        table = new java.util.Hashtable(76, 1);
        // 8859_1 to 8859_9 and ISO8859_1 to ISO8859_9 are two spellings of the same sets and give
        // the same NLS names, e.g. 8859_5 and ISO8859_5 both give CL8ISO8859P5.
        table.put("8859_1", "WE8ISO8859P1");
        table.put("8859_2", "EE8ISO8859P2");
        table.put("8859_3", "SE8ISO8859P3");
        table.put("8859_4", "NEE8ISO8859P4");
        table.put("8859_5", "CL8ISO8859P5");
        table.put("8859_6", "AR8ISO8859P6");
        table.put("8859_7", "EL8ISO8859P7");
        table.put("8859_8", "IW8ISO8859P8");
        table.put("8859_9", "WE8ISO8859P9");
        table.put("ASCII", "US7ASCII");
        // Big5 gives ZHT16BIG5, while Big5-HKSCS and Big5_HKSCS, two spellings, both give
        // ZHT16HKSCS.
        table.put("Big5", "ZHT16BIG5");
        table.put("Big5-HKSCS", "ZHT16HKSCS");
        table.put("Big5_HKSCS", "ZHT16HKSCS");
        table.put("Cp037", "WE8EBCDIC37");
        // Cp1006, Cp1046 and the other keys with an empty value are present in the table, so get
        // returns the empty string for them rather than null.
        table.put("Cp1006", "");
        table.put("Cp1025", "CL8EBCDIC1025");
        table.put("Cp1026", "TR8EBCDIC1026");
        table.put("Cp1046", "");
        table.put("Cp1047", "WE8EBCDIC1047");
        table.put("Cp1097", "");
        table.put("Cp1098", "");
        table.put("Cp1112", "BLT8EBCDIC1112");
        table.put("Cp1122", "");
        table.put("Cp1123", "");
        table.put("Cp1124", "");
        // Cp1140 to Cp1148 each give a distinct NLS EBCDIC name, while Cp1149 is listed with the
        // empty string.
        table.put("Cp1140", "WE8EBCDIC1140");
        table.put("Cp1141", "D8EBCDIC1141");
        table.put("Cp1142", "DK8EBCDIC1142");
        table.put("Cp1143", "S8EBCDIC1143");
        table.put("Cp1144", "I8EBCDIC1144");
        table.put("Cp1145", "WE8EBCDIC1145");
        table.put("Cp1146", "WE8EBCDIC1146");
        table.put("Cp1147", "F8EBCDIC1147");
        table.put("Cp1148", "WE8EBCDIC1148");
        table.put("Cp1149", "");
        table.put("Cp1250", "EE8MSWIN1250");
        table.put("Cp1251", "CL8MSWIN1251");
        table.put("Cp1252", "WE8MSWIN1252");
        table.put("Cp1253", "EL8MSWIN1253");
        table.put("Cp1254", "TR8MSWIN1254");
        table.put("Cp1255", "IW8MSWIN1255");
        table.put("Cp1256", "AR8MSWIN1256");
        table.put("Cp1257", "BLT8MSWIN1257");
        table.put("Cp1258", "VN8MSWIN1258");
        table.put("Cp1381", "");
        table.put("Cp1383", "");
        table.put("Cp273", "D8EBCDIC273");
        table.put("Cp277", "DK8EBCDIC277");
        table.put("Cp278", "S8EBCDIC278");
        table.put("Cp280", "I8EBCDIC280");
        table.put("Cp284", "WE8EBCDIC284");
        table.put("Cp285", "WE8EBCDIC285");
        table.put("Cp297", "F8EBCDIC297");
        table.put("Cp33722", "");
        table.put("Cp420", "AR8EBCDIC420S");
        table.put("Cp424", "IW8EBCDIC424");
        // Cp437 gives US8PC437, not EL8PC437S, even though both NLS names map forward to Cp437.
        table.put("Cp437", "US8PC437");
        table.put("Cp500", "WE8EBCDIC500");
        table.put("Cp737", "EL8PC737");
        table.put("Cp775", "BLT8PC775");
        table.put("Cp838", "TH8TISEBCDIC");
        table.put("Cp850", "WE8PC850");
        table.put("Cp852", "EE8PC852");
        table.put("Cp855", "RU8PC855");
        table.put("Cp856", "");
        table.put("Cp857", "TR8PC857");
        table.put("Cp858", "WE8PC858");
        table.put("Cp860", "WE8PC860");
        table.put("Cp861", "IS8PC861");
        table.put("Cp863", "CDN8PC863");
        table.put("Cp864", "");
        table.put("Cp865", "N8PC865");
        table.put("Cp866", "RU8PC866");
        table.put("Cp868", "");
        table.put("Cp869", "EL8PC869");
        table.put("Cp870", "EE8EBCDIC870");
        table.put("Cp871", "WE8EBCDIC871");
        // Cp874 gives TH8TISASCII, as do MS874 and TIS620 further down.
        table.put("Cp874", "TH8TISASCII");
        table.put("Cp875", "EL8EBCDIC875");
        table.put("Cp918", "");
        // Cp921 gives LT8MSWIN921, the chosen name among the two NLS names that map forward to
        // Cp921.
        table.put("Cp921", "LT8MSWIN921");
        table.put("Cp922", "");
        table.put("Cp923", "");
        table.put("Cp930", "JA16EBCDIC930");
        table.put("Cp933", "");
        table.put("Cp935", "");
        table.put("Cp937", "");
        table.put("Cp939", "");
        table.put("Cp942", "");
        table.put("Cp942C", "");
        table.put("Cp943", "");
        table.put("Cp943C", "");
        table.put("Cp948", "");
        // Cp949 and Cp949C both give KO16MSWIN949, as does MS949 below.
        table.put("Cp949", "KO16MSWIN949");
        table.put("Cp949C", "KO16MSWIN949");
        table.put("Cp950", "ZHT16MSWIN950");
        table.put("Cp964", "");
        table.put("Cp970", "");
        // The EUC names give one NLS set each: EUC_CN gives ZHS16CGB231280, EUC_JP gives JA16EUC,
        // EUC_KR gives KO16KSC5601 and EUC_TW gives ZHT32EUC.
        table.put("EUC_CN", "ZHS16CGB231280");
        table.put("EUC_JP", "JA16EUC");
        table.put("EUC_KR", "KO16KSC5601");
        table.put("EUC_TW", "ZHT32EUC");
        // GBK gives ZHS16GBK, the same NLS name MS936 gives below.
        table.put("GBK", "ZHS16GBK");
        table.put("ISO2022", "");
        table.put("ISO2022CN_CNS", "");
        table.put("ISO2022CN_GB", "");
        // ISO2022CN, ISO2022JP and ISO2022KR give hyphenated NLS names, while ISO2022,
        // ISO2022CN_CNS and ISO2022CN_GB are listed with the empty string.
        table.put("ISO2022CN", "ISO2022-CN");
        table.put("ISO2022JP", "ISO2022-JP");
        table.put("ISO2022KR", "ISO2022-KR");
        table.put("ISO8859_1", "WE8ISO8859P1");
        table.put("ISO8859_2", "EE8ISO8859P2");
        table.put("ISO8859_3", "SE8ISO8859P3");
        table.put("ISO8859_4", "NEE8ISO8859P4");
        table.put("ISO8859_5", "CL8ISO8859P5");
        table.put("ISO8859_6", "AR8ISO8859P6");
        table.put("ISO8859_7", "EL8ISO8859P7");
        table.put("ISO8859_8", "IW8ISO8859P8");
        table.put("ISO8859_9", "WE8ISO8859P9");
        table.put("ISO8859_13", "BLT8ISO8859P13");
        // ISO8859_15_FDIS gives WE8ISO8859P15, completing the round trip of that longer Java
        // spelling.
        table.put("ISO8859_15_FDIS", "WE8ISO8859P15");
        table.put("JIS0201", "");
        table.put("JIS0208", "");
        table.put("JIS0212", "");
        table.put("Johab", "");
        table.put("KOI8_R", "CL8KOI8R");
        table.put("MS874", "TH8TISASCII");
        table.put("MS936", "ZHS16GBK");
        table.put("MS950", "ZHT16MSWIN950");
        table.put("MacArabic", "AR8ARABICMAC");
        table.put("MacCentralEurope", "EE8MACCE");
        table.put("MacCroatian", "EE8MACCROATIAN");
        table.put("MacCyrillic", "CL8MACCYRILLIC");
        table.put("MacDingbat", "");
        table.put("MacGreek", "EL8MACGREEK");
        table.put("MacHebrew", "IW8MACHEBREW");
        table.put("MacIceland", "IS8MACICELANDIC");
        table.put("MacRoman", "WE8MACROMAN8");
        table.put("MacRomania", "");
        table.put("MacThai", "TH8MACTHAI");
        table.put("MacTurkish", "TR8MACTURKISH");
        table.put("MacUkraine", "");
        // MS932 and SJIS both give JA16SJIS, the one NLS name chosen among those mapping forward
        // to MS932.
        table.put("MS932", "JA16SJIS");
        table.put("MS949", "KO16MSWIN949");
        table.put("SJIS", "JA16SJIS");
        table.put("TIS620", "TH8TISASCII");
        // UTF8 gives AL32UTF8, so AL24UTFFSS and UTF8, which also map forward to Java UTF8, are
        // never values of this table.
        table.put("UTF8", "AL32UTF8");
        // UTF-16BE gives AL16UTF16 and UTF-16LE gives AL16UTF16LE, the reverse of the NLS-to-Java
        // entries.
        table.put("UTF-16BE", "AL16UTF16");
        table.put("UTF-16LE", "AL16UTF16LE");
        table.put("GB18030", "ZHS32GB18030");
        return table;
    }

    /// <summary>
    /// Build character set mapping NLS to IANA
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createNLSCharset2IANACharset() {
        // Maps an NLS character set name to an IANA charset name. Every value here is an
        // upper-case IANA spelling and none is empty, so null from get means the NLS name is not
        // listed. Several NLS names share one IANA name, and createIANACharset2NLSCharset picks
        // one NLS name for each.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries are
        // added below.
        table = new java.util.Hashtable(76, 1);
        table.put("AL16UTF16", "UTF-16BE");
        table.put("AL16UTF16LE", "UTF-16LE");
        // AL24UTFFSS gives UNICODE-1-1-UTF-8 while UTF8 and AL32UTF8 give UTF-8; the reverse table
        // keeps the distinction, sending UNICODE-1-1-UTF-8 to AL24UTFFSS and UTF-8 to AL32UTF8.
        table.put("AL24UTFFSS", "UNICODE-1-1-UTF-8");
        table.put("AR8ISO8859P6", "ISO-8859-6");
        // AR8MSAWIN and AR8MSWIN1256 both give WINDOWS-1256, which returns AR8MSWIN1256.
        table.put("AR8MSAWIN", "WINDOWS-1256");
        table.put("AR8MSWIN1256", "WINDOWS-1256");
        table.put("BLT8MSWIN1257", "WINDOWS-1257");
        table.put("BLT8PC775", "CP775");
        table.put("BLT8EBCDIC1112", "CP1112");
        table.put("BLT8EBCDIC1112S", "CP1112");
        table.put("CDN8PC863", "CP863");
        table.put("CL8ISO8859P5", "ISO-8859-5");
        table.put("CL8KOI8R", "KOI8-R");
        table.put("CL8MSWIN1251", "WINDOWS-1251");
        // CL8EBCDIC1025 and its R, C, X and S forms all give CP1025; the reverse table has CP1025
        // as a key returning CL8EBCDIC1025.
        table.put("CL8EBCDIC1025", "CP1025");
        table.put("CL8EBCDIC1025R", "CP1025");
        table.put("CL8EBCDIC1025C", "CP1025");
        table.put("CL8EBCDIC1025X", "CP1025");
        table.put("CL8EBCDIC1025S", "CP1025");
        table.put("D8EBCDIC273", "CP273");
        // DK8EBCDIC277 gives IBM277 and EE8PC852 gives IBM852, not the CP spelling of their
        // neighbours; IBM277 and IBM852 are both keys in the reverse table, so these pairs
        // round-trip.
        table.put("DK8EBCDIC277", "IBM277");
        table.put("EE8EBCDIC870", "CP870");
        table.put("EE8EBCDIC870C", "CP870");
        table.put("EE8EBCDIC870S", "CP870");
        table.put("EL8EBCDIC875", "CP875");
        table.put("EL8EBCDIC875S", "CP875");
        table.put("EL8EBCDIC875R", "CP875");
        table.put("EE8ISO8859P2", "ISO-8859-2");
        table.put("EE8MSWIN1250", "WINDOWS-1250");
        table.put("EE8PC852", "IBM852");
        table.put("EL8ISO8859P7", "ISO-8859-7");
        table.put("EL8MSWIN1253", "WINDOWS-1253");
        table.put("EL8PC869", "CP869");
        table.put("F8EBCDIC297", "CP297");
        table.put("I8EBCDIC280", "CP280");
        table.put("IS8PC861", "CP861");
        table.put("ISO2022-CN", "ISO-2022-CN");
        table.put("ISO2022-JP", "ISO-2022-JP");
        table.put("ISO2022-KR", "ISO-2022-KR");
        table.put("IW8EBCDIC424", "CP424");
        table.put("IW8EBCDIC424S", "CP424");
        table.put("IW8ISO8859P8", "ISO-8859-8");
        table.put("IW8MSWIN1255", "WINDOWS-1255");
        // JA16EUC and JA16EUCTILDE give EUC-JP, and JA16SJIS and JA16SJISTILDE give SHIFT_JIS; the
        // reverse table returns JA16EUC and JA16SJIS.
        table.put("JA16EUC", "EUC-JP");
        table.put("JA16EUCTILDE", "EUC-JP");
        table.put("JA16SJIS", "SHIFT_JIS");
        table.put("JA16SJISTILDE", "SHIFT_JIS");
        // KO16KSC5601 gives KS_C_5601-1987 and KO16MSWIN949 gives WINDOWS-949; the reverse table
        // sends each back to the same NLS name.
        table.put("KO16KSC5601", "KS_C_5601-1987");
        table.put("KO16MSWIN949", "WINDOWS-949");
        table.put("N8PC865", "CP865");
        table.put("NEE8ISO8859P4", "ISO-8859-4");
        table.put("RU8PC855", "CP855");
        table.put("RU8PC866", "CP866");
        table.put("S8EBCDIC278", "CP278");
        table.put("SE8ISO8859P3", "ISO-8859-3");
        // TH8TISASCII gives TIS-620, the hyphenated IANA spelling, which returns TH8TISASCII.
        table.put("TH8TISASCII", "TIS-620");
        table.put("TR8EBCDIC1026", "CP1026");
        table.put("TR8EBCDIC1026S", "CP1026");
        table.put("TR8MSWIN1254", "WINDOWS-1254");
        table.put("TR8PC857", "CP857");
        table.put("TH8TISEBCDIC", "CP838");
        table.put("TH8TISEBCDICS", "CP838");
        table.put("US7ASCII", "US-ASCII");
        table.put("US8PC437", "CP437");
        // UTF8 and AL32UTF8 both give UTF-8, and UTF-8 returns AL32UTF8, so UTF8 to UTF-8 to
        // AL32UTF8 changes the NLS name.
        table.put("UTF8", "UTF-8");
        table.put("AL32UTF8", "UTF-8");
        table.put("VN8MSWIN1258", "WINDOWS-1258");
        table.put("WE8EBCDIC284", "CP284");
        table.put("WE8EBCDIC285", "CP285");
        // WE8EBCDIC37 gives the bare name EBCDIC, and EBCDIC maps back to WE8EBCDIC37.
        table.put("WE8EBCDIC37", "EBCDIC");
        table.put("WE8EBCDIC500", "CP500");
        table.put("WE8EBCDIC871", "CP871");
        table.put("WE8ISO8859P1", "ISO-8859-1");
        table.put("WE8ISO8859P9", "ISO-8859-9");
        // WE8ISO8859P15 gives ISO-8859-15 with hyphens, and BLT8ISO8859P13 and CEL8ISO8859P14
        // follow the same spelling.
        table.put("WE8ISO8859P15", "ISO-8859-15");
        table.put("BLT8ISO8859P13", "ISO-8859-13");
        // CEL8ISO8859P14 is a key here and a value in the IANA-to-NLS table but has no key in
        // createNLSCharset2JavaCharset, so these tables give it an IANA name but no Java name.
        table.put("CEL8ISO8859P14", "ISO-8859-14");
        table.put("WE8MSWIN1252", "WINDOWS-1252");
        table.put("WE8PC850", "CP850");
        table.put("WE8PC860", "CP860");
        // ZHS16CGB231280 gives GB2312 and ZHS16GBK gives WINDOWS-936; the reverse table returns
        // ZHS16CGB231280 and ZHS16GBK for them.
        table.put("ZHS16CGB231280", "GB2312");
        table.put("ZHS16GBK", "WINDOWS-936");
        table.put("ZHS32GB18030", "GB18030");
        // ZHT16BIG5 and ZHT16MSWIN950 both give BIG5, and BIG5 returns ZHT16MSWIN950, so ZHT16BIG5
        // to BIG5 to ZHT16MSWIN950 changes the NLS name.
        table.put("ZHT16BIG5", "BIG5");
        table.put("ZHT16HKSCS", "BIG5-HKSCS");
        table.put("ZHT16MSWIN950", "BIG5");
        table.put("ZHT32EUC", "EUC-TW");
        table.put("AR8EBCDIC420S", "IBM420");
        // The EBCDIC sets numbered from 1140 give IBM names zero-padded to five digits, e.g.
        // D8EBCDIC1141 gives IBM01141; WE8PC858 likewise gives IBM00858.
        table.put("D8EBCDIC1141", "IBM01141");
        table.put("DK8EBCDIC1142", "IBM01142");
        table.put("F8EBCDIC1147", "IBM01147");
        // HZ-GB-2312 is spelled the same as key and value, and the reverse table keeps that one
        // spelling.
        table.put("HZ-GB-2312", "HZ-GB-2312");
        table.put("I8EBCDIC1144", "IBM01144");
        table.put("S8EBCDIC1143", "IBM01143");
        table.put("WE8EBCDIC1140", "IBM01140");
        table.put("WE8EBCDIC1145", "IBM01145");
        table.put("WE8EBCDIC1146", "IBM01146");
        table.put("WE8EBCDIC1148", "IBM01148");
        table.put("WE8PC858", "IBM00858");
        return table;
    }

    /// <summary>
    /// Build character set mapping IANA to NLS
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createIANACharset2NLSCharset() {
        // Maps an IANA charset name or alias to one NLS character set name. Many aliases point at
        // one set: ISO-8859-1, ISO8859-1, ISO_8859-1, ISO_8859-1:1987, ISO-IR-100, LATIN1, L1,
        // IBM819, CP819 and CSISOLATIN1 all give WE8ISO8859P1. Every key is upper case and matched
        // exactly, so a lower-case name such as utf-8 finds nothing unless upper-cased first. No
        // value is empty, so null from get means the name is not listed.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries are
        // added below.
        table = new java.util.Hashtable(270, 1);
        // Bare code page numbers such as 437 and 850 are keys too and give the same NLS names as
        // CP437 and IBM437 or CP850 and IBM850.
        table.put("437", "US8PC437");
        table.put("850", "WE8PC850");
        table.put("852", "EE8PC852");
        table.put("855", "RU8PC855");
        table.put("857", "TR8PC857");
        table.put("860", "WE8PC860");
        table.put("861", "IS8PC861");
        table.put("863", "CDN8PC863");
        table.put("865", "N8PC865");
        table.put("866", "RU8PC866");
        table.put("869", "EL8PC869");
        // The ASCII aliases, from ANSI_X3.4-1968 to US-ASCII and including CP367 and ISO646-US,
        // all give US7ASCII.
        table.put("ANSI_X3.4-1986", "US7ASCII");
        table.put("ANSI_X3.4-1968", "US7ASCII");
        // ARABIC and ASMO-708 are charset aliases giving AR8ISO8859P6; this ARABIC key is
        // unrelated to the NLS language ARABIC, which lives in a separate table.
        table.put("ARABIC", "AR8ISO8859P6");
        table.put("ASCII", "US7ASCII");
        table.put("ASMO-708", "AR8ISO8859P6");
        // BIG5 gives ZHT16MSWIN950 rather than ZHT16BIG5, as do CSBIG5 and X-X-BIG5; BIG5-HKSCS
        // gives ZHT16HKSCS.
        table.put("BIG5", "ZHT16MSWIN950");
        table.put("BIG5-HKSCS", "ZHT16HKSCS");
        // CHINESE is a charset alias here and gives ZHS16CGB231280, the same set as GB2312 and
        // EUC-CN.
        table.put("CHINESE", "ZHS16CGB231280");
        table.put("CP-GR", "EL8PC869");
        table.put("CP-IS", "IS8PC861");
        // The CP-prefixed names give the same NLS sets as their IBM and CSIBM aliases further
        // down, e.g. CP037, IBM037 and CSIBM037 all give WE8EBCDIC37.
        table.put("CP037", "WE8EBCDIC37");
        table.put("CP1026", "TR8EBCDIC1026");
        table.put("CP273", "D8EBCDIC273");
        table.put("CP278", "S8EBCDIC278");
        table.put("CP280", "I8EBCDIC280");
        table.put("CP284", "WE8EBCDIC284");
        table.put("CP285", "WE8EBCDIC285");
        table.put("CP297", "F8EBCDIC297");
        table.put("CP367", "US7ASCII");
        table.put("CP420", "AR8EBCDIC420S");
        table.put("CP424", "IW8EBCDIC424");
        table.put("CP437", "US8PC437");
        table.put("CP500", "WE8EBCDIC500");
        table.put("CP775", "BLT8PC775");
        table.put("CP819", "WE8ISO8859P1");
        table.put("CP838", "TH8TISEBCDIC");
        table.put("CP850", "WE8PC850");
        table.put("CP852", "EE8PC852");
        table.put("CP855", "RU8PC855");
        table.put("CP857", "TR8PC857");
        table.put("CP860", "WE8PC860");
        table.put("CP861", "IS8PC861");
        table.put("CP863", "CDN8PC863");
        table.put("CP865", "N8PC865");
        table.put("CP866", "RU8PC866");
        table.put("CP869", "EL8PC869");
        table.put("CP870", "EE8EBCDIC870");
        table.put("CP871", "WE8EBCDIC871");
        table.put("CP875", "EL8EBCDIC875");
        table.put("CP1025", "CL8EBCDIC1025");
        table.put("CP1112", "BLT8EBCDIC1112");
        table.put("CSASCII", "US7ASCII");
        table.put("CSBIG5", "ZHT16MSWIN950");
        table.put("CSEUCPKDFMTJAPANESE", "JA16EUC");
        table.put("CSGB2312", "ZHS16CGB231280");
        table.put("CSIBM037", "WE8EBCDIC37");
        table.put("CSIBM1026", "TR8EBCDIC1026");
        table.put("CSIBM273", "D8EBCDIC273");
        table.put("CSIBM277", "DK8EBCDIC277");
        table.put("CSIBM278", "S8EBCDIC278");
        table.put("CSIBM280", "I8EBCDIC280");
        table.put("CSIBM284", "WE8EBCDIC284");
        table.put("CSIBM285", "WE8EBCDIC285");
        table.put("CSIBM297", "F8EBCDIC297");
        table.put("CSIBM420", "AR8EBCDIC420S");
        table.put("CSIBM424", "IW8EBCDIC424");
        table.put("CSIBM500", "WE8EBCDIC500");
        table.put("CSIBM855", "RU8PC855");
        table.put("CSIBM857", "TR8PC857");
        table.put("CSIBM860", "WE8PC860");
        table.put("CSIBM861", "IS8PC861");
        table.put("CSIBM863", "CDN8PC863");
        table.put("CSIBM865", "N8PC865");
        table.put("CSIBM866", "RU8PC866");
        table.put("CSIBM869", "EL8PC869");
        table.put("CSIBM870", "EE8EBCDIC870");
        table.put("CSIBM871", "WE8EBCDIC871");
        table.put("CSISO2022CN", "ISO2022-CN");
        table.put("CSISO2022JP", "ISO2022-JP");
        table.put("CSISO2022KR", "ISO2022-KR");
        table.put("CSISO58GB231280", "ZHS16CGB231280");
        table.put("CSISOLATIN1", "WE8ISO8859P1");
        table.put("CSISOLATIN2", "EE8ISO8859P2");
        table.put("CSISOLATIN3", "SE8ISO8859P3");
        table.put("CSISOLATIN4", "NEE8ISO8859P4");
        table.put("CSISOLATIN5", "WE8ISO8859P9");
        table.put("CSISOLATINARABIC", "AR8ISO8859P6");
        table.put("CSISOLATINCYRILLIC", "CL8ISO8859P5");
        table.put("CSISOLATINGREEK", "EL8ISO8859P7");
        table.put("CSISOLATINHEBREW", "IW8ISO8859P8");
        table.put("CSKOI8R", "CL8KOI8R");
        table.put("CSKOI8-R", "CL8KOI8R");
        table.put("CSKSC56011987", "KO16KSC5601");
        table.put("CSPC775BALTIC", "BLT8PC775");
        table.put("CSPC850MULTILINGUAL", "WE8PC850");
        table.put("CSPC8CODEPAGE437", "US8PC437");
        table.put("CSPCP852", "EE8PC852");
        table.put("CSSHIFTJIS", "JA16SJIS");
        table.put("CSWINDOWS31J", "JA16SJIS");
        table.put("CYRILLIC", "CL8ISO8859P5");
        // EBCDIC alone gives WE8EBCDIC37, as do EBCDIC-CP-CA, -NL, -US and -WT; EBCDIC-CP-BE and
        // -CH give WE8EBCDIC500.
        table.put("EBCDIC", "WE8EBCDIC37");
        table.put("EBCDIC-CP-AR1", "AR8EBCDIC420S");
        table.put("EBCDIC-CP-BE", "WE8EBCDIC500");
        table.put("EBCDIC-CP-CA", "WE8EBCDIC37");
        table.put("EBCDIC-CP-CH", "WE8EBCDIC500");
        table.put("EBCDIC-CP-DK", "DK8EBCDIC277");
        table.put("EBCDIC-CP-ES", "WE8EBCDIC284");
        table.put("EBCDIC-CP-FI", "S8EBCDIC278");
        table.put("EBCDIC-CP-FR", "F8EBCDIC297");
        table.put("EBCDIC-CP-GB", "WE8EBCDIC285");
        table.put("EBCDIC-CP-HE", "IW8EBCDIC424");
        table.put("EBCDIC-CP-IS", "WE8EBCDIC871");
        table.put("EBCDIC-CP-IT", "I8EBCDIC280");
        table.put("EBCDIC-CP-NL", "WE8EBCDIC37");
        table.put("EBCDIC-CP-NO", "DK8EBCDIC277");
        table.put("EBCDIC-CP-ROECE", "EE8EBCDIC870");
        table.put("EBCDIC-CP-SE", "S8EBCDIC278");
        table.put("EBCDIC-CP-US", "WE8EBCDIC37");
        table.put("EBCDIC-CP-WT", "WE8EBCDIC37");
        table.put("EBCDIC-CP-YU", "EE8EBCDIC870");
        table.put("ECMA-114", "AR8ISO8859P6");
        table.put("ECMA-118", "EL8ISO8859P7");
        table.put("ELOT_928", "EL8ISO8859P7");
        // EUC-CN, EUC-JP, EUC-KR and EUC-TW give ZHS16CGB231280, JA16EUC, KO16KSC5601 and
        // ZHT32EUC.
        table.put("EUC-CN", "ZHS16CGB231280");
        table.put("EUC-JP", "JA16EUC");
        table.put("EUC-KR", "KO16KSC5601");
        table.put("EUC-TW", "ZHT32EUC");
        table.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "JA16EUC");
        table.put("GB18030", "ZHS32GB18030");
        table.put("GB2312", "ZHS16CGB231280");
        table.put("GBK", "ZHS16GBK");
        table.put("GB_2312-80", "ZHS16CGB231280");
        table.put("GREEK", "EL8ISO8859P7");
        table.put("GREEK8", "EL8ISO8859P7");
        table.put("HEBREW", "IW8ISO8859P8");
        // HZ and HZ-GB-2312 both give the NLS name HZ-GB-2312, which is spelled like the IANA
        // name.
        table.put("HZ", "HZ-GB-2312");
        table.put("HZ-GB-2312", "HZ-GB-2312");
        table.put("IBM037", "WE8EBCDIC37");
        table.put("IBM1026", "TR8EBCDIC1026");
        table.put("IBM273", "D8EBCDIC273");
        table.put("IBM277", "DK8EBCDIC277");
        table.put("IBM278", "S8EBCDIC278");
        table.put("IBM280", "I8EBCDIC280");
        table.put("IBM284", "WE8EBCDIC284");
        table.put("IBM285", "WE8EBCDIC285");
        table.put("IBM297", "F8EBCDIC297");
        table.put("IBM367", "US7ASCII");
        table.put("IBM420", "AR8EBCDIC420S");
        table.put("IBM424", "IW8EBCDIC424");
        table.put("IBM437", "US8PC437");
        table.put("IBM500", "WE8EBCDIC500");
        table.put("IBM775", "BLT8PC775");
        table.put("IBM819", "WE8ISO8859P1");
        table.put("IBM850", "WE8PC850");
        table.put("IBM852", "EE8PC852");
        table.put("IBM855", "RU8PC855");
        table.put("IBM857", "TR8PC857");
        table.put("IBM860", "WE8PC860");
        table.put("IBM861", "IS8PC861");
        table.put("IBM863", "CDN8PC863");
        table.put("IBM865", "N8PC865");
        table.put("IBM866", "RU8PC866");
        table.put("IBM869", "EL8PC869");
        table.put("IBM870", "EE8EBCDIC870");
        table.put("IBM871", "WE8EBCDIC871");
        table.put("ISO-2022-CN", "ISO2022-CN");
        table.put("ISO-2022-JP", "ISO2022-JP");
        table.put("ISO-2022-KR", "ISO2022-KR");
        table.put("ISO-8859-1", "WE8ISO8859P1");
        table.put("ISO-8859-2", "EE8ISO8859P2");
        table.put("ISO-8859-3", "SE8ISO8859P3");
        table.put("ISO-8859-4", "NEE8ISO8859P4");
        table.put("ISO-8859-5", "CL8ISO8859P5");
        table.put("ISO-8859-6", "AR8ISO8859P6");
        table.put("ISO-8859-7", "EL8ISO8859P7");
        // ISO-8859-8 VISUAL keeps its inner space and gives IW8ISO8859P8 like VISUAL, while
        // LOGICAL further down gives IW8MSWIN1255.
        table.put("ISO-8859-8 VISUAL", "IW8ISO8859P8");
        table.put("ISO-8859-8", "IW8ISO8859P8");
        table.put("ISO-8859-9", "WE8ISO8859P9");
        table.put("ISO-8859-13", "BLT8ISO8859P13");
        table.put("ISO-8859-14", "CEL8ISO8859P14");
        table.put("ISO-8859-15", "WE8ISO8859P15");
        table.put("ISO-IR-100", "WE8ISO8859P1");
        table.put("ISO-IR-101", "EE8ISO8859P2");
        table.put("ISO-IR-109", "SE8ISO8859P3");
        table.put("ISO-IR-110", "NEE8ISO8859P4");
        table.put("ISO-IR-126", "EL8ISO8859P7");
        table.put("ISO-IR-127", "AR8ISO8859P6");
        table.put("ISO-IR-138", "IW8ISO8859P8");
        table.put("ISO-IR-144", "CL8ISO8859P5");
        table.put("ISO-IR-148", "WE8ISO8859P9");
        table.put("ISO-IR-58", "ZHS16CGB231280");
        table.put("ISO-IR-6", "US7ASCII");
        table.put("ISO646-US", "US7ASCII");
        table.put("ISO8859-1", "WE8ISO8859P1");
        table.put("ISO8859-2", "EE8ISO8859P2");
        table.put("ISO_646.IRV:1991", "US7ASCII");
        table.put("ISO_8859-1", "WE8ISO8859P1");
        table.put("ISO_8859-1:1987", "WE8ISO8859P1");
        table.put("ISO_8859-2", "EE8ISO8859P2");
        table.put("ISO_8859-2:1987", "EE8ISO8859P2");
        table.put("ISO_8859-3", "SE8ISO8859P3");
        table.put("ISO_8859-3:1988", "SE8ISO8859P3");
        table.put("ISO_8859-4", "NEE8ISO8859P4");
        table.put("ISO_8859-4:1988", "NEE8ISO8859P4");
        table.put("ISO_8859-5", "CL8ISO8859P5");
        table.put("ISO_8859-5:1988", "CL8ISO8859P5");
        table.put("ISO_8859-6", "AR8ISO8859P6");
        table.put("ISO_8859-6:1987", "AR8ISO8859P6");
        table.put("ISO_8859-7", "EL8ISO8859P7");
        table.put("ISO_8859-7:1987", "EL8ISO8859P7");
        table.put("ISO_8859-8", "IW8ISO8859P8");
        table.put("ISO_8859-8:1988", "IW8ISO8859P8");
        table.put("ISO_8859-9", "WE8ISO8859P9");
        table.put("ISO_8859-9:1989", "WE8ISO8859P9");
        table.put("ISO_8859-13", "BLT8ISO8859P13");
        table.put("ISO_8859-14", "CEL8ISO8859P14");
        table.put("ISO_8859-15", "WE8ISO8859P15");
        table.put("KOI", "CL8KOI8R");
        table.put("KOI8-R", "CL8KOI8R");
        table.put("KOREAN", "KO16KSC5601");
        table.put("KS_C_5601", "KO16KSC5601");
        table.put("KSC_5601", "KO16KSC5601");
        table.put("KS_C_5601-1987", "KO16KSC5601");
        // The L and LATIN aliases follow Latin numbering, not the 8859 part number: L5 and LATIN5
        // give WE8ISO8859P9, whereas ISO-8859-5 gives CL8ISO8859P5.
        table.put("L1", "WE8ISO8859P1");
        table.put("L2", "EE8ISO8859P2");
        table.put("L3", "SE8ISO8859P3");
        table.put("L4", "NEE8ISO8859P4");
        table.put("L5", "WE8ISO8859P9");
        table.put("LATIN1", "WE8ISO8859P1");
        table.put("LATIN2", "EE8ISO8859P2");
        table.put("LATIN3", "SE8ISO8859P3");
        table.put("LATIN4", "NEE8ISO8859P4");
        table.put("LATIN5", "WE8ISO8859P9");
        table.put("LOGICAL", "IW8MSWIN1255");
        table.put("MS_KANJI", "JA16SJIS");
        // SHIFT-JIS, SHIFT_JIS and MS_KANJI, a hyphen and an underscore spelling plus an alias,
        // all give JA16SJIS.
        table.put("SHIFT-JIS", "JA16SJIS");
        table.put("SHIFT_JIS", "JA16SJIS");
        table.put("TIS-620", "TH8TISASCII");
        // UNICODE-1-1-UTF-8 gives AL24UTFFSS, while UNICODE-2-0-UTF-8, UTF-8 and
        // X-UNICODE-2-0-UTF-8 give AL32UTF8.
        table.put("UNICODE-1-1-UTF-8", "AL24UTFFSS");
        table.put("UNICODE-2-0-UTF-8", "AL32UTF8");
        table.put("US", "US7ASCII");
        table.put("US-ASCII", "US7ASCII");
        table.put("UTF-8", "AL32UTF8");
        table.put("VISUAL", "IW8ISO8859P8");
        table.put("WINDOWS-1250", "EE8MSWIN1250");
        table.put("WINDOWS-1251", "CL8MSWIN1251");
        table.put("WINDOWS-1252", "WE8MSWIN1252");
        table.put("WINDOWS-1253", "EL8MSWIN1253");
        table.put("WINDOWS-1254", "TR8MSWIN1254");
        table.put("WINDOWS-1255", "IW8MSWIN1255");
        table.put("WINDOWS-1256", "AR8MSWIN1256");
        table.put("WINDOWS-1257", "BLT8MSWIN1257");
        table.put("WINDOWS-1258", "VN8MSWIN1258");
        // WINDOWS-874 gives TH8TISASCII, the same set as TIS-620.
        table.put("WINDOWS-874", "TH8TISASCII");
        table.put("WINDOWS-949", "KO16MSWIN949");
        table.put("WINDOWS-950", "ZHT16MSWIN950");
        table.put("WINDOWS-936", "ZHS16GBK");
        table.put("X-ANSI", "WE8MSWIN1252");
        table.put("X-CP1251", "CL8MSWIN1251");
        table.put("X-EUC", "JA16EUC");
        table.put("X-EUC-JP", "JA16EUC");
        table.put("X-MS-CP932", "JA16SJIS");
        table.put("X-SJIS", "JA16SJIS");
        table.put("X-UNICODE-2-0-UTF-8", "AL32UTF8");
        table.put("X-X-BIG5", "ZHT16MSWIN950");
        table.put("X-CP1250", "EE8MSWIN1250");
        table.put("CSEUC-KR", "KO16KSC5601");
        table.put("CSEUCKR", "KO16KSC5601");
        // Each code page of 858 and 1140 through 1148 has at least four aliases, an IBM0, a CCSID0
        // and a CP0 form plus a descriptive name, and all of them give one NLS name.
        table.put("IBM00858", "WE8PC858");
        table.put("CCSID00858", "WE8PC858");
        table.put("CP00858", "WE8PC858");
        table.put("PC-MULTILINGUAL-850+EURO", "WE8PC858");
        table.put("IBM01140", "WE8EBCDIC1140");
        table.put("CCSID01140", "WE8EBCDIC1140");
        table.put("CP01140", "WE8EBCDIC1140");
        table.put("EBCDIC-US-37+EURO", "WE8EBCDIC1140");
        table.put("IBM01141", "D8EBCDIC1141");
        table.put("CCSID01141", "D8EBCDIC1141");
        table.put("CP01141", "D8EBCDIC1141");
        table.put("EBCDIC-DE-273+EURO", "D8EBCDIC1141");
        table.put("IBM01142", "DK8EBCDIC1142");
        table.put("CCSID01142", "DK8EBCDIC1142");
        table.put("CP01142", "DK8EBCDIC1142");
        table.put("EBCDIC-DK-277+EURO", "DK8EBCDIC1142");
        table.put("EBCDIC-NO-277+EURO", "DK8EBCDIC1142");
        table.put("IBM01143", "S8EBCDIC1143");
        table.put("CCSID01143", "S8EBCDIC1143");
        table.put("CP01143", "S8EBCDIC1143");
        table.put("EBCDIC-FI-278+EURO", "S8EBCDIC1143");
        table.put("EBCDIC-SE-278+EURO", "S8EBCDIC1143");
        table.put("IBM01144", "I8EBCDIC1144");
        table.put("CCSID01144", "I8EBCDIC1144");
        table.put("CP01144", "I8EBCDIC1144");
        table.put("EBCDIC-IT-280+EURO", "I8EBCDIC1144");
        table.put("IBM01145", "WE8EBCDIC1145");
        table.put("CCSID01145", "WE8EBCDIC1145");
        table.put("CP01145", "WE8EBCDIC1145");
        table.put("EBCDIC-ES-284+EURO", "WE8EBCDIC1145");
        table.put("IBM01146", "WE8EBCDIC1146");
        table.put("CCSID01146", "WE8EBCDIC1146");
        table.put("CP01146", "WE8EBCDIC1146");
        table.put("EBCDIC-GB-285+EURO", "WE8EBCDIC1146");
        table.put("IBM01147", "F8EBCDIC1147");
        table.put("CCSID01147", "F8EBCDIC1147");
        table.put("CP01147", "F8EBCDIC1147");
        table.put("EBCDIC-FR-297+EURO", "F8EBCDIC1147");
        table.put("IBM01148", "WE8EBCDIC1148");
        table.put("CP01148", "WE8EBCDIC1148");
        table.put("CCSID01148", "WE8EBCDIC1148");
        table.put("EBCDIC-INTERNATIONAL-500+EURO", "WE8EBCDIC1148");
        // UTF-16BE and UTF-16LE give AL16UTF16 and AL16UTF16LE, the reverse of the NLS-to-IANA
        // entries.
        table.put("UTF-16BE", "AL16UTF16");
        table.put("UTF-16LE", "AL16UTF16LE");
        return table;
    }

    /// <summary>
    /// Build Java locale to NLS locale mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaLocale2NLSLocale() {
        // Maps a java.util.Locale to an NLS locale name of the LANGUAGE_TERRITORY form. Keys are
        // Locale objects with an empty variant, and Locale equality compares language, country and
        // variant, so a Locale carrying a variant matches no key. Each language listed with a
        // country also has a language-only key with an empty country that supplies a default, e.g.
        // de alone gives GERMAN_GERMANY.
        java.util.Hashtable table = null;
        // Sized for the 159 entries put below.
        table = new java.util.Hashtable(159, 1);
        // ar with no country gives ARABIC_SAUDI ARABIA, the same result as ar_SA.
        table.put(new java.util.Locale("ar", ""), "ARABIC_SAUDI ARABIA");
        table.put(new java.util.Locale("ar", "AE"), "ARABIC_UNITED ARAB EMIRATES");
        table.put(new java.util.Locale("ar", "BH"), "ARABIC_BAHRAIN");
        table.put(new java.util.Locale("ar", "DJ"), "ARABIC_DJIBOUTI");
        table.put(new java.util.Locale("ar", "DZ"), "ARABIC_ALGERIA");
        // ar_EG gives EGYPTIAN_EGYPT rather than ARABIC_EGYPT, though both NLS names map forward
        // to ar_EG.
        table.put(new java.util.Locale("ar", "EG"), "EGYPTIAN_EGYPT");
        table.put(new java.util.Locale("ar", "IQ"), "ARABIC_IRAQ");
        table.put(new java.util.Locale("ar", "JO"), "ARABIC_JORDAN");
        table.put(new java.util.Locale("ar", "KW"), "ARABIC_KUWAIT");
        table.put(new java.util.Locale("ar", "LB"), "ARABIC_LEBANON");
        table.put(new java.util.Locale("ar", "LY"), "ARABIC_LIBYA");
        table.put(new java.util.Locale("ar", "MA"), "ARABIC_MOROCCO");
        table.put(new java.util.Locale("ar", "OM"), "ARABIC_OMAN");
        table.put(new java.util.Locale("ar", "QA"), "ARABIC_QATAR");
        table.put(new java.util.Locale("ar", "SA"), "ARABIC_SAUDI ARABIA");
        table.put(new java.util.Locale("ar", "SD"), "ARABIC_SUDAN");
        table.put(new java.util.Locale("ar", "SO"), "ARABIC_SOMALIA");
        table.put(new java.util.Locale("ar", "SY"), "ARABIC_SYRIA");
        table.put(new java.util.Locale("ar", "TN"), "ARABIC_TUNISIA");
        table.put(new java.util.Locale("ar", "YE"), "ARABIC_YEMEN");
        table.put(new java.util.Locale("as", ""), "ASSAMESE_INDIA");
        table.put(new java.util.Locale("as", "IN"), "ASSAMESE_INDIA");
        table.put(new java.util.Locale("bg", ""), "BULGARIAN_BULGARIA");
        table.put(new java.util.Locale("bg", "BG"), "BULGARIAN_BULGARIA");
        // bn gives BANGLA names only, never BENGALI_BANGLADESH.
        table.put(new java.util.Locale("bn", ""), "BANGLA_BANGLADESH");
        table.put(new java.util.Locale("bn", "BD"), "BANGLA_BANGLADESH");
        table.put(new java.util.Locale("bn", "IN"), "BANGLA_INDIA");
        table.put(new java.util.Locale("ca", ""), "CATALAN_CATALONIA");
        table.put(new java.util.Locale("ca", "ES"), "CATALAN_CATALONIA");
        table.put(new java.util.Locale("cs", ""), "CZECH_CZECH REPUBLIC");
        table.put(new java.util.Locale("cs", "CZ"), "CZECH_CZECH REPUBLIC");
        table.put(new java.util.Locale("da", ""), "DANISH_DENMARK");
        table.put(new java.util.Locale("da", "DK"), "DANISH_DENMARK");
        table.put(new java.util.Locale("de", ""), "GERMAN_GERMANY");
        table.put(new java.util.Locale("de", "AT"), "GERMAN_AUSTRIA");
        table.put(new java.util.Locale("de", "BE"), "GERMAN_BELGIUM");
        table.put(new java.util.Locale("de", "CH"), "GERMAN_SWITZERLAND");
        table.put(new java.util.Locale("de", "DE"), "GERMAN_GERMANY");
        table.put(new java.util.Locale("de", "LU"), "GERMAN_LUXEMBOURG");
        table.put(new java.util.Locale("el", ""), "GREEK_GREECE");
        table.put(new java.util.Locale("el", "CY"), "GREEK_CYPRUS");
        table.put(new java.util.Locale("el", "GR"), "GREEK_GREECE");
        // en alone and en_US give AMERICAN_AMERICA, while the other English countries give
        // ENGLISH_ names, e.g. en_GB gives ENGLISH_UNITED KINGDOM.
        table.put(new java.util.Locale("en", ""), "AMERICAN_AMERICA");
        table.put(new java.util.Locale("en", "AU"), "ENGLISH_AUSTRALIA");
        table.put(new java.util.Locale("en", "CA"), "ENGLISH_CANADA");
        table.put(new java.util.Locale("en", "GB"), "ENGLISH_UNITED KINGDOM");
        table.put(new java.util.Locale("en", "HK"), "ENGLISH_HONG KONG");
        table.put(new java.util.Locale("en", "IE"), "ENGLISH_IRELAND");
        table.put(new java.util.Locale("en", "IN"), "ENGLISH_INDIA");
        table.put(new java.util.Locale("en", "NZ"), "ENGLISH_NEW ZEALAND");
        table.put(new java.util.Locale("en", "SG"), "ENGLISH_SINGAPORE");
        table.put(new java.util.Locale("en", "US"), "AMERICAN_AMERICA");
        table.put(new java.util.Locale("en", "ZA"), "ENGLISH_SOUTH AFRICA");
        // es alone gives LATIN AMERICAN SPANISH_AMERICA; es_ES gives SPANISH_SPAIN, es_MX gives
        // MEXICAN SPANISH_MEXICO, and the other listed countries give LATIN AMERICAN SPANISH_
        // names.
        table.put(new java.util.Locale("es", ""), "LATIN AMERICAN SPANISH_AMERICA");
        table.put(new java.util.Locale("es", "CL"), "LATIN AMERICAN SPANISH_CHILE");
        table.put(new java.util.Locale("es", "CO"), "LATIN AMERICAN SPANISH_COLOMBIA");
        table.put(new java.util.Locale("es", "CR"), "LATIN AMERICAN SPANISH_COSTA RICA");
        table.put(new java.util.Locale("es", "ES"), "SPANISH_SPAIN");
        table.put(new java.util.Locale("es", "GT"), "LATIN AMERICAN SPANISH_GUATEMALA");
        table.put(new java.util.Locale("es", "MX"), "MEXICAN SPANISH_MEXICO");
        table.put(new java.util.Locale("es", "NI"), "LATIN AMERICAN SPANISH_NICARAGUA");
        table.put(new java.util.Locale("es", "PA"), "LATIN AMERICAN SPANISH_PANAMA");
        table.put(new java.util.Locale("es", "PE"), "LATIN AMERICAN SPANISH_PERU");
        table.put(new java.util.Locale("es", "PR"), "LATIN AMERICAN SPANISH_PUERTO RICO");
        table.put(new java.util.Locale("es", "SV"), "LATIN AMERICAN SPANISH_EL SALVADOR");
        table.put(new java.util.Locale("es", "VE"), "LATIN AMERICAN SPANISH_VENEZUELA");
        table.put(new java.util.Locale("et", ""), "ESTONIAN_ESTONIA");
        table.put(new java.util.Locale("et", "EE"), "ESTONIAN_ESTONIA");
        table.put(new java.util.Locale("fi", ""), "FINNISH_FINLAND");
        table.put(new java.util.Locale("fi", "FI"), "FINNISH_FINLAND");
        table.put(new java.util.Locale("fr", ""), "FRENCH_FRANCE");
        table.put(new java.util.Locale("fr", "BE"), "FRENCH_BELGIUM");
        // fr_CA gives CANADIAN FRENCH_CANADA, while fr alone and fr_FR give FRENCH_FRANCE.
        table.put(new java.util.Locale("fr", "CA"), "CANADIAN FRENCH_CANADA");
        table.put(new java.util.Locale("fr", "CH"), "FRENCH_SWITZERLAND");
        table.put(new java.util.Locale("fr", "DJ"), "FRENCH_DJIBOUTI");
        table.put(new java.util.Locale("fr", "FR"), "FRENCH_FRANCE");
        table.put(new java.util.Locale("fr", "LU"), "FRENCH_LUXEMBOURG");
        table.put(new java.util.Locale("fr", "MR"), "FRENCH_MAURITANIA");
        table.put(new java.util.Locale("gu", ""), "GUJARATI_INDIA");
        table.put(new java.util.Locale("gu", "IN"), "GUJARATI_INDIA");
        // he and iw are both listed, each alone and with IL, and all four give HEBREW_ISRAEL; id
        // and in are listed the same way for INDONESIAN_INDONESIA.
        table.put(new java.util.Locale("he", ""), "HEBREW_ISRAEL");
        table.put(new java.util.Locale("he", "IL"), "HEBREW_ISRAEL");
        table.put(new java.util.Locale("hi", ""), "HINDI_INDIA");
        table.put(new java.util.Locale("hi", "IN"), "HINDI_INDIA");
        table.put(new java.util.Locale("hr", ""), "CROATIAN_CROATIA");
        table.put(new java.util.Locale("hr", "HR"), "CROATIAN_CROATIA");
        table.put(new java.util.Locale("hu", ""), "HUNGARIAN_HUNGARY");
        table.put(new java.util.Locale("hu", "HU"), "HUNGARIAN_HUNGARY");
        table.put(new java.util.Locale("id", ""), "INDONESIAN_INDONESIA");
        table.put(new java.util.Locale("id", "ID"), "INDONESIAN_INDONESIA");
        table.put(new java.util.Locale("in", ""), "INDONESIAN_INDONESIA");
        table.put(new java.util.Locale("in", "ID"), "INDONESIAN_INDONESIA");
        table.put(new java.util.Locale("is", ""), "ICELANDIC_ICELAND");
        table.put(new java.util.Locale("is", "IS"), "ICELANDIC_ICELAND");
        table.put(new java.util.Locale("it", ""), "ITALIAN_ITALY");
        table.put(new java.util.Locale("it", "CH"), "ITALIAN_SWITZERLAND");
        table.put(new java.util.Locale("it", "IT"), "ITALIAN_ITALY");
        table.put(new java.util.Locale("iw", ""), "HEBREW_ISRAEL");
        table.put(new java.util.Locale("iw", "IL"), "HEBREW_ISRAEL");
        table.put(new java.util.Locale("ja", ""), "JAPANESE_JAPAN");
        table.put(new java.util.Locale("ja", "JP"), "JAPANESE_JAPAN");
        table.put(new java.util.Locale("kn", ""), "KANNADA_INDIA");
        table.put(new java.util.Locale("kn", "IN"), "KANNADA_INDIA");
        table.put(new java.util.Locale("ko", ""), "KOREAN_KOREA");
        table.put(new java.util.Locale("ko", "KR"), "KOREAN_KOREA");
        table.put(new java.util.Locale("lt", ""), "LITHUANIAN_LITHUANIA");
        table.put(new java.util.Locale("lt", "LT"), "LITHUANIAN_LITHUANIA");
        table.put(new java.util.Locale("lv", ""), "LATVIAN_LATVIA");
        table.put(new java.util.Locale("lv", "LV"), "LATVIAN_LATVIA");
        table.put(new java.util.Locale("ml", ""), "MALAYALAM_INDIA");
        table.put(new java.util.Locale("ml", "IN"), "MALAYALAM_INDIA");
        table.put(new java.util.Locale("mr", ""), "MARATHI_INDIA");
        table.put(new java.util.Locale("mr", "IN"), "MARATHI_INDIA");
        table.put(new java.util.Locale("ms", ""), "MALAY_MALAYSIA");
        table.put(new java.util.Locale("ms", "MY"), "MALAY_MALAYSIA");
        table.put(new java.util.Locale("ms", "SG"), "MALAY_SINGAPORE");
        table.put(new java.util.Locale("nl", ""), "DUTCH_THE NETHERLANDS");
        table.put(new java.util.Locale("nl", "BE"), "DUTCH_BELGIUM");
        table.put(new java.util.Locale("nl", "NL"), "DUTCH_THE NETHERLANDS");
        table.put(new java.util.Locale("no", ""), "NORWEGIAN_NORWAY");
        table.put(new java.util.Locale("no", "NO"), "NORWEGIAN_NORWAY");
        table.put(new java.util.Locale("or", ""), "ORIYA_INDIA");
        table.put(new java.util.Locale("or", "IN"), "ORIYA_INDIA");
        table.put(new java.util.Locale("pa", ""), "PUNJABI_INDIA");
        table.put(new java.util.Locale("pa", "IN"), "PUNJABI_INDIA");
        table.put(new java.util.Locale("pl", ""), "POLISH_POLAND");
        table.put(new java.util.Locale("pl", "PL"), "POLISH_POLAND");
        // pt alone gives PORTUGUESE_PORTUGAL; pt_BR gives BRAZILIAN PORTUGUESE_BRAZIL.
        table.put(new java.util.Locale("pt", ""), "PORTUGUESE_PORTUGAL");
        table.put(new java.util.Locale("pt", "BR"), "BRAZILIAN PORTUGUESE_BRAZIL");
        table.put(new java.util.Locale("pt", "PT"), "PORTUGUESE_PORTUGAL");
        table.put(new java.util.Locale("ro", ""), "ROMANIAN_ROMANIA");
        table.put(new java.util.Locale("ro", "RO"), "ROMANIAN_ROMANIA");
        // ru alone and ru_RU give RUSSIAN_CIS, the territory CIS standing for RU.
        table.put(new java.util.Locale("ru", ""), "RUSSIAN_CIS");
        table.put(new java.util.Locale("ru", "RU"), "RUSSIAN_CIS");
        table.put(new java.util.Locale("sk", ""), "SLOVAK_SLOVAKIA");
        table.put(new java.util.Locale("sk", "SK"), "SLOVAK_SLOVAKIA");
        table.put(new java.util.Locale("sl", ""), "SLOVENIAN_SLOVENIA");
        table.put(new java.util.Locale("sl", "SI"), "SLOVENIAN_SLOVENIA");
        table.put(new java.util.Locale("sv", ""), "SWEDISH_SWEDEN");
        table.put(new java.util.Locale("sv", "FI"), "SWEDISH_FINLAND");
        table.put(new java.util.Locale("sv", "SE"), "SWEDISH_SWEDEN");
        table.put(new java.util.Locale("ta", ""), "TAMIL_INDIA");
        table.put(new java.util.Locale("ta", "IN"), "TAMIL_INDIA");
        table.put(new java.util.Locale("ta", "SG"), "TAMIL_SINGAPORE");
        table.put(new java.util.Locale("te", ""), "TELUGU_INDIA");
        table.put(new java.util.Locale("te", "IN"), "TELUGU_INDIA");
        table.put(new java.util.Locale("th", ""), "THAI_THAILAND");
        table.put(new java.util.Locale("th", "TH"), "THAI_THAILAND");
        table.put(new java.util.Locale("tr", ""), "TURKISH_TURKEY");
        table.put(new java.util.Locale("tr", "TR"), "TURKISH_TURKEY");
        table.put(new java.util.Locale("uk", ""), "UKRAINIAN_UKRAINE");
        table.put(new java.util.Locale("uk", "UA"), "UKRAINIAN_UKRAINE");
        table.put(new java.util.Locale("vi", ""), "VIETNAMESE_VIETNAM");
        table.put(new java.util.Locale("vi", "VN"), "VIETNAMESE_VIETNAM");
        // zh alone, zh_CN and zh_SG give SIMPLIFIED CHINESE names; zh_HK and zh_TW give
        // TRADITIONAL CHINESE names.
        table.put(new java.util.Locale("zh", ""), "SIMPLIFIED CHINESE_CHINA");
        table.put(new java.util.Locale("zh", "CN"), "SIMPLIFIED CHINESE_CHINA");
        table.put(new java.util.Locale("zh", "HK"), "TRADITIONAL CHINESE_HONG KONG");
        table.put(new java.util.Locale("zh", "SG"), "SIMPLIFIED CHINESE_SINGAPORE");
        table.put(new java.util.Locale("zh", "TW"), "TRADITIONAL CHINESE_TAIWAN");
        return table;
    }

    /// <summary>
    /// Build Java locale to NLS language mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaLocale2NLSLang() {
        // Maps a java.util.Locale to an NLS language name for English, Spanish, Brazilian
        // Portuguese, Canadian French, Chinese, Japanese and Korean only. A Locale not listed,
        // such as en_GB or fr_FR, has no entry here, while createJavaLang2NLSLang maps the bare
        // codes en and fr to ENGLISH and FRENCH.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries are
        // added below.
        table = new java.util.Hashtable(25, 1);
        // en alone and en_US give AMERICAN, whereas createJavaLang2NLSLang gives ENGLISH for en,
        // so the result depends on which table is consulted.
        table.put(new java.util.Locale("en", ""), "AMERICAN");
        table.put(new java.util.Locale("en", "US"), "AMERICAN");
        table.put(new java.util.Locale("pt", "BR"), "BRAZILIAN PORTUGUESE");
        table.put(new java.util.Locale("fr", "CA"), "CANADIAN FRENCH");
        // es alone and the Latin American countries give LATIN AMERICAN SPANISH. Some of them,
        // such as AR, BO, DO, EC, HN, PY and UY, have no key in createJavaLocale2NLSLocale, so
        // they find a language here but no full locale there.
        table.put(new java.util.Locale("es", ""), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "AR"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "BO"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "CL"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "CO"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "CR"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "DO"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "EC"), "LATIN AMERICAN SPANISH");
        // es_ES gives SPANISH and es_MX gives MEXICAN SPANISH; only these two countries escape the
        // LATIN AMERICAN SPANISH name.
        table.put(new java.util.Locale("es", "ES"), "SPANISH");
        table.put(new java.util.Locale("es", "SV"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "GT"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "HN"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "NI"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "PA"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "PY"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "PE"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "PR"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "UY"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "VE"), "LATIN AMERICAN SPANISH");
        table.put(new java.util.Locale("es", "MX"), "MEXICAN SPANISH");
        // zh_CN and zh alone give SIMPLIFIED CHINESE; zh_TW and zh_HK give TRADITIONAL CHINESE.
        table.put(new java.util.Locale("zh", "CN"), "SIMPLIFIED CHINESE");
        table.put(new java.util.Locale("zh", "TW"), "TRADITIONAL CHINESE");
        table.put(new java.util.Locale("zh", "HK"), "TRADITIONAL CHINESE");
        table.put(new java.util.Locale("zh", ""), "SIMPLIFIED CHINESE");
        // ja and ko are listed only without a country, so ja_JP or ko_KR match no key here.
        table.put(new java.util.Locale("ja", ""), "JAPANESE");
        table.put(new java.util.Locale("ko", ""), "KOREAN");
        return table;
    }

    /// <summary>
    /// Build Java language to NLS language mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaLang2NLSLang() {
        // Maps a bare lowercase language code to an NLS language name, one name per code. Where
        // several NLS languages share a code in createNLSLang2JavaLang, this table picks one: en
        // gives ENGLISH rather than AMERICAN, es gives SPANISH, pt gives PORTUGUESE, fr gives
        // FRENCH, zh gives SIMPLIFIED CHINESE and bn gives BANGLA. So AMERICAN to en to ENGLISH is
        // a round trip that changes the name.
        java.util.Hashtable table = null;
        // Sized for the 50 entries put below.
        table = new java.util.Hashtable(50, 1);
        table.put("ar", "ARABIC");
        table.put("as", "ASSAMESE");
        table.put("bg", "BULGARIAN");
        table.put("bn", "BANGLA");
        table.put("ca", "CATALAN");
        table.put("cs", "CZECH");
        table.put("da", "DANISH");
        table.put("de", "GERMAN");
        table.put("el", "GREEK");
        table.put("en", "ENGLISH");
        table.put("es", "SPANISH");
        table.put("et", "ESTONIAN");
        table.put("fi", "FINNISH");
        table.put("fr", "FRENCH");
        table.put("gu", "GUJARATI");
        // he and iw both give HEBREW, so either spelling of the Hebrew code reaches the same name.
        table.put("he", "HEBREW");
        table.put("hi", "HINDI");
        table.put("hr", "CROATIAN");
        table.put("hu", "HUNGARIAN");
        // id and in both give INDONESIAN.
        table.put("id", "INDONESIAN");
        table.put("in", "INDONESIAN");
        table.put("is", "ICELANDIC");
        table.put("it", "ITALIAN");
        table.put("iw", "HEBREW");
        table.put("ja", "JAPANESE");
        table.put("kn", "KANNADA");
        table.put("ko", "KOREAN");
        table.put("lt", "LITHUANIAN");
        table.put("lv", "LATVIAN");
        table.put("ml", "MALAYALAM");
        table.put("mr", "MARATHI");
        table.put("ms", "MALAY");
        table.put("nl", "DUTCH");
        table.put("no", "NORWEGIAN");
        table.put("or", "ORIYA");
        table.put("pa", "PUNJABI");
        table.put("pl", "POLISH");
        table.put("pt", "PORTUGUESE");
        table.put("ro", "ROMANIAN");
        table.put("ru", "RUSSIAN");
        table.put("sk", "SLOVAK");
        table.put("sl", "SLOVENIAN");
        table.put("sv", "SWEDISH");
        table.put("ta", "TAMIL");
        table.put("te", "TELUGU");
        table.put("th", "THAI");
        table.put("tr", "TURKISH");
        table.put("uk", "UKRAINIAN");
        table.put("vi", "VIETNAMESE");
        // zh gives SIMPLIFIED CHINESE; without a territory there is no way to reach TRADITIONAL
        // CHINESE through this table.
        table.put("zh", "SIMPLIFIED CHINESE");
        return table;
    }

    /// <summary>
    /// Build Java territory to NLS territory mapping hashtable
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaTerr2NLSTerr() {
        // Maps an uppercase two-letter country code to an NLS territory name, the reverse of
        // createNLSTerr2JavaTerr. It holds 87 codes against 89 names there; CATALONIA and
        // CZECHOSLOVAKIA have no entry, since ES and CZ each map to one name, SPAIN and CZECH
        // REPUBLIC.
        java.util.Hashtable table = null;
        // Sized for the 87 entries put below.
        table = new java.util.Hashtable(87, 1);
        table.put("DZ", "ALGERIA");
        // US gives AMERICA, matching the forward territory entry.
        table.put("US", "AMERICA");
        table.put("AU", "AUSTRALIA");
        table.put("AT", "AUSTRIA");
        table.put("BH", "BAHRAIN");
        table.put("BD", "BANGLADESH");
        table.put("BE", "BELGIUM");
        table.put("BR", "BRAZIL");
        table.put("BG", "BULGARIA");
        table.put("CA", "CANADA");
        table.put("CL", "CHILE");
        table.put("CN", "CHINA");
        // RU gives CIS, so a Russian country code always comes back as the CIS territory.
        table.put("RU", "CIS");
        table.put("CO", "COLOMBIA");
        table.put("CR", "COSTA RICA");
        table.put("HR", "CROATIA");
        table.put("CY", "CYPRUS");
        // CZ gives CZECH REPUBLIC only.
        table.put("CZ", "CZECH REPUBLIC");
        table.put("DK", "DENMARK");
        table.put("DJ", "DJIBOUTI");
        table.put("EG", "EGYPT");
        table.put("SV", "EL SALVADOR");
        table.put("EE", "ESTONIA");
        table.put("FI", "FINLAND");
        table.put("FR", "FRANCE");
        table.put("DE", "GERMANY");
        table.put("GR", "GREECE");
        table.put("GT", "GUATEMALA");
        table.put("HK", "HONG KONG");
        table.put("HU", "HUNGARY");
        table.put("IS", "ICELAND");
        table.put("IN", "INDIA");
        table.put("ID", "INDONESIA");
        table.put("IQ", "IRAQ");
        table.put("IE", "IRELAND");
        table.put("IL", "ISRAEL");
        table.put("IT", "ITALY");
        table.put("JP", "JAPAN");
        table.put("JO", "JORDAN");
        table.put("KZ", "KAZAKHSTAN");
        table.put("KR", "KOREA");
        table.put("KW", "KUWAIT");
        table.put("LV", "LATVIA");
        table.put("LB", "LEBANON");
        table.put("LY", "LIBYA");
        table.put("LT", "LITHUANIA");
        table.put("LU", "LUXEMBOURG");
        table.put("MK", "MACEDONIA");
        table.put("MY", "MALAYSIA");
        table.put("MR", "MAURITANIA");
        table.put("MX", "MEXICO");
        table.put("MA", "MOROCCO");
        table.put("NZ", "NEW ZEALAND");
        table.put("NI", "NICARAGUA");
        table.put("NO", "NORWAY");
        table.put("OM", "OMAN");
        table.put("PA", "PANAMA");
        table.put("PE", "PERU");
        table.put("PL", "POLAND");
        table.put("PT", "PORTUGAL");
        table.put("PR", "PUERTO RICO");
        table.put("QA", "QATAR");
        table.put("RO", "ROMANIA");
        table.put("SA", "SAUDI ARABIA");
        table.put("SG", "SINGAPORE");
        table.put("SK", "SLOVAKIA");
        table.put("SI", "SLOVENIA");
        table.put("SO", "SOMALIA");
        table.put("ZA", "SOUTH AFRICA");
        // ES gives SPAIN, so CATALONIA to ES to SPAIN changes the territory on a round trip.
        table.put("ES", "SPAIN");
        table.put("SD", "SUDAN");
        table.put("SE", "SWEDEN");
        table.put("CH", "SWITZERLAND");
        table.put("SY", "SYRIA");
        table.put("TW", "TAIWAN");
        table.put("TH", "THAILAND");
        // NL gives THE NETHERLANDS, article and space included, matching the forward key.
        table.put("NL", "THE NETHERLANDS");
        table.put("TN", "TUNISIA");
        table.put("TR", "TURKEY");
        table.put("UA", "UKRAINE");
        table.put("AE", "UNITED ARAB EMIRATES");
        table.put("GB", "UNITED KINGDOM");
        table.put("UZ", "UZBEKISTAN");
        table.put("VE", "VENEZUELA");
        table.put("VN", "VIETNAM");
        table.put("YE", "YEMEN");
        table.put("YU", "YUGOSLAVIA");
        return table;
    }

    /// <summary>
    /// Build character set mapping Java to IANA
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createJavaCharset2IANACharset() {
        // Maps a Java charset name to an IANA charset name. Most keys use upper-case spellings
        // such as CP037, BIG5 and JOHAB, while Big5_HKSCS, Cp924 and Cp1140 to Cp1149 keep mixed
        // case; lookups compare exact spelling, so a caller must use the case listed here, which
        // differs from the Cp037 and Big5 spellings used as keys of the Java-to-NLS table.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries are
        // added below.
        table = new java.util.Hashtable(270, 1);
        // 8859_1 to 8859_9 and ISO8859_1 to ISO8859_9 both give the hyphenated ISO-8859 names,
        // e.g. 8859_2 and ISO8859_2 give ISO-8859-2.
        table.put("8859_1", "ISO-8859-1");
        table.put("8859_2", "ISO-8859-2");
        table.put("8859_3", "ISO-8859-3");
        table.put("8859_4", "ISO-8859-4");
        table.put("8859_5", "ISO-8859-5");
        table.put("8859_6", "ISO-8859-6");
        table.put("8859_7", "ISO-8859-7");
        table.put("8859_8", "ISO-8859-8");
        table.put("8859_9", "ISO-8859-9");
        // ASCII gives ASCII; the reverse table maps both ASCII and US-ASCII back to ASCII.
        table.put("ASCII", "ASCII");
        table.put("ISO8859_1", "ISO-8859-1");
        table.put("ISO8859_2", "ISO-8859-2");
        table.put("ISO8859_3", "ISO-8859-3");
        table.put("ISO8859_4", "ISO-8859-4");
        table.put("ISO8859_5", "ISO-8859-5");
        table.put("ISO8859_6", "ISO-8859-6");
        table.put("ISO8859_7", "ISO-8859-7");
        table.put("ISO8859_8", "ISO-8859-8");
        table.put("ISO8859_9", "ISO-8859-9");
        table.put("BIG5", "BIG5");
        table.put("Big5_HKSCS", "BIG5-HKSCS");
        // CP037 gives the bare name EBCDIC and CP277 to CP297 give EBCDIC-CP country names, while
        // CP273 gives IBM273.
        table.put("CP037", "EBCDIC");
        table.put("CP273", "IBM273");
        table.put("CP277", "EBCDIC-CP-DK");
        table.put("CP278", "EBCDIC-CP-FI");
        table.put("CP280", "EBCDIC-CP-IT");
        table.put("CP284", "EBCDIC-CP-ES");
        table.put("CP285", "EBCDIC-CP-GB");
        table.put("CP297", "EBCDIC-CP-FR");
        table.put("CP420", "EBCDIC-CP-AR1");
        table.put("CP424", "EBCDIC-CP-HP");
        table.put("CP500", "EBCDIC-CP-BE");
        // The PC code pages give IBM names, e.g. CP437 gives IBM437, and the reverse table sends
        // IBM437 back to Cp437.
        table.put("CP437", "IBM437");
        table.put("CP775", "IBM775");
        table.put("CP850", "IBM850");
        table.put("CP852", "IBM852");
        table.put("CP855", "IBM855");
        table.put("CP857", "IBM857");
        table.put("CP860", "IBM860");
        table.put("CP861", "IBM861");
        table.put("CP862", "IBM862");
        table.put("CP863", "IBM863");
        table.put("CP864", "IBM864");
        table.put("CP865", "IBM865");
        table.put("CP866", "IBM866");
        table.put("CP868", "IBM868");
        table.put("CP869", "IBM869");
        table.put("CP870", "EBCDIC-CP-ROECE");
        table.put("CP871", "EBCDIC-CP-IS");
        table.put("CP918", "EBCDIC-CP-AR2");
        table.put("CP1026", "IBM1026");
        // CP1250 to CP1258 give WINDOWS-1250 to WINDOWS-1258, each of which the reverse table
        // returns as Cp1250 to Cp1258.
        table.put("CP1250", "WINDOWS-1250");
        table.put("CP1251", "WINDOWS-1251");
        table.put("CP1252", "WINDOWS-1252");
        table.put("CP1253", "WINDOWS-1253");
        table.put("CP1254", "WINDOWS-1254");
        table.put("CP1255", "WINDOWS-1255");
        table.put("CP1256", "WINDOWS-1256");
        table.put("CP1257", "WINDOWS-1257");
        table.put("CP1258", "WINDOWS-1258");
        // EUC_CN gives GB2312 and EUC_KR gives KS_C_5601-1987; the reverse table sends both back
        // to EUC_CN and EUC_KR.
        table.put("EUC_CN", "GB2312");
        table.put("EUC_JP", "EUC-JP");
        table.put("EUC_TW", "EUC-TW");
        table.put("EUC_KR", "KS_C_5601-1987");
        table.put("ISO2022KR", "ISO-2022-KR");
        table.put("ISO2022JP", "ISO-2022-JP");
        table.put("ISO2022CN", "ISO-2022-CN");
        table.put("KOI8_R", "KOI8-R");
        // MS874, CP874 and TIS620 all give TIS-620, which the reverse table returns as TIS620, so
        // MS874 to TIS-620 to TIS620 changes the Java name.
        table.put("MS874", "TIS-620");
        table.put("CP874", "TIS-620");
        // MS950 and CP950 give BIG5, as does the BIG5 key above; the reverse table sends BIG5 to
        // MS950.
        table.put("MS950", "BIG5");
        table.put("CP950", "BIG5");
        // MS932 and SJIS give SHIFT_JIS, which the reverse table returns as MS932.
        table.put("MS932", "SHIFT_JIS");
        table.put("MS949", "WINDOWS-949");
        // UTF8 gives UTF-8, and UTF-8 returns UTF8, so this pair round-trips.
        table.put("UTF8", "UTF-8");
        table.put("CP737", "IBM737");
        table.put("CP838", "IBM838");
        table.put("CP856", "IBM856");
        table.put("CP858", "IBM858");
        table.put("CP921", "IBM921");
        table.put("CP922", "IBM922");
        table.put("CP923", "IBM923");
        table.put("CP930", "IBM930");
        table.put("CP933", "IBM933");
        table.put("CP935", "IBM935");
        table.put("CP937", "IBM937");
        table.put("CP942", "IBM942");
        table.put("CP942C", "IBM942C");
        table.put("CP943", "IBM943");
        table.put("CP943C", "IBM943C");
        table.put("CP948", "IBM948");
        table.put("CP949", "WINDOWS-949");
        table.put("CP949C", "WINDOWS-949");
        table.put("CP1006", "IBM1006");
        table.put("CP1025", "IBM1025");
        table.put("CP1097", "IBM1097");
        table.put("CP1098", "IBM1098");
        table.put("CP1112", "IBM1112");
        table.put("CP1122", "IBM1122");
        table.put("CP1123", "IBM1123");
        table.put("CP1124", "IBM1124");
        table.put("CP1381", "IBM1381");
        table.put("CP1383", "IBM1383");
        table.put("CP33722", "IBM33722");
        // GBK and MS936 give WINDOWS-936, which returns MS936, so GBK to WINDOWS-936 to MS936
        // changes the Java name.
        table.put("GBK", "WINDOWS-936");
        table.put("MS936", "WINDOWS-936");
        // ISO_2022 is a listed key whose value is the empty string, so get returns the empty
        // string for it rather than null.
        table.put("ISO_2022", "");
        // ISO2022CN_CNS and ISO2022CN_GB give ISO-2022-CN, which the reverse table returns as
        // ISO2022CN.
        table.put("ISO2022CN_CNS", "ISO-2022-CN");
        table.put("ISO2022CN_GB", "ISO-2022-CN");
        // The JIS names give JIS_X0201, JIS_C6226-1983 and JIS_X0212-1990, which return JIS0201,
        // JIS0208 and JIS0212; JOHAB gives KSC5601-1992, which returns the mixed-case Johab.
        table.put("JIS0201", "JIS_X0201");
        table.put("JIS0208", "JIS_C6226-1983");
        table.put("JIS0212", "JIS_X0212-1990");
        table.put("JOHAB", "KSC5601-1992");
        table.put("TIS620", "TIS-620");
        // ISO8859_15_FDIS gives ISO_8859-15 with an underscore after ISO, where the NLS-to-IANA
        // table uses ISO-8859-15; the reverse table takes both spellings back to ISO8859_15_FDIS.
        table.put("ISO8859_15_FDIS", "ISO_8859-15");
        table.put("ISO8859_13", "ISO_8859-13");
        table.put("SJIS", "SHIFT_JIS");
        // Cp1140 to Cp1149 give IBM names padded to five digits, e.g. Cp1140 gives IBM01140.
        table.put("Cp1140", "IBM01140");
        table.put("Cp1141", "IBM01141");
        table.put("Cp1142", "IBM01142");
        table.put("Cp1143", "IBM01143");
        table.put("Cp1144", "IBM01144");
        table.put("Cp1145", "IBM01145");
        table.put("Cp1146", "IBM01146");
        table.put("Cp1147", "IBM01147");
        table.put("Cp1148", "IBM01148");
        table.put("Cp1149", "IBM01149");
        // Cp924 gives IBM00924, padded the same way.
        table.put("Cp924", "IBM00924");
        table.put("UTF-16BE", "UTF-16BE");
        table.put("UTF-16LE", "UTF-16LE");
        table.put("GB18030", "GB18030");
        return table;
    }

    /// <summary>
    /// Build character set mapping IANA to Java
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    public override java.util.Hashtable createIANACharset2JavaCharset() {
        // Maps an IANA charset name or alias to a Java charset name; it holds the most aliases of
        // these tables, so many keys share one value. Keys are upper case and matched exactly, and
        // no value is empty, so null from get means the name is not listed. Most Java values use
        // the Cp spelling with a capital C and lower-case p, e.g. IBM037 gives Cp037.
        java.util.Hashtable table = null;
        // The initial capacity only sets the first allocation; the table grows as entries are
        // added below.
        table = new java.util.Hashtable(400, 1);
        // ASCII and its aliases, including US-ASCII, US, CP367 and ISO646-US, all give ASCII.
        table.put("ASCII", "ASCII");
        table.put("US-ASCII", "ASCII");
        table.put("ANSI_X3.4-1986", "ASCII");
        table.put("ANSI_X3.4-1968", "ASCII");
        table.put("US", "ASCII");
        table.put("CP367", "ASCII");
        table.put("CSASCII", "ASCII");
        // CSKOI8R sits among the ASCII aliases but gives KOI8_R, the same as KOI8-R, CSKOI8-R and
        // KOI further down; the order of puts does not affect lookups.
        table.put("CSKOI8R", "KOI8_R");
        table.put("ISO-IR-6", "ASCII");
        table.put("ISO_646.IRV:1991", "ASCII");
        table.put("ISO646-US", "ASCII");
        table.put("IBM367", "ASCII");
        // EBCDIC-CP-HP gives Cp424, as does EBCDIC-CP-HE among the EBCDIC aliases below.
        table.put("EBCDIC-CP-HP", "Cp424");
        table.put("IBM1006", "Cp1006");
        table.put("IBM1025", "Cp1025");
        table.put("IBM1097", "Cp1097");
        table.put("IBM1098", "Cp1098");
        table.put("IBM1112", "Cp1112");
        table.put("IBM1122", "Cp1122");
        table.put("IBM1123", "Cp1123");
        table.put("IBM1124", "Cp1124");
        table.put("IBM1381", "Cp1381");
        table.put("IBM1383", "Cp1383");
        table.put("IBM33722", "Cp33722");
        table.put("IBM737", "Cp737");
        table.put("IBM838", "Cp838");
        table.put("IBM856", "Cp856");
        table.put("IBM858", "Cp858");
        table.put("IBM921", "Cp921");
        table.put("IBM922", "Cp922");
        table.put("IBM923", "Cp923");
        table.put("IBM930", "Cp930");
        table.put("IBM933", "Cp933");
        table.put("IBM935", "Cp935");
        table.put("IBM937", "Cp937");
        table.put("IBM942", "Cp942");
        table.put("IBM942C", "Cp942C");
        table.put("IBM943", "Cp943");
        table.put("IBM943C", "Cp943C");
        table.put("IBM948", "Cp948");
        table.put("JIS_C6226-1983", "JIS0208");
        table.put("JIS_X0201", "JIS0201");
        table.put("JIS_X0212-1990", "JIS0212");
        table.put("KSC5601-1992", "Johab");
        // The ISO 8859 aliases give the underscore Java spelling, e.g. ISO8859-1, ISO-8859-1,
        // LATIN1, L1 and CP819 all give ISO8859_1.
        table.put("ISO8859-1", "ISO8859_1");
        table.put("ISO-8859-1", "ISO8859_1");
        table.put("ISO_8859-1", "ISO8859_1");
        table.put("ISO_8859-1:1987", "ISO8859_1");
        table.put("ISO-IR-100", "ISO8859_1");
        table.put("LATIN1", "ISO8859_1");
        table.put("L1", "ISO8859_1");
        table.put("IBM819", "ISO8859_1");
        table.put("CP819", "ISO8859_1");
        table.put("CSISOLATIN1", "ISO8859_1");
        table.put("ISO-8859-2", "ISO8859_2");
        table.put("ISO_8859-2", "ISO8859_2");
        table.put("ISO_8859-2:1987", "ISO8859_2");
        table.put("ISO8859-2", "ISO8859_2");
        table.put("ISO-IR-101", "ISO8859_2");
        table.put("LATIN2", "ISO8859_2");
        table.put("L2", "ISO8859_2");
        table.put("CSISOLATIN2", "ISO8859_2");
        table.put("ISO-8859-3", "ISO8859_3");
        table.put("ISO_8859-3", "ISO8859_3");
        table.put("ISO_8859-3:1988", "ISO8859_3");
        table.put("ISO-IR-109", "ISO8859_3");
        table.put("LATIN3", "ISO8859_3");
        table.put("L3", "ISO8859_3");
        table.put("CSISOLATIN3", "ISO8859_3");
        table.put("ISO-8859-4", "ISO8859_4");
        table.put("ISO_8859-4", "ISO8859_4");
        table.put("ISO_8859-4:1988", "ISO8859_4");
        table.put("ISO-IR-110", "ISO8859_4");
        table.put("LATIN4", "ISO8859_4");
        table.put("L4", "ISO8859_4");
        table.put("CSISOLATIN4", "ISO8859_4");
        table.put("ISO-8859-5", "ISO8859_5");
        table.put("ISO_8859-5", "ISO8859_5");
        table.put("ISO_8859-5:1988", "ISO8859_5");
        table.put("ISO-IR-144", "ISO8859_5");
        table.put("CYRILLIC", "ISO8859_5");
        table.put("CSISOLATINCYRILLIC", "ISO8859_5");
        table.put("ISO-8859-6", "ISO8859_6");
        table.put("ISO_8859-6", "ISO8859_6");
        table.put("ISO_8859-6:1987", "ISO8859_6");
        table.put("ISO-IR-127", "ISO8859_6");
        table.put("ECMA-114", "ISO8859_6");
        table.put("ARABIC", "ISO8859_6");
        table.put("ASMO-708", "ISO8859_6");
        table.put("CSISOLATINARABIC", "ISO8859_6");
        table.put("ISO-8859-7", "ISO8859_7");
        table.put("ISO_8859-7", "ISO8859_7");
        table.put("ISO_8859-7:1987", "ISO8859_7");
        table.put("ISO-IR-126", "ISO8859_7");
        table.put("ECMA-118", "ISO8859_7");
        table.put("ELOT_928", "ISO8859_7");
        table.put("GREEK", "ISO8859_7");
        table.put("GREEK8", "ISO8859_7");
        table.put("CSISOLATINGREEK", "ISO8859_7");
        table.put("ISO-8859-8", "ISO8859_8");
        table.put("ISO_8859-8", "ISO8859_8");
        table.put("ISO_8859-8:1988", "ISO8859_8");
        table.put("ISO-IR-138", "ISO8859_8");
        table.put("HEBREW", "ISO8859_8");
        table.put("VISUAL", "ISO8859_8");
        table.put("ISO-8859-8 VISUAL", "ISO8859_8");
        table.put("CSISOLATINHEBREW", "ISO8859_8");
        table.put("ISO-8859-9", "ISO8859_9");
        table.put("ISO_8859-9", "ISO8859_9");
        table.put("ISO_8859-9:1989", "ISO8859_9");
        table.put("ISO-IR-148", "ISO8859_9");
        table.put("LATIN5", "ISO8859_9");
        table.put("L5", "ISO8859_9");
        table.put("CSISOLATIN5", "ISO8859_9");
        // BIG5, CSBIG5 and X-X-BIG5 give MS950 rather than Big5; BIG5-HKSCS, listed last, gives
        // Big5_HKSCS.
        table.put("BIG5", "MS950");
        table.put("CSBIG5", "MS950");
        table.put("X-X-BIG5", "MS950");
        // EBCDIC and the EBCDIC-CP-US, -CA, -NL and -WT aliases give Cp037.
        table.put("EBCDIC", "Cp037");
        table.put("EBCDIC-CP-US", "Cp037");
        table.put("EBCDIC-CP-CA", "Cp037");
        table.put("EBCDIC-CP-NL", "Cp037");
        table.put("EBCDIC-CP-WT", "Cp037");
        table.put("IBM037", "Cp037");
        table.put("CP037", "Cp037");
        table.put("CSIBM037", "Cp037");
        table.put("IBM273", "Cp273");
        table.put("CP273", "Cp273");
        table.put("CSIBM273", "Cp273");
        table.put("EBCDIC-CP-DK", "Cp277");
        table.put("EBCDIC-CP-NO", "Cp277");
        table.put("IBM277", "Cp277");
        table.put("CSIBM277", "Cp277");
        table.put("EBCDIC-CP-FI", "Cp278");
        table.put("EBCDIC-CP-SE", "Cp278");
        table.put("IBM278", "Cp278");
        table.put("CP278", "Cp278");
        table.put("CSIBM278", "Cp278");
        table.put("EBCDIC-CP-IT", "Cp280");
        table.put("IBM280", "Cp280");
        table.put("CP280", "Cp280");
        table.put("CSIBM280", "Cp280");
        table.put("EBCDIC-CP-ES", "Cp284");
        table.put("IBM284", "Cp284");
        table.put("CP284", "Cp284");
        table.put("CSIBM284", "Cp284");
        table.put("EBCDIC-CP-GB", "Cp285");
        table.put("IBM285", "Cp285");
        table.put("CP285", "Cp285");
        table.put("CSIBM285", "Cp285");
        table.put("EBCDIC-CP-FR", "Cp297");
        table.put("IBM297", "Cp297");
        table.put("CP297", "Cp297");
        table.put("CSIBM297", "Cp297");
        table.put("EBCDIC-CP-AR1", "Cp420");
        table.put("IBM420", "Cp420");
        table.put("CP420", "Cp420");
        table.put("CSIBM420", "Cp420");
        table.put("EBCDIC-CP-HE", "Cp424");
        table.put("IBM424", "Cp424");
        table.put("CP424", "Cp424");
        table.put("CSIBM424", "Cp424");
        table.put("IBM437", "Cp437");
        table.put("CP437", "Cp437");
        // Bare numbers such as 437, 850 and 862 are keys that give the matching Cp code page.
        table.put("437", "Cp437");
        table.put("CSPC8CODEPAGE437", "Cp437");
        table.put("EBCDIC-CP-BE", "Cp500");
        table.put("EBCDIC-CP-CH", "Cp500");
        table.put("IBM500", "Cp500");
        table.put("CP500", "Cp500");
        table.put("CSIBM500", "Cp500");
        table.put("IBM775", "Cp775");
        table.put("CP775", "Cp775");
        table.put("CSPC775BALTIC", "Cp775");
        table.put("IBM850", "Cp850");
        table.put("CP850", "Cp850");
        table.put("850", "Cp850");
        table.put("CSPC850MULTILINGUAL", "Cp850");
        table.put("IBM852", "Cp852");
        table.put("852", "Cp852");
        table.put("CP852", "Cp852");
        table.put("CSPCP852", "Cp852");
        table.put("IBM855", "Cp855");
        table.put("CP855", "Cp855");
        table.put("855", "Cp855");
        table.put("CSIBM855", "Cp855");
        table.put("IBM857", "Cp857");
        table.put("CP857", "Cp857");
        table.put("857", "Cp857");
        table.put("CSIBM857", "Cp857");
        table.put("IBM860", "Cp860");
        table.put("CP860", "Cp860");
        table.put("860", "Cp860");
        table.put("CSIBM860", "Cp860");
        table.put("IBM861", "Cp861");
        table.put("CP861", "Cp861");
        table.put("861", "Cp861");
        table.put("CSIBM861", "Cp861");
        table.put("CP-IS", "Cp861");
        table.put("IBM862", "Cp862");
        table.put("CP862", "Cp862");
        table.put("862", "Cp862");
        table.put("CSPC862LATINHEBREW", "Cp862");
        table.put("IBM863", "Cp863");
        table.put("CP863", "Cp863");
        table.put("863", "Cp863");
        table.put("CSIBM863", "Cp863");
        table.put("IBM864", "Cp864");
        table.put("CP864", "Cp864");
        table.put("CSIBM864", "Cp864");
        table.put("IBM865", "Cp865");
        table.put("CP865", "Cp865");
        table.put("865", "Cp865");
        table.put("CSIBM865", "Cp865");
        table.put("IBM866", "Cp866");
        table.put("866", "Cp866");
        table.put("CP866", "Cp866");
        table.put("CSIBM866", "Cp866");
        table.put("IBM868", "Cp868");
        table.put("CP868", "Cp868");
        // CP-AR gives Cp868, and CP-GR and CP-IS give Cp869 and Cp861.
        table.put("CP-AR", "Cp868");
        table.put("CSIBM868", "Cp868");
        table.put("IBM869", "Cp869");
        table.put("CP869", "Cp869");
        table.put("869", "Cp869");
        table.put("CP-GR", "Cp869");
        table.put("CSIBM869", "Cp869");
        table.put("EBCDIC-CP-ROECE", "Cp870");
        table.put("EBCDIC-CP-YU", "Cp870");
        table.put("IBM870", "Cp870");
        table.put("CP870", "Cp870");
        table.put("CSIBM870", "Cp870");
        table.put("EBCDIC-CP-IS", "Cp871");
        table.put("IBM871", "Cp871");
        table.put("CP871", "Cp871");
        table.put("CSIBM871", "Cp871");
        table.put("EBCDIC-CP-AR2", "Cp918");
        table.put("IBM918", "Cp918");
        table.put("CP918", "Cp918");
        table.put("CSIBM918", "Cp918");
        table.put("IBM1026", "Cp1026");
        table.put("CP1026", "Cp1026");
        table.put("CSIBM1026", "Cp1026");
        // WINDOWS-1250 and X-CP1250 give Cp1250, and WINDOWS-1251 and X-CP1251 give Cp1251.
        table.put("WINDOWS-1250", "Cp1250");
        table.put("X-CP1250", "Cp1250");
        table.put("WINDOWS-1251", "Cp1251");
        table.put("X-CP1251", "Cp1251");
        table.put("WINDOWS-1252", "Cp1252");
        table.put("WINDOWS-1253", "Cp1253");
        table.put("WINDOWS-1254", "Cp1254");
        table.put("WINDOWS-1255", "Cp1255");
        // LOGICAL gives Cp1255, while VISUAL above gives ISO8859_8.
        table.put("LOGICAL", "Cp1255");
        table.put("WINDOWS-1256", "Cp1256");
        table.put("WINDOWS-1257", "Cp1257");
        table.put("WINDOWS-1258", "Cp1258");
        table.put("EUC-CN", "EUC_CN");
        table.put("EUC-JP", "EUC_JP");
        table.put("CSEUCPKDFMTJAPANESE", "EUC_JP");
        table.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "EUC_JP");
        table.put("X-EUC", "EUC_JP");
        table.put("X-EUC-JP", "EUC_JP");
        // KS_C_5601-1987, EUC-KR, KOREAN and the other Korean aliases all give EUC_KR.
        table.put("KS_C_5601-1987", "EUC_KR");
        table.put("EUC-KR", "EUC_KR");
        table.put("KOREAN", "EUC_KR");
        table.put("KS_C_5601", "EUC_KR");
        table.put("KSC_5601", "EUC_KR");
        table.put("CSKSC56011987", "EUC_KR");
        table.put("CSEUC-KR", "EUC_KR");
        table.put("CSEUCKR", "EUC_KR");
        // Code pages 858, 924 and 1140 through 1149 each have at least four aliases: an IBM0, a
        // CCSID0 and a CP0 form and a descriptive name, all giving one Cp value.
        table.put("IBM00858", "Cp858");
        table.put("CCSID00858", "Cp858");
        table.put("CP00858", "Cp858");
        table.put("PC-MULTILINGUAL-850+EURO", "Cp858");
        table.put("IBM00924", "Cp924");
        table.put("CCSID00924", "Cp924");
        table.put("CP00924", "Cp924");
        table.put("EBCDIC-LATIN9--EURO", "Cp924");
        table.put("IBM01140", "Cp1140");
        table.put("CCSID01140", "Cp1140");
        table.put("CP01140", "Cp1140");
        table.put("EBCDIC-US-37+EURO", "Cp1140");
        table.put("IBM01141", "Cp1141");
        table.put("CCSID01141", "Cp1141");
        table.put("CP01141", "Cp1141");
        table.put("EBCDIC-DE-273+EURO", "Cp1141");
        table.put("IBM01142", "Cp1142");
        table.put("CCSID01142", "Cp1142");
        table.put("CP01142", "Cp1142");
        table.put("EBCDIC-DK-277+EURO", "Cp1142");
        table.put("EBCDIC-NO-277+EURO", "Cp1142");
        table.put("IBM01143", "Cp1143");
        table.put("CCSID01143", "Cp1143");
        table.put("CP01143", "Cp1143");
        table.put("EBCDIC-FI-278+EURO", "Cp1143");
        table.put("EBCDIC-SE-278+EURO", "Cp1143");
        table.put("IBM01144", "Cp1144");
        table.put("CCSID01144", "Cp1144");
        table.put("CP01144", "Cp1144");
        table.put("EBCDIC-IT-280+EURO", "Cp1144");
        table.put("IBM01145", "Cp1145");
        table.put("CCSID01145", "Cp1145");
        table.put("CP01145", "Cp1145");
        table.put("EBCDIC-ES-284+EURO", "Cp1145");
        table.put("IBM01146", "Cp1146");
        table.put("CCSID01146", "Cp1146");
        table.put("CP01146", "Cp1146");
        table.put("EBCDIC-GB-285+EURO", "Cp1146");
        table.put("IBM01147", "Cp1147");
        table.put("CCSID01147", "Cp1147");
        table.put("CP01147", "Cp1147");
        table.put("EBCDIC-FR-297+EURO", "Cp1147");
        table.put("IBM01148", "Cp1148");
        table.put("CP01148", "Cp1148");
        table.put("CCSID01148", "Cp1148");
        table.put("EBCDIC-INTERNATIONAL-500+EURO", "Cp1148");
        table.put("IBM01149", "Cp1149");
        table.put("CCSID01149", "Cp1149");
        table.put("CP01149", "Cp1149");
        table.put("EBCDIC-IS-871+EURO", "Cp1149");
        table.put("EUC-TW", "EUC_TW");
        // GBK gives MS936, as does WINDOWS-936 below.
        table.put("GBK", "MS936");
        // GB2312, CHINESE, CSGB2312, CSISO58GB231280, GB_2312-80 and ISO-IR-58 give EUC_CN.
        table.put("GB2312", "EUC_CN");
        table.put("CHINESE", "EUC_CN");
        table.put("CSGB2312", "EUC_CN");
        table.put("CSISO58GB231280", "EUC_CN");
        table.put("GB_2312-80", "EUC_CN");
        table.put("ISO-IR-58", "EUC_CN");
        table.put("ISO-2022-KR", "ISO2022KR");
        table.put("CSISO2022KR", "ISO2022KR");
        table.put("ISO-2022-JP", "ISO2022JP");
        table.put("CSISO2022JP", "ISO2022JP");
        table.put("ISO-2022-CN", "ISO2022CN");
        table.put("CSISO2022CN", "ISO2022CN");
        table.put("KOI8-R", "KOI8_R");
        table.put("CSKOI8-R", "KOI8_R");
        table.put("KOI", "KOI8_R");
        // WINDOWS-874 and TIS-620 give TIS620.
        table.put("WINDOWS-874", "TIS620");
        table.put("TIS-620", "TIS620");
        // SHIFT_JIS, SHIFT-JIS, MS_KANJI and the other Shift JIS aliases give MS932.
        table.put("SHIFT_JIS", "MS932");
        table.put("SHIFT-JIS", "MS932");
        table.put("MS_KANJI", "MS932");
        table.put("X-MS-CP932", "MS932");
        table.put("X-SJIS", "MS932");
        table.put("CSSHIFTJIS", "MS932");
        table.put("CSWINDOWS31J", "MS932");
        table.put("WINDOWS-949", "MS949");
        table.put("WINDOWS-950", "MS950");
        table.put("WINDOWS-936", "MS936");
        // UTF-8, UNICODE-1-1-UTF-8, UNICODE-2-0-UTF-8 and X-UNICODE-2-0-UTF-8 give UTF8, so
        // AL24UTFFSS to UNICODE-1-1-UTF-8 to UTF8 reaches the same Java name as AL32UTF8.
        table.put("UTF-8", "UTF8");
        table.put("UNICODE-1-1-UTF-8", "UTF8");
        table.put("UNICODE-2-0-UTF-8", "UTF8");
        table.put("X-UNICODE-2-0-UTF-8", "UTF8");
        table.put("X-ANSI", "Cp1252");
        // ISO_8859-15 and ISO-8859-15 give ISO8859_15_FDIS, and ISO_8859-13 and ISO-8859-13 give
        // ISO8859_13.
        table.put("ISO_8859-15", "ISO8859_15_FDIS");
        table.put("ISO_8859-13", "ISO8859_13");
        table.put("ISO-8859-15", "ISO8859_15_FDIS");
        table.put("ISO-8859-13", "ISO8859_13");
        table.put("UTF-16BE", "UTF-16BE");
        table.put("UTF-16LE", "UTF-16LE");
        table.put("GB18030", "GB18030");
        // BIG5-HKSCS gives Big5_HKSCS with an underscore and mixed case, the spelling the
        // NLS-to-Java table also produces.
        table.put("BIG5-HKSCS", "Big5_HKSCS");
        return table;
    }
}
#endregion

}

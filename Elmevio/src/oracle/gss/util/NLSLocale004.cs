/*
 * Builds lookup tables that translate between NLS names and Java names in both directions. The NLS
 * side covers languages, territories, combined locales and character sets, the Java side covers
 * language codes, region codes, Locale objects and charset names, and a further set of tables
 * covers IANA charset names. Each override of the NLSLocale base method creates, fills and returns
 * a fresh java.util.Hashtable on every call, so the class holds no fields, shares no state and
 * needs no call order. Forward and reverse tables are filled independently and many names collapse
 * onto one value, so a name looked up one way and then back can come back as a different name. A
 * missing key gives null from get, while many charset entries deliberately store an empty string.
 */
using java.util;


namespace oracle.gss.util
{
	/// <summary>
	/// Provides language, territory, and character set mappings.
	/// </summary>
     public class NLSLocale004 : NLSLocale
     {

        ////////////////////////////////////////
        // NLSLang -> Java language mappings //
        //////////////////////////////////////
        public override Hashtable createNLSLang2JavaLang()
        {
          // Keys are upper-case NLS language names, some with spaces, and values are lower-case
          // two-letter Java language codes. The initial capacity of 57 equals the 57 puts below,
          // and with load factor 1 the threshold is also 57, so the table is filled without a
          // rehash. Adding names only makes it grow; lookups still behave the same. Keys are
          // matched exactly, so "american" or "AMERICAN " with a trailing space finds nothing.
          Hashtable localeT = new Hashtable(57,1);

          // AMERICAN and ENGLISH both give "en". The reverse table in createJavaLang2NLSLang
          // stores "en" -> ENGLISH, so AMERICAN -> "en" -> ENGLISH does not return the starting
          // name.
          localeT.put("AMERICAN","en");
          localeT.put("ARABIC","ar");
          localeT.put("ASSAMESE","as");
          // BANGLA and BENGALI share "bn". In reverse, "bn" yields BANGLA, so BENGALI does not
          // survive a round trip through the language tables.
          localeT.put("BANGLA","bn");
          localeT.put("BENGALI","bn");
          // BRAZILIAN PORTUGUESE and PORTUGUESE both give "pt". The language code alone cannot
          // tell them apart; only the locale tables, keyed on pt_BR, recover BRAZILIAN PORTUGUESE.
          localeT.put("BRAZILIAN PORTUGUESE","pt");
          localeT.put("BULGARIAN","bg");
          // CANADIAN FRENCH and FRENCH share "fr". The difference lives in the territory, and
          // createJavaLocale2NLSLang maps fr_CA back to CANADIAN FRENCH.
          localeT.put("CANADIAN FRENCH","fr");
          localeT.put("CATALAN","ca");
          localeT.put("CROATIAN","hr");
          localeT.put("CZECH","cs");
          localeT.put("DANISH","da");
          localeT.put("DUTCH","nl");
          // EGYPTIAN gives "ar" like ARABIC. The language-only reverse table returns ARABIC for
          // "ar", while createJavaLocale2NLSLocale returns EGYPTIAN_EGYPT for ar_EG.
          localeT.put("EGYPTIAN","ar");
          localeT.put("ENGLISH","en");
          localeT.put("ESTONIAN","et");
          localeT.put("FINNISH","fi");
          localeT.put("FRENCH","fr");
          localeT.put("GERMAN","de");
          // GERMAN DIN collapses onto "de" with GERMAN, and no reverse table here produces GERMAN
          // DIN.
          localeT.put("GERMAN DIN","de");
          localeT.put("GREEK","el");
          localeT.put("GUJARATI","gu");
          // HEBREW maps to "he". createJavaLang2NLSLang accepts both "he" and "iw", so either code
          // a Locale reports leads back to HEBREW.
          localeT.put("HEBREW","he");
          localeT.put("HINDI","hi");
          localeT.put("HUNGARIAN","hu");
          localeT.put("ICELANDIC","is");
          // INDONESIAN maps to "id". The reverse tables also key "in", so a Locale that reports
          // either code finds INDONESIAN.
          localeT.put("INDONESIAN","id");
          localeT.put("ITALIAN","it");
          localeT.put("JAPANESE","ja");
          localeT.put("KANNADA","kn");
          localeT.put("KOREAN","ko");
          localeT.put("LATIN AMERICAN SPANISH","es");
          localeT.put("LATVIAN","lv");
          localeT.put("LITHUANIAN","lt");
          localeT.put("MALAY","ms");
          localeT.put("MALAYALAM","ml");
          localeT.put("MARATHI","mr");
          localeT.put("MEXICAN SPANISH","es");
          localeT.put("NORWEGIAN","no");
          localeT.put("ORIYA","or");
          localeT.put("POLISH","pl");
          localeT.put("PORTUGUESE","pt");
          localeT.put("PUNJABI","pa");
          localeT.put("ROMANIAN","ro");
          localeT.put("RUSSIAN","ru");
          // SIMPLIFIED CHINESE and TRADITIONAL CHINESE both give "zh". The language-only reverse
          // gives SIMPLIFIED CHINESE, so TRADITIONAL CHINESE is recovered only through the TW and
          // HK locale entries.
          localeT.put("SIMPLIFIED CHINESE","zh");
          localeT.put("SLOVAK","sk");
          localeT.put("SLOVENIAN","sl");
          localeT.put("SPANISH","es");
          localeT.put("SWEDISH","sv");
          localeT.put("TAMIL","ta");
          localeT.put("TELUGU","te");
          localeT.put("THAI","th");
          localeT.put("TRADITIONAL CHINESE","zh");
          localeT.put("TURKISH","tr");
          localeT.put("UKRAINIAN","uk");
          localeT.put("VIETNAMESE","vi");

          // The 57 names yield 48 distinct codes: nine names repeat a code already used (bn, pt,
          // fr, ar, en, de, zh once each and es twice). The 50-entry reverse table is those 48
          // codes plus "in" and "iw".
          return localeT;
       }


       //////////////////////////////////////
       // NLSLang -> Java teritory mappings//
       /////////////////////////////////////
       public override Hashtable createNLSTerr2JavaTerr()
       {
          // Keys are NLS territory names, some with spaces; values are upper-case two-letter
          // region codes. The capacity of 89 equals the 89 puts below, so with load factor 1 the
          // table does not rehash while being filled. These names must match the territory half of
          // createNLSLocale2JavaLocale keys character for character.
          Hashtable terrT=new Hashtable(89,1);

          terrT.put("ALGERIA", "DZ");
          terrT.put("AMERICA", "US");
          terrT.put("AUSTRALIA", "AU");
          terrT.put("AUSTRIA", "AT");
          terrT.put("BAHRAIN", "BH");
          terrT.put("BANGLADESH", "BD");
          terrT.put("BELGIUM", "BE");
          terrT.put("BRAZIL", "BR");
          terrT.put("BULGARIA", "BG");
          terrT.put("CANADA", "CA");
          terrT.put("CATALONIA", "ES");
          terrT.put("CHILE", "CL");
          terrT.put("CHINA", "CN");
          // CIS maps to RU. The reverse table returns CIS for RU, so this pair round-trips even
          // though the name is not a country name.
          terrT.put("CIS", "RU");
          terrT.put("COLOMBIA", "CO");
          terrT.put("COSTA RICA", "CR");
          terrT.put("CROATIA", "HR");
          terrT.put("CYPRUS", "CY");
          terrT.put("CZECH REPUBLIC", "CZ");
          // CZECHOSLOVAKIA shares CZ with CZECH REPUBLIC. The reverse gives CZECH REPUBLIC, so
          // CZECHOSLOVAKIA is accepted but never produced.
          terrT.put("CZECHOSLOVAKIA", "CZ");
          terrT.put("DENMARK", "DK");
          terrT.put("DJIBOUTI", "DJ");
          terrT.put("EGYPT", "EG");
          terrT.put("EL SALVADOR", "SV");
          terrT.put("ESTONIA", "EE");
          terrT.put("FINLAND", "FI");
          terrT.put("FRANCE", "FR");
          terrT.put("GERMANY", "DE");
          terrT.put("GREECE", "GR");
          terrT.put("GUATEMALA", "GT");
          terrT.put("HONG KONG", "HK");
          terrT.put("HUNGARY", "HU");
          terrT.put("ICELAND", "IS");
          terrT.put("INDIA", "IN");
          terrT.put("INDONESIA", "ID");
          terrT.put("IRAQ", "IQ");
          terrT.put("IRELAND", "IE");
          terrT.put("ISRAEL", "IL");
          terrT.put("ITALY", "IT");
          terrT.put("JAPAN", "JP");
          terrT.put("JORDAN", "JO");
          terrT.put("KAZAKHSTAN", "KZ");
          terrT.put("KOREA", "KR");
          terrT.put("KUWAIT", "KW");
          terrT.put("LATVIA", "LV");
          terrT.put("LEBANON", "LB");
          terrT.put("LIBYA", "LY");
          terrT.put("LITHUANIA", "LT");
          terrT.put("LUXEMBOURG", "LU");
          terrT.put("MACEDONIA", "MK");
          terrT.put("MALAYSIA", "MY");
          terrT.put("MAURITANIA", "MR");
          terrT.put("MEXICO", "MX");
          terrT.put("MOROCCO", "MA");
          terrT.put("NEW ZEALAND", "NZ");
          terrT.put("NICARAGUA", "NI");
          terrT.put("NORWAY", "NO");
          terrT.put("OMAN", "OM");
          terrT.put("PANAMA", "PA");
          terrT.put("PERU", "PE");
          terrT.put("POLAND", "PL");
          terrT.put("PORTUGAL", "PT");
          terrT.put("PUERTO RICO", "PR");
          terrT.put("QATAR", "QA");
          terrT.put("ROMANIA", "RO");
          terrT.put("SAUDI ARABIA", "SA");
          terrT.put("SINGAPORE", "SG");
          terrT.put("SLOVAKIA", "SK");
          terrT.put("SLOVENIA", "SI");
          terrT.put("SOMALIA", "SO");
          terrT.put("SOUTH AFRICA", "ZA");
          terrT.put("SPAIN", "ES");
          terrT.put("SUDAN", "SD");
          terrT.put("SWEDEN", "SE");
          terrT.put("SWITZERLAND", "CH");
          terrT.put("SYRIA", "SY");
          terrT.put("TAIWAN", "TW");
          terrT.put("THAILAND", "TH");
          // The NLS name includes the leading THE. Locale keys such as DUTCH_THE NETHERLANDS rely
          // on this exact spelling, and a lookup for NETHERLANDS alone finds nothing.
          terrT.put("THE NETHERLANDS", "NL");
          terrT.put("TUNISIA", "TN");
          terrT.put("TURKEY", "TR");
          terrT.put("UKRAINE", "UA");
          terrT.put("UNITED ARAB EMIRATES", "AE");
          terrT.put("UNITED KINGDOM", "GB");
          terrT.put("UZBEKISTAN", "UZ");
          terrT.put("VENEZUELA", "VE");
          terrT.put("VIETNAM", "VN");
          terrT.put("YEMEN", "YE");
          // YU is kept in both directions, so YUGOSLAVIA round-trips through
          // createJavaTerr2NLSTerr.
          terrT.put("YUGOSLAVIA", "YU");

          // The 89 names yield 87 distinct codes because ES and CZ each appear twice. That matches
          // the 87 entries in createJavaTerr2NLSTerr, which keeps SPAIN and CZECH REPUBLIC for the
          // shared codes.
          return terrT;
       }


 
       //////////////////////////////////////
       // NLS_LANG -> Locale mappings
       ///////////////////////////////////////////////////////////
       public override Hashtable createNLSLocale2JavaLocale()
       {
          // Keys have the form LANGUAGE_TERRITORY, joined by one underscore. Neither part contains
          // an underscore (spaces are kept, as in LATIN AMERICAN SPANISH_EL SALVADOR), so
          // splitting at the underscore gives the two halves. Values are java.util.Locale objects
          // built from a language and a country with no variant. The capacity of 125 equals the
          // 125 puts, so filling does not rehash.
          Hashtable localeT = new Hashtable(125,1);

	  localeT.put("AMERICAN_AMERICA",   new Locale("en","US"));
	  localeT.put("ARABIC_ALGERIA",     new Locale("ar","DZ"));
	  localeT.put("ARABIC_BAHRAIN",     new Locale("ar","BH"));
	  localeT.put("ARABIC_DJIBOUTI",    new Locale("ar","DJ"));
	  localeT.put("ARABIC_EGYPT",       new Locale("ar","EG"));
	  localeT.put("ARABIC_IRAQ",        new Locale("ar","IQ"));
	  localeT.put("ARABIC_JORDAN",      new Locale("ar","JO"));
	  localeT.put("ARABIC_KUWAIT",      new Locale("ar","KW"));
	  localeT.put("ARABIC_LEBANON",     new Locale("ar","LB"));
	  localeT.put("ARABIC_LIBYA",       new Locale("ar","LY"));
	  localeT.put("ARABIC_MOROCCO",     new Locale("ar","MA"));
	  localeT.put("ARABIC_OMAN",        new Locale("ar","OM"));
	  localeT.put("ARABIC_QATAR",       new Locale("ar","QA"));
	  // Keys with spaces in the territory must be looked up with exactly one space, as in
	  // "ARABIC_SAUDI ARABIA". This entry is also the value createJavaLocale2NLSLocale uses for a
	  // bare "ar" locale.
	  localeT.put("ARABIC_SAUDI ARABIA", new Locale("ar","SA"));
	  localeT.put("ARABIC_SOMALIA",     new Locale("ar","SO"));
	  localeT.put("ARABIC_SUDAN",       new Locale("ar","SD"));
	  localeT.put("ARABIC_SYRIA",       new Locale("ar","SY"));
	  localeT.put("ARABIC_TUNISIA",     new Locale("ar","TN"));
	  localeT.put("ARABIC_UNITED ARAB EMIRATES",     new Locale("ar","AE"));
	  localeT.put("ARABIC_YEMEN",       new Locale("ar","YE"));
	  localeT.put("ASSAMESE_INDIA",   	new Locale("as","IN"));
	  localeT.put("BANGLA_BANGLADESH",  new Locale("bn","BD"));
	  localeT.put("BANGLA_INDIA",     	new Locale("bn","IN"));
	  localeT.put("BENGALI_BANGLADESH", new Locale("bn","BD"));
	  localeT.put("BRAZILIAN PORTUGUESE_BRAZIL",   new Locale("pt","BR"));
	  localeT.put("BULGARIAN_BULGARIA", new Locale("bg","BG"));
	  localeT.put("CANADIAN FRENCH_CANADA", new Locale("fr","CA"));
	  // CATALAN_CATALONIA and CATALAN_SPAIN both give ca_ES, and the reverse table chooses
	  // CATALAN_CATALONIA. The country stays ES because CATALONIA has no region code of its own in
	  // createNLSTerr2JavaTerr.
	  localeT.put("CATALAN_CATALONIA",  new Locale("ca","ES"));
	  localeT.put("CATALAN_SPAIN",  	new Locale("ca","ES"));
	  localeT.put("CROATIAN_CROATIA",   new Locale("hr","HR"));
	  localeT.put("CZECH_CZECH REPUBLIC",  new Locale("cs","CZ"));
	  localeT.put("DANISH_DENMARK",   	new Locale("da","DK"));
	  localeT.put("DUTCH_BELGIUM",    	new Locale("nl","BE"));
	  localeT.put("DUTCH_THE NETHERLANDS",   new Locale("nl","NL"));
	  localeT.put("EGYPTIAN_EGYPT",   	new Locale("ar","EG"));
	  localeT.put("ENGLISH_AMERICA",  	new Locale("en","US"));
	  localeT.put("ENGLISH_AUSTRALIA",    new Locale("en","AU"));
	  localeT.put("ENGLISH_CANADA",   	new Locale("en","CA"));
	  localeT.put("ENGLISH_HONG KONG",   new Locale("en","HK"));
	  localeT.put("ENGLISH_INDIA",    	new Locale("en","IN"));
	  localeT.put("ENGLISH_IRELAND",  	new Locale("en","IE"));
	  localeT.put("ENGLISH_NEW ZEALAND",  new Locale("en","NZ"));
	  localeT.put("ENGLISH_SINGAPORE",    new Locale("en","SG"));
	  localeT.put("ENGLISH_SOUTH AFRICA", new Locale("en","ZA"));
	  localeT.put("ENGLISH_UNITED KINGDOM", new Locale("en","GB"));
	  localeT.put("ESTONIAN_ESTONIA", 	new Locale("et","EE"));
	  localeT.put("FINNISH_FINLAND",  	new Locale("fi","FI"));
	  localeT.put("FRENCH_BELGIUM",   	new Locale("fr","BE"));
	  localeT.put("FRENCH_CANADA",    	new Locale("fr","CA"));
	  localeT.put("FRENCH_DJIBOUTI",    new Locale("fr","DJ"));
	  localeT.put("FRENCH_FRANCE",    	new Locale("fr","FR"));
	  localeT.put("FRENCH_LUXEMBOURG",   new Locale("fr","LU"));
	  localeT.put("FRENCH_MAURITANIA",   new Locale("fr","MR"));
	  localeT.put("FRENCH_SWITZERLAND",  new Locale("fr","CH"));
	  localeT.put("GERMAN_AUSTRIA",   	new Locale("de","AT"));
	  localeT.put("GERMAN_BELGIUM",   	new Locale("de","BE"));
	  localeT.put("GERMAN_GERMANY",   	new Locale("de","DE"));
	  localeT.put("GERMAN_LUXEMBOURG",   new Locale("de","LU"));
	  localeT.put("GERMAN_SWITZERLAND",  new Locale("de","CH"));
	  localeT.put("GREEK_CYPRUS",     	new Locale("el","CY"));
	  localeT.put("GREEK_GREECE",     	new Locale("el","GR"));
	  localeT.put("GUJARATI_INDIA",   	new Locale("gu","IN"));
	  localeT.put("HEBREW_ISRAEL",    	new Locale("he","IL"));
	  localeT.put("HINDI_INDIA",      	new Locale("hi","IN"));
	  localeT.put("HUNGARIAN_HUNGARY",   new Locale("hu","HU"));
	  localeT.put("ICELANDIC_ICELAND",   new Locale("is","IS"));
	  localeT.put("INDONESIAN_INDONESIA",  new Locale("id","ID"));
	  localeT.put("ITALIAN_ITALY",    	new Locale("it","IT"));
	  localeT.put("ITALIAN_SWITZERLAND",  	new Locale("it","CH"));
	  localeT.put("JAPANESE_JAPAN",   		new Locale("ja","JP"));
	  localeT.put("KANNADA_INDIA",    		new Locale("kn","IN"));
	  localeT.put("KOREAN_KOREA",     		new Locale("ko","KR"));
	  localeT.put("LATIN AMERICAN SPANISH_CHILE",    new Locale("es","CL"));
	  localeT.put("LATIN AMERICAN SPANISH_COLOMBIA", new Locale("es","CO"));
	  localeT.put("LATIN AMERICAN SPANISH_COSTA RICA",    new Locale("es","CR"));
	  localeT.put("LATIN AMERICAN SPANISH_EL SALVADOR",   new Locale("es","SV"));
	  localeT.put("LATIN AMERICAN SPANISH_GUATEMALA",    new Locale("es","GT"));
	  localeT.put("LATIN AMERICAN SPANISH_MEXICO",       new Locale("es","MX"));
	  localeT.put("LATIN AMERICAN SPANISH_NICARAGUA",    new Locale("es","NI"));
	  localeT.put("LATIN AMERICAN SPANISH_PANAMA",       new Locale("es","PA"));
	  localeT.put("LATIN AMERICAN SPANISH_PERU",   new Locale("es","PE"));
	  localeT.put("LATIN AMERICAN SPANISH_PUERTO RICO",  new Locale("es","PR"));
	  localeT.put("LATIN AMERICAN SPANISH_VENEZUELA",    new Locale("es","VE"));
	  localeT.put("LATVIAN_LATVIA",   	new Locale("lv","LV"));
	  localeT.put("LITHUANIAN_LITHUANIA",  new Locale("lt","LT"));
	  localeT.put("MALAY_MALAYSIA",   	new Locale("ms","MY"));
	  localeT.put("MALAY_SINGAPORE",   	new Locale("ms","SG"));
	  localeT.put("MALAYALAM_INDIA",   	new Locale("ml","IN"));
	  localeT.put("MARATHI_INDIA",    	new Locale("mr","IN"));
	  localeT.put("MEXICAN SPANISH_MEXICO",    	new Locale("es","MX"));
	  localeT.put("NORWEGIAN_NORWAY",   new Locale("no","NO"));
	  localeT.put("ORIYA_INDIA",    		new Locale("or","IN"));
	  localeT.put("POLISH_POLAND",    	new Locale("pl","PL"));
	  // PORTUGUESE_BRAZIL gives the same pt_BR as BRAZILIAN PORTUGUESE_BRAZIL, and the reverse
	  // lookup yields the BRAZILIAN form.
	  localeT.put("PORTUGUESE_BRAZIL",     new Locale("pt","BR"));
	  localeT.put("PORTUGUESE_PORTUGAL",   new Locale("pt","PT"));
	  localeT.put("PUNJABI_INDIA",    	new Locale("pa","IN"));
	  localeT.put("ROMANIAN_ROMANIA",   new Locale("ro","RO"));
	  // The territory CIS becomes country RU, consistent with createNLSTerr2JavaTerr.
	  localeT.put("RUSSIAN_CIS",    	new Locale("ru","RU"));
	  localeT.put("SIMPLIFIED CHINESE_CHINA",  new Locale("zh","CN"));
	  localeT.put("SIMPLIFIED CHINESE_SINGAPORE",	new Locale("zh","SG"));
	  localeT.put("SLOVAK_SLOVAKIA",   	new Locale("sk","SK"));
	  localeT.put("SLOVENIAN_SLOVENIA",    new Locale("sl","SI"));
	  localeT.put("SPANISH_CHILE",    	new Locale("es","CL"));
	  localeT.put("SPANISH_COLOMBIA",    new Locale("es","CO"));
	  localeT.put("SPANISH_COSTA RICA",    new Locale("es","CR"));
	  localeT.put("SPANISH_EL SALVADOR",    new Locale("es","SV"));
	  localeT.put("SPANISH_GUATEMALA",    new Locale("es","GT"));
	  localeT.put("SPANISH_MEXICO",    	new Locale("es","MX"));
	  localeT.put("SPANISH_NICARAGUA",   new Locale("es","NI"));
	  localeT.put("SPANISH_PANAMA",   	new Locale("es","PA"));
	  localeT.put("SPANISH_PERU",   new Locale("es","PE"));
	  localeT.put("SPANISH_PUERTO RICO",   new Locale("es","PR"));
	  // SPANISH_SPAIN is the only key that produces es_ES, and es_ES is the only locale the
	  // reverse table maps to a SPANISH_ key.
	  localeT.put("SPANISH_SPAIN",    	new Locale("es","ES"));
	  localeT.put("SPANISH_VENEZUELA",    new Locale("es","VE"));
	  // SWEDISH_FINLAND gives sv_FI, which the reverse maps back unchanged. A bare "sv" locale
	  // instead goes to SWEDISH_SWEDEN.
	  localeT.put("SWEDISH_FINLAND",   	new Locale("sv","FI"));
	  localeT.put("SWEDISH_SWEDEN",    	new Locale("sv","SE"));
	  localeT.put("TAMIL_INDIA",      	new Locale("ta","IN"));
	  localeT.put("TAMIL_SINGAPORE",    new Locale("ta","SG"));
	  localeT.put("TELUGU_INDIA",      	new Locale("te","IN"));
	  localeT.put("THAI_THAILAND",    	new Locale("th","TH"));
	  // Only the two TRADITIONAL CHINESE keys produce zh_HK and zh_TW. SIMPLIFIED CHINESE is
	  // paired with CHINA and SINGAPORE, so the territory decides which Chinese name applies.
	  localeT.put("TRADITIONAL CHINESE_HONG KONG",  new Locale("zh","HK"));
	  localeT.put("TRADITIONAL CHINESE_TAIWAN",  	new Locale("zh","TW"));
	  localeT.put("TURKISH_TURKEY",   	new Locale("tr","TR"));
	  localeT.put("UKRAINIAN_UKRAINE",   new Locale("uk","UA"));
	  localeT.put("VIETNAMESE_VIETNAM",  new Locale("vi","VN"));

          // Every value is a separate Locale instance. Java Locale equality compares fields, not
          // identity, so callers can compare results with equals or use them as keys in
          // createJavaLocale2NLSLocale.
          return localeT;
       }

       //////////////////////////////////////
       // NLS character set -> Java character set mapping table
       ///////////////////////////////////////////////////////////
       public override Hashtable createNLSCharset2JavaCharset()
       {
          // Keys are NLS character set names; values are Java charset names or the empty string.
          // An empty value means the NLS name is listed but has no Java name here, while an
          // unlisted name makes get return null, so the two cases can be told apart. The 242 puts
          // exceed the initial capacity of 92, so the table grows while being filled, which does
          // not change its contents.
          Hashtable charsetT = new Hashtable(92,1);

          charsetT.put("AL24UTFFSS", "UTF8");
          // Entries like this one, with an empty value, are listed but give no usable Java name. A
          // caller must treat "" as "no conversion" rather than pass it to a charset lookup.
          charsetT.put("AR8ADOS710", "");
          charsetT.put("AR8ADOS710T", "");
          charsetT.put("AR8ADOS720", "");
          charsetT.put("AR8ADOS720T", "");
          charsetT.put("AR8APTEC715", "");
          charsetT.put("AR8APTEC715T", "");
          // Names that differ only by a trailing letter often share one Java name: AR8ARABICMAC
          // and AR8ARABICMACS both give MacArabic, while AR8ARABICMACT gives "". The reverse table
          // returns the form without the suffix.
          charsetT.put("AR8ARABICMAC", "MacArabic");
          charsetT.put("AR8ARABICMACS", "MacArabic");
          charsetT.put("AR8ARABICMACT", "");
          charsetT.put("AR8ASMO708PLUS", "");
          charsetT.put("AR8ASMO8X", "");
          charsetT.put("AR8EBCDIC420S", "Cp420");
          charsetT.put("AR8EBCDICX", "");
          charsetT.put("AR8HPARABIC8T", "");
          charsetT.put("AR8ISO8859P6", "ISO8859_6");
          // AR8MSAWIN and AR8MSWIN1256 both give Cp1256. The reverse maps Cp1256 to AR8MSWIN1256
          // only.
          charsetT.put("AR8MSAWIN", "Cp1256");
          charsetT.put("AR8MSWIN1256", "Cp1256");
          charsetT.put("AR8MUSSAD768", "");
          charsetT.put("AR8MUSSAD768T", "");
          charsetT.put("AR8NAFITHA711", "");
          charsetT.put("AR8NAFITHA711T", "");
          charsetT.put("AR8NAFITHA721", "");
          charsetT.put("AR8NAFITHA721T", "");
          charsetT.put("AR8SAKHR706", "");
          charsetT.put("AR8SAKHR707", "");
          charsetT.put("AR8SAKHR707T", "");
          charsetT.put("AR8XBASIC", "");
          charsetT.put("BG8MSWIN", "");
          charsetT.put("BG8PC437S", "");
          charsetT.put("BLT8CP921", "Cp921");
          charsetT.put("BLT8EBCDIC1112", "Cp1112");
          charsetT.put("BLT8EBCDIC1112S", "Cp1112");
          charsetT.put("BLT8MSWIN1257", "Cp1257");
          charsetT.put("BLT8PC775", "Cp775");
          charsetT.put("CDN8PC863", "Cp863");
          charsetT.put("CH7DEC", "");
          charsetT.put("CL8BS2000", "");
          // Five CL8EBCDIC1025 names, with suffixes C, S, X and R, collapse onto Cp1025. The
          // reverse table returns the plain CL8EBCDIC1025.
          charsetT.put("CL8EBCDIC1025", "Cp1025");
          charsetT.put("CL8EBCDIC1025C", "Cp1025");
          charsetT.put("CL8EBCDIC1025S", "Cp1025");
          charsetT.put("CL8EBCDIC1025X", "Cp1025");
          charsetT.put("CL8EBCDIC1025R", "Cp1025");
          charsetT.put("CL8ISO8859P5", "ISO8859_5");
          charsetT.put("CL8KOI8R", "KOI8_R");
          charsetT.put("CL8MACCYRILLIC", "MacCyrillic");
          charsetT.put("CL8MACCYRILLICS", "MacCyrillic");
          charsetT.put("CL8MSWIN1251", "Cp1251");
          charsetT.put("D7DEC", "");
          charsetT.put("D7SIEMENS9780X", "");
          charsetT.put("D8BS2000", "");
          charsetT.put("D8EBCDIC1141", "Cp1141");
          charsetT.put("D8EBCDIC273", "Cp273");
          charsetT.put("DK7SIEMENS9780X", "");
          charsetT.put("DK8BS2000", "");
          charsetT.put("DK8EBCDIC1142", "Cp1142");
          charsetT.put("DK8EBCDIC277", "Cp277");
          charsetT.put("E7DEC", "");
          charsetT.put("E7SIEMENS9780X", "");
          charsetT.put("E8BS2000", "");
          charsetT.put("EE8EBCDIC870", "Cp870");
          charsetT.put("EE8EBCDIC870C", "Cp870");
          charsetT.put("EE8EBCDIC870S", "Cp870");
          charsetT.put("EE8ISO8859P2", "ISO8859_2");
          charsetT.put("EE8MACCE", "MacCentralEurope");
          charsetT.put("EE8MACCES", "MacCentralEurope");
          charsetT.put("EE8MACCROATIAN", "MacCroatian");
          charsetT.put("EE8MACCROATIANS", "MacCroatian");
          charsetT.put("EE8MSWIN1250", "Cp1250");
          charsetT.put("EE8PC852", "Cp852");
          charsetT.put("EEC8EUROASCI", "");
          charsetT.put("EEC8EUROPA3", "");
          charsetT.put("EL8DEC", "");
          charsetT.put("EL8EBCDIC875", "Cp875");
          charsetT.put("EL8EBCDIC875S", "Cp875");
          charsetT.put("EL8EBCDIC875R", "Cp875");
          charsetT.put("EL8GCOS7", "");
          charsetT.put("EL8ISO8859P7", "ISO8859_7");
          charsetT.put("EL8MACGREEK", "MacGreek");
          charsetT.put("EL8MACGREEKS", "MacGreek");
          charsetT.put("EL8MSWIN1253", "Cp1253");
          charsetT.put("EL8PC437S", "Cp437");
          charsetT.put("EL8PC737", "Cp737");
          charsetT.put("EL8PC869", "Cp869");
          charsetT.put("ET8MSWIN923", "");
          charsetT.put("F7DEC", "");
          charsetT.put("F7SIEMENS9780X", "");
          charsetT.put("F8BS2000", "");
          charsetT.put("F8EBCDIC1147", "Cp1147");
          charsetT.put("F8EBCDIC297", "Cp297");
          charsetT.put("HU8ABMOD", "");
          charsetT.put("HU8CWI2", "");
          charsetT.put("I7DEC", "");
          charsetT.put("I7SIEMENS9780X", "");
          charsetT.put("I8EBCDIC1144", "Cp1144");
          charsetT.put("I8EBCDIC280", "Cp280");
          charsetT.put("IN8ISCII", "");
          charsetT.put("IS8MACICELANDIC", "MacIceland");
          charsetT.put("IS8MACICELANDICS", "MacIceland");
          charsetT.put("IS8PC861", "Cp861");
          charsetT.put("ISO2022-CN", "ISO2022CN");
          charsetT.put("ISO2022-JP", "ISO2022JP");
          charsetT.put("ISO2022-KR", "ISO2022KR");
          charsetT.put("IW7IS960", "");
          charsetT.put("IW8EBCDIC1086", "");
          charsetT.put("IW8EBCDIC424", "Cp424");
          charsetT.put("IW8EBCDIC424S", "Cp424");
          charsetT.put("IW8ISO8859P8", "ISO8859_8");
          charsetT.put("IW8MACHEBREW", "MacHebrew");
          charsetT.put("IW8MACHEBREWS", "MacHebrew");
          charsetT.put("IW8MSWIN1255", "Cp1255");
          charsetT.put("IW8PC1507", "");
          charsetT.put("JA16DBCS", "");
          charsetT.put("JA16DBCSFIXED", "");
          charsetT.put("JA16EBCDIC930", "Cp930");
          // JA16EUC, JA16EUCTILDE and JA16EUCYEN all give EUC_JP, while JA16EUCFIXED gives "". In
          // reverse, EUC_JP yields JA16EUC.
          charsetT.put("JA16EUC", "EUC_JP");
          charsetT.put("JA16EUCFIXED", "");
          charsetT.put("JA16EUCTILDE", "EUC_JP");
          charsetT.put("JA16EUCYEN", "EUC_JP");
          // JA16MACSJIS, JA16SJIS, JA16SJISTILDE and JA16SJISYEN all give MS932. In reverse, MS932
          // and SJIS both yield JA16SJIS.
          charsetT.put("JA16MACSJIS", "MS932");
          charsetT.put("JA16SJIS", "MS932");
          charsetT.put("JA16SJISFIXED", "");
          charsetT.put("JA16SJISTILDE", "MS932");
          charsetT.put("JA16SJISYEN", "MS932");
          charsetT.put("JA16TSTSET", "");
          charsetT.put("JA16TSTSET2", "");
          charsetT.put("JA16VMS", "EUC_JP");
	  charsetT.put("JA16VMS", "");
          charsetT.put("KO16DBCS", "");
          charsetT.put("KO16KSC5601", "EUC_KR");
          charsetT.put("KO16KSC5601FIXED", "");
          charsetT.put("KO16KSCCS", "");
          charsetT.put("KO16MSWIN949", "MS949");
          charsetT.put("KO16TSTSET", "");
          charsetT.put("LA8ISO6937", "");
          charsetT.put("LA8PASSPORT", "");
          charsetT.put("LT8MSWIN921", "Cp921");
          charsetT.put("LT8PC772", "");
          charsetT.put("LT8PC774", "");
          charsetT.put("LV8PC1117", "");
          charsetT.put("LV8PC8LR", "");
          charsetT.put("LV8RST104090", "");
          charsetT.put("N7SIEMENS9780X", "");
          charsetT.put("N8PC865", "Cp865");
          charsetT.put("NDK7DEC", "");
          charsetT.put("NE8ISO8859P10", "");
          charsetT.put("NEE8ISO8859P4", "ISO8859_4");
          charsetT.put("NL7DEC", "");
          charsetT.put("RU8BESTA", "");
          charsetT.put("RU8PC855", "Cp855");
          charsetT.put("RU8PC866", "Cp866");
          charsetT.put("S7DEC", "");
          charsetT.put("S7SIEMENS9780X", "");
          charsetT.put("S8BS2000", "");
          charsetT.put("S8EBCDIC1143", "Cp1143");
          charsetT.put("S8EBCDIC278", "Cp278");
          charsetT.put("SE8ISO8859P3", "ISO8859_3");
          charsetT.put("SF7ASCII", "");
          charsetT.put("SF7DEC", "");
          charsetT.put("TH8MACTHAI", "MacThai");
          charsetT.put("TH8MACTHAIS", "MacThai");
          charsetT.put("TH8TISASCII", "TIS620");
          charsetT.put("TH8TISEBCDIC", "Cp838");
          charsetT.put("TH8TISEBCDICS", "Cp838");
          charsetT.put("TR7DEC", "");
          charsetT.put("TR8DEC", "");
          charsetT.put("TR8EBCDIC1026", "Cp1026");
          charsetT.put("TR8EBCDIC1026S", "Cp1026");
          charsetT.put("TR8MACTURKISH", "MacTurkish");
          charsetT.put("TR8MACTURKISHS", "MacTurkish");
          charsetT.put("TR8MSWIN1254", "Cp1254");
          charsetT.put("TR8PC857", "Cp857");
          charsetT.put("US16TSTFIXED", "");
          // US7ASCII gives "ASCII". The IANA tables use "US-ASCII" for the NLS name and "ASCII"
          // for the Java name, so which table is used decides the spelling.
          charsetT.put("US7ASCII", "ASCII");
          charsetT.put("US8BS2000", "");
          charsetT.put("US8ICL", "");
          charsetT.put("US8PC437", "Cp437");
          charsetT.put("UTF8", "UTF8");
          charsetT.put("UTFE", "");
          charsetT.put("AL32UTF8", "UTF8");
          charsetT.put("VN8MSWIN1258", "Cp1258");
          charsetT.put("VN8VN3", "");
          charsetT.put("WE16DECTST", "");
          charsetT.put("WE16DECTST2", "");
          charsetT.put("WE8BS2000", "");
          charsetT.put("WE8BS2000L5", "");
          charsetT.put("WE8DEC", "");
          charsetT.put("WE8DECTST", "");
          charsetT.put("WE8DG", "");
          charsetT.put("WE8EBCDIC1047", "Cp1047");
          charsetT.put("WE8EBCDIC1140", "Cp1140");
          charsetT.put("WE8EBCDIC1140C", "Cp1140");
          charsetT.put("WE8EBCDIC1145", "Cp1145");
          charsetT.put("WE8EBCDIC1146", "Cp1146");
          charsetT.put("WE8EBCDIC1148", "Cp1148");
          charsetT.put("WE8EBCDIC1148C", "Cp1148");
          charsetT.put("WE8EBCDIC284", "Cp284");
          charsetT.put("WE8EBCDIC285", "Cp285");
          charsetT.put("WE8EBCDIC37", "Cp037");
          charsetT.put("WE8EBCDIC37C", "Cp037");
          charsetT.put("WE8EBCDIC500", "Cp500");
          charsetT.put("WE8EBCDIC500C", "Cp500");
          charsetT.put("WE8EBCDIC871", "Cp871");
          charsetT.put("WE8GCOS7", "");
          charsetT.put("WE8HP", "");
          charsetT.put("WE8ICL", "");
          charsetT.put("WE8ISO8859P1", "ISO8859_1");
          // WE8ISO8859P15 maps to the Java name ISO8859_15_FDIS. The same Java name appears in
          // createJavaCharset2NLSCharset and createJavaCharset2IANACharset, so the three tables
          // agree on it.
          charsetT.put("WE8ISO8859P15", "ISO8859_15_FDIS");
          charsetT.put("WE8ISO8859P9", "ISO8859_9");
          charsetT.put("WE8ISOICLUK", "");
          charsetT.put("WE8MACROMAN8", "MacRoman");
          charsetT.put("WE8MACROMAN8S", "MacRoman");
          charsetT.put("WE8MSWIN1252", "Cp1252");
          charsetT.put("WE8NCR4970", "");
          charsetT.put("WE8NEXTSTEP", "");
          charsetT.put("WE8PC850", "Cp850");
          charsetT.put("WE8PC858", "Cp858");
          charsetT.put("WE8PC860", "Cp860");
          charsetT.put("WE8ROMAN8", "");
          charsetT.put("YUG7ASCII", "");
          charsetT.put("ZHS16CGB231280", "EUC_CN");
          charsetT.put("ZHS16CGB231280FIXED", "");
          charsetT.put("ZHS16DBCS", "");
          charsetT.put("ZHS16DBCSFIXED", "");
          // ZHS16GBK gives MS936. In reverse, both MS936 and GBK map to ZHS16GBK, so either Java
          // spelling finds it.
          charsetT.put("ZHS16GBK", "MS936");
          charsetT.put("ZHS16GBKFIXED", "");
          charsetT.put("ZHS16MACCGB231280", "EUC_CN");
          // ZHT16BIG5 gives Big5 and ZHT16MSWIN950 gives MS950, two different Java names. The IANA
          // tables map both NLS names to BIG5 and map BIG5 back to ZHT16MSWIN950.
          charsetT.put("ZHT16BIG5", "Big5");
          charsetT.put("ZHT16BIG5FIXED", "");
          charsetT.put("ZHT16CCDC", "");
          charsetT.put("ZHT16DBCS", "");
          charsetT.put("ZHT16DBCSFIXED", "");
          charsetT.put("ZHT16DBT", "");
          charsetT.put("ZHT16MSWIN950", "MS950");
          charsetT.put("ZHT32EUC", "EUC_TW");
          charsetT.put("ZHT32EUCFIXED", "");
          charsetT.put("ZHT32SOPS", "");
          charsetT.put("ZHT32TRIS", "");
          charsetT.put("ZHT32TRISFIXED", "");
          // The UTF-16 entries use the hyphenated Java names UTF-16BE and UTF-16LE, while the
          // UTF-8 entries use UTF8. Both spellings are copied exactly into the reverse and IANA
          // tables.
          charsetT.put("AL16UTF16", "UTF-16BE");
          charsetT.put("AL16UTF16LE", "UTF-16LE");
          charsetT.put("ZHS32GB18030", "GB18030");

          // Because JA16VMS is put twice, the 242 puts leave at least one fewer key. All values
          // are either a Java charset name or "", never null.
          return charsetT;
       }

       //////////////////////////////////////
       // Java character set -> NLS character set mapping table
       ///////////////////////////////////////////////////////////
       public override Hashtable createJavaCharset2NLSCharset()
       {
          // Keys are Java charset names in the mixed case used here, such as "Cp1252" and "Big5".
          // Lookups match case exactly, so "CP1252" is not found in this table. Values are NLS
          // names or "". The 147 puts exceed the capacity of 76, so the table grows while being
          // filled.
          Hashtable charsetT = new Hashtable(76,1);


          charsetT.put("8859_1", "WE8ISO8859P1");
          charsetT.put("8859_2", "EE8ISO8859P2");
          charsetT.put("8859_3", "SE8ISO8859P3");
          charsetT.put("8859_4", "NEE8ISO8859P4");
          charsetT.put("8859_5", "CL8ISO8859P5");
          charsetT.put("8859_6", "AR8ISO8859P6");
          charsetT.put("8859_7", "EL8ISO8859P7");
          charsetT.put("8859_8", "IW8ISO8859P8");
          charsetT.put("8859_9", "WE8ISO8859P9");
          charsetT.put("ASCII", "US7ASCII");
          charsetT.put("Big5", "ZHT16BIG5");
          charsetT.put("Cp037", "WE8EBCDIC37");
          // An empty value such as this one marks a Java name that is listed but has no NLS
          // equivalent. An unlisted Java name instead gives null from get.
          charsetT.put("Cp1006", "");
          charsetT.put("Cp1025", "CL8EBCDIC1025");
          charsetT.put("Cp1026", "TR8EBCDIC1026");
          charsetT.put("Cp1046", "");
          charsetT.put("Cp1047", "WE8EBCDIC1047");
          charsetT.put("Cp1097", "");
          charsetT.put("Cp1098", "");
          charsetT.put("Cp1112", "BLT8EBCDIC1112");
          charsetT.put("Cp1122", "");
          charsetT.put("Cp1123", "");
          charsetT.put("Cp1124", "");
          charsetT.put("Cp1140", "WE8EBCDIC1140");
          charsetT.put("Cp1141", "D8EBCDIC1141");
          charsetT.put("Cp1142", "DK8EBCDIC1142");
          charsetT.put("Cp1143", "S8EBCDIC1143");
          charsetT.put("Cp1144", "I8EBCDIC1144");
          charsetT.put("Cp1145", "WE8EBCDIC1145");
          charsetT.put("Cp1146", "WE8EBCDIC1146");
          charsetT.put("Cp1147", "F8EBCDIC1147");
          charsetT.put("Cp1148", "WE8EBCDIC1148");
          charsetT.put("Cp1149", "");
          charsetT.put("Cp1250", "EE8MSWIN1250");
          charsetT.put("Cp1251", "CL8MSWIN1251");
          // Round trip example: WE8MSWIN1252 -> Cp1252 in createNLSCharset2JavaCharset, then
          // Cp1252 -> WE8MSWIN1252 here. The windows code pages Cp1250 to Cp1258 all round-trip
          // this way.
          charsetT.put("Cp1252", "WE8MSWIN1252");
          charsetT.put("Cp1253", "EL8MSWIN1253");
          charsetT.put("Cp1254", "TR8MSWIN1254");
          charsetT.put("Cp1255", "IW8MSWIN1255");
          charsetT.put("Cp1256", "AR8MSWIN1256");
          charsetT.put("Cp1257", "BLT8MSWIN1257");
          charsetT.put("Cp1258", "VN8MSWIN1258");
          charsetT.put("Cp1381", "");
          charsetT.put("Cp1383", "");
          charsetT.put("Cp273", "D8EBCDIC273");
          charsetT.put("Cp277", "DK8EBCDIC277");
          charsetT.put("Cp278", "S8EBCDIC278");
          charsetT.put("Cp280", "I8EBCDIC280");
          charsetT.put("Cp284", "WE8EBCDIC284");
          charsetT.put("Cp285", "WE8EBCDIC285");
          charsetT.put("Cp297", "F8EBCDIC297");
          charsetT.put("Cp33722", "");
          charsetT.put("Cp420", "AR8EBCDIC420S");
          charsetT.put("Cp424", "IW8EBCDIC424");
          charsetT.put("Cp437", "US8PC437");
          charsetT.put("Cp500", "WE8EBCDIC500");
          charsetT.put("Cp737", "EL8PC737");
          charsetT.put("Cp775", "BLT8PC775");
          charsetT.put("Cp838", "TH8TISEBCDIC");
          charsetT.put("Cp850", "WE8PC850");
          charsetT.put("Cp852", "EE8PC852");
          charsetT.put("Cp855", "RU8PC855");
          charsetT.put("Cp856", "");
          charsetT.put("Cp857", "TR8PC857");
          charsetT.put("Cp858", "WE8PC858");
          charsetT.put("Cp860", "WE8PC860");
          charsetT.put("Cp861", "IS8PC861");
          charsetT.put("Cp863", "CDN8PC863");
          charsetT.put("Cp864", "");
          charsetT.put("Cp865", "N8PC865");
          charsetT.put("Cp866", "RU8PC866");
          charsetT.put("Cp868", "");
          charsetT.put("Cp869", "EL8PC869");
          charsetT.put("Cp870", "EE8EBCDIC870");
          charsetT.put("Cp871", "WE8EBCDIC871");
          charsetT.put("Cp874", "TH8TISASCII");
          charsetT.put("Cp875", "EL8EBCDIC875");
          charsetT.put("Cp918", "");
          charsetT.put("Cp921", "LT8MSWIN921");
          charsetT.put("Cp922", "");
          charsetT.put("Cp923", "");
          charsetT.put("Cp930", "JA16EBCDIC930");
          charsetT.put("Cp933", "");
          charsetT.put("Cp935", "");
          charsetT.put("Cp937", "");
          charsetT.put("Cp939", "");
          charsetT.put("Cp942", "");
          charsetT.put("Cp942C", "");
          charsetT.put("Cp943", "");
          charsetT.put("Cp943C", "");
          charsetT.put("Cp948", "");
          charsetT.put("Cp949", "KO16MSWIN949");
          charsetT.put("Cp949C", "KO16MSWIN949");
          charsetT.put("Cp950", "ZHT16MSWIN950");
          charsetT.put("Cp964", "");
          charsetT.put("Cp970", "");
          charsetT.put("EUC_CN", "ZHS16CGB231280");
          charsetT.put("EUC_JP", "JA16EUC");
          charsetT.put("EUC_KR", "KO16KSC5601");
          charsetT.put("EUC_TW", "ZHT32EUC");
          charsetT.put("GBK", "ZHS16GBK");
          charsetT.put("ISO2022", "");
          charsetT.put("ISO2022CN_CNS", "");
          charsetT.put("ISO2022CN_GB", "");
          charsetT.put("ISO2022CN", "ISO2022-CN");
          charsetT.put("ISO2022JP", "ISO2022-JP");
          charsetT.put("ISO2022KR", "ISO2022-KR");
          charsetT.put("ISO8859_1", "WE8ISO8859P1");
          charsetT.put("ISO8859_2", "EE8ISO8859P2");
          charsetT.put("ISO8859_3", "SE8ISO8859P3");
          charsetT.put("ISO8859_4", "NEE8ISO8859P4");
          charsetT.put("ISO8859_5", "CL8ISO8859P5");
          charsetT.put("ISO8859_6", "AR8ISO8859P6");
          charsetT.put("ISO8859_7", "EL8ISO8859P7");
          charsetT.put("ISO8859_8", "IW8ISO8859P8");
          charsetT.put("ISO8859_9", "WE8ISO8859P9");
          charsetT.put("ISO8859_13", "BLT8ISO8859P13");
          charsetT.put("ISO8859_15_FDIS", "WE8ISO8859P15");
          charsetT.put("JIS0201", "");
          charsetT.put("JIS0208", "");
          charsetT.put("JIS0212", "");
          charsetT.put("Johab", "");
          // KOI8_R maps to CL8KOI8R, and the forward table maps it back, so this pair round-trips.
          charsetT.put("KOI8_R", "CL8KOI8R");
          charsetT.put("MS874", "TH8TISASCII");
          charsetT.put("MS936", "ZHS16GBK");
          charsetT.put("MS950", "ZHT16MSWIN950");
          // Each Mac charset maps to the NLS name without a trailing S, for example MacArabic ->
          // AR8ARABICMAC rather than AR8ARABICMACS. MacDingbat, MacRomania and MacUkraine are
          // listed with "".
          charsetT.put("MacArabic", "AR8ARABICMAC");
          charsetT.put("MacCentralEurope", "EE8MACCE");
          charsetT.put("MacCroatian", "EE8MACCROATIAN");
          charsetT.put("MacCyrillic", "CL8MACCYRILLIC");
          charsetT.put("MacDingbat", "");
          charsetT.put("MacGreek", "EL8MACGREEK");
          charsetT.put("MacHebrew", "IW8MACHEBREW");
          charsetT.put("MacIceland", "IS8MACICELANDIC");
          charsetT.put("MacRoman", "WE8MACROMAN8");
          charsetT.put("MacRomania", "");
          charsetT.put("MacThai", "TH8MACTHAI");
          charsetT.put("MacTurkish", "TR8MACTURKISH");
          charsetT.put("MacUkraine", "");
          // MS932 and SJIS both map to JA16SJIS, whose forward value is MS932. So SJIS -> JA16SJIS
          // -> MS932.
          charsetT.put("MS932", "JA16SJIS");
          charsetT.put("MS949", "KO16MSWIN949");
          charsetT.put("SJIS", "JA16SJIS");
          charsetT.put("TIS620", "TH8TISASCII");
          // "UTF8" maps to AL32UTF8, so every NLS name that gives "UTF8" going forward comes back
          // as AL32UTF8.
          charsetT.put("UTF8", "AL32UTF8");
          charsetT.put("UTF-16BE", "AL16UTF16");
          charsetT.put("UTF-16LE", "AL16UTF16LE");
          charsetT.put("GB18030", "ZHS32GB18030");

          return charsetT;
       }

       ///////////////////////////////////////////////////////////
       // NLS character set ==> IANA charsets mapping table
       ///////////////////////////////////////////////////////////
       
       public override Hashtable createNLSCharset2IANACharset()
	   {
	     // Keys are NLS charset names and values are upper-case IANA names. No value here is
	     // empty, so a miss means get returns null. There are 100 puts against a capacity of 76,
	     // so the table grows while filling. Only the NLS names listed here resolve; the many ""
	     // entries of createNLSCharset2JavaCharset have no counterpart.
	     Hashtable charsetT = new Hashtable(76,1);
          charsetT.put("AL16UTF16", "UTF-16BE");
          charsetT.put("AL16UTF16LE", "UTF-16LE");
	  charsetT.put("AL24UTFFSS", "UNICODE-1-1-UTF-8");
	  charsetT.put("AR8ISO8859P6", "ISO-8859-6");
	  // AR8MSAWIN and AR8MSWIN1256 both give WINDOWS-1256, which maps back to AR8MSWIN1256.
	  charsetT.put("AR8MSAWIN", "WINDOWS-1256");
	  charsetT.put("AR8MSWIN1256", "WINDOWS-1256");
	  charsetT.put("BLT8MSWIN1257", "WINDOWS-1257");
	  charsetT.put("BLT8PC775", "CP775");
          charsetT.put("BLT8EBCDIC1112", "CP1112");
          charsetT.put("BLT8EBCDIC1112S", "CP1112");
	  charsetT.put("CDN8PC863", "CP863");
	  charsetT.put("CL8ISO8859P5", "ISO-8859-5");
	  charsetT.put("CL8KOI8R", "KOI8-R");
	  charsetT.put("CL8MSWIN1251", "WINDOWS-1251");
	  // All five CL8EBCDIC1025 variants give CP1025. The reverse table maps CP1025 to the plain
	  // CL8EBCDIC1025.
	  charsetT.put("CL8EBCDIC1025", "CP1025");
	  charsetT.put("CL8EBCDIC1025S", "CP1025");
	  charsetT.put("CL8EBCDIC1025R", "CP1025");
	  charsetT.put("CL8EBCDIC1025C", "CP1025");
	  charsetT.put("CL8EBCDIC1025X", "CP1025");
	  charsetT.put("D8EBCDIC273", "CP273");
	  // The IANA spelling is chosen entry by entry: DK8EBCDIC277 gives IBM277, while neighbours
	  // give CP-prefixed names. The reverse table has IBM277, CSIBM277 and two EBCDIC-CP names for
	  // the same set.
	  charsetT.put("DK8EBCDIC277", "IBM277");
	  charsetT.put("EE8EBCDIC870", "CP870");
	  charsetT.put("EE8EBCDIC870C", "CP870");
	  charsetT.put("EE8EBCDIC870S", "CP870");
	  charsetT.put("EL8EBCDIC875", "CP875");
	  charsetT.put("EL8EBCDIC875R", "CP875");
	  charsetT.put("EL8EBCDIC875S", "CP875");
	  charsetT.put("EE8ISO8859P2", "ISO-8859-2");
	  charsetT.put("EE8MSWIN1250", "WINDOWS-1250");
	  // EE8PC852 maps to IBM852, and the reverse table accepts IBM852, 852, CP852 and CSPCP852.
	  charsetT.put("EE8PC852", "IBM852");
	  charsetT.put("EL8ISO8859P7", "ISO-8859-7");
	  charsetT.put("EL8MSWIN1253", "WINDOWS-1253");
	  charsetT.put("EL8PC869", "CP869");
	  charsetT.put("F8EBCDIC297", "CP297");
	  charsetT.put("I8EBCDIC280", "CP280");
	  charsetT.put("IS8PC861", "CP861");
	  charsetT.put("ISO2022-CN", "ISO-2022-CN");
	  charsetT.put("ISO2022-JP", "ISO-2022-JP");
	  charsetT.put("ISO2022-KR", "ISO-2022-KR");
	  charsetT.put("IW8EBCDIC424", "CP424");
	  charsetT.put("IW8EBCDIC424S", "CP424");
	  charsetT.put("IW8ISO8859P8", "ISO-8859-8");
	  charsetT.put("IW8MSWIN1255", "WINDOWS-1255");
	  charsetT.put("IW8EBCDIC424", "CP424");
	  charsetT.put("IW8EBCDIC424S", "CP424");
	  charsetT.put("JA16EUC", "EUC-JP");
	  charsetT.put("JA16EUCTILDE", "EUC-JP");
	  // JA16SJIS and JA16SJISTILDE give SHIFT_JIS. In reverse, SHIFT_JIS yields JA16SJIS.
	  charsetT.put("JA16SJIS", "SHIFT_JIS");
	  charsetT.put("JA16SJISTILDE", "SHIFT_JIS");
	  // KO16KSC5601 gives KS_C_5601-1987, and the reverse maps that name, along with several other
	  // aliases, back to KO16KSC5601.
	  charsetT.put("KO16KSC5601", "KS_C_5601-1987");
 	  charsetT.put("KO16MSWIN949", "WINDOWS-949");
	  charsetT.put("N8PC865", "CP865");
	  charsetT.put("NEE8ISO8859P4", "ISO-8859-4");
	  charsetT.put("RU8PC855", "CP855");
	  charsetT.put("RU8PC866", "CP866");
	  charsetT.put("S8EBCDIC278", "CP278");
	  charsetT.put("SE8ISO8859P3", "ISO-8859-3");
	  charsetT.put("TH8TISASCII", "TIS-620");
	  charsetT.put("TH8TISEBCDIC", "CP838");
	  charsetT.put("TH8TISEBCDICS", "CP838");
	  charsetT.put("TR8EBCDIC1026", "CP1026");
	  charsetT.put("TR8EBCDIC1026S", "CP1026");
	  charsetT.put("TR8MSWIN1254", "WINDOWS-1254");
	  charsetT.put("TR8PC857", "CP857");
	  charsetT.put("US7ASCII", "US-ASCII");
	  charsetT.put("US8PC437", "CP437");
	  charsetT.put("UTF8", "UTF-8");
	  charsetT.put("AL32UTF8", "UTF-8");
	  charsetT.put("VN8MSWIN1258", "WINDOWS-1258");
	  charsetT.put("WE8EBCDIC284", "CP284");
	  charsetT.put("WE8EBCDIC285", "CP285");
	  // WE8EBCDIC37 maps to the plain name "EBCDIC", and the reverse table maps "EBCDIC" back to
	  // WE8EBCDIC37.
	  charsetT.put("WE8EBCDIC37", "EBCDIC");
	  charsetT.put("WE8EBCDIC500", "CP500");
	  charsetT.put("WE8EBCDIC871", "CP871");
	  charsetT.put("WE8ISO8859P1", "ISO-8859-1");
	  charsetT.put("WE8ISO8859P9", "ISO-8859-9");
	  charsetT.put("WE8ISO8859P15", "ISO-8859-15");
	  // BLT8ISO8859P13 and CEL8ISO8859P14 are keyed here even though createNLSCharset2JavaCharset
	  // does not list them. Each table's key set stands on its own.
	  charsetT.put("BLT8ISO8859P13", "ISO-8859-13");
	  charsetT.put("CEL8ISO8859P14", "ISO-8859-14");
	  charsetT.put("WE8MSWIN1252", "WINDOWS-1252");
	  charsetT.put("WE8PC850", "CP850");
	  charsetT.put("WE8PC860", "CP860");
	  // ZHS16CGB231280 gives GB2312, and ZHS16GBK gives WINDOWS-936. The reverse maps GB2312 and
	  // WINDOWS-936 back to these two names.
	  charsetT.put("ZHS16CGB231280", "GB2312");
	  charsetT.put("ZHS16GBK", "WINDOWS-936");
	  charsetT.put("ZHS32GB18030", "GB18030");
	  charsetT.put("ZHT16BIG5", "BIG5");
	  // Both ZHT16BIG5 and ZHT16MSWIN950 give BIG5, and the reverse maps BIG5 to ZHT16MSWIN950. So
	  // ZHT16BIG5 -> BIG5 -> ZHT16MSWIN950.
	  charsetT.put("ZHT16MSWIN950", "BIG5");
	  charsetT.put("ZHT32EUC", "EUC-TW");
	  charsetT.put("AR8EBCDIC420S", "IBM420");
	  charsetT.put("D8EBCDIC1141", "IBM01141");
	  charsetT.put("DK8EBCDIC1142", "IBM01142");
	  charsetT.put("F8EBCDIC1147", "IBM01147");
	  // This key uses the same spelling as its value. createIANACharset2NLSCharset maps both HZ
	  // and HZ-GB-2312 to this name.
	  charsetT.put("HZ-GB-2312", "HZ-GB-2312");
	  charsetT.put("I8EBCDIC1144", "IBM01144");
	  charsetT.put("S8EBCDIC1143", "IBM01143");
	  charsetT.put("WE8EBCDIC1140", "IBM01140");
	  charsetT.put("WE8EBCDIC1145", "IBM01145");
	  charsetT.put("WE8EBCDIC1146", "IBM01146");
	  charsetT.put("WE8EBCDIC1148", "IBM01148");
	  // WE8PC858 maps to IBM00858. The reverse accepts IBM00858, CCSID00858, CP00858 and a
	  // descriptive alias.
	  charsetT.put("WE8PC858", "IBM00858");

	  return charsetT;
	}
	
	///////////////////////////////////////////////////////////
	// IANA charsets ==> NLS character set mapping table
	///////////////////////////////////////////////////////////
	
	public override Hashtable createIANACharset2NLSCharset()
	{
	     // Keys are upper-case IANA names and aliases; values are NLS charset names, never empty.
	     // Lookup is an exact match, so a lower-case name such as "utf-8" is found only if the
	     // caller upper-cases it first. The 312 puts exceed the capacity of 76, so the table grows
	     // while being filled.
	     Hashtable charsetT = new Hashtable(76,1);
	  // Bare numbers such as "437" are keyed as aliases and resolve to the same NLS set as CP437
	  // and IBM437.
	  charsetT.put("437", "US8PC437");
	  charsetT.put("850", "WE8PC850");
	  charsetT.put("852", "EE8PC852");
	  charsetT.put("855", "RU8PC855");
	  charsetT.put("857", "TR8PC857");
	  charsetT.put("860", "WE8PC860");
	  charsetT.put("861", "IS8PC861");
	  charsetT.put("863", "CDN8PC863");
	  charsetT.put("865", "N8PC865");
	  charsetT.put("866", "RU8PC866");
	  charsetT.put("869", "EL8PC869");
	  // The ASCII aliases ANSI_X3.4-1986, ANSI_X3.4-1968, ASCII, CP367, CSASCII, IBM367, ISO-IR-6,
	  // ISO646-US, ISO_646.IRV:1991, US and US-ASCII all lead to US7ASCII.
	  charsetT.put("ANSI_X3.4-1986", "US7ASCII");
	  charsetT.put("ANSI_X3.4-1968", "US7ASCII");
	  charsetT.put("ARABIC", "AR8ISO8859P6");
	  charsetT.put("ASCII", "US7ASCII");
	  charsetT.put("ASMO-708", "AR8ISO8859P6");
	  // BIG5 and its aliases CSBIG5 and X-X-BIG5 give ZHT16MSWIN950, not ZHT16BIG5. So an NLS
	  // ZHT16BIG5 that goes out as BIG5 comes back as ZHT16MSWIN950.
	  charsetT.put("BIG5", "ZHT16MSWIN950");
	  charsetT.put("CHINESE", "ZHS16CGB231280");
	  charsetT.put("CP-GR", "EL8PC869");
	  charsetT.put("CP-IS", "IS8PC861");
	  charsetT.put("CP037", "WE8EBCDIC37");
	  charsetT.put("CP1026", "TR8EBCDIC1026");
	  charsetT.put("CP273", "D8EBCDIC273");
	  charsetT.put("CP278", "S8EBCDIC278");
	  charsetT.put("CP280", "I8EBCDIC280");
	  charsetT.put("CP284", "WE8EBCDIC284");
	  charsetT.put("CP285", "WE8EBCDIC285");
	  charsetT.put("CP297", "F8EBCDIC297");
	  charsetT.put("CP367", "US7ASCII");
	  charsetT.put("CP420", "AR8EBCDIC420S");
	  charsetT.put("CP424", "IW8EBCDIC424");
	  charsetT.put("CP437", "US8PC437");
	  charsetT.put("CP500", "WE8EBCDIC500");
	  charsetT.put("CP775", "BLT8PC775");
	  // CP819 and IBM819 are aliases that resolve to WE8ISO8859P1, like ISO-8859-1 and LATIN1.
	  charsetT.put("CP819", "WE8ISO8859P1");
	  charsetT.put("CP838", "TH8TISEBCDIC");
	  charsetT.put("CP850", "WE8PC850");
	  charsetT.put("CP852", "EE8PC852");
	  charsetT.put("CP855", "RU8PC855");
	  charsetT.put("CP857", "TR8PC857");
	  charsetT.put("CP860", "WE8PC860");
	  charsetT.put("CP861", "IS8PC861");
	  charsetT.put("CP863", "CDN8PC863");
	  charsetT.put("CP865", "N8PC865");
	  charsetT.put("CP866", "RU8PC866");
	  charsetT.put("CP869", "EL8PC869");
	  charsetT.put("CP870", "EE8EBCDIC870");
	  charsetT.put("CP871", "WE8EBCDIC871");
	  charsetT.put("CP875", "EL8EBCDIC875");
	  charsetT.put("CP1025", "CL8EBCDIC1025");
	  charsetT.put("CP1112", "BLT8EBCDIC1112");
	  charsetT.put("CSASCII", "US7ASCII");
	  charsetT.put("CSBIG5", "ZHT16MSWIN950");
	  // Long names like this one are keyed verbatim. CSEUCPKDFMTJAPANESE and
	  // EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE both give JA16EUC, like EUC-JP.
	  charsetT.put("CSEUCPKDFMTJAPANESE", "JA16EUC");
	  charsetT.put("CSGB2312", "ZHS16CGB231280");
	  charsetT.put("CSIBM037", "WE8EBCDIC37");
	  charsetT.put("CSIBM1026", "TR8EBCDIC1026");
	  charsetT.put("CSIBM273", "D8EBCDIC273");
	  charsetT.put("CSIBM277", "DK8EBCDIC277");
	  charsetT.put("CSIBM278", "S8EBCDIC278");
	  charsetT.put("CSIBM280", "I8EBCDIC280");
	  charsetT.put("CSIBM284", "WE8EBCDIC284");
	  charsetT.put("CSIBM285", "WE8EBCDIC285");
	  charsetT.put("CSIBM297", "F8EBCDIC297");
	  charsetT.put("CSIBM420", "AR8EBCDIC420S");
	  charsetT.put("CSIBM424", "IW8EBCDIC424");
	  charsetT.put("CSIBM500", "WE8EBCDIC500");
	  charsetT.put("CSIBM855", "RU8PC855");
	  charsetT.put("CSIBM857", "TR8PC857");
	  charsetT.put("CSIBM860", "WE8PC860");
	  charsetT.put("CSIBM861", "IS8PC861");
	  charsetT.put("CSIBM863", "CDN8PC863");
	  charsetT.put("CSIBM865", "N8PC865");
	  charsetT.put("CSIBM866", "RU8PC866");
	  charsetT.put("CSIBM869", "EL8PC869");
	  charsetT.put("CSIBM870", "EE8EBCDIC870");
	  charsetT.put("CSIBM871", "WE8EBCDIC871");
	  charsetT.put("CSISO2022CN", "ISO2022-CN");
	  charsetT.put("CSISO2022JP", "ISO2022-JP");
	  charsetT.put("CSISO2022KR", "ISO2022-KR");
	  charsetT.put("CSISO58GB231280", "ZHS16CGB231280");
	  charsetT.put("CSISOLATIN1", "WE8ISO8859P1");
	  charsetT.put("CSISOLATIN2", "EE8ISO8859P2");
	  charsetT.put("CSISOLATIN3", "SE8ISO8859P3");
	  charsetT.put("CSISOLATIN4", "NEE8ISO8859P4");
	  charsetT.put("CSISOLATIN5", "WE8ISO8859P9");
	  charsetT.put("CSISOLATINARABIC", "AR8ISO8859P6");
	  charsetT.put("CSISOLATINCYRILLIC", "CL8ISO8859P5");
	  charsetT.put("CSISOLATINGREEK", "EL8ISO8859P7");
	  charsetT.put("CSISOLATINHEBREW", "IW8ISO8859P8");
	  charsetT.put("CSKOI8R", "CL8KOI8R");
	  // Both CSKOI8R and CSKOI8-R are keyed, so either spelling gives CL8KOI8R.
	  charsetT.put("CSKOI8-R", "CL8KOI8R");
	  charsetT.put("CSKSC56011987", "KO16KSC5601");
	  charsetT.put("CSPC775BALTIC", "BLT8PC775");
	  charsetT.put("CSPC850MULTILINGUAL", "WE8PC850");
	  charsetT.put("CSPC8CODEPAGE437", "US8PC437");
	  charsetT.put("CSPCP852", "EE8PC852");
	  charsetT.put("CSSHIFTJIS", "JA16SJIS");
	  charsetT.put("CSWINDOWS31J", "JA16SJIS");
	  charsetT.put("CYRILLIC", "CL8ISO8859P5");
	  // The EBCDIC-CP-xx aliases collapse onto a few NLS sets. For example, EBCDIC-CP-US, -CA, -NL
	  // and -WT all give WE8EBCDIC37, and EBCDIC-CP-DK and -NO both give DK8EBCDIC277.
	  charsetT.put("EBCDIC", "WE8EBCDIC37");
	  charsetT.put("EBCDIC-CP-AR1", "AR8EBCDIC420S");
	  charsetT.put("EBCDIC-CP-BE", "WE8EBCDIC500");
	  charsetT.put("EBCDIC-CP-CA", "WE8EBCDIC37");
	  charsetT.put("EBCDIC-CP-CH", "WE8EBCDIC500");
	  charsetT.put("EBCDIC-CP-DK", "DK8EBCDIC277");
	  charsetT.put("EBCDIC-CP-ES", "WE8EBCDIC284");
	  charsetT.put("EBCDIC-CP-FI", "S8EBCDIC278");
	  charsetT.put("EBCDIC-CP-FR", "F8EBCDIC297");
	  charsetT.put("EBCDIC-CP-GB", "WE8EBCDIC285");
	  charsetT.put("EBCDIC-CP-HE", "IW8EBCDIC424");
	  charsetT.put("EBCDIC-CP-IS", "WE8EBCDIC871");
	  charsetT.put("EBCDIC-CP-IT", "I8EBCDIC280");
	  charsetT.put("EBCDIC-CP-NL", "WE8EBCDIC37");
	  charsetT.put("EBCDIC-CP-NO", "DK8EBCDIC277");
	  charsetT.put("EBCDIC-CP-ROECE", "EE8EBCDIC870");
	  charsetT.put("EBCDIC-CP-SE", "S8EBCDIC278");
	  charsetT.put("EBCDIC-CP-US", "WE8EBCDIC37");
	  charsetT.put("EBCDIC-CP-WT", "WE8EBCDIC37");
	  charsetT.put("EBCDIC-CP-YU", "EE8EBCDIC870");
	  charsetT.put("ECMA-114", "AR8ISO8859P6");
	  charsetT.put("ECMA-118", "EL8ISO8859P7");
	  charsetT.put("ELOT_928", "EL8ISO8859P7");
	  charsetT.put("EUC-CN", "ZHS16CGB231280");
	  charsetT.put("EUC-JP", "JA16EUC");
	  charsetT.put("EUC-KR", "KO16KSC5601");
	  charsetT.put("EUC-TW", "ZHT32EUC");
	  charsetT.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "JA16EUC");
	  charsetT.put("GB18030", "ZHS32GB18030");
	  charsetT.put("GB2312", "ZHS16CGB231280");
	  charsetT.put("GBK", "ZHS16GBK");
	  charsetT.put("GB_2312-80", "ZHS16CGB231280");
	  charsetT.put("GREEK", "EL8ISO8859P7");
	  charsetT.put("GREEK8", "EL8ISO8859P7");
	  charsetT.put("HEBREW", "IW8ISO8859P8");
	  // HZ and HZ-GB-2312 both map to the NLS name "HZ-GB-2312", which
	  // createNLSCharset2IANACharset maps back to HZ-GB-2312.
	  charsetT.put("HZ", "HZ-GB-2312");
	  charsetT.put("HZ-GB-2312", "HZ-GB-2312");
	  charsetT.put("IBM037", "WE8EBCDIC37");
	  charsetT.put("IBM1026", "TR8EBCDIC1026");
	  charsetT.put("IBM273", "D8EBCDIC273");
	  charsetT.put("IBM277", "DK8EBCDIC277");
	  charsetT.put("IBM278", "S8EBCDIC278");
	  charsetT.put("IBM280", "I8EBCDIC280");
	  charsetT.put("IBM284", "WE8EBCDIC284");
	  charsetT.put("IBM285", "WE8EBCDIC285");
	  charsetT.put("IBM297", "F8EBCDIC297");
	  charsetT.put("IBM367", "US7ASCII");
	  charsetT.put("IBM420", "AR8EBCDIC420S");
	  charsetT.put("IBM424", "IW8EBCDIC424");
	  charsetT.put("IBM437", "US8PC437");
	  charsetT.put("IBM500", "WE8EBCDIC500");
	  charsetT.put("IBM775", "BLT8PC775");
	  charsetT.put("IBM819", "WE8ISO8859P1");
	  charsetT.put("IBM850", "WE8PC850");
	  charsetT.put("IBM852", "EE8PC852");
	  charsetT.put("IBM855", "RU8PC855");
	  charsetT.put("IBM857", "TR8PC857");
	  charsetT.put("IBM860", "WE8PC860");
	  charsetT.put("IBM861", "IS8PC861");
	  charsetT.put("IBM863", "CDN8PC863");
	  charsetT.put("IBM865", "N8PC865");
	  charsetT.put("IBM866", "RU8PC866");
	  charsetT.put("IBM869", "EL8PC869");
	  charsetT.put("IBM870", "EE8EBCDIC870");
	  charsetT.put("IBM871", "WE8EBCDIC871");
	  charsetT.put("ISO-2022-CN", "ISO2022-CN");
	  charsetT.put("ISO-2022-JP", "ISO2022-JP");
	  charsetT.put("ISO-2022-KR", "ISO2022-KR");
	  charsetT.put("ISO-8859-1", "WE8ISO8859P1");
	  charsetT.put("ISO-8859-2", "EE8ISO8859P2");
	  charsetT.put("ISO-8859-3", "SE8ISO8859P3");
	  charsetT.put("ISO-8859-4", "NEE8ISO8859P4");
	  charsetT.put("ISO-8859-5", "CL8ISO8859P5");
	  charsetT.put("ISO-8859-6", "AR8ISO8859P6");
	  charsetT.put("ISO-8859-7", "EL8ISO8859P7");
	  // This key contains a space and must be matched with it. It resolves to the same
	  // IW8ISO8859P8 as ISO-8859-8 and VISUAL.
	  charsetT.put("ISO-8859-8 VISUAL", "IW8ISO8859P8");
	  charsetT.put("ISO-8859-8", "IW8ISO8859P8");
	  charsetT.put("ISO-8859-9", "WE8ISO8859P9");
	  charsetT.put("ISO-8859-13", "BLT8ISO8859P13");
	  charsetT.put("ISO-8859-14", "CEL8ISO8859P14");
	  charsetT.put("ISO-8859-15", "WE8ISO8859P15");
	  charsetT.put("ISO-IR-100", "WE8ISO8859P1");
	  charsetT.put("ISO-IR-101", "EE8ISO8859P2");
	  charsetT.put("ISO-IR-109", "SE8ISO8859P3");
	  charsetT.put("ISO-IR-110", "NEE8ISO8859P4");
	  charsetT.put("ISO-IR-126", "EL8ISO8859P7");
	  charsetT.put("ISO-IR-127", "AR8ISO8859P6");
	  charsetT.put("ISO-IR-138", "IW8ISO8859P8");
	  charsetT.put("ISO-IR-144", "CL8ISO8859P5");
	  charsetT.put("ISO-IR-148", "WE8ISO8859P9");
	  charsetT.put("ISO-IR-58", "ZHS16CGB231280");
	  charsetT.put("ISO-IR-6", "US7ASCII");
	  charsetT.put("ISO646-US", "US7ASCII");
	  // ISO8859-1 and ISO8859-2, with no hyphen after ISO, are keyed separately from ISO-8859-1
	  // and ISO_8859-1, because each spelling needs its own key.
	  charsetT.put("ISO8859-1", "WE8ISO8859P1");
	  charsetT.put("ISO8859-2", "EE8ISO8859P2");
	  // Keys such as ISO_646.IRV:1991 and ISO_8859-1:1987 include punctuation and a year, and only
	  // the exact string matches.
	  charsetT.put("ISO_646.IRV:1991", "US7ASCII");
	  charsetT.put("ISO_8859-1", "WE8ISO8859P1");
	  charsetT.put("ISO_8859-1:1987", "WE8ISO8859P1");
	  charsetT.put("ISO_8859-2", "EE8ISO8859P2");
	  charsetT.put("ISO_8859-2:1987", "EE8ISO8859P2");
	  charsetT.put("ISO_8859-3", "SE8ISO8859P3");
	  charsetT.put("ISO_8859-3:1988", "SE8ISO8859P3");
	  charsetT.put("ISO_8859-4", "NEE8ISO8859P4");
	  charsetT.put("ISO_8859-4:1988", "NEE8ISO8859P4");
	  charsetT.put("ISO_8859-5", "CL8ISO8859P5");
	  charsetT.put("ISO_8859-5:1988", "CL8ISO8859P5");
	  charsetT.put("ISO_8859-6", "AR8ISO8859P6");
	  charsetT.put("ISO_8859-6:1987", "AR8ISO8859P6");
	  charsetT.put("ISO_8859-7", "EL8ISO8859P7");
	  charsetT.put("ISO_8859-7:1987", "EL8ISO8859P7");
	  charsetT.put("ISO_8859-8", "IW8ISO8859P8");
	  charsetT.put("ISO_8859-8:1988", "IW8ISO8859P8");
	  charsetT.put("ISO_8859-9", "WE8ISO8859P9");
	  charsetT.put("ISO_8859-9:1989", "WE8ISO8859P9");
	  charsetT.put("ISO_8859-13", "BLT8ISO8859P13");
	  charsetT.put("ISO_8859-14", "CEL8ISO8859P14");
	  charsetT.put("ISO_8859-15", "WE8ISO8859P15");
	  charsetT.put("KOI", "CL8KOI8R");
	  charsetT.put("KOI8-R", "CL8KOI8R");
	  charsetT.put("KOREAN", "KO16KSC5601");
	  charsetT.put("KS_C_5601", "KO16KSC5601");
	  charsetT.put("KSC_5601", "KO16KSC5601");
	  charsetT.put("KS_C_5601-1987", "KO16KSC5601");
	  // The L1 to L5 and LATIN1 to LATIN5 aliases do not follow the ISO part numbers. For example,
	  // L5 and LATIN5 give WE8ISO8859P9, which is also what ISO-8859-9 gives, not ISO-8859-5.
	  charsetT.put("L1", "WE8ISO8859P1");
	  charsetT.put("L2", "EE8ISO8859P2");
	  charsetT.put("L3", "SE8ISO8859P3");
	  charsetT.put("L4", "NEE8ISO8859P4");
	  charsetT.put("L5", "WE8ISO8859P9");
	  charsetT.put("LATIN1", "WE8ISO8859P1");
	  charsetT.put("LATIN2", "EE8ISO8859P2");
	  charsetT.put("LATIN3", "SE8ISO8859P3");
	  charsetT.put("LATIN4", "NEE8ISO8859P4");
	  charsetT.put("LATIN5", "WE8ISO8859P9");
	  charsetT.put("LOGICAL", "IW8MSWIN1255");
	  charsetT.put("MS_KANJI", "JA16SJIS");
	  charsetT.put("SHIFT-JIS", "JA16SJIS");
	  charsetT.put("SHIFT_JIS", "JA16SJIS");
	  charsetT.put("TIS-620", "TH8TISASCII");
	  // Only UNICODE-1-1-UTF-8 leads to AL24UTFFSS. UNICODE-2-0-UTF-8, UTF-8 and
	  // X-UNICODE-2-0-UTF-8 all give AL32UTF8.
	  charsetT.put("UNICODE-1-1-UTF-8", "AL24UTFFSS");
	  charsetT.put("UNICODE-2-0-UTF-8", "AL32UTF8");
	  charsetT.put("US", "US7ASCII");
	  charsetT.put("US-ASCII", "US7ASCII");
	  charsetT.put("UTF-8", "AL32UTF8");
	  charsetT.put("VISUAL", "IW8ISO8859P8");
	  charsetT.put("WINDOWS-1250", "EE8MSWIN1250");
	  charsetT.put("WINDOWS-1251", "CL8MSWIN1251");
	  charsetT.put("WINDOWS-1252", "WE8MSWIN1252");
	  charsetT.put("WINDOWS-1253", "EL8MSWIN1253");
	  charsetT.put("WINDOWS-1254", "TR8MSWIN1254");
	  charsetT.put("WINDOWS-1255", "IW8MSWIN1255");
	  charsetT.put("WINDOWS-1256", "AR8MSWIN1256");
	  charsetT.put("WINDOWS-1257", "BLT8MSWIN1257");
	  charsetT.put("WINDOWS-1258", "VN8MSWIN1258");
	  charsetT.put("WINDOWS-874", "TH8TISASCII");
	  charsetT.put("WINDOWS-949", "KO16MSWIN949");
	  charsetT.put("WINDOWS-950", "ZHT16MSWIN950");
	  charsetT.put("WINDOWS-936", "ZHS16GBK");
	  // Names with an X- prefix are keyed alongside the standard ones, for example X-SJIS and
	  // X-MS-CP932 both give JA16SJIS.
	  charsetT.put("X-ANSI", "WE8MSWIN1252");
	  charsetT.put("X-CP1251", "CL8MSWIN1251");
	  charsetT.put("X-EUC", "JA16EUC");
	  charsetT.put("X-EUC-JP", "JA16EUC");
	  charsetT.put("X-MS-CP932", "JA16SJIS");
	  charsetT.put("X-SJIS", "JA16SJIS");
	  charsetT.put("X-UNICODE-2-0-UTF-8", "AL32UTF8");
	  charsetT.put("X-X-BIG5", "ZHT16MSWIN950");
	  charsetT.put("X-CP1250", "EE8MSWIN1250");
	  charsetT.put("CSEUC-KR", "KO16KSC5601");
	  charsetT.put("CSEUCKR", "KO16KSC5601");
	  // Each euro EBCDIC set is reachable through an IBM0xxxx name, a CCSID0xxxx name, a CP0xxxx
	  // name and one or two descriptive aliases. All of them give the same NLS name.
	  charsetT.put("IBM00858", "WE8PC858");
	  charsetT.put("CCSID00858", "WE8PC858");
	  charsetT.put("CP00858", "WE8PC858");
	  charsetT.put("PC-MULTILINGUAL-850+EURO", "WE8PC858");
	  charsetT.put("IBM01140", "WE8EBCDIC1140");
	  charsetT.put("CCSID01140", "WE8EBCDIC1140");
	  charsetT.put("CP01140", "WE8EBCDIC1140");
	  charsetT.put("EBCDIC-US-37+EURO", "WE8EBCDIC1140");
	  charsetT.put("IBM01141", "D8EBCDIC1141");
	  charsetT.put("CCSID01141", "D8EBCDIC1141");
	  charsetT.put("CP01141", "D8EBCDIC1141");
	  charsetT.put("EBCDIC-DE-273+EURO", "D8EBCDIC1141");
	  charsetT.put("IBM01142", "DK8EBCDIC1142");
	  charsetT.put("CCSID01142", "DK8EBCDIC1142");
	  charsetT.put("CP01142", "DK8EBCDIC1142");
	  charsetT.put("EBCDIC-DK-277+EURO", "DK8EBCDIC1142");
	  charsetT.put("EBCDIC-NO-277+EURO", "DK8EBCDIC1142");
	  charsetT.put("IBM01143", "S8EBCDIC1143");
	  charsetT.put("CCSID01143", "S8EBCDIC1143");
	  charsetT.put("CP01143", "S8EBCDIC1143");
	  charsetT.put("EBCDIC-FI-278+EURO", "S8EBCDIC1143");
	  charsetT.put("EBCDIC-SE-278+EURO", "S8EBCDIC1143");
	  charsetT.put("IBM01144", "I8EBCDIC1144");
	  charsetT.put("CCSID01144", "I8EBCDIC1144");
	  charsetT.put("CP01144", "I8EBCDIC1144");
	  charsetT.put("EBCDIC-IT-280+EURO", "I8EBCDIC1144");
	  charsetT.put("IBM01145", "WE8EBCDIC1145");
	  charsetT.put("CCSID01145", "WE8EBCDIC1145");
	  charsetT.put("CP01145", "WE8EBCDIC1145");
	  charsetT.put("EBCDIC-ES-284+EURO", "WE8EBCDIC1145");
	  charsetT.put("IBM01146", "WE8EBCDIC1146");
	  charsetT.put("CCSID01146", "WE8EBCDIC1146");
	  charsetT.put("CP01146", "WE8EBCDIC1146");
	  charsetT.put("EBCDIC-GB-285+EURO", "WE8EBCDIC1146");
	  charsetT.put("IBM01147", "F8EBCDIC1147");
	  charsetT.put("CCSID01147", "F8EBCDIC1147");
	  charsetT.put("CP01147", "F8EBCDIC1147");
	  charsetT.put("EBCDIC-FR-297+EURO", "F8EBCDIC1147");
	  charsetT.put("IBM01148", "WE8EBCDIC1148");
	  charsetT.put("CP01148", "WE8EBCDIC1148");
	  charsetT.put("CCSID01148", "WE8EBCDIC1148");
	  charsetT.put("EBCDIC-INTERNATIONAL-500+EURO", "WE8EBCDIC1148");
	  // UTF-16BE and UTF-16LE map to AL16UTF16 and AL16UTF16LE, mirroring
	  // createNLSCharset2IANACharset, so these two round-trip exactly.
	  charsetT.put("UTF-16BE", "AL16UTF16");
          charsetT.put("UTF-16LE", "AL16UTF16LE");

	 return charsetT;
  	}

       ///////////////////////////////////////////////////////////
       // Java Locale -> NLS_LANG mappings
       ///////////////////////////////////////////////////////////
       public override Hashtable createJavaLocale2NLSLocale()
       {
          // Keys are java.util.Locale objects, which compare by language and country here (no
          // variant). So a lookup must supply exactly the stored country: Locale("de","DE") finds
          // GERMAN_GERMANY, but Locale("de","XX") finds nothing and does not fall back to the
          // Locale("de","") entry. The 159 puts fit the capacity of 270 without a rehash.
          Hashtable localeT = new Hashtable(270,1);

	  // Each language has a Locale with an empty country that gives a default NLS locale. For "ar"
	  // the default is ARABIC_SAUDI ARABIA, the same value as ar_SA.
	  localeT.put(new Locale("ar",""),   "ARABIC_SAUDI ARABIA");
	  localeT.put(new Locale("ar","AE"), "ARABIC_UNITED ARAB EMIRATES");
	  localeT.put(new Locale("ar","BH"), "ARABIC_BAHRAIN");
	  localeT.put(new Locale("ar","DJ"), "ARABIC_DJIBOUTI");
	  localeT.put(new Locale("ar","DZ"), "ARABIC_ALGERIA");
	  // ar_EG maps to EGYPTIAN_EGYPT, although createNLSLocale2JavaLocale produces ar_EG from both
	  // ARABIC_EGYPT and EGYPTIAN_EGYPT.
	  localeT.put(new Locale("ar","EG"), "EGYPTIAN_EGYPT");
	  localeT.put(new Locale("ar","IQ"), "ARABIC_IRAQ");
	  localeT.put(new Locale("ar","JO"), "ARABIC_JORDAN");
	  localeT.put(new Locale("ar","KW"), "ARABIC_KUWAIT");
	  localeT.put(new Locale("ar","LB"), "ARABIC_LEBANON");
	  localeT.put(new Locale("ar","LY"), "ARABIC_LIBYA");
	  localeT.put(new Locale("ar","MA"), "ARABIC_MOROCCO");
	  localeT.put(new Locale("ar","OM"), "ARABIC_OMAN");
	  localeT.put(new Locale("ar","QA"), "ARABIC_QATAR");
	  localeT.put(new Locale("ar","SA"), "ARABIC_SAUDI ARABIA");
	  localeT.put(new Locale("ar","SD"), "ARABIC_SUDAN");
	  localeT.put(new Locale("ar","SO"), "ARABIC_SOMALIA");
	  localeT.put(new Locale("ar","SY"), "ARABIC_SYRIA");
	  localeT.put(new Locale("ar","TN"), "ARABIC_TUNISIA");
	  localeT.put(new Locale("ar","YE"), "ARABIC_YEMEN");
	  localeT.put(new Locale("as",""),   "ASSAMESE_INDIA");
	  localeT.put(new Locale("as","IN"), "ASSAMESE_INDIA");
	  localeT.put(new Locale("bg",""),   "BULGARIAN_BULGARIA");
	  localeT.put(new Locale("bg","BG"), "BULGARIAN_BULGARIA");
	  localeT.put(new Locale("bn",""),   "BANGLA_BANGLADESH");
	  localeT.put(new Locale("bn","BD"), "BANGLA_BANGLADESH");
	  localeT.put(new Locale("bn","IN"), "BANGLA_INDIA");
	  localeT.put(new Locale("ca",""),   "CATALAN_CATALONIA");
	  localeT.put(new Locale("ca","ES"), "CATALAN_CATALONIA");
	  localeT.put(new Locale("cs",""),   "CZECH_CZECH REPUBLIC");
	  localeT.put(new Locale("cs","CZ"), "CZECH_CZECH REPUBLIC");
	  localeT.put(new Locale("da",""),   "DANISH_DENMARK");
	  localeT.put(new Locale("da","DK"), "DANISH_DENMARK");
	  localeT.put(new Locale("de",""),   "GERMAN_GERMANY");
	  localeT.put(new Locale("de","AT"), "GERMAN_AUSTRIA");
	  localeT.put(new Locale("de","BE"), "GERMAN_BELGIUM");
	  localeT.put(new Locale("de","CH"), "GERMAN_SWITZERLAND");
	  localeT.put(new Locale("de","DE"), "GERMAN_GERMANY");
	  localeT.put(new Locale("de","LU"), "GERMAN_LUXEMBOURG");
	  localeT.put(new Locale("el",""),   "GREEK_GREECE");
	  localeT.put(new Locale("el","CY"), "GREEK_CYPRUS");
	  localeT.put(new Locale("el","GR"), "GREEK_GREECE");
	  // A bare "en" and en_US both give AMERICAN_AMERICA. Other English-speaking countries get an
	  // ENGLISH_ name.
	  localeT.put(new Locale("en",""),   "AMERICAN_AMERICA");
	  localeT.put(new Locale("en","AU"), "ENGLISH_AUSTRALIA");
	  localeT.put(new Locale("en","CA"), "ENGLISH_CANADA");
	  localeT.put(new Locale("en","GB"), "ENGLISH_UNITED KINGDOM");
	  localeT.put(new Locale("en","HK"), "ENGLISH_HONG KONG");
	  localeT.put(new Locale("en","IE"), "ENGLISH_IRELAND");
	  localeT.put(new Locale("en","IN"), "ENGLISH_INDIA");
	  localeT.put(new Locale("en","NZ"), "ENGLISH_NEW ZEALAND");
	  localeT.put(new Locale("en","SG"), "ENGLISH_SINGAPORE");
	  localeT.put(new Locale("en","US"), "AMERICAN_AMERICA");
	  localeT.put(new Locale("en","ZA"), "ENGLISH_SOUTH AFRICA");
	  // The default for a bare "es" pairs LATIN AMERICAN SPANISH with the territory AMERICA.
	  localeT.put(new Locale("es",""),   "LATIN AMERICAN SPANISH_AMERICA");
	  localeT.put(new Locale("es","CL"), "LATIN AMERICAN SPANISH_CHILE");
	  localeT.put(new Locale("es","CO"), "LATIN AMERICAN SPANISH_COLOMBIA");
	  localeT.put(new Locale("es","CR"), "LATIN AMERICAN SPANISH_COSTA RICA");
	  // es_ES is the only Spanish locale mapped to a SPANISH_ value. Every other Spanish-speaking
	  // country listed gets LATIN AMERICAN SPANISH, except MX.
	  localeT.put(new Locale("es","ES"), "SPANISH_SPAIN");
	  localeT.put(new Locale("es","GT"), "LATIN AMERICAN SPANISH_GUATEMALA");
	  // es_MX gives MEXICAN SPANISH_MEXICO, chosen among the three names that produce es_MX in the
	  // forward table.
	  localeT.put(new Locale("es","MX"), "MEXICAN SPANISH_MEXICO");
	  localeT.put(new Locale("es","NI"), "LATIN AMERICAN SPANISH_NICARAGUA");
	  localeT.put(new Locale("es","PA"), "LATIN AMERICAN SPANISH_PANAMA");
	  localeT.put(new Locale("es","PE"), "LATIN AMERICAN SPANISH_PERU");
	  localeT.put(new Locale("es","PR"), "LATIN AMERICAN SPANISH_PUERTO RICO");
	  localeT.put(new Locale("es","SV"), "LATIN AMERICAN SPANISH_EL SALVADOR");
	  localeT.put(new Locale("es","VE"), "LATIN AMERICAN SPANISH_VENEZUELA");
	  localeT.put(new Locale("et",""),   "ESTONIAN_ESTONIA");
	  localeT.put(new Locale("et","EE"), "ESTONIAN_ESTONIA");
	  localeT.put(new Locale("fi",""),   "FINNISH_FINLAND");
	  localeT.put(new Locale("fi","FI"), "FINNISH_FINLAND");
	  localeT.put(new Locale("fr",""),   "FRENCH_FRANCE");
	  localeT.put(new Locale("fr","BE"), "FRENCH_BELGIUM");
	  // fr_CA gives CANADIAN FRENCH_CANADA. Other French locales and a bare "fr" use FRENCH_, with
	  // a bare "fr" going to FRENCH_FRANCE.
	  localeT.put(new Locale("fr","CA"), "CANADIAN FRENCH_CANADA");
	  localeT.put(new Locale("fr","CH"), "FRENCH_SWITZERLAND");
	  localeT.put(new Locale("fr","DJ"), "FRENCH_DJIBOUTI");
	  localeT.put(new Locale("fr","FR"), "FRENCH_FRANCE");
	  localeT.put(new Locale("fr","LU"), "FRENCH_LUXEMBOURG");
	  localeT.put(new Locale("fr","MR"), "FRENCH_MAURITANIA");
	  localeT.put(new Locale("gu",""),   "GUJARATI_INDIA");
	  localeT.put(new Locale("gu","IN"), "GUJARATI_INDIA");
	  localeT.put(new Locale("he",""),   "HEBREW_ISRAEL");
	  localeT.put(new Locale("he","IL"), "HEBREW_ISRAEL");
	  localeT.put(new Locale("hi",""),   "HINDI_INDIA");
	  localeT.put(new Locale("hi","IN"), "HINDI_INDIA");
	  localeT.put(new Locale("hr",""),   "CROATIAN_CROATIA");
	  localeT.put(new Locale("hr","HR"), "CROATIAN_CROATIA");
	  localeT.put(new Locale("hu",""),   "HUNGARIAN_HUNGARY");
	  localeT.put(new Locale("hu","HU"), "HUNGARIAN_HUNGARY");
	  localeT.put(new Locale("id",""),   "INDONESIAN_INDONESIA");
	  localeT.put(new Locale("id","ID"), "INDONESIAN_INDONESIA");
	  // The keys "in" and "id" lead to the same INDONESIAN_INDONESIA, so either code a Locale
	  // reports is found.
	  localeT.put(new Locale("in",""),   "INDONESIAN_INDONESIA");
	  localeT.put(new Locale("in","ID"), "INDONESIAN_INDONESIA");
	  localeT.put(new Locale("is",""),   "ICELANDIC_ICELAND");
	  localeT.put(new Locale("is","IS"), "ICELANDIC_ICELAND");
	  localeT.put(new Locale("it",""),   "ITALIAN_ITALY");
	  localeT.put(new Locale("it","CH"), "ITALIAN_SWITZERLAND");
	  localeT.put(new Locale("it","IT"), "ITALIAN_ITALY");
	  // Likewise "iw" and "he" both give HEBREW_ISRAEL.
	  localeT.put(new Locale("iw",""),   "HEBREW_ISRAEL");
	  localeT.put(new Locale("iw","IL"), "HEBREW_ISRAEL");
	  localeT.put(new Locale("ja",""),   "JAPANESE_JAPAN");
	  localeT.put(new Locale("ja","JP"), "JAPANESE_JAPAN");
	  localeT.put(new Locale("kn",""),   "KANNADA_INDIA");
	  localeT.put(new Locale("kn","IN"), "KANNADA_INDIA");
	  localeT.put(new Locale("ko",""),   "KOREAN_KOREA");
	  localeT.put(new Locale("ko","KR"), "KOREAN_KOREA");
	  localeT.put(new Locale("lt",""),   "LITHUANIAN_LITHUANIA");
	  localeT.put(new Locale("lt","LT"), "LITHUANIAN_LITHUANIA");
	  localeT.put(new Locale("lv",""),   "LATVIAN_LATVIA");
	  localeT.put(new Locale("lv","LV"), "LATVIAN_LATVIA");
	  localeT.put(new Locale("ml",""),   "MALAYALAM_INDIA");
	  localeT.put(new Locale("ml","IN"), "MALAYALAM_INDIA");
	  localeT.put(new Locale("mr",""),   "MARATHI_INDIA");
	  localeT.put(new Locale("mr","IN"), "MARATHI_INDIA");
	  localeT.put(new Locale("ms",""),   "MALAY_MALAYSIA");
	  localeT.put(new Locale("ms","MY"), "MALAY_MALAYSIA");
	  localeT.put(new Locale("ms","SG"), "MALAY_SINGAPORE");
	  localeT.put(new Locale("nl",""),   "DUTCH_THE NETHERLANDS");
	  localeT.put(new Locale("nl","BE"), "DUTCH_BELGIUM");
	  localeT.put(new Locale("nl","NL"), "DUTCH_THE NETHERLANDS");
	  localeT.put(new Locale("no",""),   "NORWEGIAN_NORWAY");
	  localeT.put(new Locale("no","NO"), "NORWEGIAN_NORWAY");
	  localeT.put(new Locale("or",""),   "ORIYA_INDIA");
	  localeT.put(new Locale("or","IN"), "ORIYA_INDIA");
	  localeT.put(new Locale("pa",""),   "PUNJABI_INDIA");
	  localeT.put(new Locale("pa","IN"), "PUNJABI_INDIA");
	  localeT.put(new Locale("pl",""),   "POLISH_POLAND");
	  localeT.put(new Locale("pl","PL"), "POLISH_POLAND");
	  // A bare "pt" defaults to PORTUGUESE_PORTUGAL, while pt_BR gives BRAZILIAN
	  // PORTUGUESE_BRAZIL.
	  localeT.put(new Locale("pt",""),   "PORTUGUESE_PORTUGAL");
	  localeT.put(new Locale("pt","BR"), "BRAZILIAN PORTUGUESE_BRAZIL");
	  localeT.put(new Locale("pt","PT"), "PORTUGUESE_PORTUGAL");
	  localeT.put(new Locale("ro",""),   "ROMANIAN_ROMANIA");
	  localeT.put(new Locale("ro","RO"), "ROMANIAN_ROMANIA");
	  // Both "ru" and ru_RU give RUSSIAN_CIS, matching the RU -> CIS territory mapping.
	  localeT.put(new Locale("ru",""),   "RUSSIAN_CIS");
	  localeT.put(new Locale("ru","RU"), "RUSSIAN_CIS");
	  localeT.put(new Locale("sk",""),   "SLOVAK_SLOVAKIA");
	  localeT.put(new Locale("sk","SK"), "SLOVAK_SLOVAKIA");
	  localeT.put(new Locale("sl",""),   "SLOVENIAN_SLOVENIA");
	  localeT.put(new Locale("sl","SI"), "SLOVENIAN_SLOVENIA");
	  localeT.put(new Locale("sv",""),   "SWEDISH_SWEDEN");
	  localeT.put(new Locale("sv","FI"), "SWEDISH_FINLAND");
	  localeT.put(new Locale("sv","SE"), "SWEDISH_SWEDEN");
	  localeT.put(new Locale("ta",""),   "TAMIL_INDIA");
	  localeT.put(new Locale("ta","IN"), "TAMIL_INDIA");
	  localeT.put(new Locale("ta","SG"), "TAMIL_SINGAPORE");
	  localeT.put(new Locale("te",""),   "TELUGU_INDIA");
	  localeT.put(new Locale("te","IN"), "TELUGU_INDIA");
	  localeT.put(new Locale("th",""),   "THAI_THAILAND");
	  localeT.put(new Locale("th","TH"), "THAI_THAILAND");
	  localeT.put(new Locale("tr",""),   "TURKISH_TURKEY");
	  localeT.put(new Locale("tr","TR"), "TURKISH_TURKEY");
	  localeT.put(new Locale("uk",""),   "UKRAINIAN_UKRAINE");
	  localeT.put(new Locale("uk","UA"), "UKRAINIAN_UKRAINE");
	  localeT.put(new Locale("vi",""),   "VIETNAMESE_VIETNAM");
	  localeT.put(new Locale("vi","VN"), "VIETNAMESE_VIETNAM");
	  // A bare "zh", as well as zh_CN and zh_SG, maps to a SIMPLIFIED CHINESE value, while zh_HK
	  // and zh_TW map to TRADITIONAL CHINESE.
	  localeT.put(new Locale("zh",""),   "SIMPLIFIED CHINESE_CHINA");
	  localeT.put(new Locale("zh","CN"), "SIMPLIFIED CHINESE_CHINA");
	  localeT.put(new Locale("zh","HK"), "TRADITIONAL CHINESE_HONG KONG");
	  localeT.put(new Locale("zh","SG"), "SIMPLIFIED CHINESE_SINGAPORE");
	  localeT.put(new Locale("zh","TW"), "TRADITIONAL CHINESE_TAIWAN");

          // Values use the same LANGUAGE_TERRITORY form as the keys of createNLSLocale2JavaLocale,
          // with one underscore separating the two parts.
          return localeT;
       }

       ///////////////////////////////////////////////////////////
       // Java Locale -> NLSLang mappings
       ///////////////////////////////////////////////////////////
       public override Hashtable createJavaLocale2NLSLang()
       {
          // Keys are Locale objects and values NLS language names. The table lists English,
          // Portuguese, French, Spanish and Chinese locales whose NLS language depends on the
          // country, plus bare Japanese and Korean. A locale not listed, such as de_DE or ja_JP,
          // gives null here. The 30 puts exceed the capacity of 25, so the table grows once while
          // filling.
          Hashtable localeT = new Hashtable(25,1);

	  // en and en_US give AMERICAN, while createJavaLang2NLSLang gives ENGLISH for "en". Which
	  // table is consulted decides the English name.
	  localeT.put(new Locale("en",""),   "AMERICAN");
	  localeT.put(new Locale("en","US"), "AMERICAN");
	  localeT.put(new Locale("pt","BR"), "BRAZILIAN PORTUGUESE");
	  localeT.put(new Locale("fr","CA"), "CANADIAN FRENCH");
	  localeT.put(new Locale("es",""),   "LATIN AMERICAN SPANISH");
	  // Spanish locales for AR, BO, DO, EC, HN, PY and UY are listed here, although
	  // createJavaTerr2NLSTerr has no entry for those region codes. For them only the language
	  // part resolves.
	  localeT.put(new Locale("es","AR"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","BO"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","CL"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","CO"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","CR"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","DO"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","EC"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","ES"), "SPANISH");
	  localeT.put(new Locale("es","SV"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","GT"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","HN"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","NI"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","PA"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","PY"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","PE"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","PR"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","UY"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","VE"), "LATIN AMERICAN SPANISH");
	  localeT.put(new Locale("es","MX"), "MEXICAN SPANISH");
	  // zh_CN and a bare "zh" give SIMPLIFIED CHINESE, while zh_TW and zh_HK give TRADITIONAL
	  // CHINESE.
	  localeT.put(new Locale("zh","CN"), "SIMPLIFIED CHINESE");
	  localeT.put(new Locale("zh","TW"), "TRADITIONAL CHINESE");
	  localeT.put(new Locale("zh","HK"), "TRADITIONAL CHINESE");
	  localeT.put(new Locale("zh",""),   "SIMPLIFIED CHINESE");
	  // Japanese and Korean are keyed only without a country, so Locale("ja","JP") and
	  // Locale("ko","KR") give null from this table.
	  localeT.put(new Locale("ja",""),   "JAPANESE");
	  localeT.put(new Locale("ko",""),   "KOREAN");

          return localeT;
       }

       ////////////////////////////////////////
       // Java language -> NLSLang mappings //
       //////////////////////////////////////
       public override Hashtable createJavaLang2NLSLang()
       {
          // Keys are lower-case Java language codes and values are NLS language names. These are
          // the 48 codes produced by createNLSLang2JavaLang plus "in" and "iw", which makes 50
          // puts, matching the capacity of 50. Where several NLS names share a code, one is
          // chosen: bn -> BANGLA, en -> ENGLISH, es -> SPANISH, zh -> SIMPLIFIED CHINESE.
          Hashtable localeT = new Hashtable(50,1);

          localeT.put("ar","ARABIC");
          localeT.put("as","ASSAMESE");
          localeT.put("bg","BULGARIAN");
          localeT.put("bn","BANGLA");
          localeT.put("ca","CATALAN");
          localeT.put("cs","CZECH");
          localeT.put("da","DANISH");
          localeT.put("de","GERMAN");
          localeT.put("el","GREEK");
          // "en" gives ENGLISH here, not AMERICAN as in createJavaLocale2NLSLang.
          localeT.put("en","ENGLISH");
          localeT.put("es","SPANISH");
          localeT.put("et","ESTONIAN");
          localeT.put("fi","FINNISH");
          localeT.put("fr","FRENCH");
          localeT.put("gu","GUJARATI");
          localeT.put("he","HEBREW");
          localeT.put("hi","HINDI");
          localeT.put("hr","CROATIAN");
          localeT.put("hu","HUNGARIAN");
          localeT.put("id","INDONESIAN");
          localeT.put("in","INDONESIAN");
          localeT.put("is","ICELANDIC");
          localeT.put("it","ITALIAN");
          localeT.put("iw","HEBREW");
          localeT.put("ja","JAPANESE");
          localeT.put("kn","KANNADA");
          localeT.put("ko","KOREAN");
          localeT.put("lt","LITHUANIAN");
          localeT.put("lv","LATVIAN");
          localeT.put("ml","MALAYALAM");
          localeT.put("mr","MARATHI");
          localeT.put("ms","MALAY");
          localeT.put("nl","DUTCH");
          localeT.put("no","NORWEGIAN");
          localeT.put("or","ORIYA");
          localeT.put("pa","PUNJABI");
          localeT.put("pl","POLISH");
          localeT.put("pt","PORTUGUESE");
          localeT.put("ro","ROMANIAN");
          localeT.put("ru","RUSSIAN");
          localeT.put("sk","SLOVAK");
          localeT.put("sl","SLOVENIAN");
          localeT.put("sv","SWEDISH");
          localeT.put("ta","TAMIL");
          localeT.put("te","TELUGU");
          localeT.put("th","THAI");
          localeT.put("tr","TURKISH");
          localeT.put("uk","UKRAINIAN");
          localeT.put("vi","VIETNAMESE");
          // Only SIMPLIFIED CHINESE is reachable from the bare code "zh"; TRADITIONAL CHINESE
          // needs a TW or HK country through the locale tables.
          localeT.put("zh","SIMPLIFIED CHINESE");

          return localeT;
       }

       //////////////////////////////////////
       // Java teritory -> NLSLang mappings//
       /////////////////////////////////////
       public override Hashtable createJavaTerr2NLSTerr()
       {
          // Keys are two-letter region codes and values NLS territory names. This is the inverse
          // of createNLSTerr2JavaTerr: CATALONIA and CZECHOSLOVAKIA are left out because their
          // codes ES and CZ already belong to SPAIN and CZECH REPUBLIC. That gives 87 puts, equal
          // to the capacity, so filling does not rehash.
          Hashtable terrT=new Hashtable(87,1);

          terrT.put("DZ", "ALGERIA");
          terrT.put("US", "AMERICA");
          terrT.put("AU", "AUSTRALIA");
          terrT.put("AT", "AUSTRIA");
          terrT.put("BH", "BAHRAIN");
          terrT.put("BD", "BANGLADESH");
          terrT.put("BE", "BELGIUM");
          terrT.put("BR", "BRAZIL");
          terrT.put("BG", "BULGARIA");
          terrT.put("CA", "CANADA");
          terrT.put("CL", "CHILE");
          terrT.put("CN", "CHINA");
          terrT.put("RU", "CIS");
          terrT.put("CO", "COLOMBIA");
          terrT.put("CR", "COSTA RICA");
          terrT.put("HR", "CROATIA");
          terrT.put("CY", "CYPRUS");
          terrT.put("CZ", "CZECH REPUBLIC");
          terrT.put("DK", "DENMARK");
          terrT.put("DJ", "DJIBOUTI");
          terrT.put("EG", "EGYPT");
          terrT.put("SV", "EL SALVADOR");
          terrT.put("EE", "ESTONIA");
          terrT.put("FI", "FINLAND");
          terrT.put("FR", "FRANCE");
          terrT.put("DE", "GERMANY");
          terrT.put("GR", "GREECE");
          terrT.put("GT", "GUATEMALA");
          terrT.put("HK", "HONG KONG");
          terrT.put("HU", "HUNGARY");
          terrT.put("IS", "ICELAND");
          terrT.put("IN", "INDIA");
          terrT.put("ID", "INDONESIA");
          terrT.put("IQ", "IRAQ");
          terrT.put("IE", "IRELAND");
          terrT.put("IL", "ISRAEL");
          terrT.put("IT", "ITALY");
          terrT.put("JP", "JAPAN");
          terrT.put("JO", "JORDAN");
          terrT.put("KZ", "KAZAKHSTAN");
          terrT.put("KR", "KOREA");
          terrT.put("KW", "KUWAIT");
          terrT.put("LV", "LATVIA");
          terrT.put("LB", "LEBANON");
          terrT.put("LY", "LIBYA");
          terrT.put("LT", "LITHUANIA");
          terrT.put("LU", "LUXEMBOURG");
          terrT.put("MK", "MACEDONIA");
          terrT.put("MY", "MALAYSIA");
          terrT.put("MR", "MAURITANIA");
          terrT.put("MX", "MEXICO");
          terrT.put("MA", "MOROCCO");
          terrT.put("NZ", "NEW ZEALAND");
          terrT.put("NI", "NICARAGUA");
          terrT.put("NO", "NORWAY");
          terrT.put("OM", "OMAN");
          terrT.put("PA", "PANAMA");
          terrT.put("PE", "PERU");
          terrT.put("PL", "POLAND");
          terrT.put("PT", "PORTUGAL");
          terrT.put("PR", "PUERTO RICO");
          terrT.put("QA", "QATAR");
          terrT.put("RO", "ROMANIA");
          terrT.put("SA", "SAUDI ARABIA");
          terrT.put("SG", "SINGAPORE");
          terrT.put("SK", "SLOVAKIA");
          terrT.put("SI", "SLOVENIA");
          terrT.put("SO", "SOMALIA");
          terrT.put("ZA", "SOUTH AFRICA");
          // ES gives SPAIN, so a ca_ES locale resolves its territory to SPAIN here, even though
          // createJavaLocale2NLSLocale gives CATALAN_CATALONIA for ca_ES.
          terrT.put("ES", "SPAIN");
          terrT.put("SD", "SUDAN");
          terrT.put("SE", "SWEDEN");
          terrT.put("CH", "SWITZERLAND");
          terrT.put("SY", "SYRIA");
          terrT.put("TW", "TAIWAN");
          terrT.put("TH", "THAILAND");
          terrT.put("NL", "THE NETHERLANDS");
          terrT.put("TN", "TUNISIA");
          terrT.put("TR", "TURKEY");
          terrT.put("UA", "UKRAINE");
          terrT.put("AE", "UNITED ARAB EMIRATES");
          terrT.put("GB", "UNITED KINGDOM");
          terrT.put("UZ", "UZBEKISTAN");
          terrT.put("VE", "VENEZUELA");
          terrT.put("VN", "VIETNAM");
          terrT.put("YE", "YEMEN");
          terrT.put("YU", "YUGOSLAVIA");

          return terrT;
       }

       ///////////////////////////////////////////////////////////
       // Java character set ==> IANA charsets mapping table
       ///////////////////////////////////////////////////////////
       public override Hashtable createJavaCharset2IANACharset()
       {
          // Keys are Java charset names and values IANA names. Most keys here are upper-case
          // (CP1252, BIG5), but the Cp1140 to Cp1149 and Cp924 keys are mixed case and the UTF-16
          // and GB18030 keys keep their own case. Matching is exact. The 129 puts exceed the
          // capacity of 100, so the table grows once.
          Hashtable charsetT = new Hashtable(100,1);

          // The 8859_x and ISO8859_x aliases give the same IANA name, for example 8859_1 and
          // ISO8859_1 -> ISO-8859-1.
          charsetT.put("8859_1", "ISO-8859-1");
          charsetT.put("8859_2", "ISO-8859-2");
          charsetT.put("8859_3", "ISO-8859-3");
          charsetT.put("8859_4", "ISO-8859-4");
          charsetT.put("8859_5", "ISO-8859-5");
          charsetT.put("8859_6", "ISO-8859-6");
          charsetT.put("8859_7", "ISO-8859-7");
          charsetT.put("8859_8", "ISO-8859-8");
          charsetT.put("8859_9", "ISO-8859-9");
          // The Java name ASCII maps to the IANA name "ASCII", which createIANACharset2JavaCharset
          // maps back to ASCII.
          charsetT.put("ASCII", "ASCII");
          charsetT.put("ISO8859_1", "ISO-8859-1");
          charsetT.put("ISO8859_2", "ISO-8859-2");
          charsetT.put("ISO8859_3", "ISO-8859-3");
          charsetT.put("ISO8859_4", "ISO-8859-4");
          charsetT.put("ISO8859_5", "ISO-8859-5");
          charsetT.put("ISO8859_6", "ISO-8859-6");
          charsetT.put("ISO8859_7", "ISO-8859-7");
          charsetT.put("ISO8859_8", "ISO-8859-8");
          charsetT.put("ISO8859_9", "ISO-8859-9");
          charsetT.put("BIG5", "BIG5");
          // CP037 gives the plain name EBCDIC, and createIANACharset2JavaCharset maps EBCDIC back
          // to Cp037.
          charsetT.put("CP037", "EBCDIC");
          charsetT.put("CP273", "IBM273");
          charsetT.put("CP277", "EBCDIC-CP-DK");
          charsetT.put("CP278", "EBCDIC-CP-FI");
          charsetT.put("CP280", "EBCDIC-CP-IT");
          charsetT.put("CP284", "EBCDIC-CP-ES");
          charsetT.put("CP285", "EBCDIC-CP-GB");
          charsetT.put("CP297", "EBCDIC-CP-FR");
          charsetT.put("CP420", "EBCDIC-CP-AR1");
          charsetT.put("CP424", "EBCDIC-CP-HP");
          charsetT.put("CP500", "EBCDIC-CP-BE");
          charsetT.put("CP437", "IBM437");
          charsetT.put("CP775", "IBM775");
          charsetT.put("CP850", "IBM850");
          charsetT.put("CP852", "IBM852");
          charsetT.put("CP855", "IBM855");
          charsetT.put("CP857", "IBM857");
          charsetT.put("CP860", "IBM860");
          charsetT.put("CP861", "IBM861");
          charsetT.put("CP862", "IBM862");
          charsetT.put("CP863", "IBM863");
          charsetT.put("CP864", "IBM864");
          charsetT.put("CP865", "IBM865");
          charsetT.put("CP866", "IBM866");
          charsetT.put("CP868", "IBM868");
          charsetT.put("CP869", "IBM869");
          charsetT.put("CP870", "EBCDIC-CP-ROECE");
          charsetT.put("CP871", "EBCDIC-CP-IS");
          charsetT.put("CP918", "EBCDIC-CP-AR2");
          charsetT.put("CP1026", "IBM1026");
          charsetT.put("CP1250", "WINDOWS-1250");
          charsetT.put("CP1251", "WINDOWS-1251");
          charsetT.put("CP1252", "WINDOWS-1252");
          charsetT.put("CP1253", "WINDOWS-1253");
          charsetT.put("CP1254", "WINDOWS-1254");
          charsetT.put("CP1255", "WINDOWS-1255");
          charsetT.put("CP1256", "WINDOWS-1256");
          charsetT.put("CP1257", "WINDOWS-1257");
          charsetT.put("CP1258", "WINDOWS-1258");
          // EUC_CN gives GB2312, and GBK gives WINDOWS-936. Going back, GB2312 yields EUC_CN and
          // WINDOWS-936 yields MS936, so GBK returns as MS936.
          charsetT.put("EUC_CN", "GB2312");
          charsetT.put("GBK", "WINDOWS-936");
          charsetT.put("EUC_JP", "EUC-JP");
          charsetT.put("EUC_TW", "EUC-TW");
          // EUC_KR gives KS_C_5601-1987, which maps back to EUC_KR along with EUC-KR and other
          // aliases.
          charsetT.put("EUC_KR", "KS_C_5601-1987");
          charsetT.put("ISO2022KR", "ISO-2022-KR");
          charsetT.put("ISO2022JP", "ISO-2022-JP");
          charsetT.put("ISO2022CN", "ISO-2022-CN");
          charsetT.put("KOI8_R", "KOI8-R");
          // MS874 and CP874 both give TIS-620, and TIS-620 maps back to TIS620. So MS874 ->
          // TIS-620 -> TIS620.
          charsetT.put("MS874", "TIS-620");
          charsetT.put("CP874", "TIS-620");
          charsetT.put("MS950", "BIG5");
          charsetT.put("CP950", "BIG5");
          charsetT.put("MS932", "SHIFT_JIS");
          charsetT.put("MS949", "WINDOWS-949");
          charsetT.put("CP949", "WINDOWS-949");
          charsetT.put("CP949C", "WINDOWS-949");
          charsetT.put("UTF8", "UTF-8");
          charsetT.put("CP737", "IBM737");
          charsetT.put("CP838", "IBM838");
          charsetT.put("CP856", "IBM856");
          charsetT.put("CP858", "IBM858");
          charsetT.put("CP921", "IBM921");
          charsetT.put("CP922", "IBM922");
          charsetT.put("CP923", "IBM923");
          charsetT.put("CP930", "IBM930");
          charsetT.put("CP933", "IBM933");
          charsetT.put("CP935", "IBM935");
          charsetT.put("CP937", "IBM937");
          charsetT.put("CP942", "IBM942");
          charsetT.put("CP942C", "IBM942C");
          charsetT.put("CP943", "IBM943");
          charsetT.put("CP943C", "IBM943C");
          charsetT.put("CP948", "IBM948");
          charsetT.put("CP1006", "IBM1006");
          charsetT.put("CP1025", "IBM1025");
          charsetT.put("CP1097", "IBM1097");
          charsetT.put("CP1098", "IBM1098");
          charsetT.put("CP1112", "IBM1112");
          charsetT.put("CP1122", "IBM1122");
          charsetT.put("CP1123", "IBM1123");
          charsetT.put("CP1124", "IBM1124");
          charsetT.put("CP1381", "IBM1381");
          charsetT.put("CP1383", "IBM1383");
          charsetT.put("CP33722", "IBM33722");
          charsetT.put("MS936", "WINDOWS-936");
          // ISO_2022 is the only key in this table whose value is "", so it is listed but yields
          // no IANA name.
          charsetT.put("ISO_2022", "");
          charsetT.put("ISO2022CN_CNS", "ISO-2022-CN");
          charsetT.put("ISO2022CN_GB", "ISO-2022-CN");
          charsetT.put("JIS0201", "JIS_X0201");
          charsetT.put("JIS0208", "JIS_C6226-1983");
          charsetT.put("JIS0212", "JIS_X0212-1990");
          charsetT.put("JOHAB", "KSC5601-1992");
          charsetT.put("TIS620", "TIS-620");
          // ISO8859_15_FDIS gives ISO_8859-15 with an underscore. Both ISO_8859-15 and ISO-8859-15
          // map back to ISO8859_15_FDIS.
          charsetT.put("ISO8859_15_FDIS", "ISO_8859-15");
          charsetT.put("SJIS", "SHIFT_JIS");
          charsetT.put("Cp1140", "IBM01140");
          charsetT.put("Cp1141", "IBM01141");
          charsetT.put("Cp1142", "IBM01142");
          charsetT.put("Cp1143", "IBM01143");
          charsetT.put("Cp1144", "IBM01144");
          charsetT.put("Cp1145", "IBM01145");
          charsetT.put("Cp1146", "IBM01146");
          charsetT.put("Cp1147", "IBM01147");
          charsetT.put("Cp1148", "IBM01148");
          charsetT.put("Cp1149", "IBM01149");
          // Cp924 gives IBM00924, which createIANACharset2JavaCharset maps back to Cp924 along
          // with CCSID00924, CP00924 and one descriptive alias.
          charsetT.put("Cp924", "IBM00924");
          charsetT.put("UTF-16BE", "UTF-16BE");
          charsetT.put("UTF-16LE", "UTF-16LE");
          charsetT.put("GB18030", "GB18030");

          return charsetT;
       }

       ///////////////////////////////////////////////////////////
       // IANA charsets ==> Java character set mapping table
       ///////////////////////////////////////////////////////////
       public override Hashtable createIANACharset2JavaCharset()
       {
          // Keys are upper-case IANA names and aliases; values are Java charset names in their
          // usual case. No value is empty. Lookup is an exact match, so a caller holding a
          // lower-case name must upper-case it first. The 359 puts exceed the capacity of 100, so
          // the table grows while being filled.
          Hashtable charsetT = new Hashtable(100,1);

          // The ASCII aliases here mirror those in createIANACharset2NLSCharset, but they lead to
          // the Java name ASCII instead of US7ASCII.
          charsetT.put("ASCII", "ASCII");
          charsetT.put("US-ASCII", "ASCII");
          charsetT.put("ANSI_X3.4-1986", "ASCII");
          charsetT.put("ANSI_X3.4-1968", "ASCII");
          charsetT.put("US", "ASCII");
          charsetT.put("CP367", "ASCII");
          charsetT.put("CSASCII", "ASCII");
          charsetT.put("CSKOI8R", "KOI8_R");
          charsetT.put("ISO-IR-6", "ASCII");
          charsetT.put("ISO_646.IRV:1991", "ASCII");
          charsetT.put("ISO646-US", "ASCII");
          charsetT.put("IBM367", "ASCII");
          // EBCDIC-CP-HP is the name createJavaCharset2IANACharset produces for CP424, and this
          // entry maps it back to Cp424.
          charsetT.put("EBCDIC-CP-HP", "Cp424");
          charsetT.put("IBM1006", "Cp1006");
          charsetT.put("IBM1025", "Cp1025");
          charsetT.put("IBM1097", "Cp1097");
          charsetT.put("IBM1098", "Cp1098");
          charsetT.put("IBM1112", "Cp1112");
          charsetT.put("IBM1122", "Cp1122");
          charsetT.put("IBM1123", "Cp1123");
          charsetT.put("IBM1124", "Cp1124");
          charsetT.put("IBM1381", "Cp1381");
          charsetT.put("IBM1383", "Cp1383");
          charsetT.put("IBM33722", "Cp33722");
          charsetT.put("IBM737", "Cp737");
          charsetT.put("IBM838", "Cp838");
          charsetT.put("IBM856", "Cp856");
          charsetT.put("IBM858", "Cp858");
          charsetT.put("IBM921", "Cp921");
          charsetT.put("IBM922", "Cp922");
          charsetT.put("IBM923", "Cp923");
          charsetT.put("IBM930", "Cp930");
          charsetT.put("IBM933", "Cp933");
          charsetT.put("IBM935", "Cp935");
          charsetT.put("IBM937", "Cp937");
          charsetT.put("IBM942", "Cp942");
          charsetT.put("IBM942C", "Cp942C");
          charsetT.put("IBM943", "Cp943");
          charsetT.put("IBM943C", "Cp943C");
          charsetT.put("IBM948", "Cp948");
          charsetT.put("JIS_C6226-1983", "JIS0208");
          charsetT.put("JIS_X0201", "JIS0201");
          charsetT.put("JIS_X0212-1990", "JIS0212");
          charsetT.put("KSC5601-1992", "Johab");
          // Every ISO-8859-1 alias, including ISO8859-1, ISO_8859-1:1987, ISO-IR-100, LATIN1, L1,
          // IBM819, CP819 and CSISOLATIN1, gives ISO8859_1.
          charsetT.put("ISO8859-1", "ISO8859_1");
          charsetT.put("ISO-8859-1", "ISO8859_1");
          charsetT.put("ISO_8859-1", "ISO8859_1");
          charsetT.put("ISO_8859-1:1987", "ISO8859_1");
          charsetT.put("ISO-IR-100", "ISO8859_1");
          charsetT.put("LATIN1", "ISO8859_1");
          charsetT.put("L1", "ISO8859_1");
          charsetT.put("IBM819", "ISO8859_1");
          charsetT.put("CP819", "ISO8859_1");
          charsetT.put("CSISOLATIN1", "ISO8859_1");
          charsetT.put("ISO-8859-2", "ISO8859_2");
          charsetT.put("ISO_8859-2", "ISO8859_2");
          charsetT.put("ISO_8859-2:1987", "ISO8859_2");
          charsetT.put("ISO8859-2", "ISO8859_2");
          charsetT.put("ISO-IR-101", "ISO8859_2");
          charsetT.put("LATIN2", "ISO8859_2");
          charsetT.put("L2", "ISO8859_2");
          charsetT.put("CSISOLATIN2", "ISO8859_2");
          charsetT.put("ISO-8859-3", "ISO8859_3");
          charsetT.put("ISO_8859-3", "ISO8859_3");
          charsetT.put("ISO_8859-3:1988", "ISO8859_3");
          charsetT.put("ISO-IR-109", "ISO8859_3");
          charsetT.put("LATIN3", "ISO8859_3");
          charsetT.put("L3", "ISO8859_3");
          charsetT.put("CSISOLATIN3", "ISO8859_3");
          charsetT.put("ISO-8859-4", "ISO8859_4");
          charsetT.put("ISO_8859-4", "ISO8859_4");
          charsetT.put("ISO_8859-4:1988", "ISO8859_4");
          charsetT.put("ISO-IR-110", "ISO8859_4");
          charsetT.put("LATIN4", "ISO8859_4");
          charsetT.put("L4", "ISO8859_4");
          charsetT.put("CSISOLATIN4", "ISO8859_4");
          charsetT.put("ISO-8859-5", "ISO8859_5");
          charsetT.put("ISO_8859-5", "ISO8859_5");
          charsetT.put("ISO_8859-5:1988", "ISO8859_5");
          charsetT.put("ISO-IR-144", "ISO8859_5");
          charsetT.put("CYRILLIC", "ISO8859_5");
          charsetT.put("CSISOLATINCYRILLIC", "ISO8859_5");
          charsetT.put("ISO-8859-6", "ISO8859_6");
          charsetT.put("ISO_8859-6", "ISO8859_6");
          charsetT.put("ISO_8859-6:1987", "ISO8859_6");
          charsetT.put("ISO-IR-127", "ISO8859_6");
          charsetT.put("ECMA-114", "ISO8859_6");
          charsetT.put("ARABIC", "ISO8859_6");
          charsetT.put("ASMO-708", "ISO8859_6");
          charsetT.put("CSISOLATINARABIC", "ISO8859_6");
          charsetT.put("ISO-8859-7", "ISO8859_7");
          charsetT.put("ISO_8859-7", "ISO8859_7");
          charsetT.put("ISO_8859-7:1987", "ISO8859_7");
          charsetT.put("ISO-IR-126", "ISO8859_7");
          charsetT.put("ECMA-118", "ISO8859_7");
          charsetT.put("ELOT_928", "ISO8859_7");
          charsetT.put("GREEK", "ISO8859_7");
          charsetT.put("GREEK8", "ISO8859_7");
          charsetT.put("CSISOLATINGREEK", "ISO8859_7");
          charsetT.put("ISO-8859-8", "ISO8859_8");
          charsetT.put("ISO_8859-8", "ISO8859_8");
          charsetT.put("ISO_8859-8:1988", "ISO8859_8");
          charsetT.put("ISO-IR-138", "ISO8859_8");
          charsetT.put("HEBREW", "ISO8859_8");
          charsetT.put("VISUAL", "ISO8859_8");
          // This key contains a space and is matched only with it. It leads to ISO8859_8 like
          // HEBREW and VISUAL.
          charsetT.put("ISO-8859-8 VISUAL", "ISO8859_8");
          charsetT.put("CSISOLATINHEBREW", "ISO8859_8");
          charsetT.put("ISO-8859-9", "ISO8859_9");
          charsetT.put("ISO_8859-9", "ISO8859_9");
          charsetT.put("ISO_8859-9:1989", "ISO8859_9");
          charsetT.put("ISO-IR-148", "ISO8859_9");
          charsetT.put("LATIN5", "ISO8859_9");
          charsetT.put("L5", "ISO8859_9");
          charsetT.put("CSISOLATIN5", "ISO8859_9");
          charsetT.put("ISO_8859-13", "ISO8859_13");
          charsetT.put("ISO-8859-13", "ISO8859_13");
          charsetT.put("ISO_8859-15", "ISO8859_15_FDIS");
          charsetT.put("ISO-8859-15", "ISO8859_15_FDIS");
          // BIG5, CSBIG5 and X-X-BIG5 give MS950 rather than a Java Big5, consistent with
          // createIANACharset2NLSCharset choosing ZHT16MSWIN950.
          charsetT.put("BIG5", "MS950");
          charsetT.put("CSBIG5", "MS950");
          charsetT.put("X-X-BIG5", "MS950");
          charsetT.put("EBCDIC", "Cp037");
          charsetT.put("EBCDIC-CP-US", "Cp037");
          charsetT.put("EBCDIC-CP-CA", "Cp037");
          charsetT.put("EBCDIC-CP-NL", "Cp037");
          charsetT.put("EBCDIC-CP-WT", "Cp037");
          charsetT.put("IBM037", "Cp037");
          charsetT.put("CP037", "Cp037");
          charsetT.put("CSIBM037", "Cp037");
          charsetT.put("IBM273", "Cp273");
          charsetT.put("CP273", "Cp273");
          charsetT.put("CSIBM273", "Cp273");
          charsetT.put("EBCDIC-CP-DK", "Cp277");
          charsetT.put("EBCDIC-CP-NO", "Cp277");
          charsetT.put("IBM277", "Cp277");
          charsetT.put("CSIBM277", "Cp277");
          charsetT.put("EBCDIC-CP-FI", "Cp278");
          charsetT.put("EBCDIC-CP-SE", "Cp278");
          charsetT.put("IBM278", "Cp278");
          charsetT.put("CP278", "Cp278");
          charsetT.put("CSIBM278", "Cp278");
          charsetT.put("EBCDIC-CP-IT", "Cp280");
          charsetT.put("IBM280", "Cp280");
          charsetT.put("CP280", "Cp280");
          charsetT.put("CSIBM280", "Cp280");
          charsetT.put("EBCDIC-CP-ES", "Cp284");
          charsetT.put("IBM284", "Cp284");
          charsetT.put("CP284", "Cp284");
          charsetT.put("CSIBM284", "Cp284");
          charsetT.put("EBCDIC-CP-GB", "Cp285");
          charsetT.put("IBM285", "Cp285");
          charsetT.put("CP285", "Cp285");
          charsetT.put("CSIBM285", "Cp285");
          charsetT.put("EBCDIC-CP-FR", "Cp297");
          charsetT.put("IBM297", "Cp297");
          charsetT.put("CP297", "Cp297");
          charsetT.put("CSIBM297", "Cp297");
          charsetT.put("EBCDIC-CP-AR1", "Cp420");
          charsetT.put("IBM420", "Cp420");
          charsetT.put("CP420", "Cp420");
          charsetT.put("CSIBM420", "Cp420");
          charsetT.put("EBCDIC-CP-HE", "Cp424");
          charsetT.put("IBM424", "Cp424");
          charsetT.put("CP424", "Cp424");
          charsetT.put("CSIBM424", "Cp424");
          charsetT.put("IBM437", "Cp437");
          charsetT.put("CP437", "Cp437");
          charsetT.put("437", "Cp437");
          charsetT.put("CSPC8CODEPAGE437", "Cp437");
          charsetT.put("EBCDIC-CP-BE", "Cp500");
          charsetT.put("EBCDIC-CP-CH", "Cp500");
          charsetT.put("IBM500", "Cp500");
          charsetT.put("CP500", "Cp500");
          charsetT.put("CSIBM500", "Cp500");
          charsetT.put("IBM775", "Cp775");
          charsetT.put("CP775", "Cp775");
          charsetT.put("CSPC775BALTIC", "Cp775");
          charsetT.put("IBM850", "Cp850");
          charsetT.put("CP850", "Cp850");
          charsetT.put("850", "Cp850");
          charsetT.put("CSPC850MULTILINGUAL", "Cp850");
          charsetT.put("IBM852", "Cp852");
          charsetT.put("852", "Cp852");
          charsetT.put("CP852", "Cp852");
          charsetT.put("CSPCP852", "Cp852");
          charsetT.put("IBM855", "Cp855");
          charsetT.put("CP855", "Cp855");
          charsetT.put("855", "Cp855");
          charsetT.put("CSIBM855", "Cp855");
          charsetT.put("IBM857", "Cp857");
          charsetT.put("CP857", "Cp857");
          charsetT.put("857", "Cp857");
          charsetT.put("CSIBM857", "Cp857");
          charsetT.put("IBM860", "Cp860");
          charsetT.put("CP860", "Cp860");
          charsetT.put("860", "Cp860");
          charsetT.put("CSIBM860", "Cp860");
          charsetT.put("IBM861", "Cp861");
          charsetT.put("CP861", "Cp861");
          charsetT.put("861", "Cp861");
          charsetT.put("CSIBM861", "Cp861");
          charsetT.put("CP-IS", "Cp861");
          charsetT.put("IBM862", "Cp862");
          charsetT.put("CP862", "Cp862");
          charsetT.put("862", "Cp862");
          charsetT.put("CSPC862LATINHEBREW", "Cp862");
          charsetT.put("IBM863", "Cp863");
          charsetT.put("CP863", "Cp863");
          charsetT.put("863", "Cp863");
          charsetT.put("CSIBM863", "Cp863");
          charsetT.put("IBM864", "Cp864");
          charsetT.put("CP864", "Cp864");
          charsetT.put("CSIBM864", "Cp864");
          charsetT.put("IBM865", "Cp865");
          charsetT.put("CP865", "Cp865");
          charsetT.put("865", "Cp865");
          charsetT.put("CSIBM865", "Cp865");
          charsetT.put("IBM866", "Cp866");
          charsetT.put("866", "Cp866");
          charsetT.put("CP866", "Cp866");
          charsetT.put("CSIBM866", "Cp866");
          charsetT.put("IBM868", "Cp868");
          charsetT.put("CP868", "Cp868");
          // CP-AR and the other IBM868 aliases give Cp868. createJavaCharset2NLSCharset lists
          // Cp868 with "", so there is no NLS name beyond this point.
          charsetT.put("CP-AR", "Cp868");
          charsetT.put("CSIBM868", "Cp868");
          charsetT.put("IBM869", "Cp869");
          charsetT.put("CP869", "Cp869");
          charsetT.put("869", "Cp869");
          charsetT.put("CP-GR", "Cp869");
          charsetT.put("CSIBM869", "Cp869");
          charsetT.put("EBCDIC-CP-ROECE", "Cp870");
          charsetT.put("EBCDIC-CP-YU", "Cp870");
          charsetT.put("IBM870", "Cp870");
          charsetT.put("CP870", "Cp870");
          charsetT.put("CSIBM870", "Cp870");
          charsetT.put("EBCDIC-CP-IS", "Cp871");
          charsetT.put("IBM871", "Cp871");
          charsetT.put("CP871", "Cp871");
          charsetT.put("CSIBM871", "Cp871");
          charsetT.put("EBCDIC-CP-AR2", "Cp918");
          charsetT.put("IBM918", "Cp918");
          charsetT.put("CP918", "Cp918");
          charsetT.put("CSIBM918", "Cp918");
          charsetT.put("IBM1026", "Cp1026");
          charsetT.put("CP1026", "Cp1026");
          charsetT.put("CSIBM1026", "Cp1026");
          charsetT.put("WINDOWS-1250", "Cp1250");
          charsetT.put("X-CP1250", "Cp1250");
          charsetT.put("WINDOWS-1251", "Cp1251");
          charsetT.put("X-CP1251", "Cp1251");
          charsetT.put("WINDOWS-1252", "Cp1252");
          charsetT.put("WINDOWS-1253", "Cp1253");
          charsetT.put("WINDOWS-1254", "Cp1254");
          charsetT.put("WINDOWS-1255", "Cp1255");
          charsetT.put("LOGICAL", "Cp1255");
          charsetT.put("WINDOWS-1256", "Cp1256");
          charsetT.put("WINDOWS-1257", "Cp1257");
          charsetT.put("WINDOWS-1258", "Cp1258");
          charsetT.put("EUC-CN", "EUC_CN");
          charsetT.put("EUC-JP", "EUC_JP");
          charsetT.put("CSEUCPKDFMTJAPANESE", "EUC_JP");
          charsetT.put("EXTENDED_UNIX_CODE_PACKED_FORMAT_FOR_JAPANESE", "EUC_JP");
          charsetT.put("X-EUC", "EUC_JP");
          charsetT.put("X-EUC-JP", "EUC_JP");
          charsetT.put("KS_C_5601-1987", "EUC_KR");
          charsetT.put("EUC-KR", "EUC_KR");
          charsetT.put("KOREAN", "EUC_KR");
          charsetT.put("KS_C_5601", "EUC_KR");
          charsetT.put("KSC_5601", "EUC_KR");
          charsetT.put("CSKSC56011987", "EUC_KR");
          charsetT.put("CSEUC-KR", "EUC_KR");
          charsetT.put("CSEUCKR", "EUC_KR");
          charsetT.put("EUC-TW", "EUC_TW");
          // GBK maps to MS936 together with WINDOWS-936, while the GB2312 aliases below map to
          // EUC_CN.
          charsetT.put("GBK", "MS936");
          charsetT.put("GB2312", "EUC_CN");
          charsetT.put("CHINESE", "EUC_CN");
          charsetT.put("CSGB2312", "EUC_CN");
          charsetT.put("CSISO58GB231280", "EUC_CN");
          charsetT.put("GB_2312-80", "EUC_CN");
          charsetT.put("ISO-IR-58", "EUC_CN");
          charsetT.put("ISO-2022-KR", "ISO2022KR");
          charsetT.put("CSISO2022KR", "ISO2022KR");
          charsetT.put("IBM00858", "Cp858");
          charsetT.put("CCSID00858", "Cp858");
          charsetT.put("CP00858", "Cp858");
          charsetT.put("PC-MULTILINGUAL-850+EURO", "Cp858");
          charsetT.put("IBM00924", "Cp924");
          charsetT.put("CCSID00924", "Cp924");
          charsetT.put("CP00924", "Cp924");
          // This alias has a double hyphen and must be matched exactly as written to give Cp924.
          charsetT.put("EBCDIC-LATIN9--EURO", "Cp924");
          charsetT.put("IBM01140", "Cp1140");
          charsetT.put("CCSID01140", "Cp1140");
          charsetT.put("CP01140", "Cp1140");
          charsetT.put("EBCDIC-US-37+EURO", "Cp1140");
          charsetT.put("IBM01141", "Cp1141");
          charsetT.put("CCSID01141", "Cp1141");
          charsetT.put("CP01141", "Cp1141");
          charsetT.put("EBCDIC-DE-273+EURO", "Cp1141");
          charsetT.put("IBM01142", "Cp1142");
          charsetT.put("CCSID01142", "Cp1142");
          charsetT.put("CP01142", "Cp1142");
          charsetT.put("EBCDIC-DK-277+EURO", "Cp1142");
          charsetT.put("EBCDIC-NO-277+EURO", "Cp1142");
          charsetT.put("IBM01143", "Cp1143");
          charsetT.put("CCSID01143", "Cp1143");
          charsetT.put("CP01143", "Cp1143");
          charsetT.put("EBCDIC-FI-278+EURO", "Cp1143");
          charsetT.put("EBCDIC-SE-278+EURO", "Cp1143");
          charsetT.put("IBM01144", "Cp1144");
          charsetT.put("CCSID01144", "Cp1144");
          charsetT.put("CP01144", "Cp1144");
          charsetT.put("EBCDIC-IT-280+EURO", "Cp1144");
          charsetT.put("IBM01145", "Cp1145");
          charsetT.put("CCSID01145", "Cp1145");
          charsetT.put("CP01145", "Cp1145");
          charsetT.put("EBCDIC-ES-284+EURO", "Cp1145");
          charsetT.put("IBM01146", "Cp1146");
          charsetT.put("CCSID01146", "Cp1146");
          charsetT.put("CP01146", "Cp1146");
          charsetT.put("EBCDIC-GB-285+EURO", "Cp1146");
          charsetT.put("IBM01147", "Cp1147");
          charsetT.put("CCSID01147", "Cp1147");
          charsetT.put("CP01147", "Cp1147");
          charsetT.put("EBCDIC-FR-297+EURO", "Cp1147");
          charsetT.put("IBM01148", "Cp1148");
          charsetT.put("CP01148", "Cp1148");
          charsetT.put("CCSID01148", "Cp1148");
          charsetT.put("EBCDIC-INTERNATIONAL-500+EURO", "Cp1148");
          charsetT.put("IBM01149", "Cp1149");
          charsetT.put("CCSID01149", "Cp1149");
          charsetT.put("CP01149", "Cp1149");
          charsetT.put("EBCDIC-IS-871+EURO", "Cp1149");
          charsetT.put("ISO-2022-JP", "ISO2022JP");
          charsetT.put("CSISO2022JP", "ISO2022JP");
          charsetT.put("ISO-2022-CN", "ISO2022CN");
          charsetT.put("CSISO2022CN", "ISO2022CN");
          charsetT.put("KOI8-R", "KOI8_R");
          charsetT.put("CSKOI8-R", "KOI8_R");
          charsetT.put("KOI", "KOI8_R");
          // WINDOWS-874 and TIS-620 both give TIS620, and createJavaCharset2NLSCharset maps TIS620
          // to TH8TISASCII.
          charsetT.put("WINDOWS-874", "TIS620");
          charsetT.put("TIS-620", "TIS620");
          // All Shift-JIS aliases, including SHIFT-JIS, MS_KANJI, X-SJIS and CSWINDOWS31J, lead to
          // MS932.
          charsetT.put("SHIFT_JIS", "MS932");
          charsetT.put("SHIFT-JIS", "MS932");
          charsetT.put("MS_KANJI", "MS932");
          charsetT.put("X-MS-CP932", "MS932");
          charsetT.put("X-SJIS", "MS932");
          charsetT.put("CSSHIFTJIS", "MS932");
          charsetT.put("CSWINDOWS31J", "MS932");
          charsetT.put("WINDOWS-949", "MS949");
          charsetT.put("WINDOWS-950", "MS950");
          charsetT.put("WINDOWS-936", "MS936");
          // All UTF-8 spellings, including UNICODE-1-1-UTF-8, lead to the one Java name UTF8. The
          // distinction that createIANACharset2NLSCharset keeps between AL24UTFFSS and AL32UTF8
          // does not exist here.
          charsetT.put("UTF-8", "UTF8");
          charsetT.put("UNICODE-1-1-UTF-8", "UTF8");
          charsetT.put("UNICODE-2-0-UTF-8", "UTF8");
          charsetT.put("X-UNICODE-2-0-UTF-8", "UTF8");
          charsetT.put("X-ANSI", "Cp1252");
          // The UTF-16 and GB18030 entries map each name to itself, so they pass through the IANA
          // and Java tables unchanged.
          charsetT.put("UTF-16BE", "UTF-16BE");
          charsetT.put("UTF-16LE", "UTF-16LE");
          charsetT.put("GB18030", "GB18030");

          // Unlike createIANACharset2NLSCharset, this table has no entries for names such as HZ,
          // so the key set of each IANA table must be checked on its own.
          return charsetT;
       }
    }
}

using System;
using System.Collections;

using oracle.sql;

namespace oracle.gss.util
{
  /// <summary>
  /// Static lookup tables for languages, territories and character sets. Each table is built
  /// lazily, and all lookups by name are upper-cased first.
  /// </summary>
  public class JNLS
  {
    /// <summary>
    /// Every table in the class starts as null and is filled on the first call to its getter. After
    /// that, the same instance is returned and never rebuilt.
    /// </summary>
    private static string[] m_allLanguage   = null;
    /// <summary>
    /// Holds the array that getAllTerritory returns. No other method in the class reads it, so its
    /// contents and order matter only to callers of that getter.
    /// </summary>
    private static string[] m_allTerritory  = null;
    /// <summary>
    /// Filled only by getAllCharset. The ID lookups use m_charsetToID instead, so a name added to
    /// this array gets no ID, and a name added to m_charsetToID does not appear here.
    /// </summary>
    private static string[] m_allCharset    = null;
    /// <summary>
    /// The ASCII, EBCDIC, fixed-width, national and storage lists are built independently of one
    /// another. No method checks them against each other or against m_charsetToID, so a name added
    /// to one list must be added by hand to any other list that should include it.
    /// </summary>
    private static string[] m_asciiCharset  = null;
    private static string[] m_ebcdicCharset = null;
    private static string[] m_fixedCharset  = null;
    private static string[] m_nationalCharset  = null;
    private static string[] m_storageCharset  = null;
    /// <summary>
    /// Reverse of m_charsetToID, with ID strings as keys and names as values. Only getCharset(int)
    /// writes it, and it does so once, after m_charsetToID already holds both the built-in and the
    /// boot-file entries.
    /// </summary>
    private static Hashtable m_idToCharset  = null;
    /// <summary>
    /// Maps an upper-case charset name to its ID, stored as a decimal string. It is the only table
    /// here that combines built-in entries with data read from outside, and getCharset(int) derives
    /// its reverse table from it.
    /// </summary>
    private static Hashtable m_charsetToID  = null;
    /// <summary>
    /// Maps a language to its default territory. Every territory written into it also appears in
    /// the getAllTerritory list, so a caller can use the answer to select an item of that list.
    /// </summary>
    private static Hashtable m_defTerritory = null;
    /// <summary>
    /// Maps a language to its default database charset. Every value written into it is also a
    /// built-in key of m_charsetToID, so the answer can go straight to getCharsetID. For example,
    /// AMERICAN gives US7ASCII, which gives 1.
    /// </summary>
    private static Hashtable m_defCharset  = null;
    /// <summary>
    /// Maps a language to a group key such as LATIN-1 or UNICODE. The group, not the language,
    /// selects the entry in the three platform tables below. Only getCommonCharsets reads this
    /// table.
    /// </summary>
    private static Hashtable m_langGroup   = null;
    /// <summary>
    /// Maps a group key to a two-element jagged array. Element 0 lists database charsets with the
    /// platform's first choice at index 0, and element 1 lists national charsets. The Windows and
    /// EBCDIC tables use the same sixteen keys.
    /// </summary>
    private static Hashtable m_commonCharsetsUnix  = null;
    private static Hashtable m_commonCharsetsWin  = null;
    private static Hashtable m_commonCharsetsEbc  = null;
    /// <summary>
    /// Maps a language to its numeric ID, stored as a decimal string. The IDs it yields are the
    /// keys of m_langDir, which is what links getLangID to getLangDirection.
    /// </summary>
    private static Hashtable m_langToID = null;
    /// <summary>
    /// Maps an ID string to a direction flag string. getLangDirection looks it up with the text
    /// form of an int, so keys must be plain decimal numbers: 7 becomes "7", and a key written as
    /// "07" would never match.
    /// </summary>
    private static Hashtable m_langDir = null;
    /// <summary>
    /// These names are passed unchanged to ConverterArchive.readObj. Each one is expected to yield
    /// a Hashtable that maps charset names to ID strings.
    /// </summary>
    private static string BOOTFILE = "CharacterSets.ser";
    /// <summary>
    /// Both names are read only while m_charsetToID is first built, either by getCharsetID or
    /// indirectly through getCharset(int). Later calls use the cached table and never read either
    /// file again.
    /// </summary>
    private static string CUSTOMBOOTFILE = "CustomCharacterSets.ser";


    //////////////////////////////////////////////

    public static String[] getAllLanguage()
    {
      // The returned array is the shared instance, so changes made by a caller are seen by every
      // later caller.
      if (m_allLanguage == null)
      {
        // The order of this list matches the language IDs in getLangID only as far as INDONESIAN.
        // The last entry has ID 48, not its position.
        m_allLanguage = new String[] { "AMERICAN", "GERMAN", "FRENCH", "CANADIAN FRENCH", "SPANISH",
                                       "ITALIAN", "DUTCH", "SWEDISH", "NORWEGIAN", "DANISH", "FINNISH",
                                       "ICELANDIC", "GREEK", "PORTUGUESE", "TURKISH", "BRAZILIAN PORTUGUESE",
                                       "MEXICAN SPANISH", "RUSSIAN", "POLISH", "HUNGARIAN", "CZECH",
                                       "LITHUANIAN", "SLOVAK", "CATALAN", "BULGARIAN", "ROMANIAN",
                                       "SLOVENIAN", "HEBREW", "EGYPTIAN", "CROATIAN", "ARABIC", "THAI",
                                       "JAPANESE", "KOREAN", "SIMPLIFIED CHINESE", "TRADITIONAL CHINESE",
                                       "ENGLISH", "LATIN AMERICAN SPANISH", "UKRAINIAN", "ESTONIAN",
                                       "GERMAN DIN", "MALAY", "VIETNAMESE", "BENGALI", "LATVIAN", "INDONESIAN",
                                       "HINDI", "TAMIL", "KANNADA", "TELUGU", "ORIYA", "MALAYALAM", "ASSAMESE",
                                       "GUJARATI", "MARATHI", "PUNJABI", "BANGLA",
                                       "NUMERIC DATE LANGUAGE" };
      }

      // Every entry is a key in the getTerritory, getCharset(String) and getLangID tables. Any
      // item of this list can therefore be passed back to those methods and gets a result rather
      // than null or -1.
      return m_allLanguage;
    }

    /// <summary>
    /// Returns the shared territory array, building it on the first call. As with getAllLanguage,
    /// writing into the returned array changes it for every later caller.
    /// </summary>
    public static String[] getAllTerritory()
    {
      // No method maps a territory back to a language or checks this list against getTerritory.
      // Adding a territory here therefore changes only what callers of this getter receive.
      if (m_allTerritory == null)
      {
        // This list includes territories that no language defaults to, such as ALGERIA and CHILE.
        // Callers that show a territory choice need this full list rather than the values of
        // getTerritory.
        m_allTerritory = new String[] { "AMERICA", "UNITED KINGDOM", "GERMANY", "FRANCE", "CANADA", "SPAIN",
                                        "ITALY", "THE NETHERLANDS", "SWEDEN", "NORWAY", "DENMARK", "FINLAND",
                                        "ICELAND", "GREECE", "PORTUGAL", "TURKEY", "BRAZIL", "MEXICO", "CIS", "CROATIA",
                                        "POLAND", "HUNGARY", "CZECHOSLOVAKIA", "LITHUANIA", "ISRAEL",
                                        "BULGARIA", "ALGERIA", "BAHRAIN", "CATALONIA", "EGYPT", "IRAQ",
                                        "JORDAN", "KUWAIT", "LEBANON", "LIBYA", "MOROCCO", "MAURITANIA", "OMAN",
                                        "QATAR", "ROMANIA", "SAUDI ARABIA", "SOMALIA", "SYRIA", "DJIBOUTI",
                                        "SLOVENIA", "TUNISIA", "YEMEN", "SUDAN", "SWITZERLAND", "AUSTRIA",
                                        "UNITED ARAB EMIRATES", "THAILAND", "CHINA", "HONG KONG", "JAPAN",
                                        "KOREA", "TAIWAN", "CZECH REPUBLIC", "SLOVAKIA", "UKRAINE", "ESTONIA",
                                        "MALAYSIA", "BANGLADESH", "LATVIA", "VIETNAM", "INDONESIA", "CYPRUS",
                                        "AUSTRALIA", "KAZAKHSTAN", "UZBEKISTAN", "SINGAPORE", "SOUTH AFRICA",
                                        "IRELAND", "BELGIUM", "LUXEMBOURG", "NEW ZEALAND", "INDIA", "CHILE",
                                        "COLOMBIA", "COSTA RICA", "EL SALVADOR", "GUATEMALA", "NICARAGUA",
                                        "PANAMA", "PERU", "PUERTO RICO", "VENEZUELA", "YUGOSLAVIA", "MACEDONIA" };
      }

      return m_allTerritory;
    }

    ////////////////////////////////
    //
    // get default territory by a language
    // 
    ////////////////////////////////

    public static String getTerritory(String p_language)
    {
      // Like every Hashtable in the class, this one is assigned before it is filled. If an Add
      // below threw, the field would already be non-null, and later calls would use the partial
      // table without rebuilding it.
      if (m_defTerritory == null)
      {
        // Add throws on a duplicate key, so each language may appear only once in this block. It
        // must also be spelled exactly as in getAllLanguage() so that names from that list
        // resolve.
        m_defTerritory = new Hashtable();

        // Keys are the same upper-case strings that getAllLanguage returns, so an item from that
        // list resolves unchanged. ToUpperInvariant only matters for mixed-case input such as
        // "American".
        m_defTerritory.Add("AMERICAN",            "AMERICA");
        // GERMAN gives GERMANY. getAllTerritory also lists SWITZERLAND and AUSTRIA, which no
        // language in this table defaults to.
        m_defTerritory.Add("GERMAN",              "GERMANY");
        m_defTerritory.Add("FRENCH",              "FRANCE");
        m_defTerritory.Add("CANADIAN FRENCH",     "CANADA");
        m_defTerritory.Add("SPANISH",             "SPAIN");
        m_defTerritory.Add("ITALIAN",             "ITALY");
        m_defTerritory.Add("DUTCH",               "THE NETHERLANDS");
        m_defTerritory.Add("SWEDISH",             "SWEDEN");
        m_defTerritory.Add("NORWEGIAN",           "NORWAY");
        m_defTerritory.Add("DANISH",              "DENMARK");
        m_defTerritory.Add("FINNISH",             "FINLAND");
        m_defTerritory.Add("ICELANDIC",           "ICELAND");
        m_defTerritory.Add("GREEK",               "GREECE");
        m_defTerritory.Add("PORTUGUESE",          "PORTUGAL");
        m_defTerritory.Add("TURKISH",             "TURKEY");
        m_defTerritory.Add("BRAZILIAN PORTUGUESE","BRAZIL");
        m_defTerritory.Add("MEXICAN SPANISH",     "MEXICO");
        m_defTerritory.Add("RUSSIAN",             "CIS");
        m_defTerritory.Add("POLISH",              "POLAND");
        m_defTerritory.Add("HUNGARIAN",           "HUNGARY");
        m_defTerritory.Add("CZECH",               "CZECH REPUBLIC");
        m_defTerritory.Add("LITHUANIAN",          "LITHUANIA");
        m_defTerritory.Add("SLOVAK",              "SLOVAKIA");
        m_defTerritory.Add("CATALAN",             "CATALONIA");
        m_defTerritory.Add("BULGARIAN",           "BULGARIA");
        m_defTerritory.Add("ROMANIAN",            "ROMANIA");
        m_defTerritory.Add("SLOVENIAN",           "SLOVENIA");
        m_defTerritory.Add("HEBREW",              "ISRAEL");
        m_defTerritory.Add("EGYPTIAN",            "EGYPT");
        m_defTerritory.Add("CROATIAN",            "CROATIA");
        // ARABIC and EGYPTIAN get different territories here (UNITED ARAB EMIRATES versus EGYPT).
        // They share AR8ISO8859P6 in getCharset and the ARABIC group in getCommonCharsets, so only
        // the territory tells them apart among these lookups.
        m_defTerritory.Add("ARABIC",              "UNITED ARAB EMIRATES");
        m_defTerritory.Add("THAI",                "THAILAND");
        m_defTerritory.Add("JAPANESE",            "JAPAN");
        m_defTerritory.Add("KOREAN",              "KOREA");
        m_defTerritory.Add("SIMPLIFIED CHINESE",  "CHINA");
        m_defTerritory.Add("TRADITIONAL CHINESE", "TAIWAN");
        // ENGLISH and AMERICAN share the ENGLISH group in getCommonCharsets. They differ here
        // (UNITED KINGDOM versus AMERICA) and in their default charsets (WE8ISO8859P1 versus
        // US7ASCII).
        m_defTerritory.Add("ENGLISH",             "UNITED KINGDOM");
        // LATIN AMERICAN SPANISH and AMERICAN both give AMERICA, while MEXICAN SPANISH gives
        // MEXICO and SPANISH gives SPAIN. The territory is chosen per language name, not per base
        // language.
        m_defTerritory.Add("LATIN AMERICAN SPANISH", "AMERICA");
        m_defTerritory.Add("UKRAINIAN", "UKRAINE");
        m_defTerritory.Add("ESTONIAN", "ESTONIA");
        // Values need not be unique: GERMAN and GERMAN DIN both give GERMANY. A reverse lookup
        // from territory to language would therefore not be well defined.
        m_defTerritory.Add("GERMAN DIN", "GERMANY");
        m_defTerritory.Add("MALAY", "MALAYSIA");
        m_defTerritory.Add("VIETNAMESE", "VIETNAM");
        m_defTerritory.Add("BENGALI", "BANGLADESH");
        m_defTerritory.Add("LATVIAN", "LATVIA");
        m_defTerritory.Add("INDONESIAN", "INDONESIA");
        // The eleven entries from HINDI to BANGLA all give INDIA, so getTerritory cannot be used
        // to tell them apart.
        m_defTerritory.Add("HINDI", "INDIA");
        m_defTerritory.Add("TAMIL", "INDIA");
        m_defTerritory.Add("KANNADA", "INDIA");
        m_defTerritory.Add("TELUGU", "INDIA");
        m_defTerritory.Add("ORIYA", "INDIA");
        m_defTerritory.Add("MALAYALAM", "INDIA");
        m_defTerritory.Add("ASSAMESE", "INDIA");
        m_defTerritory.Add("GUJARATI", "INDIA");
        m_defTerritory.Add("MARATHI", "INDIA");
        m_defTerritory.Add("PUNJABI", "INDIA");
        m_defTerritory.Add("BANGLA", "INDIA");
        // NUMERIC DATE LANGUAGE gets AMERICA, the same territory as AMERICAN. It is also present
        // in the charset and ID tables.
        m_defTerritory.Add("NUMERIC DATE LANGUAGE", "AMERICA");
      }

      // Lookup is case-insensitive through ToUpperInvariant, so "german" gives "GERMANY". An
      // unknown language returns null, and a null argument throws a NullReferenceException.
      // Several languages share one territory: all the Indic languages map to INDIA, and LATIN
      // AMERICAN SPANISH maps to AMERICA.
      return (String)m_defTerritory[p_language.ToUpperInvariant()];
    }

    ////////////////////////////////
    //
    // get default charset by a language
    // 
    ////////////////////////////////

    public static String getCharset(String p_language)
    {
      // Built on the first call, independently of m_defTerritory. Calling getCharset(String)
      // before getTerritory, or never calling getTerritory at all, makes no difference.
      if (m_defCharset == null)
      {
        // The keys here must match those of getTerritory and getAllLanguage. A language missing
        // from this table makes getCharset return null for it.
        m_defCharset = new Hashtable();
        
        // Example: getCharset("american") upper-cases the argument to AMERICAN and returns
        // "US7ASCII". Passing that to getCharsetID gives 1.
        m_defCharset.Add("AMERICAN",            "US7ASCII");
        m_defCharset.Add("GERMAN",              "WE8ISO8859P1");
        m_defCharset.Add("FRENCH",              "WE8ISO8859P1");
        m_defCharset.Add("CANADIAN FRENCH",     "WE8ISO8859P1");
        m_defCharset.Add("SPANISH",             "WE8ISO8859P1");
        m_defCharset.Add("ITALIAN",             "WE8ISO8859P1");
        m_defCharset.Add("DUTCH",               "WE8ISO8859P1");
        m_defCharset.Add("SWEDISH",             "WE8ISO8859P1");
        m_defCharset.Add("NORWEGIAN",           "WE8ISO8859P1");
        m_defCharset.Add("DANISH",              "WE8ISO8859P1");
        m_defCharset.Add("FINNISH",             "WE8ISO8859P1");
        m_defCharset.Add("ICELANDIC",           "WE8ISO8859P1");
        m_defCharset.Add("GREEK",               "EL8ISO8859P7");
        m_defCharset.Add("PORTUGUESE",          "WE8ISO8859P1");
        // TURKISH defaults to WE8ISO8859P9, which is also the first Unix suggestion for the
        // TURKISH group. On Windows, getCommonCharsets puts TR8MSWIN1254 first, so the default and
        // the Windows suggestion differ.
        m_defCharset.Add("TURKISH",             "WE8ISO8859P9");
        m_defCharset.Add("BRAZILIAN PORTUGUESE","WE8ISO8859P1");
        m_defCharset.Add("MEXICAN SPANISH",     "WE8ISO8859P1");
        m_defCharset.Add("RUSSIAN",             "CL8ISO8859P5");
        // POLISH, HUNGARIAN, CZECH, SLOVAK, ROMANIAN, SLOVENIAN and CROATIAN all share
        // EE8ISO8859P2. That set also leads the Unix LATIN-2 list that these languages map to.
        m_defCharset.Add("POLISH",              "EE8ISO8859P2");
        m_defCharset.Add("HUNGARIAN",           "EE8ISO8859P2");
        m_defCharset.Add("CZECH",               "EE8ISO8859P2");
        // LITHUANIAN, ESTONIAN and LATVIAN all default to NEE8ISO8859P4 and all fall in the BALTIC
        // group, whose Unix list starts with that same set.
        m_defCharset.Add("LITHUANIAN",          "NEE8ISO8859P4");
        m_defCharset.Add("SLOVAK",              "EE8ISO8859P2");
        m_defCharset.Add("CATALAN",             "WE8ISO8859P1");
        m_defCharset.Add("BULGARIAN",           "CL8ISO8859P5");
        m_defCharset.Add("ROMANIAN",            "EE8ISO8859P2");
        m_defCharset.Add("SLOVENIAN",           "EE8ISO8859P2");
        m_defCharset.Add("HEBREW",              "IW8ISO8859P8");
        m_defCharset.Add("EGYPTIAN",            "AR8ISO8859P6");
        m_defCharset.Add("CROATIAN",            "EE8ISO8859P2");
        m_defCharset.Add("ARABIC",              "AR8ISO8859P6");
        // THAI defaults to TH8TISASCII, which is the first entry of the THAI list on both Unix and
        // Windows.
        m_defCharset.Add("THAI",                "TH8TISASCII");
        // JAPANESE defaults to JA16EUC, which leads the Unix JAPANESE list. The Windows list leads
        // with JA16SJIS instead.
        m_defCharset.Add("JAPANESE",            "JA16EUC"); 
        // KOREAN defaults to KO16KSC5601, which leads the Unix KOREAN list. The Windows list leads
        // with KO16MSWIN949.
        m_defCharset.Add("KOREAN",              "KO16KSC5601");
        m_defCharset.Add("SIMPLIFIED CHINESE",  "ZHS16CGB231280");
        // ZHT32EUC appears in the Unix TCHINESE list but not in the Windows one. On Windows, the
        // default from this method is therefore not among the charsets getCommonCharsets suggests
        // for TRADITIONAL CHINESE.
        m_defCharset.Add("TRADITIONAL CHINESE", "ZHT32EUC");
        m_defCharset.Add("ENGLISH",             "WE8ISO8859P1");
        m_defCharset.Add("LATIN AMERICAN SPANISH", "WE8ISO8859P1");
        // UKRAINIAN shares CL8ISO8859P5 with RUSSIAN and BULGARIAN, and all three map to the
        // CYRILLIC group.
        m_defCharset.Add("UKRAINIAN", "CL8ISO8859P5");
        m_defCharset.Add("ESTONIAN", "NEE8ISO8859P4");
        m_defCharset.Add("GERMAN DIN", "WE8ISO8859P1");
        m_defCharset.Add("MALAY", "WE8ISO8859P1");
        // VIETNAMESE defaults to VN8MSWIN1258, but the Unix VIETNAM list starts with AL32UTF8 and
        // lists VN8MSWIN1258 second.
        m_defCharset.Add("VIETNAMESE", "VN8MSWIN1258");
        // BENGALI defaults to BN8BSCII, yet m_langGroup puts it in UNICODE. getCommonCharsets for
        // BENGALI therefore offers only Unicode sets and never BN8BSCII.
        m_defCharset.Add("BENGALI", "BN8BSCII");
        m_defCharset.Add("LATVIAN", "NEE8ISO8859P4");
        m_defCharset.Add("INDONESIAN", "WE8ISO8859P1");
        m_defCharset.Add("HINDI", "AL32UTF8");
        m_defCharset.Add("TAMIL", "AL32UTF8");
        m_defCharset.Add("KANNADA", "AL32UTF8");
        m_defCharset.Add("TELUGU", "AL32UTF8");
        m_defCharset.Add("ORIYA", "AL32UTF8");
        m_defCharset.Add("MALAYALAM", "AL32UTF8");
        m_defCharset.Add("ASSAMESE", "AL32UTF8");
        m_defCharset.Add("GUJARATI", "AL32UTF8");
        m_defCharset.Add("MARATHI", "AL32UTF8");
        m_defCharset.Add("PUNJABI", "AL32UTF8");
        m_defCharset.Add("BANGLA", "AL32UTF8");
        // NUMERIC DATE LANGUAGE shares US7ASCII with AMERICAN.
        m_defCharset.Add("NUMERIC DATE LANGUAGE", "US7ASCII");
      }

      // This is the language-name overload, not the ID overload getCharset(int). An unknown language
      // returns null. The Indic languages map to AL32UTF8 because no single-byte set is listed for
      // them.
      return (String)m_defCharset[p_language.ToUpperInvariant()];
    }

    /// <summary>
    /// Suggests charsets for a database that must serve every language in p_language on the
    /// platform named by p_os. It maps each language to a group, reduces the groups to one, picks
    /// the platform table from p_os or the running OS, and returns that table's entry for the
    /// group. Its four tables are built on first need, separately from those of the other getters.
    /// </summary>
    public static String[][] getCommonCharsets(String[] p_language, String p_os)
    {
      // The four lazy blocks each test their own field, and none reads another while being built,
      // so their order in this method does not matter.
      if (m_langGroup == null)
      {
        // This maps each language to a group key used by the three platform tables below. Every
        // group value written here must also be a key in all three of them; otherwise
        // getCommonCharsets returns null.
        m_langGroup = new Hashtable();
        
        // AMERICAN and ENGLISH both map to ENGLISH. That is the one group the reduction below can
        // drop when it is paired with exactly one other group.
        m_langGroup.Add("AMERICAN",            "ENGLISH");
        // GERMAN and the other LATIN-1 languages share one group, so any mix of them with AMERICAN
        // or ENGLISH still resolves to LATIN-1.
        m_langGroup.Add("GERMAN",              "LATIN-1");
        m_langGroup.Add("FRENCH",              "LATIN-1");
        m_langGroup.Add("CANADIAN FRENCH",     "LATIN-1");
        m_langGroup.Add("SPANISH",             "LATIN-1");
        m_langGroup.Add("ITALIAN",             "LATIN-1");
        m_langGroup.Add("DUTCH",               "LATIN-1");
        m_langGroup.Add("SWEDISH",             "LATIN-1");
        m_langGroup.Add("NORWEGIAN",           "LATIN-1");
        m_langGroup.Add("DANISH",              "LATIN-1");
        m_langGroup.Add("FINNISH",             "LATIN-1");
        m_langGroup.Add("ICELANDIC",           "LATIN-1");
        m_langGroup.Add("GREEK",               "GREEK");
        m_langGroup.Add("PORTUGUESE",          "LATIN-1");
        m_langGroup.Add("TURKISH",             "TURKISH");
        m_langGroup.Add("BRAZILIAN PORTUGUESE","LATIN-1");
        m_langGroup.Add("MEXICAN SPANISH",     "LATIN-1");
        // RUSSIAN, BULGARIAN and UKRAINIAN all map to CYRILLIC. A request for any mix of them
        // yields one group and returns the CYRILLIC list rather than UNICODE.
        m_langGroup.Add("RUSSIAN",             "CYRILLIC");
        m_langGroup.Add("POLISH",              "LATIN-2");
        m_langGroup.Add("HUNGARIAN",           "LATIN-2");
        m_langGroup.Add("CZECH",               "LATIN-2");
        // LITHUANIAN, ESTONIAN and LATVIAN form BALTIC. Combining one of them with a LATIN-2
        // language gives two non-English groups, and therefore UNICODE.
        m_langGroup.Add("LITHUANIAN",          "BALTIC");
        m_langGroup.Add("SLOVAK",              "LATIN-2");
        m_langGroup.Add("CATALAN",             "LATIN-1");
        m_langGroup.Add("BULGARIAN",           "CYRILLIC");
        m_langGroup.Add("ROMANIAN",            "LATIN-2");
        m_langGroup.Add("SLOVENIAN",           "LATIN-2");
        m_langGroup.Add("HEBREW",              "HEBREW");
        // EGYPTIAN maps to the ARABIC group, so {"EGYPTIAN","ARABIC"} counts as one group and
        // returns the ARABIC list.
        m_langGroup.Add("EGYPTIAN",            "ARABIC");
        m_langGroup.Add("CROATIAN",            "LATIN-2");
        m_langGroup.Add("ARABIC",              "ARABIC");
        m_langGroup.Add("THAI",                "THAI");
        m_langGroup.Add("JAPANESE",            "JAPANESE");
        m_langGroup.Add("KOREAN",              "KOREAN");
        // The two Chinese languages are in different groups, so {"SIMPLIFIED CHINESE","TRADITIONAL
        // CHINESE"} yields two non-English groups and resolves to UNICODE.
        m_langGroup.Add("SIMPLIFIED CHINESE",  "SCHINESE");
        m_langGroup.Add("TRADITIONAL CHINESE", "TCHINESE");
        m_langGroup.Add("ENGLISH",             "ENGLISH");
        m_langGroup.Add("LATIN AMERICAN SPANISH", "LATIN-1");
        m_langGroup.Add("UKRAINIAN", "CYRILLIC");
        m_langGroup.Add("ESTONIAN", "BALTIC");
        m_langGroup.Add("GERMAN DIN", "LATIN-1");
        m_langGroup.Add("MALAY", "LATIN-1");
        // Group keys are not always language names: VIETNAMESE maps to VIETNAM, and the Chinese
        // languages map to SCHINESE and TCHINESE. The platform tables must use these exact
        // spellings.
        m_langGroup.Add("VIETNAMESE", "VIETNAM");
        // Any language mapped to UNICODE forces the final group to UNICODE, whatever else is in
        // the request. For example, {"BENGALI","AMERICAN"} returns the UNICODE list.
        m_langGroup.Add("BENGALI", "UNICODE");
        m_langGroup.Add("LATVIAN", "BALTIC");
        m_langGroup.Add("INDONESIAN", "LATIN-1");
        // HINDI through BANGLA map to UNICODE, the same group that unknown names fall back to.
        m_langGroup.Add("HINDI", "UNICODE");
        m_langGroup.Add("TAMIL", "UNICODE");
        m_langGroup.Add("KANNADA", "UNICODE");
        m_langGroup.Add("TELUGU", "UNICODE");
        m_langGroup.Add("ORIYA", "UNICODE");
        m_langGroup.Add("MALAYALAM", "UNICODE");
        m_langGroup.Add("ASSAMESE", "UNICODE");
        m_langGroup.Add("GUJARATI", "UNICODE");
        m_langGroup.Add("MARATHI", "UNICODE");
        m_langGroup.Add("PUNJABI", "UNICODE");
        m_langGroup.Add("BANGLA", "UNICODE");
      }

      // All three platform tables are built on the first call, before the platform is chosen. The
      // Unix table is therefore filled even when p_os selects Windows or EBCDIC.
      if (m_commonCharsetsUnix == null)
      {
        m_commonCharsetsUnix = new Hashtable();

        // The Unix and Windows tables hold the same sets for a group but in a different order,
        // because the first entry is the platform's preferred choice. Here the ISO set leads,
        // while the Windows table leads with the MSWIN code page.
        String[][] tmpset1 = { new String[] { "WE8ISO8859P1", "US7ASCII", "WE8MSWIN1252", "AL32UTF8", "UTF8", "WE8ISO8859P15" },
                               new String[] { "AL16UTF16", "UTF8" } };
        // Among the Unix and Windows entries, only ENGLISH includes US7ASCII. It is suggested only
        // when every requested language maps to ENGLISH, as with {"AMERICAN"} or
        // {"AMERICAN","ENGLISH"}.
        m_commonCharsetsUnix.Add("ENGLISH", tmpset1);
      
        String[][] tmpset2 = { new String[] { "WE8ISO8859P1", "WE8MSWIN1252", "AL32UTF8", "UTF8", "WE8ISO8859P15" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        // LATIN-1 is the ENGLISH list without US7ASCII. For example, {"FRENCH","ENGLISH"} resolves
        // to this entry after ENGLISH is dropped.
        m_commonCharsetsUnix.Add("LATIN-1", tmpset2);
      
        String[][] tmpset3 = { new String[] { "EE8ISO8859P2", "EE8MSWIN1250", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("LATIN-2", tmpset3);
      
        String[][] tmpset4 = { new String[] { "NEE8ISO8859P4", "BLT8MSWIN1257", "BLT8ISO8859P13", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("BALTIC", tmpset4);

        String[][] tmpset5 = { new String[] { "CL8ISO8859P5", "CL8MSWIN1251", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("CYRILLIC", tmpset5);

        String[][] tmpset6 = { new String[] { "AR8ISO8859P6", "AR8MSWIN1256", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("ARABIC", tmpset6);

        // GREEK on Unix leads with EL8ISO8859P7, the default that getCharset(String) gives for
        // GREEK.
        String[][] tmpset7 = { new String[] { "EL8ISO8859P7", "EL8MSWIN1253", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("GREEK", tmpset7);

        String[][] tmpset8 = { new String[] { "IW8ISO8859P8", "IW8MSWIN1255", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("HEBREW", tmpset8);
    
        String[][] tmpset9 = { new String[] { "JA16EUC", "JA16SJIS", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("JAPANESE", tmpset9);

        // KOREAN on Unix leads with KO16KSC5601, the getCharset(String) default. The Windows entry
        // leads with KO16MSWIN949.
        String[][] tmpset10 = { new String[] { "KO16KSC5601", "KO16MSWIN949", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("KOREAN", tmpset10);

        // SCHINESE has the same row 0 on Unix and Windows, with ZHS16GBK first.
        // getCharset(String), however, gives ZHS16CGB231280 as the default for SIMPLIFIED CHINESE.
        String[][] tmpset11 = { new String[] { "ZHS16GBK", "ZHS16CGB231280", "ZHS32GB18030", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("SCHINESE", tmpset11);

        // THAI has the same row 0 on Unix and Windows.
        String[][] tmpset12 = { new String[] { "TH8TISASCII", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("THAI", tmpset12);

        // TCHINESE on Unix leads with ZHT32EUC, which is the default that getCharset(String)
        // gives.
        String[][] tmpset13 = { new String[] { "ZHT32EUC", "ZHT16MSWIN950", "ZHT16HKSCS", "ZHT16BIG5", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("TCHINESE", tmpset13);

        String[][] tmpset14 = { new String[] { "WE8ISO8859P9", "TR8MSWIN1254", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("TURKISH", tmpset14);

        // VIETNAM on Unix puts AL32UTF8 ahead of VN8MSWIN1258, and the Windows entry reverses
        // them.
        String[][] tmpset15 = { new String[] { "AL32UTF8", "VN8MSWIN1258", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsUnix.Add("VIETNAM", tmpset15);
        
        String[][] tmpset16 = { new String[] { "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        // UNICODE is the result for empty requests, requests holding only nulls, unknown names and
        // mixed groups. This key must exist in each platform table, or those requests would return
        // null.
        m_commonCharsetsUnix.Add("UNICODE", tmpset16);
      }

      if (m_commonCharsetsWin == null)
      {
        m_commonCharsetsWin = new Hashtable();

        // This table mirrors m_commonCharsetsUnix key for key. Only the order of row 0 differs,
        // and TCHINESE also lacks ZHT32EUC.
        String[][] tmpset1 = { new String[] { "WE8MSWIN1252", "WE8ISO8859P1", "US7ASCII", "AL32UTF8", "UTF8", "WE8ISO8859P15" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        // On Windows, the ENGLISH entry leads with WE8MSWIN1252, then WE8ISO8859P1 and US7ASCII. A
        // caller that takes index 0 as the default gets a different answer here than on Unix.
        m_commonCharsetsWin.Add("ENGLISH", tmpset1);
      
        String[][] tmpset2 = { new String[] { "WE8MSWIN1252", "WE8ISO8859P1", "AL32UTF8", "UTF8", "WE8ISO8859P15" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("LATIN-1", tmpset2);
      
        // Windows LATIN-2 puts EE8MSWIN1250 ahead of EE8ISO8859P2, the reverse of the Unix order.
        String[][] tmpset3 = { new String[] { "EE8MSWIN1250", "EE8ISO8859P2", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("LATIN-2", tmpset3);
      
        String[][] tmpset4 = { new String[] { "BLT8MSWIN1257", "NEE8ISO8859P4", "BLT8ISO8859P13", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("BALTIC", tmpset4);

        String[][] tmpset5 = { new String[] { "CL8MSWIN1251", "CL8ISO8859P5", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("CYRILLIC", tmpset5);

        String[][] tmpset6 = { new String[] { "AR8MSWIN1256", "AR8ISO8859P6", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("ARABIC", tmpset6);

        String[][] tmpset7 = { new String[] { "EL8MSWIN1253", "EL8ISO8859P7", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("GREEK", tmpset7);

        String[][] tmpset8 = { new String[] { "IW8MSWIN1255", "IW8ISO8859P8", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("HEBREW", tmpset8);
    
        String[][] tmpset9 = { new String[] { "JA16SJIS", "JA16EUC", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        // JAPANESE on Windows leads with JA16SJIS, the reverse of the Unix order.
        m_commonCharsetsWin.Add("JAPANESE", tmpset9);

        String[][] tmpset10 = { new String[] { "KO16MSWIN949", "KO16KSC5601", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("KOREAN", tmpset10);

        // The Windows SCHINESE entry is identical to the Unix one.
        String[][] tmpset11 = { new String[] { "ZHS16GBK", "ZHS16CGB231280", "ZHS32GB18030", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("SCHINESE", tmpset11);

        String[][] tmpset12 = { new String[] { "TH8TISASCII", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("THAI", tmpset12);

        // Windows TCHINESE row 0 has five names, against six on Unix. A caller must not assume row
        // 0 has the same length on every platform.
        String[][] tmpset13 = { new String[] { "ZHT16MSWIN950", "ZHT16HKSCS", "ZHT16BIG5", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("TCHINESE", tmpset13);

        String[][] tmpset14 = { new String[] { "TR8MSWIN1254", "WE8ISO8859P9", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("TURKISH", tmpset14);

        String[][] tmpset15 = { new String[] { "VN8MSWIN1258", "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("VIETNAM", tmpset15);
        
        // The Windows UNICODE entry equals the Unix one.
        String[][] tmpset16 = { new String[] { "AL32UTF8", "UTF8" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsWin.Add("UNICODE", tmpset16);
      }

      if (m_commonCharsetsEbc == null)
      {
        m_commonCharsetsEbc = new Hashtable();
        
        // The EBCDIC lists end with UTFE as the Unicode choice, where the other platforms use
        // AL32UTF8 and UTF8. ENGLISH leads with WE8EBCDIC37 and LATIN-1 leads with WE8EBCDIC1140.
        // The national row is the same on all platforms.
        String[][] tmpset1 = { new String[] { "WE8EBCDIC37", "WE8EBCDIC284", "WE8EBCDIC285", "WE8EBCDIC500", "WE8EBCDIC871", "WE8EBCDIC1047", "WE8EBCDIC1140", "WE8EBCDIC1145", "WE8EBCDIC1146", "WE8EBCDIC1148", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        // EBCDIC ENGLISH and LATIN-1 hold the same eleven names and differ only in which one comes
        // first.
        m_commonCharsetsEbc.Add("ENGLISH", tmpset1);

        String[][] tmpset2 = { new String[] { "WE8EBCDIC1140", "WE8EBCDIC37", "WE8EBCDIC284", "WE8EBCDIC285", "WE8EBCDIC500", "WE8EBCDIC871", "WE8EBCDIC1047", "WE8EBCDIC1145", "WE8EBCDIC1146", "WE8EBCDIC1148", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("LATIN-1", tmpset2);

        // LATIN-2 offers one EBCDIC set plus UTFE. Nine of the sixteen EBCDIC entries have this
        // same shape.
        String[][] tmpset3 = { new String[] { "EE8EBCDIC870", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("LATIN-2", tmpset3);

        String[][] tmpset4 = { new String[] { "BLT8EBCDIC1112", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("BALTIC", tmpset4);

        String[][] tmpset5 = { new String[] { "CL8EBCDIC1025", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("CYRILLIC", tmpset5);

        // ARABIC on EBCDIC lists three sets before UTFE, and AR8XBASIC is one of them;
        // getEbcdicCharset also includes AR8XBASIC.
        String[][] tmpset6 = { new String[] { "AR8EBCDICX", "AR8EBCDIC420S", "AR8XBASIC", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("ARABIC", tmpset6);

        String[][] tmpset7 = { new String[] { "EL8EBCDIC875", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("GREEK", tmpset7);

        String[][] tmpset8 = { new String[] { "IW8EBCDIC424", "IW8EBCDIC1086", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("HEBREW", tmpset8);
    
        // JAPANESE on EBCDIC offers JA16DBCS and JA16EBCDIC930. JA16EUC, the default from
        // getCharset(String), is not among them.
        String[][] tmpset9 = { new String[] { "JA16DBCS", "JA16EBCDIC930", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("JAPANESE", tmpset9);

        String[][] tmpset10 = { new String[] { "KO16DBCS", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("KOREAN", tmpset10);

        String[][] tmpset11 = { new String[] { "ZHS16DBCS", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("SCHINESE", tmpset11);

        String[][] tmpset12 = { new String[] { "TH8TISEBCDIC", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("THAI", tmpset12);

        String[][] tmpset13 = { new String[] { "ZHT16DBCS", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("TCHINESE", tmpset13);

        String[][] tmpset14 = { new String[] { "TR8EBCDIC1026", "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("TURKISH", tmpset14);

        // VIETNAM and UNICODE offer only UTFE on EBCDIC, because no single-byte EBCDIC set is
        // listed for them.
        String[][] tmpset15 = { new String[] { "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("VIETNAM", tmpset15);

        String[][] tmpset16 = { new String[] { "UTFE" }, 
                               new String[] { "AL16UTF16", "UTF8" } };
        m_commonCharsetsEbc.Add("UNICODE", tmpset16);
      }
      
      ////////////////

      Hashtable tmpCharsetSet = new Hashtable();

      // A null or empty language array adds UNICODE, so the set always holds at least one group.
      // The branches below therefore never see an empty set.
      if (p_language == null || p_language.Length == 0)
      {
        // Only the keys of tmpCharsetSet are ever read. The "1" values play no part in the result.
        tmpCharsetSet.Add("UNICODE", "1");
      }
      else
      {
        // Each element is handled on its own, and duplicates are removed by group, not by
        // language.
        for (int n = 0; n < p_language.Length; n++)
        {
          // Declared inside the loop, so each language starts with no group.
          String tmpLangGroup = null;

          // A null entry is handled like an unknown language and falls back to UNICODE below,
          // instead of throwing on ToUpperInvariant.
          if (p_language[n] == null)
          {
            tmpLangGroup = null;
          }
          else
          {
            // Lookup is case-insensitive only because every key in m_langGroup is upper case.
            // "NUMERIC DATE LANGUAGE" has no entry here, so it resolves to UNICODE.
            tmpLangGroup = (String)m_langGroup[p_language[n].ToUpperInvariant()];
          }

          // An unmapped language forces UNICODE, which is the group whose lists hold only Unicode
          // database character sets.
          if (tmpLangGroup == null)
          {
            // Example: {"XYZ"} ends here and returns the UNICODE list, the same as a request for
            // any Indic language.
            tmpLangGroup = "UNICODE";
          }
    
          // avoid same LangGroup be added into the hashtable again.
          if (tmpCharsetSet.ContainsKey(tmpLangGroup) == false)
          {
            // Duplicates collapse here. {"GERMAN","FRENCH","ITALIAN"} adds LATIN-1 once, so Count
            // is 1 and the LATIN-1 list is returned, not UNICODE for three languages.
            tmpCharsetSet.Add(tmpLangGroup, "1");
          }
        }
      }

      // Pick one language group to represent the whole request. UNICODE wins if any language maps
      // to it, or if there are three or more distinct groups. Two groups collapse to one only when
      // one of them is ENGLISH. Examples: {"GERMAN","AMERICAN"} gives LATIN-1 and ENGLISH, ENGLISH
      // is dropped, and LATIN-1 is used. {"GERMAN","POLISH"} gives LATIN-1 and LATIN-2, which
      // becomes UNICODE. {"GREEK","RUSSIAN","AMERICAN"} gives three groups, which becomes UNICODE.
      String tmpMaxLangGroup = null;
      
      // calculate the largest lang group.
      // if there is unicode or 3 or more lang groups, then, the max is UNICODE.
      if (tmpCharsetSet.ContainsKey("UNICODE") == true)
      {
        // This test runs before the count, so a single UNICODE language among ENGLISH-group ones
        // still ends here.
        tmpMaxLangGroup = "UNICODE";
      }
      else if (tmpCharsetSet.Count >= 3)
      {
        tmpMaxLangGroup = "UNICODE";
      }
      else if (tmpCharsetSet.Count == 2)
      {
        // The ENGLISH check applies only to exactly two groups. {"AMERICAN","FRENCH"} becomes
        // LATIN-1, while {"AMERICAN","FRENCH","POLISH"} has already gone to UNICODE above.
        if (tmpCharsetSet.ContainsKey("ENGLISH") == true)
        {
          // This only changes the local set built for this call. The shared m_langGroup table is
          // never touched.
          tmpCharsetSet.Remove("ENGLISH");
          
          // After ENGLISH is removed, exactly one key remains. The loop only takes that key and
          // stops.
          foreach (String tmpStr in tmpCharsetSet.Keys)
          {
            // since we removed ENGLISH, there should only be one left. 
            // thus we can safely break the loop here.
            tmpMaxLangGroup = tmpStr;
            break;
          }
        }
        else
        {
          // Two groups that are both non-English have no common 8-bit set in these tables, so the
          // suggestion falls back to Unicode.
          tmpMaxLangGroup = "UNICODE";
        }
      }
      else
      {
        // The set holds exactly one group here: a count of zero cannot happen, and two or more was
        // handled above. The loop just reads that single key.
        foreach (String tmpStr in tmpCharsetSet.Keys)
        {
          tmpMaxLangGroup = tmpStr;
          break;
        }
      }
      
      ////////////
      
      String[][] tmpArray = null;

      // Each branch below sets this to WINDOWS, EBCDIC or UNIX, so it is never null by the time it
      // is compared.
      String tmpOS = null;

      // With no OS given, the platform is taken from the running process. PlatformID names such as
      // Win32NT or Win32Windows start with "Win", and anything else counts as UNIX. EBCDIC is
      // never chosen automatically; the caller has to ask for it by name.
      if (p_os == null || p_os.Equals(""))
      {
        // PlatformID also has values such as Unix and MacOSX. Their names do not start with "Win",
        // so they land in the UNIX branch.
        String tmpOSName = Environment.OSVersion.Platform.ToString();
       
        if (tmpOSName.StartsWith("Win"))
        {
          tmpOS = "WINDOWS";
        }
        else
        {
          tmpOS = "UNIX";
        }
      }
      else if (p_os.ToUpperInvariant().Equals("WINDOWS"))
      {
        // The comparison is case-insensitive: "windows" and "Windows" both select WINDOWS, while
        // "win" does not.
        tmpOS = "WINDOWS";
      }
      else if (p_os.ToUpperInvariant().Equals("EBCDIC"))
      {
        // EBCDIC is reachable only through p_os. For example, getCommonCharsets(new[]{"GERMAN"},
        // "ebcdic") returns the EBCDIC LATIN-1 entry, led by WE8EBCDIC1140.
        tmpOS = "EBCDIC";
      }
      else
      {
        // Any other non-empty p_os, such as "UNIX", "Linux" or a misspelling, lands here rather
        // than raising an error.
        tmpOS = "UNIX";
      }

      // Every group name that tmpMaxLangGroup can hold has an entry in all three platform tables,
      // so these lookups are not expected to return null. Each table must keep the same sixteen
      // keys.
      if (tmpOS.Equals("WINDOWS"))
      {
        // The result has two rows. Row 0 lists database character sets, with the preferred one for
        // that platform first. Row 1 lists national character sets. The arrays are the shared
        // instances stored in the table, so a caller that changes them changes the answer for
        // every later call.
        return (String[][])m_commonCharsetsWin[tmpMaxLangGroup];
      }
      else if (tmpOS.Equals("EBCDIC"))
      {
        return (String[][])m_commonCharsetsEbc[tmpMaxLangGroup];
      }
      else
      {
        return (String[][])m_commonCharsetsUnix[tmpMaxLangGroup];
      }
    }

    /// <summary>
    /// This is the reverse lookup from ID to name. It is built once, on first use, from
    /// m_charsetToID, so it includes IDs that came from the boot files. A boot file that loads
    /// later will not update it.
    /// </summary>
    public static String getCharset(int p_charsetID)
    {
      if (m_idToCharset == null)
      {
        if (m_charsetToID == null)
        {
          // The name passed here only exists to trigger the lazy load of m_charsetToID together
          // with its boot-file entries. The return value is ignored.
          getCharsetID("US7ASCII");
        }
        
        if (m_charsetToID != null)
        {
          IEnumerator keys = m_charsetToID.Keys.GetEnumerator();
          
          // Assigned before the loop, so a cast failure inside the loop leaves a partly filled
          // reverse table that later calls accept as complete.
          m_idToCharset = new Hashtable();
          
          // Every name is visited. With 560 used by two names, only one of them survives in the
          // reverse table.
          while (keys.MoveNext() == true)
          {
            // Both casts assume String keys and values. A boot-file entry of any other type makes
            // them throw InvalidCastException.
            String key = (String)keys.Current;
            
            String val = (String)m_charsetToID[key];
            
            // The indexer lets a later name overwrite an earlier one that has the same ID.
            // AR8MSAWIN and AR8MSWIN1256 both use 560, so the name returned for 560 depends on
            // Hashtable enumeration order.
            m_idToCharset[val] = key;
          }
        }
        else
        {
          return null;
        }
      }

      // The keys are the decimal strings stored as IDs, so the int is converted to text before the
      // lookup. For example, 873 becomes "873", which gives "AL32UTF8". An unknown ID returns
      // null.
      return (String)m_idToCharset[Convert.ToString(p_charsetID)];
    }

    ////////////////////////////////
    //
    // get the charset ID reversely by charset name
    ////////////////////////////////

    public static int getCharsetID(String p_charsetName)
    {
      // This block runs once per process and is the only place the boot files are read.
      // getCharset(int) reaches it by calling this method.
      if (m_charsetToID == null)
      {
        // Assigned first and filled afterwards, so an exception from Add or from readObj leaves a
        // table without boot-file entries that later calls still use.
        m_charsetToID = new Hashtable();

        // Add throws an ArgumentException on a duplicate key, so every name in this block must
        // appear once. IDs do not have to be unique, and gaps such as 24, 26 and 29 are allowed.
        m_charsetToID.Add("US7ASCII", "1");
        m_charsetToID.Add("WE8DEC", "2");
        m_charsetToID.Add("WE8HP", "3");
        m_charsetToID.Add("US8PC437", "4");
        m_charsetToID.Add("WE8EBCDIC37", "5");
        m_charsetToID.Add("WE8EBCDIC500", "6");
        m_charsetToID.Add("WE8EBCDIC1140", "7");
        m_charsetToID.Add("WE8EBCDIC285", "8");
        m_charsetToID.Add("WE8EBCDIC1146", "9");
        m_charsetToID.Add("WE8PC850", "10");
        m_charsetToID.Add("D7DEC", "11");
        m_charsetToID.Add("F7DEC", "12");
        m_charsetToID.Add("S7DEC", "13");
        m_charsetToID.Add("E7DEC", "14");
        m_charsetToID.Add("SF7ASCII", "15");
        m_charsetToID.Add("NDK7DEC", "16");
        m_charsetToID.Add("I7DEC", "17");
        m_charsetToID.Add("NL7DEC", "18");
        m_charsetToID.Add("CH7DEC", "19");
        m_charsetToID.Add("YUG7ASCII", "20");
        m_charsetToID.Add("SF7DEC", "21");
        m_charsetToID.Add("TR7DEC", "22");
        m_charsetToID.Add("IW7IS960", "23");
        m_charsetToID.Add("IN8ISCII", "25");
        m_charsetToID.Add("WE8EBCDIC1148", "27");
        m_charsetToID.Add("WE8PC858", "28");
        m_charsetToID.Add("WE8ISO8859P1", "31");
        m_charsetToID.Add("EE8ISO8859P2", "32");
        m_charsetToID.Add("SE8ISO8859P3", "33");
        m_charsetToID.Add("NEE8ISO8859P4", "34");
        m_charsetToID.Add("CL8ISO8859P5", "35");
        m_charsetToID.Add("AR8ISO8859P6", "36");
        m_charsetToID.Add("EL8ISO8859P7", "37");
        m_charsetToID.Add("IW8ISO8859P8", "38");
        m_charsetToID.Add("WE8ISO8859P9", "39");
        m_charsetToID.Add("NE8ISO8859P10", "40");
        m_charsetToID.Add("TH8TISASCII", "41");
        m_charsetToID.Add("TH8TISEBCDIC", "42");
        m_charsetToID.Add("BN8BSCII", "43");
        m_charsetToID.Add("VN8VN3", "44");
        m_charsetToID.Add("VN8MSWIN1258", "45");
        m_charsetToID.Add("WE8ISO8859P15", "46");
        m_charsetToID.Add("BLT8ISO8859P13", "47");
        m_charsetToID.Add("CEL8ISO8859P14", "48");
        m_charsetToID.Add("CL8ISOIR111", "49");
        m_charsetToID.Add("WE8NEXTSTEP", "50");
        m_charsetToID.Add("CL8KOI8U", "51");
        m_charsetToID.Add("AR8ASMO708PLUS", "61");
        m_charsetToID.Add("AR8EBCDICX", "70");
        m_charsetToID.Add("AR8XBASIC", "72");
        m_charsetToID.Add("EL8DEC", "81");
        m_charsetToID.Add("TR8DEC", "82");
        m_charsetToID.Add("WE8EBCDIC37C", "90");
        m_charsetToID.Add("WE8EBCDIC500C", "91");
        m_charsetToID.Add("IW8EBCDIC424", "92");
        m_charsetToID.Add("TR8EBCDIC1026", "93");
        m_charsetToID.Add("WE8EBCDIC871", "94");
        m_charsetToID.Add("WE8EBCDIC284", "95");
        m_charsetToID.Add("WE8EBCDIC1047", "96");
        m_charsetToID.Add("WE8EBCDIC1140C", "97");
        m_charsetToID.Add("WE8EBCDIC1145", "98");
        m_charsetToID.Add("WE8EBCDIC1148C", "99");
        m_charsetToID.Add("WE8EBCDIC1047E", "100");
        m_charsetToID.Add("WE8EBCDIC924", "101");
        m_charsetToID.Add("EEC8EUROASCI", "110");
        m_charsetToID.Add("EEC8EUROPA3", "113");
        m_charsetToID.Add("LA8PASSPORT", "114");
        m_charsetToID.Add("BG8PC437S", "140");
        m_charsetToID.Add("EE8PC852", "150");
        m_charsetToID.Add("RU8PC866", "152");
        m_charsetToID.Add("RU8BESTA", "153");
        m_charsetToID.Add("IW8PC1507", "154");
        m_charsetToID.Add("RU8PC855", "155");
        m_charsetToID.Add("TR8PC857", "156");
        m_charsetToID.Add("CL8MACCYRILLIC", "158");
        m_charsetToID.Add("CL8MACCYRILLICS", "159");
        m_charsetToID.Add("WE8PC860", "160");
        m_charsetToID.Add("IS8PC861", "161");
        m_charsetToID.Add("EE8MACCES", "162");
        m_charsetToID.Add("EE8MACCROATIANS", "163");
        m_charsetToID.Add("TR8MACTURKISHS", "164");
        m_charsetToID.Add("IS8MACICELANDICS", "165");
        m_charsetToID.Add("EL8MACGREEKS", "166");
        m_charsetToID.Add("IW8MACHEBREWS", "167");
        m_charsetToID.Add("EE8MSWIN1250", "170");
        m_charsetToID.Add("CL8MSWIN1251", "171");
        m_charsetToID.Add("ET8MSWIN923", "172");
        m_charsetToID.Add("BG8MSWIN", "173");
        m_charsetToID.Add("EL8MSWIN1253", "174");
        m_charsetToID.Add("IW8MSWIN1255", "175");
        m_charsetToID.Add("LT8MSWIN921", "176");
        m_charsetToID.Add("TR8MSWIN1254", "177");
        // Example: WE8MSWIN1252 is 178, and getCharset(178) returns "WE8MSWIN1252" back.
        m_charsetToID.Add("WE8MSWIN1252", "178");
        m_charsetToID.Add("BLT8MSWIN1257", "179");
        m_charsetToID.Add("D8EBCDIC273", "180");
        m_charsetToID.Add("I8EBCDIC280", "181");
        m_charsetToID.Add("DK8EBCDIC277", "182");
        m_charsetToID.Add("S8EBCDIC278", "183");
        m_charsetToID.Add("EE8EBCDIC870", "184");
        m_charsetToID.Add("CL8EBCDIC1025", "185");
        m_charsetToID.Add("F8EBCDIC297", "186");
        m_charsetToID.Add("IW8EBCDIC1086", "187");
        m_charsetToID.Add("CL8EBCDIC1025X", "188");
        m_charsetToID.Add("D8EBCDIC1141", "189");
        m_charsetToID.Add("N8PC865", "190");
        m_charsetToID.Add("BLT8CP921", "191");
        m_charsetToID.Add("LV8PC1117", "192");
        m_charsetToID.Add("LV8PC8LR", "193");
        m_charsetToID.Add("BLT8EBCDIC1112", "194");
        m_charsetToID.Add("LV8RST104090", "195");
        m_charsetToID.Add("CL8KOI8R", "196");
        m_charsetToID.Add("BLT8PC775", "197");
        m_charsetToID.Add("DK8EBCDIC1142", "198");
        m_charsetToID.Add("S8EBCDIC1143", "199");
        m_charsetToID.Add("I8EBCDIC1144", "200");
        m_charsetToID.Add("F7SIEMENS9780X", "201");
        m_charsetToID.Add("E7SIEMENS9780X", "202");
        m_charsetToID.Add("S7SIEMENS9780X", "203");
        m_charsetToID.Add("DK7SIEMENS9780X", "204");
        m_charsetToID.Add("N7SIEMENS9780X", "205");
        m_charsetToID.Add("I7SIEMENS9780X", "206");
        m_charsetToID.Add("D7SIEMENS9780X", "207");
        m_charsetToID.Add("F8EBCDIC1147", "208");
        m_charsetToID.Add("WE8GCOS7", "210");
        m_charsetToID.Add("EL8GCOS7", "211");
        m_charsetToID.Add("US8BS2000", "221");
        m_charsetToID.Add("D8BS2000", "222");
        m_charsetToID.Add("F8BS2000", "223");
        m_charsetToID.Add("E8BS2000", "224");
        m_charsetToID.Add("DK8BS2000", "225");
        m_charsetToID.Add("S8BS2000", "226");
        m_charsetToID.Add("WE8BS2000E", "230");
        m_charsetToID.Add("WE8BS2000", "231");
        m_charsetToID.Add("EE8BS2000", "232");
        m_charsetToID.Add("CE8BS2000", "233");
        m_charsetToID.Add("CL8BS2000", "235");
        m_charsetToID.Add("WE8BS2000L5", "239");
        m_charsetToID.Add("WE8DG", "241");
        m_charsetToID.Add("WE8NCR4970", "251");
        m_charsetToID.Add("WE8ROMAN8", "261");
        m_charsetToID.Add("EE8MACCE", "262");
        m_charsetToID.Add("EE8MACCROATIAN", "263");
        m_charsetToID.Add("TR8MACTURKISH", "264");
        m_charsetToID.Add("IS8MACICELANDIC", "265");
        m_charsetToID.Add("EL8MACGREEK", "266");
        m_charsetToID.Add("IW8MACHEBREW", "267");
        m_charsetToID.Add("US8ICL", "277");
        m_charsetToID.Add("WE8ICL", "278");
        m_charsetToID.Add("WE8ISOICLUK", "279");
        m_charsetToID.Add("EE8EBCDIC870C", "301");
        m_charsetToID.Add("EL8EBCDIC875S", "311");
        m_charsetToID.Add("TR8EBCDIC1026S", "312");
        m_charsetToID.Add("BLT8EBCDIC1112S", "314");
        m_charsetToID.Add("IW8EBCDIC424S", "315");
        m_charsetToID.Add("EE8EBCDIC870S", "316");
        m_charsetToID.Add("CL8EBCDIC1025S", "317");
        m_charsetToID.Add("TH8TISEBCDICS", "319");
        m_charsetToID.Add("AR8EBCDIC420S", "320");
        m_charsetToID.Add("CL8EBCDIC1025C", "322");
        m_charsetToID.Add("CL8EBCDIC1025R", "323");
        m_charsetToID.Add("EL8EBCDIC875R", "324");
        m_charsetToID.Add("WE8MACROMAN8", "351");
        m_charsetToID.Add("WE8MACROMAN8S", "352");
        m_charsetToID.Add("TH8MACTHAI", "353");
        m_charsetToID.Add("TH8MACTHAIS", "354");
        m_charsetToID.Add("HU8CWI2", "368");
        m_charsetToID.Add("EL8PC437S", "380");
        m_charsetToID.Add("EL8EBCDIC875", "381");
        m_charsetToID.Add("EL8PC737", "382");
        m_charsetToID.Add("LT8PC772", "383");
        m_charsetToID.Add("LT8PC774", "384");
        m_charsetToID.Add("EL8PC869", "385");
        m_charsetToID.Add("EL8PC851", "386");
        m_charsetToID.Add("CDN8PC863", "390");
        m_charsetToID.Add("HU8ABMOD", "401");
        m_charsetToID.Add("AR8ASMO8X", "500");
        m_charsetToID.Add("AR8NAFITHA711T", "504");
        m_charsetToID.Add("AR8SAKHR707T", "505");
        m_charsetToID.Add("AR8MUSSAD768T", "506");
        m_charsetToID.Add("AR8ADOS710T", "507");
        m_charsetToID.Add("AR8ADOS720T", "508");
        m_charsetToID.Add("AR8APTEC715T", "509");
        m_charsetToID.Add("AR8NAFITHA721T", "511");
        m_charsetToID.Add("AR8HPARABIC8T", "514");
        m_charsetToID.Add("AR8NAFITHA711", "554");
        m_charsetToID.Add("AR8SAKHR707", "555");
        m_charsetToID.Add("AR8MUSSAD768", "556");
        m_charsetToID.Add("AR8ADOS710", "557");
        m_charsetToID.Add("AR8ADOS720", "558");
        m_charsetToID.Add("AR8APTEC715", "559");
        m_charsetToID.Add("AR8MSAWIN", "560");
        m_charsetToID.Add("AR8MSWIN1256", "560");
        m_charsetToID.Add("AR8NAFITHA721", "561");
        m_charsetToID.Add("AR8SAKHR706", "563");
        m_charsetToID.Add("AR8ARABICMAC", "565");
        m_charsetToID.Add("AR8ARABICMACS", "566");
        m_charsetToID.Add("AR8ARABICMACT", "567");
        m_charsetToID.Add("LA8ISO6937", "590");
        m_charsetToID.Add("WE8DECTST", "798");
        m_charsetToID.Add("JA16VMS", "829");
        // Example: getCharsetID("ja16euc") returns 830, and getCharset(830) returns "JA16EUC".
        m_charsetToID.Add("JA16EUC", "830");
        m_charsetToID.Add("JA16EUCYEN", "831");
        m_charsetToID.Add("JA16SJIS", "832");
        m_charsetToID.Add("JA16DBCS", "833");
        m_charsetToID.Add("JA16SJISYEN", "834");
        m_charsetToID.Add("JA16EBCDIC930", "835");
        m_charsetToID.Add("JA16MACSJIS", "836");
        m_charsetToID.Add("JA16EUCTILDE", "837");
        m_charsetToID.Add("JA16SJISTILDE", "838");
        m_charsetToID.Add("KO16KSC5601", "840");
        m_charsetToID.Add("KO16DBCS", "842");
        m_charsetToID.Add("KO16KSCCS", "845");
        m_charsetToID.Add("KO16MSWIN949", "846");
        m_charsetToID.Add("ZHS16CGB231280", "850");
        m_charsetToID.Add("ZHS16MACCGB231280", "851");
        m_charsetToID.Add("ZHS16GBK", "852");
        m_charsetToID.Add("ZHS16DBCS", "853");
        m_charsetToID.Add("ZHS32GB18030", "854");
        m_charsetToID.Add("ZHT32EUC", "860");
        m_charsetToID.Add("ZHT32SOPS", "861");
        m_charsetToID.Add("ZHT16DBT", "862");
        m_charsetToID.Add("ZHT32TRIS", "863");
        m_charsetToID.Add("ZHT16DBCS", "864");
        m_charsetToID.Add("ZHT16BIG5", "865");
        m_charsetToID.Add("ZHT16CCDC", "866");
        m_charsetToID.Add("ZHT16MSWIN950", "867");
        m_charsetToID.Add("ZHT16HKSCS", "868");
        m_charsetToID.Add("AL24UTFFSS", "870");
        // getCharsetID("utf8") returns 871. The same name appears in row 1 of every
        // getCommonCharsets result.
        m_charsetToID.Add("UTF8", "871");
        m_charsetToID.Add("UTFE", "872");
        // Example: getCharsetID("al32utf8") upper-cases the argument to AL32UTF8, finds "873" and
        // returns 873. getCharset(873) gives AL32UTF8 back, because no other built-in name uses
        // 873.
        m_charsetToID.Add("AL32UTF8", "873");
        m_charsetToID.Add("WE16DECTST2", "994");
        m_charsetToID.Add("WE16DECTST", "995");
        m_charsetToID.Add("KO16TSTSET", "996");
        m_charsetToID.Add("JA16TSTSET2", "997");
        m_charsetToID.Add("JA16TSTSET", "998");
        m_charsetToID.Add("US16TSTFIXED", "1001");
        m_charsetToID.Add("JA16EUCFIXED", "1830");
        m_charsetToID.Add("JA16SJISFIXED", "1832");
        m_charsetToID.Add("JA16DBCSFIXED", "1833");
        m_charsetToID.Add("KO16KSC5601FIXED", "1840");
        m_charsetToID.Add("KO16DBCSFIXED", "1842");
        m_charsetToID.Add("ZHS16CGB231280FIXED", "1850");
        m_charsetToID.Add("ZHS16GBKFIXED", "1852");
        m_charsetToID.Add("ZHS16DBCSFIXED", "1853");
        m_charsetToID.Add("ZHT32EUCFIXED", "1860");
        m_charsetToID.Add("ZHT32TRISFIXED", "1863");
        m_charsetToID.Add("ZHT16DBCSFIXED", "1864");
        m_charsetToID.Add("ZHT16BIG5FIXED", "1865");
        m_charsetToID.Add("AL16UTF16", "2000");
        m_charsetToID.Add("AL16UTF16LE", "2002");
        // Names may contain hyphens. ToUpperInvariant changes only letters, so "hz-gb-2312" still
        // matches this key and gives 9996.
        m_charsetToID.Add("HZ-GB-2312", "9996");
        m_charsetToID.Add("ISO2022-KR", "9997");
        m_charsetToID.Add("ISO2022-CN", "9998");
        m_charsetToID.Add("ISO2022-JP", "9999");

        // A new ConverterArchive is created for each of the two reads, and no instance is kept in
        // a field.
        ConverterArchive cnvArc = new ConverterArchive();

        // Entries read from the boot file are written with the indexer, not Add. They can
        // therefore replace a built-in name's ID, or add new names, without a duplicate-key
        // exception. Values must be strings holding decimal numbers, because the lookup below casts
        // to String and then parses the result.
        Hashtable result = (Hashtable) cnvArc.readObj(BOOTFILE);

        // A null result means nothing was loaded from that file. The built-in table is then used
        // as it is, and the method still works.
        if ( result != null )
        {
          IEnumerator keys = result.Keys.GetEnumerator();
          
          // Each loaded pair overwrites or adds one key and nothing is removed. A boot file can
          // remap a built-in name but never delete it.
          while (keys.MoveNext())
          {
            Object tmpKey = keys.Current;
            // Hashtable allows null values, so a loaded name whose value is null is stored as
            // null. getCharsetID then returns -1 for it, just as for an unknown name.
            m_charsetToID[tmpKey] = result[tmpKey];
          }
        }

        // The custom file is merged after the standard boot file, so a name present in both takes
        // the custom ID. Swapping the two blocks would reverse that precedence.
        cnvArc = new ConverterArchive();
            
        result = (Hashtable) cnvArc.readObj(CUSTOMBOOTFILE);

        // A null result from the custom file is skipped in the same way, leaving whatever the
        // standard file merged.
        if ( result != null)
        {
          IEnumerator keys = result.Keys.GetEnumerator();
      
          while (keys.MoveNext())
          {
            Object tmpKey = keys.Current;
            m_charsetToID[tmpKey] = result[tmpKey];
          }
        }
      }
      
      // Keys are matched in upper case. Names added from the boot files therefore need upper-case
      // keys to be reachable. A null name throws a NullReferenceException at ToUpperInvariant.
      String tmpCharsetID = (String)m_charsetToID[p_charsetName.ToUpperInvariant()];
      
      // -1 is the "unknown name" result, because no real ID in this table is negative.
      if (tmpCharsetID == null)
      {
        // Callers must test for -1 before using the result as an ID. Passing -1 to getCharset(int)
        // returns null, because "-1" is not a key.
        return -1;
      }
      
      // IDs are stored as text so the same table can take values from the serialized files. A
      // loaded value that is not numeric text makes Convert.ToInt32 throw a FormatException.
      return Convert.ToInt32(tmpCharsetID);
    }

    /// <summary>
    /// Returns the shared array of built-in charset names, building it on the first call. The ID
    /// lookups do not use this array, so its order and membership can change without affecting
    /// getCharsetID.
    /// </summary>
    public static String[] getAllCharset()
    {
      if (m_allCharset == null)
      {
        // This list holds every known built-in charset name, including test sets. Names loaded at
        // run time from the boot files are not added to it.
        m_allCharset = new String[] { "US7ASCII", "WE8DEC",  "WE8HP", "US8PC437", "WE8EBCDIC37", "WE8EBCDIC500",
                                      "WE8EBCDIC1140", "WE8EBCDIC285", "WE8EBCDIC1146", "WE8PC850", "D7DEC", "F7DEC",
                                      "S7DEC", "E7DEC", "SF7ASCII", "NDK7DEC", "I7DEC", "NL7DEC", "CH7DEC", "YUG7ASCII",
                                      "SF7DEC", "TR7DEC", "IW7IS960", "IN8ISCII", "WE8EBCDIC1148", "WE8PC858",
                                      "WE8ISO8859P1", "EE8ISO8859P2", "SE8ISO8859P3", "NEE8ISO8859P4", "CL8ISO8859P5", "AR8ISO8859P6",
                                      "EL8ISO8859P7", "IW8ISO8859P8", "WE8ISO8859P9", "NE8ISO8859P10", "TH8TISASCII",
                                      "TH8TISEBCDIC", "BN8BSCII", "VN8VN3", "VN8MSWIN1258", "WE8ISO8859P15", "WE8NEXTSTEP",
                                      "AR8ASMO708PLUS", "AR8EBCDICX", "AR8XBASIC", "EL8DEC", "TR8DEC", "WE8EBCDIC37C",
                                      "WE8EBCDIC500C", "IW8EBCDIC424", "TR8EBCDIC1026", "WE8EBCDIC871", "WE8EBCDIC284",
                                      "WE8EBCDIC1047", "WE8EBCDIC1140C", "WE8EBCDIC1145", "WE8EBCDIC1148C", "EEC8EUROASCI",
                                      "EEC8EUROPA3", "LA8PASSPORT", "BG8PC437S", "EE8PC852", "RU8PC866", "RU8BESTA", "IW8PC1507",
                                      "RU8PC855", "TR8PC857", "CL8MACCYRILLIC", "CL8MACCYRILLICS", "WE8PC860", "IS8PC861",
                                      "EE8MACCES", "EE8MACCROATIANS", "TR8MACTURKISHS", "IS8MACICELANDICS", "EL8MACGREEKS",
                                      "IW8MACHEBREWS", "EE8MSWIN1250", "CL8MSWIN1251", "ET8MSWIN923", "BG8MSWIN", "EL8MSWIN1253",
                                      "IW8MSWIN1255", "LT8MSWIN921", "TR8MSWIN1254", "WE8MSWIN1252", "BLT8MSWIN1257",
                                      "D8EBCDIC273", "I8EBCDIC280", "DK8EBCDIC277", "S8EBCDIC278", "EE8EBCDIC870", "CL8EBCDIC1025",
                                      "F8EBCDIC297", "IW8EBCDIC1086", "CL8EBCDIC1025X", "D8EBCDIC1141", "N8PC865", "BLT8CP921",
                                      "LV8PC1117", "LV8PC8LR", "BLT8EBCDIC1112", "LV8RST104090", "CL8KOI8R", "BLT8PC775", "DK8EBCDIC1142",
                                      "S8EBCDIC1143", "I8EBCDIC1144", "F7SIEMENS9780X", "E7SIEMENS9780X", "S7SIEMENS9780X",
                                      "DK7SIEMENS9780X", "N7SIEMENS9780X", "I7SIEMENS9780X", "D7SIEMENS9780X", "F8EBCDIC1147",
                                      "WE8GCOS7", "EL8GCOS7", "US8BS2000", "D8BS2000", "F8BS2000", "E8BS2000", "DK8BS2000", "S8BS2000",
                                      "WE8BS2000", "CL8BS2000", "WE8BS2000L5", "WE8DG", "WE8NCR4970", "WE8ROMAN8", "EE8MACCE",
                                      "EE8MACCROATIAN", "TR8MACTURKISH", "IS8MACICELANDIC", "EL8MACGREEK","IW8MACHEBREW",
                                      "US8ICL", "WE8ICL", "WE8ISOICLUK", "EE8EBCDIC870C", "EL8EBCDIC875S", "TR8EBCDIC1026S",
                                      "BLT8EBCDIC1112S", "IW8EBCDIC424S", "EE8EBCDIC870S", "CL8EBCDIC1025S", "TH8TISEBCDICS",
                                      "AR8EBCDIC420S", "CL8EBCDIC1025C", "WE8MACROMAN8", "WE8MACROMAN8S", "TH8MACTHAI",
                                      "TH8MACTHAIS", "HU8CWI2", "EL8PC437S", "EL8EBCDIC875", "EL8PC737", "LT8PC772", "LT8PC774", "EL8PC869",
                                      "EL8PC851", "CDN8PC863", "HU8ABMOD", "AR8ASMO8X", "AR8NAFITHA711T", "AR8SAKHR707T",
                                      "AR8MUSSAD768T", "AR8ADOS710T", "AR8ADOS720T", "AR8APTEC715T", "AR8NAFITHA721T",
                                      "AR8HPARABIC8T", "AR8NAFITHA711", "AR8SAKHR707", "AR8MUSSAD768", "AR8ADOS710", "AR8ADOS720",
                                      "AR8APTEC715", "AR8MSWIN1256", "AR8MSAWIN", "AR8NAFITHA721", "AR8SAKHR706", "AR8ARABICMAC",
                                      "AR8ARABICMACS", "AR8ARABICMACT", "LA8ISO6937", "WE8DECTST", "JA16VMS", "JA16EUC", "JA16EUCYEN",
                                      "JA16SJIS", "JA16DBCS", "JA16SJISYEN", "JA16EBCDIC930", "JA16MACSJIS", "JA16EUCTILDE", "JA16SJISTILDE",
                                      "KO16KSC5601", "KO16DBCS", "KO16KSCCS", "KO16MSWIN949", "ZHS16CGB231280", "ZHS16MACCGB231280", "ZHS16GBK",
                                      "ZHS16DBCS", "ZHT32EUC", "ZHT32SOPS", "ZHT16DBT", "ZHT32TRIS", "ZHT16DBCS", "ZHT16BIG5", "ZHT16CCDC", "ZHT16MSWIN950",
                                      "ZHT16HKSCS", "AL24UTFFSS", "UTF8", "AL32UTF8", "UTFE", "WE16DECTST2", "WE16DECTST", "KO16TSTSET", "JA16TSTSET2",
                                      "JA16TSTSET", "US16TSTFIXED", "JA16EUCFIXED", "JA16SJISFIXED", "JA16DBCSFIXED", "KO16KSC5601FIXED", "KO16DBCSFIXED",
                                      "ZHS16CGB231280FIXED", "ZHS16GBKFIXED", "ZHS16DBCSFIXED", "ZHT32EUCFIXED", "ZHT32TRISFIXED", "ZHT16DBCSFIXED",
                                      "ZHT16BIG5FIXED", "AL16UTF16", "ZHS32GB18030", "HZ-GB-2312", "ISO2022-KR", "ISO2022-CN", "ISO2022-JP", "BLT8ISO8859P13",
                                      "CEL8ISO8859P14", "CL8ISOIR111", "CL8KOI8U", "WE8BS2000E", "EE8BS2000", "CE8BS2000", "CL8EBCDIC1025R", "EL8EBCDIC875R",
                                      "WE8EBCDIC1047E", "WE8EBCDIC924", "ZHT32EUCTST" };
      }

      return m_allCharset;
    }

    /// <summary>
    /// Returns the shared ASCII-group array, building it on the first call.
    /// </summary>
    public static String[] getAsciiCharset()
    {
      if (m_asciiCharset == null)
      {
        // This is the ASCII-based group, and it is kept in alphabetical order. It is a separate
        // list from getEbcdicCharset, so a name may appear in both.
        m_asciiCharset = new String[] { "AL16UTF16", "AL24UTFFSS", "AL32UTF8", "AR8ADOS710", "AR8ADOS710T", "AR8ADOS720",
                                        "AR8ADOS720T", "AR8APTEC715", "AR8APTEC715T", "AR8ARABICMAC", "AR8ARABICMACS",
                                        "AR8ARABICMACT", "AR8ASMO708PLUS", "AR8ASMO8X", "AR8EBCDIC420S", "AR8EBCDICX",
                                        "AR8HPARABIC8T", "AR8ISO8859P6", "AR8MSAWIN", "AR8MSWIN1256", "AR8MUSSAD768",
                                        "AR8MUSSAD768T", "AR8NAFITHA711", "AR8NAFITHA711T", "AR8NAFITHA721", "AR8NAFITHA721T",
                                        "AR8SAKHR706", "AR8SAKHR707", "AR8SAKHR707T", "AR8XBASIC", "BG8MSWIN", "BG8PC437S",
                                        "BLT8CP921", "BLT8EBCDIC1112", "BLT8EBCDIC1112S", "BLT8ISO8859P13", "BLT8MSWIN1257",
                                        "BLT8PC775", "BN8BSCII", "CDN8PC863", "CE8BS2000", "CEL8ISO8859P14", "CH7DEC",
                                        "CL8BS2000", "CL8EBCDIC1025", "CL8EBCDIC1025C", "CL8EBCDIC1025R", "CL8EBCDIC1025S",
                                        "CL8EBCDIC1025X", "CL8ISO8859P5", "CL8ISOIR111", "CL8KOI8R", "CL8KOI8U", "CL8MACCYRILLIC",
                                        "CL8MACCYRILLICS", "CL8MSWIN1251", "D7DEC", "D7SIEMENS9780X", "D8BS2000", "D8EBCDIC1141",
                                        "D8EBCDIC273", "DK7SIEMENS9780X", "DK8BS2000", "DK8EBCDIC1142", "DK8EBCDIC277", "E7DEC",
                                        "E7SIEMENS9780X", "E8BS2000", "EE8BS2000", "EE8EBCDIC870", "EE8EBCDIC870C", "EE8EBCDIC870S",
                                        "EE8ISO8859P2", "EE8MACCE", "EE8MACCES", "EE8MACCROATIAN", "EE8MACCROATIANS", "EE8MSWIN1250",
                                        "EE8PC852", "EEC8EUROASCI", "EEC8EUROPA3", "EL8DEC", "EL8EBCDIC875", "EL8EBCDIC875R",
                                        "EL8EBCDIC875S", "EL8GCOS7", "EL8ISO8859P7", "EL8MACGREEK", "EL8MACGREEKS", "EL8MSWIN1253",
                                        "EL8PC437S", "EL8PC737", "EL8PC851", "EL8PC869", "ET8MSWIN923", "F7DEC", "F7SIEMENS9780X",
                                        "F8BS2000", "F8EBCDIC1147", "F8EBCDIC297", "HU8ABMOD", "HU8CWI2", "HZ-GB-2312", "I7DEC",
                                        "I7SIEMENS9780X", "I8EBCDIC1144", "I8EBCDIC280", "IN8ISCII", "IS8MACICELANDIC",
                                        "IS8MACICELANDICS", "IS8PC861", "ISO2022-CN", "ISO2022-JP", "ISO2022-KR", "IW7IS960",
                                        "IW8EBCDIC1086", "IW8EBCDIC424", "IW8EBCDIC424S", "IW8ISO8859P8", "IW8MACHEBREW",
                                        "IW8MACHEBREWS", "IW8MSWIN1255", "IW8PC1507", "JA16DBCS", "JA16DBCSFIXED", "JA16EBCDIC930",
                                        "JA16EUC", "JA16EUCFIXED", "JA16EUCTILDE", "JA16EUCYEN", "JA16MACSJIS", "JA16SJIS",
                                        "JA16SJISFIXED", "JA16SJISTILDE", "JA16SJISYEN", "JA16TSTSET", "JA16TSTSET2", "JA16VMS",
                                        "KO16DBCS", "KO16DBCSFIXED", "KO16KSC5601", "KO16KSC5601FIXED", "KO16KSCCS", "KO16MSWIN949",
                                        "KO16TSTSET", "LA8ISO6937", "LA8PASSPORT", "LT8MSWIN921", "LT8PC772", "LT8PC774",
                                        "LV8PC1117", "LV8PC8LR", "LV8RST104090", "N7SIEMENS9780X", "N8PC865", "NDK7DEC",
                                        "NE8ISO8859P10", "NEE8ISO8859P4", "NL7DEC", "RU8BESTA", "RU8PC855", "RU8PC866", "S7DEC",
                                        "S7SIEMENS9780X", "S8BS2000", "S8EBCDIC1143", "S8EBCDIC278", "SE8ISO8859P3", "SF7ASCII",
                                        "SF7DEC", "TH8MACTHAI", "TH8MACTHAIS", "TH8TISASCII", "TH8TISEBCDIC", "TH8TISEBCDICS",
                                        "TR7DEC", "TR8DEC", "TR8EBCDIC1026", "TR8EBCDIC1026S", "TR8MACTURKISH", "TR8MACTURKISHS",
                                        "TR8MSWIN1254", "TR8PC857", "US16TSTFIXED", "US7ASCII", "US8BS2000", "US8ICL", "US8PC437",
                                        "UTF8", "UTFE", "VN8MSWIN1258", "VN8VN3", "WE16DECTST", "WE16DECTST2", "WE8BS2000",
                                        "WE8BS2000E", "WE8BS2000L5", "WE8DEC", "WE8DECTST", "WE8DG", "WE8EBCDIC1047",
                                        "WE8EBCDIC1047E", "WE8EBCDIC1140", "WE8EBCDIC1140C", "WE8EBCDIC1145", "WE8EBCDIC1146",
                                        "WE8EBCDIC1148", "WE8EBCDIC1148C", "WE8EBCDIC284", "WE8EBCDIC285", "WE8EBCDIC37",
                                        "WE8EBCDIC37C", "WE8EBCDIC500", "WE8EBCDIC500C", "WE8EBCDIC871", "WE8EBCDIC924",
                                        "WE8GCOS7", "WE8HP", "WE8ICL", "WE8ISO8859P1", "WE8ISO8859P15", "WE8ISO8859P9",
                                        "WE8ISOICLUK", "WE8MACROMAN8", "WE8MACROMAN8S", "WE8MSWIN1252", "WE8NCR4970",
                                        "WE8NEXTSTEP", "WE8PC850", "WE8PC858", "WE8PC860", "WE8ROMAN8", "YUG7ASCII",
                                        "ZHS16CGB231280", "ZHS16CGB231280FIXED", "ZHS16DBCS", "ZHS16DBCSFIXED", "ZHS16GBK",
                                        "ZHS16GBKFIXED", "ZHS16MACCGB231280", "ZHS32GB18030", "ZHT16BIG5", "ZHT16BIG5FIXED",
                                        "ZHT16CCDC", "ZHT16DBCS", "ZHT16DBCSFIXED", "ZHT16DBT", "ZHT16HKSCS", "ZHT16MSWIN950",
                                        "ZHT32EUC", "ZHT32EUCFIXED", "ZHT32SOPS", "ZHT32TRIS", "ZHT32TRISFIXED", "ZHT32EUCTST" };
      }

      return m_asciiCharset;
    }

    /// <summary>
    /// Returns the shared EBCDIC-group array, building it on the first call. It is a plain list
    /// rather than a table, so a membership test must scan it.
    /// </summary>
    public static String[] getEbcdicCharset()
    {
      if (m_ebcdicCharset == null)
      {
        // Some names appear more than once in this list. A caller that counts entries or shows
        // them directly will see the repeats.
        m_ebcdicCharset = new String[] { "WE8EBCDIC37", "WE8EBCDIC500", "WE8EBCDIC285", "WE8EBCDIC1146", "WE8EBCDIC1148", "TH8TISEBCDIC", "AR8EBCDICX",
                                         "AR8XBASIC", "WE8EBCDIC37C", "WE8EBCDIC500C", "IW8EBCDIC424", "TR8EBCDIC1026", "WE8EBCDIC871", "WE8EBCDIC284",
                                         "WE8EBCDIC1047", "WE8EBCDIC1145", "WE8EBCDIC1148C", "D8EBCDIC273", "I8EBCDIC280", "DK8EBCDIC277", "S8EBCDIC278",
                                         "EE8EBCDIC870", "CL8EBCDIC1025", "F8EBCDIC297", "IW8EBCDIC1086", "CL8EBCDIC1025X", "D8EBCDIC1141", "BLT8EBCDIC1112",
                                         "DK8EBCDIC1142", "S8EBCDIC1143", "I8EBCDIC1144", "F8EBCDIC1147", "WE8GCOS7", "EL8GCOS7", "US8BS2000", "D8BS2000",
                                         "F8BS2000", "E8BS2000", "DK8BS2000", "S8BS2000", "WE8BS2000", "CL8BS2000", "WE8BS2000L5", "US8ICL", "WE8ICL",
                                         "EE8EBCDIC870C", "EL8EBCDIC875S", "TR8EBCDIC1026S", "BLT8EBCDIC1112S", "IW8EBCDIC424S", "EE8EBCDIC870S",
                                         "CL8EBCDIC1025S", "TH8TISEBCDICS", "AR8EBCDIC420S", "CL8EBCDIC1025C", "EL8EBCDIC875", "JA16DBCS",
                                         "JA16EBCDIC930", "KO16DBCS", "ZHS16DBCS", "ZHT16DBCS", "UTFE", "WE8BS2000E", "EE8BS2000", "CE8BS2000", "CL8EBCDIC1025R",
                                         "EL8EBCDIC875R", "WE8EBCDIC1047E", "WE8EBCDIC924", "CE8BS2000", "CL8EBCDIC1025R", "EE8BS2000",
                                         "EL8EBCDIC875R", "WE8BS2000E", "WE8EBCDIC1047E", "WE8EBCDIC924" };
      }

      return m_ebcdicCharset;
    }

    /// <summary>
    /// Returns the shared array of fixed-width names. Every entry is a built-in key of
    /// m_charsetToID; for example, AL16UTF16 has ID 2000.
    /// </summary>
    public static String[] getFixedCharset()
    {
      if (m_fixedCharset == null)
      {
        // These are the fixed-width sets. AL16UTF16 is the only Unicode entry.
        m_fixedCharset = new String[] { "US16TSTFIXED", "JA16EUCFIXED", "JA16SJISFIXED", "JA16DBCSFIXED", "KO16KSC5601FIXED", "KO16DBCSFIXED",
                                        "ZHS16CGB231280FIXED", "ZHS16GBKFIXED", "ZHS16DBCSFIXED", "ZHT32EUCFIXED", 
                                        "ZHT32TRISFIXED", "ZHT16DBCSFIXED", "ZHT16BIG5FIXED", "AL16UTF16" };
      }

      return m_fixedCharset;
    }

    /// <summary>
    /// Returns the shared two-name array, building it on the first call.
    /// </summary>
    public static String[] getNationalCharset()
    {
      if (m_nationalCharset == null)
      {
        // These are the only two national character sets offered. They match row 1 of every
        // getCommonCharsets result.
        m_nationalCharset = new String[] { "UTF8", "AL16UTF16" };
      }

      // These are the same names as row 1 of getCommonCharsets but in the opposite order: UTF8
      // comes first here and AL16UTF16 first there, so index 0 differs between the two.
      return m_nationalCharset;
    }

    /// <summary>
    /// Returns the shared storage list, building it on the first call.
    /// </summary>
    public static String[] getStorageCharset()
    {
      // Besides the groups named below, the list also leaves out names that getAllCharset
      // includes, such as BLT8ISO8859P13, CL8KOI8U and ZHT32EUCTST. It is a separate literal and
      // is not derived from getAllCharset.
      if (m_storageCharset == null)
      {
        // This list follows getAllCharset closely but leaves out the fixed-width sets, AL16UTF16,
        // and the ISO2022 and HZ names.
        m_storageCharset = new String[] 
          { "US7ASCII", "WE8DEC",  "WE8HP", "US8PC437", "WE8EBCDIC37", "WE8EBCDIC500",
                                      "WE8EBCDIC1140", "WE8EBCDIC285", "WE8EBCDIC1146", "WE8PC850", "D7DEC", "F7DEC",
                                      "S7DEC", "E7DEC", "SF7ASCII", "NDK7DEC", "I7DEC", "NL7DEC", "CH7DEC", "YUG7ASCII",
                                      "SF7DEC", "TR7DEC", "IW7IS960", "IN8ISCII", "WE8EBCDIC1148", "WE8PC858",
                                      "WE8ISO8859P1", "EE8ISO8859P2", "SE8ISO8859P3", "NEE8ISO8859P4", "CL8ISO8859P5", "AR8ISO8859P6",
                                      "EL8ISO8859P7", "IW8ISO8859P8", "WE8ISO8859P9", "NE8ISO8859P10", "TH8TISASCII",
                                      "TH8TISEBCDIC", "BN8BSCII", "VN8VN3", "VN8MSWIN1258", "WE8ISO8859P15", "WE8NEXTSTEP",
                                      "AR8ASMO708PLUS", "AR8EBCDICX", "AR8XBASIC", "EL8DEC", "TR8DEC", "WE8EBCDIC37C",
                                      "WE8EBCDIC500C", "IW8EBCDIC424", "TR8EBCDIC1026", "WE8EBCDIC871", "WE8EBCDIC284",
                                      "WE8EBCDIC1047", "WE8EBCDIC1140C", "WE8EBCDIC1145", "WE8EBCDIC1148C", "EEC8EUROASCI",
                                      "EEC8EUROPA3", "LA8PASSPORT", "BG8PC437S", "EE8PC852", "RU8PC866", "RU8BESTA", "IW8PC1507",
                                      "RU8PC855", "TR8PC857", "CL8MACCYRILLIC", "CL8MACCYRILLICS", "WE8PC860", "IS8PC861",
                                      "EE8MACCES", "EE8MACCROATIANS", "TR8MACTURKISHS", "IS8MACICELANDICS", "EL8MACGREEKS",
                                      "IW8MACHEBREWS", "EE8MSWIN1250", "CL8MSWIN1251", "ET8MSWIN923", "BG8MSWIN", "EL8MSWIN1253",
                                      "IW8MSWIN1255", "LT8MSWIN921", "TR8MSWIN1254", "WE8MSWIN1252", "BLT8MSWIN1257",
                                      "D8EBCDIC273", "I8EBCDIC280", "DK8EBCDIC277", "S8EBCDIC278", "EE8EBCDIC870", "CL8EBCDIC1025",
                                      "F8EBCDIC297", "IW8EBCDIC1086", "CL8EBCDIC1025X", "D8EBCDIC1141", "N8PC865", "BLT8CP921",
                                      "LV8PC1117", "LV8PC8LR", "BLT8EBCDIC1112", "LV8RST104090", "CL8KOI8R", "BLT8PC775", "DK8EBCDIC1142",
                                      "S8EBCDIC1143", "I8EBCDIC1144", "F7SIEMENS9780X", "E7SIEMENS9780X", "S7SIEMENS9780X",
                                      "DK7SIEMENS9780X", "N7SIEMENS9780X", "I7SIEMENS9780X", "D7SIEMENS9780X", "F8EBCDIC1147",
                                      "WE8GCOS7", "EL8GCOS7", "US8BS2000", "D8BS2000", "F8BS2000", "E8BS2000", "DK8BS2000", "S8BS2000",
                                      "WE8BS2000", "CL8BS2000", "WE8BS2000L5", "WE8DG", "WE8NCR4970", "WE8ROMAN8", "EE8MACCE",
                                      "EE8MACCROATIAN", "TR8MACTURKISH", "IS8MACICELANDIC", "EL8MACGREEK","IW8MACHEBREW",
                                      "US8ICL", "WE8ICL", "WE8ISOICLUK", "EE8EBCDIC870C", "EL8EBCDIC875S", "TR8EBCDIC1026S",
                                      "BLT8EBCDIC1112S", "IW8EBCDIC424S", "EE8EBCDIC870S", "CL8EBCDIC1025S", "TH8TISEBCDICS",
                                      "AR8EBCDIC420S", "CL8EBCDIC1025C", "WE8MACROMAN8", "WE8MACROMAN8S", "TH8MACTHAI",
                                      "TH8MACTHAIS", "HU8CWI2", "EL8PC437S", "EL8EBCDIC875", "EL8PC737", "LT8PC772", "LT8PC774", "EL8PC869",
                                      "EL8PC851", "CDN8PC863", "HU8ABMOD", "AR8ASMO8X", "AR8NAFITHA711T", "AR8SAKHR707T",
                                      "AR8MUSSAD768T", "AR8ADOS710T", "AR8ADOS720T", "AR8APTEC715T", "AR8NAFITHA721T",
                                      "AR8HPARABIC8T", "AR8NAFITHA711", "AR8SAKHR707", "AR8MUSSAD768", "AR8ADOS710", "AR8ADOS720",
                                      "AR8APTEC715", "AR8MSWIN1256", "AR8MSAWIN", "AR8NAFITHA721", "AR8SAKHR706", "AR8ARABICMAC",
                                      "AR8ARABICMACS", "AR8ARABICMACT", "LA8ISO6937", "WE8DECTST", "JA16VMS", "JA16EUC", "JA16EUCYEN",
                                      "JA16SJIS", "JA16DBCS", "JA16SJISYEN", "JA16EBCDIC930", "JA16MACSJIS", "JA16EUCTILDE", "JA16SJISTILDE",
                                      "KO16KSC5601", "KO16DBCS", "KO16KSCCS", "KO16MSWIN949", "ZHS16CGB231280", "ZHS16MACCGB231280", "ZHS16GBK",
                                      "ZHS16DBCS", "ZHT32EUC", "ZHT32SOPS", "ZHT16DBT", "ZHT32TRIS", "ZHT16DBCS", "ZHT16BIG5", "ZHT16CCDC", "ZHT16MSWIN950",
                                      "ZHT16HKSCS", "AL24UTFFSS", "UTF8", "AL32UTF8", "UTFE", "WE16DECTST2", "WE16DECTST", "KO16TSTSET", "JA16TSTSET2",
                                      "JA16TSTSET", "ZHS32GB18030", "WE8EBCDIC1047E", "WE8EBCDIC924" };
      }

      return m_storageCharset;
    }

    ////////////////////////////////
    //
    // get the langauge ID
    ////////////////////////////////

    public static int getLangID(String p_langName)
    {
      // Built once, on the first call. IDs run from 1 to 59 with 47 absent, giving 58 entries, one
      // for each name in getAllLanguage.
      if (m_langToID == null)
      {
        m_langToID = new Hashtable();

        // Example: getLangID("hebrew") gives 28, and getLangDirection(28) then gives 1.
        m_langToID.Add("AMERICAN",            "1");
        m_langToID.Add("GERMAN",              "2");
        m_langToID.Add("FRENCH",              "3");
        m_langToID.Add("CANADIAN FRENCH",     "4");
        m_langToID.Add("SPANISH",             "5");
        m_langToID.Add("ITALIAN",             "6");
        m_langToID.Add("DUTCH",               "7");
        m_langToID.Add("SWEDISH",             "8");
        m_langToID.Add("NORWEGIAN",           "9");
        m_langToID.Add("DANISH",              "10");
        m_langToID.Add("FINNISH",             "11");
        m_langToID.Add("ICELANDIC",           "12");
        m_langToID.Add("GREEK",               "13");
        m_langToID.Add("PORTUGUESE",          "14");
        m_langToID.Add("TURKISH",             "15");
        m_langToID.Add("BRAZILIAN PORTUGUESE","16");
        m_langToID.Add("MEXICAN SPANISH",     "17");
        m_langToID.Add("RUSSIAN",             "18");
        m_langToID.Add("POLISH",              "19");
        m_langToID.Add("HUNGARIAN",           "20");
        m_langToID.Add("CZECH",               "21");
        m_langToID.Add("LITHUANIAN",          "22");
        m_langToID.Add("SLOVAK",              "23");
        m_langToID.Add("CATALAN",             "24");
        m_langToID.Add("BULGARIAN",           "25");
        m_langToID.Add("ROMANIAN",            "26");
        m_langToID.Add("SLOVENIAN",           "27");
        m_langToID.Add("HEBREW",              "28");
        m_langToID.Add("EGYPTIAN",            "29");
        m_langToID.Add("CROATIAN",            "30");
        m_langToID.Add("ARABIC",              "31");
        m_langToID.Add("THAI",                "32");
        m_langToID.Add("JAPANESE",            "33");
        m_langToID.Add("KOREAN",              "34");
        m_langToID.Add("SIMPLIFIED CHINESE",  "35");
        m_langToID.Add("TRADITIONAL CHINESE", "36");
        // ENGLISH is 37 and AMERICAN is 1, although both map to the same group in
        // getCommonCharsets.
        m_langToID.Add("ENGLISH",             "37");
        m_langToID.Add("LATIN AMERICAN SPANISH", "38");
        m_langToID.Add("UKRAINIAN", "39");
        m_langToID.Add("ESTONIAN", "40");
        m_langToID.Add("GERMAN DIN", "41");
        m_langToID.Add("MALAY", "42");
        m_langToID.Add("VIETNAMESE", "43");
        m_langToID.Add("BENGALI", "44");
        m_langToID.Add("LATVIAN", "45");
        m_langToID.Add("INDONESIAN", "46");
        // IDs are not the position in getAllLanguage(). NUMERIC DATE LANGUAGE is 48 and HINDI
        // starts at 49, and 47 is not used. Callers must use this table rather than derive an ID
        // from an index.
        m_langToID.Add("NUMERIC DATE LANGUAGE", "48");
        m_langToID.Add("HINDI", "49");
        m_langToID.Add("TAMIL", "50");
        m_langToID.Add("KANNADA", "51");
        m_langToID.Add("TELUGU", "52");
        m_langToID.Add("ORIYA", "53");
        m_langToID.Add("MALAYALAM", "54");
        m_langToID.Add("ASSAMESE", "55");
        m_langToID.Add("GUJARATI", "56");
        m_langToID.Add("MARATHI", "57");
        m_langToID.Add("PUNJABI", "58");
        // BANGLA is 59, the highest ID. It is also the last key added to m_langDir.
        m_langToID.Add("BANGLA", "59");
      }
      
      // A null name throws at ToUpperInvariant. Otherwise, lookup is case-insensitive because all
      // keys are upper case, and an unknown name returns -1.
      String tmpLangID = (String)m_langToID[p_langName.ToUpperInvariant()];

      if (tmpLangID == null)
      {
        // -1 is not a valid ID in any table here, so callers must check for it before using the
        // result.
        return -1;
      }
      
      // All values are written above as decimal literals, and this table takes no outside input,
      // so the conversion cannot fail for any name it finds.
      return Convert.ToInt32(tmpLangID);
    }

    ////////////////////////////////
    //
    // get the langauge direction
    ////////////////////////////////

    public static int getLangDirection(int p_langID)
    {
      // Keys are the language IDs produced by getLangID, written as decimal strings. A value of
      // "1" marks right-to-left and "0" left-to-right.
      if (m_langDir == null)
      {
        m_langDir = new Hashtable();

        // Each ID that getLangID can return has an entry here, so every name from getAllLanguage
        // gets an explicit direction rather than the fallback.
        m_langDir.Add("1",            "0");
        m_langDir.Add("2",            "0");
        m_langDir.Add("3",            "0");
        m_langDir.Add("4",            "0");
        m_langDir.Add("5",            "0");
        m_langDir.Add("6",            "0");
        m_langDir.Add("7",            "0");
        m_langDir.Add("8",            "0");
        m_langDir.Add("9",            "0");
        m_langDir.Add("10",           "0");
        m_langDir.Add("11",           "0");
        m_langDir.Add("12",           "0");
        m_langDir.Add("13",           "0");
        m_langDir.Add("14",           "0");
        m_langDir.Add("15",           "0");
        m_langDir.Add("16",           "0");
        m_langDir.Add("17",           "0");
        m_langDir.Add("18",           "0");
        m_langDir.Add("19",           "0");
        m_langDir.Add("20",           "0");
        m_langDir.Add("21",           "0");
        m_langDir.Add("22",           "0");
        m_langDir.Add("23",           "0");
        m_langDir.Add("24",           "0");
        m_langDir.Add("25",           "0");
        m_langDir.Add("26",           "0");
        m_langDir.Add("27",           "0");
        // Only HEBREW (28), EGYPTIAN (29) and ARABIC (31) are marked right-to-left.
        m_langDir.Add("28",           "1");
        m_langDir.Add("29",           "1");
        m_langDir.Add("30",           "0");
        m_langDir.Add("31",           "1");
        m_langDir.Add("32",           "0");
        m_langDir.Add("33",           "0");
        m_langDir.Add("34",           "0");
        m_langDir.Add("35",           "0");
        m_langDir.Add("36",           "0");
        m_langDir.Add("37",           "0");
        m_langDir.Add("38",           "0");
        m_langDir.Add("39",           "0");
        m_langDir.Add("40",           "0");
        m_langDir.Add("41",           "0");
        m_langDir.Add("42",           "0");
        m_langDir.Add("43",           "0");
        m_langDir.Add("44",           "0");
        m_langDir.Add("45",           "0");
        m_langDir.Add("46",           "0");
        // There is no key "47", matching the gap in getLangID.
        m_langDir.Add("48",           "0");
        m_langDir.Add("49",           "0");
        m_langDir.Add("50",           "0");
        m_langDir.Add("51",           "0");
        m_langDir.Add("52",           "0");
        m_langDir.Add("53",           "0");
        m_langDir.Add("54",           "0");
        m_langDir.Add("55",           "0");
        m_langDir.Add("56",           "0");
        m_langDir.Add("57",           "0");
        m_langDir.Add("58",           "0");
        m_langDir.Add("59",           "0");
      }
      
      // An ID with no entry, such as -1 from a failed getLangID or the unused 47, returns 0. In
      // other words, it is reported as left-to-right rather than as an error.
      String tmpLangID = (String)m_langDir[p_langID.ToString()];

      // Example: getLangDirection(47) finds no key and takes this branch.
      if (tmpLangID == null)
      {
        return 0;
      }
      
      // For built-in IDs the result is 0 or 1. For example, getLangDirection(31) for ARABIC
      // returns 1, and getLangDirection(30) for CROATIAN returns 0.
      return Convert.ToInt32(tmpLangID);
    }    
  }
}

/*
 * Maps region names such as "Africa/Cairo", and short names such as "PST", to integer zone ids,
 * and maps ids back to names. Both getID and getRegion first call loadTable, which writes every
 * name and id pair into the shared static table zoneid, and then read that table. getID looks up
 * by name and turns a miss into INV_ZONEID; getRegion looks up by id through getKey. Because every
 * lookup writes into the same static table first, all callers share that table and write to it on
 * each call.
 */
using Integer = java.lang.Integer;

namespace oracle.sql
{
	/// <summary>
	/// Only static members, so callers use the class directly and never create it; the table it
	/// reads is the single zoneid field shared by every call.
	/// </summary>
	public class ZONEIDMAP
	{
		/// <summary>
		/// Holds region names as keys and boxed Integer ids as values. getID reads it by name and
		/// getRegion reads it by id through getKey.
		/// </summary>
		// The initializer was lost; loadTable fills the table on every call, so it only has to
		// exist.
		public static TableClass zoneid = new TableClass();
		/// <summary>
		/// Left unassigned, this field reads as the int default 0. None of the ids loadTable
		/// registers is 0, so while that holds a returned 0 can only mean the name was not found.
		/// If a value is ever set here, keep it outside the ids used in loadTable or a miss will
		/// look like a hit.
		/// </summary>
		public static int INV_ZONEID; // Value lost; no caller determines it.

		// Returns the numeric zone id for a region name, or INV_ZONEID when unknown
		public static int getID(string regionName)
		{
			// Runs before the read so the table holds this name even if nothing has filled zoneid
			// yet. The cost is that every lookup repeats all the puts in loadTable.
			loadTable();
			// The cast cannot fail for values written by loadTable, because every put there stores
			// a new Integer. A value of another type put into zoneid from elsewhere would make
			// this cast throw InvalidCastException.
			Integer id = (Integer)zoneid.get(regionName);
			// A null here means the table holds nothing under regionName, for example
			// getID("Mars/Base"). Without this check, the call to intValue below would dereference
			// null.
			if (id == null)
			{
				// Unknown names are reported through this value, not by an exception, so callers
				// have to compare the result with INV_ZONEID themselves.
				return INV_ZONEID;
			}
			// Unboxes the stored id. For example, getID("Africa/Cairo") finds the Integer 44
			// written by loadTable and returns 44, and getID("Etc/GMT+5") returns 20.
			return id.intValue();
		}

		// Returns the region name registered for a numeric zone id
		public static string getRegion(int id)
		{
			// Fills the table as getID does, so a reverse lookup works even when it is the first
			// call made on this class.
			loadTable();
			// getKey is asked for the name stored under the id, so this is the inverse of getID
			// only while each id is registered under a single name. The C# cast turns a null
			// result into a null string. A key that is not a string would throw
			// InvalidCastException.
			return (string)zoneid.getKey(id);
		}

		/// <summary>
		/// Writes the full name-to-id list into zoneid on every call. Nothing here checks whether
		/// the table is already filled, so getID and getRegion can rely on it directly. To add a
		/// zone, add a put here; both lookups will see it on their next call.
		/// </summary>
		private static void loadTable()
		{
			// African region names come first. Each name is a separate key matched as a whole
			// string, so "Africa/Asmera" is found only under that exact spelling.
			zoneid.put("Africa/Asmera", new Integer(46));
			zoneid.put("Africa/Bamako", new Integer(58));
			zoneid.put("Africa/Bangui", new Integer(37));
			zoneid.put("Africa/Banjul", new Integer(49));
			zoneid.put("Africa/Bissau", new Integer(52));
			zoneid.put("Africa/Blantyre", new Integer(57));
			zoneid.put("Africa/Bujumbura", new Integer(35));
			zoneid.put("Africa/Cairo", new Integer(44));
			zoneid.put("Africa/Casablanca", new Integer(61));
			zoneid.put("Africa/Conakry", new Integer(51));
			zoneid.put("Africa/Dakar", new Integer(69));
			zoneid.put("Africa/Dar_es_Salaam", new Integer(75));
			zoneid.put("Africa/Djibouti", new Integer(43));
			zoneid.put("Africa/Douala", new Integer(36));
			zoneid.put("Africa/Freetown", new Integer(70));
			zoneid.put("Africa/Gaborone", new Integer(33));
			zoneid.put("Africa/Harare", new Integer(80));
			zoneid.put("Africa/Johannesburg", new Integer(72));
			zoneid.put("Africa/Kampala", new Integer(78));
			zoneid.put("Africa/Khartoum", new Integer(73));
			zoneid.put("Africa/Kigali", new Integer(67));
			zoneid.put("Africa/Kinshasa", new Integer(39));
			zoneid.put("Africa/Lagos", new Integer(66));
			zoneid.put("Africa/Libreville", new Integer(48));
			zoneid.put("Africa/Lome", new Integer(76));
			zoneid.put("Africa/Luanda", new Integer(31));
			zoneid.put("Africa/Lubumbashi", new Integer(40));
			zoneid.put("Africa/Lusaka", new Integer(79));
			zoneid.put("Africa/Malabo", new Integer(45));
			zoneid.put("Africa/Maputo", new Integer(63));
			zoneid.put("Africa/Maseru", new Integer(54));
			zoneid.put("Africa/Mbabane", new Integer(74));
			zoneid.put("Africa/Mogadishu", new Integer(71));
			zoneid.put("Africa/Monrovia", new Integer(55));
			zoneid.put("Africa/Nairobi", new Integer(53));
			zoneid.put("Africa/Ndjamena", new Integer(38));
			zoneid.put("Africa/Niamey", new Integer(65));
			zoneid.put("Africa/Nouakchott", new Integer(60));
			zoneid.put("Africa/Ouagadougou", new Integer(34));
			zoneid.put("Africa/Porto-Novo", new Integer(32));
			zoneid.put("Africa/Sao_Tome", new Integer(68));
			zoneid.put("Africa/Timbuktu", new Integer(59));
			zoneid.put("Africa/Tripoli", new Integer(56));
			zoneid.put("Africa/Tunis", new Integer(77));
			zoneid.put("Africa/Windhoek", new Integer(64));
			// American region names follow. Their ids are not in alphabetical order, so nothing
			// may assume an order among ids based on the order of the names.
			zoneid.put("America/Adak", new Integer(108));
			zoneid.put("America/Anchorage", new Integer(106));
			zoneid.put("America/Anguilla", new Integer(146));
			zoneid.put("America/Antigua", new Integer(147));
			zoneid.put("America/Aruba", new Integer(181));
			zoneid.put("America/Asuncion", new Integer(200));
			zoneid.put("America/Barbados", new Integer(149));
			zoneid.put("America/Belize", new Integer(150));
			zoneid.put("America/Bogota", new Integer(195));
			zoneid.put("America/Buenos_Aires", new Integer(175));
			zoneid.put("America/Caracas", new Integer(205));
			zoneid.put("America/Cayenne", new Integer(198));
			zoneid.put("America/Cayman", new Integer(151));
			zoneid.put("America/Chicago", new Integer(101));
			zoneid.put("America/Costa_Rica", new Integer(152));
			zoneid.put("America/Cuiaba", new Integer(189));
			zoneid.put("America/Curacao", new Integer(196));
			zoneid.put("America/Dawson_Creek", new Integer(131));
			zoneid.put("America/Denver", new Integer(102));
			zoneid.put("America/Dominica", new Integer(154));
			zoneid.put("America/Edmonton", new Integer(129));
			zoneid.put("America/El_Salvador", new Integer(156));
			zoneid.put("America/Fortaleza", new Integer(185));
			zoneid.put("America/Godthab", new Integer(207));
			zoneid.put("America/Grand_Turk", new Integer(172));
			zoneid.put("America/Grenada", new Integer(157));
			zoneid.put("America/Guadeloupe", new Integer(158));
			zoneid.put("America/Guatemala", new Integer(159));
			zoneid.put("America/Guayaquil", new Integer(197));
			zoneid.put("America/Guyana", new Integer(199));
			zoneid.put("America/Halifax", new Integer(120));
			zoneid.put("America/Havana", new Integer(153));
			zoneid.put("America/Indianapolis", new Integer(111));
			zoneid.put("America/Jamaica", new Integer(162));
			zoneid.put("America/La_Paz", new Integer(182));
			zoneid.put("America/Lima", new Integer(201));
			zoneid.put("America/Los_Angeles", new Integer(103));
			zoneid.put("America/Managua", new Integer(165));
			zoneid.put("America/Manaus", new Integer(192));
			zoneid.put("America/Martinique", new Integer(163));
			zoneid.put("America/Mazatlan", new Integer(144));
			zoneid.put("America/Mexico_City", new Integer(141));
			zoneid.put("America/Miquelon", new Integer(170));
			zoneid.put("America/Montevideo", new Integer(204));
			zoneid.put("America/Montreal", new Integer(122));
			zoneid.put("America/Montserrat", new Integer(164));
			zoneid.put("America/Nassau", new Integer(148));
			zoneid.put("America/New_York", new Integer(100));
			zoneid.put("America/Noronha", new Integer(183));
			zoneid.put("America/Panama", new Integer(166));
			zoneid.put("America/Paramaribo", new Integer(202));
			zoneid.put("America/Phoenix", new Integer(109));
			zoneid.put("America/Port-au-Prince", new Integer(160));
			zoneid.put("America/Port_of_Spain", new Integer(203));
			zoneid.put("America/Porto_Acre", new Integer(193));
			zoneid.put("America/Puerto_Rico", new Integer(167));
			zoneid.put("America/Regina", new Integer(127));
			zoneid.put("America/Santiago", new Integer(194));
			zoneid.put("America/Santo_Domingo", new Integer(155));
			zoneid.put("America/Sao_Paulo", new Integer(188));
			zoneid.put("America/Scoresbysund", new Integer(206));
			zoneid.put("America/St_Johns", new Integer(118));
			zoneid.put("America/St_Kitts", new Integer(168));
			zoneid.put("America/St_Lucia", new Integer(169));
			zoneid.put("America/St_Thomas", new Integer(174));
			zoneid.put("America/St_Vincent", new Integer(171));
			zoneid.put("America/Tegucigalpa", new Integer(161));
			zoneid.put("America/Thule", new Integer(208));
			zoneid.put("America/Tijuana", new Integer(145));
			zoneid.put("America/Tortola", new Integer(173));
			zoneid.put("America/Vancouver", new Integer(130));
			zoneid.put("America/Winnipeg", new Integer(126));
			// Three short names sit inside the American block. They are ordinary keys with their
			// own ids, looked up exactly like the longer names; getID("PST") returns 2151.
			zoneid.put("PST", new Integer(2151));
			zoneid.put("EST", new Integer(1636));
			zoneid.put("CST", new Integer(1637));
			// Antarctic region names. Davis, South_Pole and Syowa appear later in the list; their
			// position in this method does not affect lookups.
			zoneid.put("Antarctica/Casey", new Integer(230));
			zoneid.put("Antarctica/DumontDUrville", new Integer(233));
			zoneid.put("Antarctica/Mawson", new Integer(232));
			zoneid.put("Antarctica/McMurdo", new Integer(236));
			zoneid.put("Antarctica/Palmer", new Integer(235));
			// Asian region names. Most of the remaining Asian names are added further down, after
			// the American additions.
			zoneid.put("Asia/Aden", new Integer(302));
			zoneid.put("Asia/Amman", new Integer(268));
			zoneid.put("Asia/Anadyr", new Integer(312));
			zoneid.put("Asia/Aqtau", new Integer(271));
			zoneid.put("Asia/Aqtobe", new Integer(270));
			zoneid.put("Asia/Ashkhabad", new Integer(297));
			zoneid.put("Asia/Baghdad", new Integer(265));
			zoneid.put("Asia/Bahrain", new Integer(243));
			zoneid.put("Asia/Baku", new Integer(242));
			zoneid.put("Asia/Bangkok", new Integer(296));
			zoneid.put("Asia/Beirut", new Integer(277));
			zoneid.put("Asia/Bishkek", new Integer(272));
			zoneid.put("Asia/Brunei", new Integer(246));
			zoneid.put("Asia/Calcutta", new Integer(260));
			zoneid.put("Asia/Colombo", new Integer(293));
			zoneid.put("Asia/Dacca", new Integer(244));
			zoneid.put("Asia/Damascus", new Integer(294));
			zoneid.put("Asia/Dubai", new Integer(298));
			zoneid.put("Asia/Dushanbe", new Integer(295));
			zoneid.put("Asia/Hong_Kong", new Integer(254));
			zoneid.put("Asia/Irkutsk", new Integer(307));
			zoneid.put("Asia/Jakarta", new Integer(261));
			zoneid.put("Asia/Jayapura", new Integer(263));
			zoneid.put("Asia/Jerusalem", new Integer(266));
			zoneid.put("Asia/Kabul", new Integer(240));
			zoneid.put("Asia/Kamchatka", new Integer(311));
			zoneid.put("Asia/Karachi", new Integer(284));
			zoneid.put("Asia/Katmandu", new Integer(282));
			zoneid.put("Asia/Krasnoyarsk", new Integer(306));
			zoneid.put("Asia/Kuala_Lumpur", new Integer(278));
			zoneid.put("Asia/Kuwait", new Integer(275));
			zoneid.put("Asia/Macao", new Integer(256));
			zoneid.put("Asia/Magadan", new Integer(310));
			zoneid.put("Asia/Manila", new Integer(286));
			zoneid.put("Asia/Muscat", new Integer(283));
			zoneid.put("Asia/Nicosia", new Integer(257));
			zoneid.put("Asia/Novosibirsk", new Integer(305));
			zoneid.put("Asia/Phnom_Penh", new Integer(248));
			zoneid.put("Asia/Pyongyang", new Integer(274));
			zoneid.put("Asia/Qatar", new Integer(287));
			zoneid.put("Asia/Rangoon", new Integer(247));
			zoneid.put("Asia/Riyadh", new Integer(288));
			zoneid.put("Asia/Saigon", new Integer(301));
			zoneid.put("Asia/Seoul", new Integer(273));
			zoneid.put("Asia/Shanghai", new Integer(250));
			zoneid.put("Asia/Singapore", new Integer(292));
			zoneid.put("Asia/Taipei", new Integer(255));
			zoneid.put("Asia/Tashkent", new Integer(300));
			zoneid.put("Asia/Tbilisi", new Integer(258));
			zoneid.put("Asia/Tehran", new Integer(264));
			zoneid.put("Asia/Thimbu", new Integer(245));
			zoneid.put("Asia/Tokyo", new Integer(267));
			zoneid.put("Asia/Ujung_Pandang", new Integer(262));
			// "Asia/Ulan_Bator" (793) and "Asia/Ulaanbaatar" (281, written further down) are two
			// distinct keys with distinct ids. getID returns a different number for each spelling,
			// and the code does not link them.
			zoneid.put("Asia/Ulan_Bator", new Integer(793));
			zoneid.put("Asia/Vientiane", new Integer(276));
			zoneid.put("Asia/Vladivostok", new Integer(309));
			zoneid.put("Asia/Yakutsk", new Integer(308));
			zoneid.put("Asia/Yekaterinburg", new Integer(303));
			zoneid.put("Asia/Yerevan", new Integer(241));
			// Atlantic region names; "Atlantic/Madeira" is added later, next to the Asian
			// additions.
			zoneid.put("Atlantic/Azores", new Integer(336));
			zoneid.put("Atlantic/Bermuda", new Integer(330));
			zoneid.put("Atlantic/Canary", new Integer(338));
			zoneid.put("Atlantic/Cape_Verde", new Integer(339));
			zoneid.put("Atlantic/Faeroe", new Integer(333));
			zoneid.put("Atlantic/Jan_Mayen", new Integer(335));
			zoneid.put("Atlantic/Reykjavik", new Integer(334));
			zoneid.put("Atlantic/South_Georgia", new Integer(332));
			zoneid.put("Atlantic/St_Helena", new Integer(340));
			zoneid.put("Atlantic/Stanley", new Integer(331));
			// Australian region names. The remaining Australian entries follow "Atlantic/Madeira"
			// further down.
			zoneid.put("Australia/Adelaide", new Integer(349));
			zoneid.put("Australia/Brisbane", new Integer(347));
			zoneid.put("Australia/Darwin", new Integer(345));
			zoneid.put("Australia/Perth", new Integer(346));
			zoneid.put("Australia/Sydney", new Integer(352));
			// "Australia/ACT" is written here, away from the later Australian names, but lookups
			// treat it the same as any other key.
			zoneid.put("Australia/ACT", new Integer(864));
			// Short names such as EET, GMT and UTC are plain keys. "UTC" (540) and "Etc/UTC" (28,
			// further down) are separate entries, so getID gives a different id for each.
			zoneid.put("EET", new Integer(368));
			zoneid.put("GMT", new Integer(513));
			zoneid.put("UTC", new Integer(540));
			zoneid.put("MET", new Integer(367));
			zoneid.put("MST", new Integer(2662));
			zoneid.put("HST", new Integer(1474));
			// European region names in alphabetical order; more European names appear near the end
			// of the method.
			zoneid.put("Europe/Amsterdam", new Integer(396));
			zoneid.put("Europe/Andorra", new Integer(373));
			zoneid.put("Europe/Athens", new Integer(385));
			zoneid.put("Europe/Belgrade", new Integer(412));
			zoneid.put("Europe/Berlin", new Integer(383));
			zoneid.put("Europe/Brussels", new Integer(376));
			zoneid.put("Europe/Bucharest", new Integer(400));
			zoneid.put("Europe/Budapest", new Integer(386));
			zoneid.put("Europe/Chisinau", new Integer(393));
			zoneid.put("Europe/Copenhagen", new Integer(379));
			zoneid.put("Europe/Dublin", new Integer(371));
			zoneid.put("Europe/Gibraltar", new Integer(384));
			zoneid.put("Europe/Helsinki", new Integer(381));
			zoneid.put("Europe/Istanbul", new Integer(407));
			zoneid.put("Europe/Kaliningrad", new Integer(401));
			zoneid.put("Europe/Kiev", new Integer(408));
			zoneid.put("Europe/Lisbon", new Integer(399));
			zoneid.put("Europe/London", new Integer(369));
			zoneid.put("Europe/Luxembourg", new Integer(391));
			zoneid.put("Europe/Madrid", new Integer(404));
			zoneid.put("Europe/Malta", new Integer(392));
			zoneid.put("Europe/Minsk", new Integer(375));
			zoneid.put("Europe/Monaco", new Integer(395));
			zoneid.put("Europe/Moscow", new Integer(402));
			zoneid.put("Europe/Oslo", new Integer(397));
			zoneid.put("Europe/Paris", new Integer(382));
			zoneid.put("Europe/Prague", new Integer(378));
			zoneid.put("Europe/Riga", new Integer(388));
			zoneid.put("Europe/Rome", new Integer(387));
			zoneid.put("Europe/Samara", new Integer(403));
			zoneid.put("Europe/Simferopol", new Integer(411));
			zoneid.put("Europe/Sofia", new Integer(377));
			zoneid.put("Europe/Stockholm", new Integer(405));
			zoneid.put("Europe/Tallinn", new Integer(380));
			zoneid.put("Europe/Tirane", new Integer(372));
			zoneid.put("Europe/Vaduz", new Integer(389));
			zoneid.put("Europe/Vienna", new Integer(374));
			zoneid.put("Europe/Vilnius", new Integer(390));
			zoneid.put("Europe/Warsaw", new Integer(398));
			zoneid.put("Europe/Zurich", new Integer(406));
			// Indian Ocean region names.
			zoneid.put("Indian/Antananarivo", new Integer(438));
			zoneid.put("Indian/Chagos", new Integer(436));
			zoneid.put("Indian/Christmas", new Integer(439));
			zoneid.put("Indian/Cocos", new Integer(440));
			zoneid.put("Indian/Comoro", new Integer(441));
			zoneid.put("Indian/Kerguelen", new Integer(435));
			zoneid.put("Indian/Mahe", new Integer(442));
			zoneid.put("Indian/Maldives", new Integer(437));
			zoneid.put("Indian/Mauritius", new Integer(443));
			zoneid.put("Indian/Mayotte", new Integer(444));
			zoneid.put("Indian/Reunion", new Integer(445));
			// Pacific region names; Johnston, Kwajalein, Midway, Samoa and Yap are added near the
			// end.
			zoneid.put("Pacific/Apia", new Integer(479));
			zoneid.put("Pacific/Auckland", new Integer(471));
			zoneid.put("Pacific/Chatham", new Integer(472));
			zoneid.put("Pacific/Easter", new Integer(451));
			zoneid.put("Pacific/Efate", new Integer(488));
			zoneid.put("Pacific/Enderbury", new Integer(460));
			zoneid.put("Pacific/Fakaofo", new Integer(482));
			zoneid.put("Pacific/Fiji", new Integer(454));
			zoneid.put("Pacific/Funafuti", new Integer(484));
			zoneid.put("Pacific/Galapagos", new Integer(452));
			zoneid.put("Pacific/Gambier", new Integer(455));
			zoneid.put("Pacific/Guadalcanal", new Integer(481));
			zoneid.put("Pacific/Guam", new Integer(458));
			zoneid.put("Pacific/Honolulu", new Integer(450));
			zoneid.put("Pacific/Kiritimati", new Integer(461));
			zoneid.put("Pacific/Kosrae", new Integer(468));
			zoneid.put("Pacific/Majuro", new Integer(463));
			zoneid.put("Pacific/Marquesas", new Integer(456));
			zoneid.put("Pacific/Nauru", new Integer(469));
			zoneid.put("Pacific/Niue", new Integer(473));
			zoneid.put("Pacific/Norfolk", new Integer(474));
			zoneid.put("Pacific/Noumea", new Integer(470));
			zoneid.put("Pacific/Pago_Pago", new Integer(478));
			zoneid.put("Pacific/Palau", new Integer(475));
			zoneid.put("Pacific/Pitcairn", new Integer(477));
			zoneid.put("Pacific/Ponape", new Integer(467));
			zoneid.put("Pacific/Port_Moresby", new Integer(476));
			zoneid.put("Pacific/Rarotonga", new Integer(453));
			zoneid.put("Pacific/Saipan", new Integer(462));
			zoneid.put("Pacific/Tahiti", new Integer(457));
			zoneid.put("Pacific/Tarawa", new Integer(459));
			zoneid.put("Pacific/Tongatapu", new Integer(483));
			zoneid.put("Pacific/Truk", new Integer(466));
			zoneid.put("Pacific/Wake", new Integer(487));
			zoneid.put("Pacific/Wallis", new Integer(489));
			// A second run of names starts here and continues to the end of the method. It mixes
			// region names ("Africa/Ceuta") with single-word names ("Egypt", "Libya"), and each
			// one gets its own id.
			zoneid.put("Africa/Brazzaville", new Integer(41));
			zoneid.put("Egypt", new Integer(556));
			zoneid.put("Africa/Ceuta", new Integer(81));
			zoneid.put("Africa/El_Aaiun", new Integer(62));
			zoneid.put("Libya", new Integer(568));
			zoneid.put("America/Atka", new Integer(620));
			// "America/Adak" (108), "America/Atka" (620) and "US/Aleutian" (1132) are three keys
			// with three different ids. getRegion(1132) asks getKey for "US/Aleutian", not for
			// "America/Adak".
			zoneid.put("US/Aleutian", new Integer(1132));
			zoneid.put("US/Alaska", new Integer(618));
			zoneid.put("America/Araguaina", new Integer(186));
			zoneid.put("America/Belem", new Integer(184));
			zoneid.put("America/Boa_Vista", new Integer(191));
			zoneid.put("America/Boise", new Integer(110));
			zoneid.put("America/Cambridge_Bay", new Integer(135));
			zoneid.put("America/Cancun", new Integer(140));
			zoneid.put("America/Catamarca", new Integer(179));
			// Names such as "CST6CDT" are single keys. A lookup must pass the whole string, not
			// just a part of it such as "CST", which is a different entry with id 1637.
			zoneid.put("CST6CDT", new Integer(1125));
			zoneid.put("US/Central", new Integer(613));
			zoneid.put("America/Chihuahua", new Integer(142));
			zoneid.put("America/Cordoba", new Integer(177));
			zoneid.put("America/Dawson", new Integer(139));
			zoneid.put("America/Shiprock", new Integer(1638));
			zoneid.put("MST7MDT", new Integer(2150));
			zoneid.put("Navajo", new Integer(614));
			zoneid.put("US/Mountain", new Integer(1126));
			zoneid.put("America/Detroit", new Integer(116));
			zoneid.put("US/Michigan", new Integer(628));
			zoneid.put("Canada/Mountain", new Integer(641));
			zoneid.put("America/Glace_Bay", new Integer(121));
			zoneid.put("America/Goose_Bay", new Integer(119));
			zoneid.put("Canada/Atlantic", new Integer(632));
			zoneid.put("Cuba", new Integer(665));
			zoneid.put("America/Hermosillo", new Integer(143));
			zoneid.put("America/Indiana/Knox", new Integer(113));
			zoneid.put("America/Knox_IN", new Integer(625));
			zoneid.put("US/Indiana-Starke", new Integer(1137));
			zoneid.put("America/Indiana/Marengo", new Integer(112));
			zoneid.put("America/Indiana/Vevay", new Integer(114));
			zoneid.put("America/Fort_Wayne", new Integer(623));
			// "America/Indiana/Indianapolis" (1647) is a separate key from "America/Indianapolis"
			// (111) above; each name returns only its own id.
			zoneid.put("America/Indiana/Indianapolis", new Integer(1647));
			zoneid.put("US/East-Indiana", new Integer(1135));
			zoneid.put("America/Inuvik", new Integer(137));
			zoneid.put("America/Iqaluit", new Integer(133));
			zoneid.put("Jamaica", new Integer(674));
			zoneid.put("America/Jujuy", new Integer(178));
			zoneid.put("America/Juneau", new Integer(104));
			zoneid.put("PST8PDT", new Integer(1127));
			zoneid.put("US/Pacific", new Integer(615));
			zoneid.put("US/Pacific-New", new Integer(1639));
			zoneid.put("America/Louisville", new Integer(115));
			zoneid.put("America/Maceio", new Integer(187));
			zoneid.put("Brazil/West", new Integer(704));
			zoneid.put("Mexico/BajaSur", new Integer(656));
			zoneid.put("America/Mendoza", new Integer(180));
			zoneid.put("America/Menominee", new Integer(117));
			zoneid.put("Mexico/General", new Integer(653));
			zoneid.put("Canada/Eastern", new Integer(634));
			zoneid.put("EST5EDT", new Integer(1124));
			zoneid.put("US/Eastern", new Integer(612));
			zoneid.put("America/Nipigon", new Integer(124));
			zoneid.put("America/Nome", new Integer(107));
			zoneid.put("Brazil/DeNoronha", new Integer(695));
			zoneid.put("America/Pangnirtung", new Integer(132));
			zoneid.put("US/Arizona", new Integer(621));
			zoneid.put("Brazil/Acre", new Integer(705));
			zoneid.put("America/Porto_Velho", new Integer(190));
			zoneid.put("America/Rainy_River", new Integer(125));
			zoneid.put("America/Rankin_Inlet", new Integer(134));
			zoneid.put("Canada/East-Saskatchewan", new Integer(639));
			// "Canada/East-Saskatchewan" (639) and "Canada/Saskatchewan" (1151) are distinct keys
			// with distinct ids.
			zoneid.put("Canada/Saskatchewan", new Integer(1151));
			zoneid.put("America/Rosario", new Integer(176));
			zoneid.put("Chile/Continental", new Integer(706));
			zoneid.put("Brazil/East", new Integer(700));
			zoneid.put("Canada/Newfoundland", new Integer(630));
			zoneid.put("America/Virgin", new Integer(686));
			zoneid.put("America/Swift_Current", new Integer(128));
			zoneid.put("America/Thunder_Bay", new Integer(123));
			zoneid.put("America/Ensenada", new Integer(657));
			zoneid.put("Mexico/BajaNorte", new Integer(1169));
			zoneid.put("Canada/Pacific", new Integer(642));
			zoneid.put("America/Whitehorse", new Integer(138));
			zoneid.put("Canada/Yukon", new Integer(650));
			zoneid.put("Canada/Central", new Integer(638));
			zoneid.put("America/Yakutat", new Integer(105));
			zoneid.put("America/Yellowknife", new Integer(136));
			zoneid.put("Antarctica/Davis", new Integer(231));
			zoneid.put("Antarctica/South_Pole", new Integer(748));
			zoneid.put("Antarctica/Syowa", new Integer(234));
			zoneid.put("Asia/Almaty", new Integer(269));
			zoneid.put("Asia/Chungking", new Integer(251));
			zoneid.put("Asia/Dili", new Integer(259));
			zoneid.put("Asia/Gaza", new Integer(285));
			zoneid.put("Asia/Harbin", new Integer(249));
			zoneid.put("Hongkong", new Integer(766));
			zoneid.put("Asia/Hovd", new Integer(280));
			zoneid.put("Asia/Istanbul", new Integer(1431));
			zoneid.put("Asia/Tel_Aviv", new Integer(778));
			zoneid.put("Israel", new Integer(1290));
			zoneid.put("Asia/Kashgar", new Integer(253));
			zoneid.put("Asia/Kuching", new Integer(279));
			zoneid.put("Asia/Omsk", new Integer(304));
			// The Asia and Mideast forms of each of these names are registered separately; for
			// example, getID("Asia/Riyadh87") returns 289 and getID("Mideast/Riyadh87") returns
			// 803.
			zoneid.put("Asia/Riyadh87", new Integer(289));
			zoneid.put("Mideast/Riyadh87", new Integer(801));
			zoneid.put("Asia/Riyadh88", new Integer(290));
			zoneid.put("Mideast/Riyadh88", new Integer(802));
			zoneid.put("Asia/Riyadh89", new Integer(291));
			zoneid.put("Mideast/Riyadh89", new Integer(803));
			zoneid.put("Asia/Samarkand", new Integer(299));
			zoneid.put("ROK", new Integer(785));
			zoneid.put("PRC", new Integer(762));
			zoneid.put("Singapore", new Integer(804));
			zoneid.put("ROC", new Integer(767));
			zoneid.put("Iran", new Integer(776));
			zoneid.put("Japan", new Integer(779));
			zoneid.put("Asia/Ulaanbaatar", new Integer(281));
			zoneid.put("Asia/Urumqi", new Integer(252));
			zoneid.put("Atlantic/Madeira", new Integer(337));
			// Single-word names such as "Iceland" go through the same path as region names;
			// getID("Iceland") returns 846.
			zoneid.put("Iceland", new Integer(846));
			zoneid.put("Australia/South", new Integer(861));
			zoneid.put("Australia/Queensland", new Integer(859));
			zoneid.put("Australia/Broken_Hill", new Integer(353));
			zoneid.put("Australia/Yancowinna", new Integer(865));
			zoneid.put("Australia/North", new Integer(857));
			zoneid.put("Australia/Hobart", new Integer(350));
			zoneid.put("Australia/Tasmania", new Integer(862));
			zoneid.put("Australia/Lindeman", new Integer(348));
			zoneid.put("Australia/Lord_Howe", new Integer(354));
			zoneid.put("Australia/LHI", new Integer(866));
			zoneid.put("Australia/Melbourne", new Integer(351));
			zoneid.put("Australia/Victoria", new Integer(863));
			zoneid.put("Australia/West", new Integer(858));
			zoneid.put("Australia/Canberra", new Integer(1376));
			zoneid.put("Australia/NSW", new Integer(1888));
			// "CET" is placed here, after the Australian names, and stays a plain key like the
			// other short names.
			zoneid.put("CET", new Integer(366));
			// The group of GMT spellings that follows gives each spelling its own id. For example,
			// getID("Etc/GMT") returns 1 but getID("GMT0") returns 3585, so the spellings cannot
			// be compared by their ids.
			zoneid.put("Etc/GMT", new Integer(1));
			zoneid.put("Etc/GMT+0", new Integer(1025));
			zoneid.put("Etc/GMT-0", new Integer(2049));
			zoneid.put("Etc/GMT0", new Integer(3073));
			zoneid.put("Etc/Greenwich", new Integer(4097));
			zoneid.put("GMT+0", new Integer(1537));
			zoneid.put("GMT-0", new Integer(2561));
			zoneid.put("GMT0", new Integer(3585));
			zoneid.put("Greenwich", new Integer(4609));
			// Numbered offset names, each a whole-string key; for example, "Etc/GMT+12" gives 27
			// and "Etc/GMT-12", a different key, gives 4.
			zoneid.put("Etc/GMT+1", new Integer(16));
			zoneid.put("Etc/GMT+10", new Integer(25));
			zoneid.put("Etc/GMT+11", new Integer(26));
			zoneid.put("Etc/GMT+12", new Integer(27));
			zoneid.put("Etc/GMT+2", new Integer(17));
			zoneid.put("Etc/GMT+3", new Integer(18));
			zoneid.put("Etc/GMT+4", new Integer(19));
			zoneid.put("Etc/GMT+5", new Integer(20));
			zoneid.put("Etc/GMT+6", new Integer(21));
			zoneid.put("Etc/GMT+7", new Integer(22));
			zoneid.put("Etc/GMT+8", new Integer(23));
			zoneid.put("Etc/GMT+9", new Integer(24));
			// The minus-sign names reuse none of the ids of the plus-sign names above;
			// getID("Etc/GMT-1") returns 15 while getID("Etc/GMT+1") returns 16.
			zoneid.put("Etc/GMT-1", new Integer(15));
			zoneid.put("Etc/GMT-10", new Integer(6));
			zoneid.put("Etc/GMT-11", new Integer(5));
			zoneid.put("Etc/GMT-12", new Integer(4));
			zoneid.put("Etc/GMT-13", new Integer(3));
			zoneid.put("Etc/GMT-14", new Integer(2));
			zoneid.put("Etc/GMT-2", new Integer(14));
			zoneid.put("Etc/GMT-3", new Integer(13));
			zoneid.put("Etc/GMT-4", new Integer(12));
			zoneid.put("Etc/GMT-5", new Integer(11));
			zoneid.put("Etc/GMT-6", new Integer(10));
			zoneid.put("Etc/GMT-7", new Integer(9));
			zoneid.put("Etc/GMT-8", new Integer(8));
			zoneid.put("Etc/GMT-9", new Integer(7));
			// UCT, UTC, Universal and Zulu spellings, with and without the Etc prefix, are
			// separate keys: "Etc/UCT" gives 29 and "UCT" gives 541.
			zoneid.put("Etc/UCT", new Integer(29));
			zoneid.put("UCT", new Integer(541));
			zoneid.put("Etc/UTC", new Integer(28));
			zoneid.put("Etc/Universal", new Integer(1052));
			zoneid.put("Etc/Zulu", new Integer(2076));
			zoneid.put("Universal", new Integer(1564));
			zoneid.put("Zulu", new Integer(2588));
			// More European names, plus single-word names such as "Eire", "GB" and "Poland", each
			// with its own id.
			zoneid.put("Europe/Belfast", new Integer(370));
			zoneid.put("Europe/Ljubljana", new Integer(924));
			zoneid.put("Europe/Sarajevo", new Integer(1436));
			zoneid.put("Europe/Skopje", new Integer(1948));
			zoneid.put("Europe/Zagreb", new Integer(2460));
			zoneid.put("Eire", new Integer(883));
			zoneid.put("Turkey", new Integer(919));
			zoneid.put("Portugal", new Integer(911));
			zoneid.put("GB", new Integer(881));
			zoneid.put("GB-Eire", new Integer(1393));
			zoneid.put("W-SU", new Integer(914));
			zoneid.put("Europe/Bratislava", new Integer(890));
			zoneid.put("Europe/San_Marino", new Integer(1411));
			zoneid.put("Europe/Vatican", new Integer(899));
			zoneid.put("Europe/Tiraspol", new Integer(394));
			zoneid.put("Europe/Uzhgorod", new Integer(409));
			zoneid.put("Poland", new Integer(910));
			zoneid.put("Europe/Zaporozhye", new Integer(410));
			// Short names for Pacific and Chile zones, each registered beside the full region
			// names written earlier.
			zoneid.put("NZ", new Integer(983));
			zoneid.put("NZ-CHAT", new Integer(984));
			zoneid.put("Chile/EasterIsland", new Integer(963));
			zoneid.put("US/Hawaii", new Integer(962));
			zoneid.put("Pacific/Johnston", new Integer(485));
			zoneid.put("Pacific/Kwajalein", new Integer(464));
			zoneid.put("Kwajalein", new Integer(976));
			zoneid.put("Pacific/Midway", new Integer(486));
			zoneid.put("Pacific/Samoa", new Integer(1502));
			zoneid.put("US/Samoa", new Integer(990));
			zoneid.put("Pacific/Yap", new Integer(465));
			// The last put. After it returns, the table holds every pair above, and the caller
			// that triggered the load reads from it next.
			zoneid.put("WET", new Integer(365));
		}
	}
}

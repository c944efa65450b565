// Stand-in for the Visual J# runtime (vjslib): java.util.Locale, written from the project's callers.
using CultureInfo = global::System.Globalization.CultureInfo;

namespace java.util
{
	public sealed class Locale
	{
		public static readonly Locale US = new Locale("en", "US");
		public static readonly Locale ENGLISH = new Locale("en", "");
		private static Locale defaultLocale;
		private readonly string language, country;

		/// <summary>Language lower-cased (he, yi and id under their old codes iw, ji and in), country upper-cased, as Java stores them.</summary>
		public Locale(string language, string country)
		{
			if (language == null || country == null) throw new java.lang.NullPointerException();
			string l = language.ToLowerInvariant();
			this.language = l == "he" ? "iw" : l == "yi" ? "ji" : l == "id" ? "in" : l;
			this.country = country.ToUpperInvariant();
		}

		/// <summary>The current ISO 639 code of the language, which .NET knows.</summary>
		private string isoLanguage() { return language == "iw" ? "he" : language == "ji" ? "yi" : language == "in" ? "id" : language; }

		public static Locale getDefault()
		{
			if (defaultLocale == null)
			{
				CultureInfo c = CultureInfo.CurrentCulture;
				string n = c.Name;
				int dash = n.LastIndexOf('-');
				string region = dash < 0 ? "" : n.Substring(dash + 1);
				defaultLocale = new Locale(n.Length == 0 ? "" : c.TwoLetterISOLanguageName, region.Length == 2 ? region : "");
			}
			return defaultLocale;
		}

		public static void setDefault(Locale l) { if (l == null) throw new java.lang.NullPointerException(); defaultLocale = l; }

		public string getLanguage() { return language; }

		public string getCountry() { return country; }

		/// <summary>The three-letter ISO 639-2 code of the language; empty for no language.</summary>
		public string getISO3Language()
		{
			if (language.Length == 0) return "";
			try { return CultureInfo.GetCultureInfo(isoLanguage()).ThreeLetterISOLanguageName; }
			catch (global::System.ArgumentException) { throw new MissingResourceException("Couldn't find 3-letter language code for " + language, "Locale", language); }
		}

		/// <summary>The .NET culture closest to this locale.</summary>
		internal CultureInfo culture()
		{
			try { return CultureInfo.GetCultureInfo(country.Length > 0 ? isoLanguage() + "-" + country : isoLanguage()); }
			catch (global::System.ArgumentException)
			{
				try { return CultureInfo.GetCultureInfo(isoLanguage()); }
				catch (global::System.ArgumentException) { return CultureInfo.InvariantCulture; }
			}
		}

		public override string ToString() { return country.Length == 0 ? language : language + "_" + country; }
		public override bool Equals(object o) { Locale l = o as Locale; return l != null && l.language == language && l.country == country; }
		public override int GetHashCode() { return com.ms.vjsharp.lang.StringImpl.hashCode(ToString()); }
	}
}

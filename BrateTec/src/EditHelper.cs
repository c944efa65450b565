/*
 * Reads and checks WinForms text boxes as text, numbers or dates, formats dates, and shows
 * localized form error messages. Each tryGet method returns null or NaN on failure; when showError
 * is set, it first shows a message naming the box and moves focus back to it. The notNull
 * overloads turn those failure values into defaults. Every message string comes from Config_en
 * when lang is "en" and from Config otherwise.
 */
using System;
using System.Windows.Forms;

namespace BrateTec {
	public class EditHelper {

		//MESSAGES GET AND SHOW - BEGIN


		/// <summary>Try to get text or show error massages.</summary>
		public static String tryGetText(TextBox box, Boolean showError, String lang) {
			// Only a non-empty string counts as a value, so a blank box returns null just like a
			// missing one.
			String n = box.Text;
			if(n!=null && n.Length>0) return n;
			if(showError) {
				noFieldMsg(box.Name, lang);

				// Focusing the box after the message lets the user correct the field at once.
				box.Focus();
			}
			return null;
		}

		/// <summary>Informcja o niewypełnieniu pola (!wymagania).</summary>
		public static void noFieldMsg(String name, String lang) {
			MessageBox.Show(getField(lang)+" "+name+" "+getHasNoValue(lang), getErrorInForm(lang), MessageBoxButtons.OK);
		}
		public static void wrongNumberMsg(String name, String lang) {
			MessageBox.Show(getField(lang)+" "+name+" "+getHasNotNumber(lang), getErrorInForm(lang), MessageBoxButtons.OK);
		}

		public static void wrongDateMsg(String name, String lang) {
			MessageBox.Show(getField(lang)+" "+name+" "+getHasNotDate(lang), getErrorInForm(lang), MessageBoxButtons.OK);
		}

		public static String toString(Double d) {
			return d.ToString();
		}

		/// <summary>
		/// Returns only the date when the parsed time is exactly midnight, otherwise the date plus
		/// the long time pattern; unparseable input gives an empty string.
		/// </summary>
		public static String toDateString(String date) {
			try {
				DateTime dt = DateTime.Parse(date);
				String time = (dt.Hour==0 && dt.Millisecond==0 && dt.Minute==0 && dt.Second==0) ? "" : " "+dt.ToString("T");
				return dt.ToString("yyyy-MM-dd")+time;
			} catch(Exception) {
				return "";
			}
		}//toDateString



		/// <summary>Try to parse double or show error massages.</summary>
		public static Double tryGetDouble(TextBox box, Boolean showError, String lang) {
			String n = box.Text;
			// An empty box and an unparseable one both return NaN but show different messages, so
			// callers can only check for NaN, not the cause.
			if(n==null || n.Length==0) {
				if(showError) {
					noFieldMsg(box.Name, lang);
					box.Focus();
				}
				return Double.NaN;
			}
			try {
				// Double.Parse follows the current culture's decimal separator.
				return Double.Parse(n);
			} catch(Exception) {
				if(showError) {
					wrongNumberMsg(box.Name, lang);
					box.Focus();
				}
			}
			return Double.NaN;
		}

		/// <summary>Try to parse text field as xml date.</summary>
		public static String tryGetXMLDate(TextBox box, Boolean showError, String lang) {
			// An empty box is reported as a missing field here, so the date message appears only
			// for text that is present but not parseable.
			String n = tryGetText(box, showError, lang);
			if(n==null) return null;
			try {
				DateTime t = DateTime.Parse(n);
				return toXMLString(t);
			} catch(Exception) {
				if(showError) {
					wrongDateMsg(box.Name, lang);
					box.Focus();
				}
			}
			return null;
		}
		public static String toXMLString(DateTime t) {
			// The time part uses the culture's long time pattern, so the output depends on culture
			// settings.
			return t.ToString("yyyy-MM-dd")+"T"+t.ToString("T");
		}

		public static String notNull(String vOrNull, String defVal) {
			if(vOrNull==null) return defVal;
			return vOrNull;
		}
		public static String notNull(String vOrNull) {
			return notNull(vOrNull, "");
		}
		public static Double notNull(Double d) {
			// Double.Equals treats NaN as equal to NaN, so a NaN from tryGetDouble becomes 0 here,
			// as do both infinities.
			if(d.Equals(Double.NaN)
			 || d.Equals(Double.PositiveInfinity)
			 || d.Equals(Double.NegativeInfinity)) return 0;
			return d;
		}

		static String getField(String lang){
			// Any lang other than "en" falls back to Config.
			if(lang.Equals("en")) return Config_en.FIELD;
			return Config.FIELD;
		}
		static String getHasNoValue(String lang){
			if(lang.Equals("en")) return Config_en.HAS_NO_VALUE;
			return Config.HAS_NO_VALUE;
		}
		static String getErrorInForm(String lang){
			if(lang.Equals("en")) return Config_en.ERROR_IN_FORM;
			return Config.ERROR_IN_FORM;
		}
		static String getHasNotNumber(String lang){
			if(lang.Equals("en")) return Config_en.HAS_NOT_NUMBER;
			return Config.HAS_NOT_NUMBER;
		}
		static String getHasNotDate(String lang){
			if(lang.Equals("en")) return Config_en.HAS_NOT_DATE;
			return Config.HAS_NOT_DATE;
		}

	}//EditHelper
}

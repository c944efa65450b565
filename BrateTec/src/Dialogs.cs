using System;
using System.Windows.Forms;
using System.IO;

namespace BrateTec {
	public class Dialogs {

		/// <summary>Show a save file as dialog, suggest a pdf file.</summary>
		/// <returns>File name or null if not selected.</returns>
		public static String tryGetSavePdfAs() {
			SaveFileDialog sef = new SaveFileDialog();
			sef.AddExtension = true;
			sef.DefaultExt = ".pdf";
			sef.Filter = "PDF files (*.pdf)|*.pdf";
			sef.OverwritePrompt = true;
			sef.RestoreDirectory = true;
			sef.ValidateNames = true;
			DialogResult res = sef.ShowDialog();
			sef.Dispose();
			// Only OK or Yes counts as a choice; Cancel or closing the dialog returns null.
			if(res.Equals(DialogResult.Yes) || res.Equals(DialogResult.OK)) return sef.FileName;
			return null;
		}


		/// <summary>Show message dialog confirming deleting of document.</summary>
		/// <param name="repName">Label document name of deleted document.</param>
		/// <returns>True if yes was chosen, false otherwise.</returns>
		public static Boolean confirmDelete(String repName, String lang) {
			// The prompt is the localized delete text, a space, the document name and a question
			// mark.
			DialogResult res = MessageBox.Show(getDelRep(lang)+" "+repName+"?", getConfirmTitle(lang), MessageBoxButtons.YesNo);
			return res.Equals(DialogResult.Yes);
		}




		public static void errorMsg(String msg, String lang) {
			MessageBox.Show(msg, getError(lang), MessageBoxButtons.OK);
		}

		/// <summary>
		/// Any lang other than "en" falls back to the Polish Config texts; lang must not be null,
		/// since Equals is called on it.
		/// </summary>
		private static String getDelRep(String lang) {
			if(lang.Equals("en")) return Config_en.DEL_REP;
			return Config.DEL_REP;
		}
		private static String getConfirmTitle(String lang) {
			if(lang.Equals("en")) return Config_en.CONFIRM_TITLE;
			return Config.CONFIRM_TITLE;
		}
		private static String getError(String lang) {
			if(lang.Equals("en")) return Config_en.ERROR;
			return Config.ERROR;
		}

	}//Dialogs
}

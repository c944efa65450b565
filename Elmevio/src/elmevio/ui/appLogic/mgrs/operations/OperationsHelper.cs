/*
 * Builds display names for the open document, its ufn file and a repository file. Each path is
 * converted through TypeConverter.toCompLib and named by FileHelper using the given dictionary.
 */
using System;
using System.Windows.Forms;
using elmevio.logic.intf.appliers;
using elmevio.ui.lang;
using elmevio.ui.appLogic.helpers;
namespace elmevio.ui.appLogic.mgrs.operations{
	public class OperationsHelper {
		
		public static string getDocumentName(elmevio.logic.intf.appliers.DocumentOption docO, Dictionary dictionary) {
			elmevio.logic.intf.appliers.FSPath gp;
			System.String documentName;
			// When the option holds no document, the name is an empty string.
			if (docO.tryGetDocument() != null) {
				gp = docO.tryGetDocument().tryGetFilePath();
				documentName = FileHelper.getGrsFileName(TypeConverter.toCompLib(gp), dictionary);
			}else {
				documentName = "";
			}
			return documentName;
		}
		
		public static string getUfnName(elmevio.logic.intf.appliers.DocumentOption docO, Dictionary dictionary) {
			elmevio.logic.intf.appliers.FSPath path = docO.getUfn().tryGetUfsFilePath();
			System.String ufnName;
			// When the ufn has no file path, the name is an empty string.
			if (path != null) {
				ufnName = FileHelper.getUfnFileName(TypeConverter.toCompLib(path), dictionary);
			}else {
				ufnName = "";
			}
			return ufnName;
		}
		
		public static string getRepositoryName(RRepFileState fileState, Dictionary dictionary) {
			// The path is passed on without a null check, unlike in the other two helpers.
			elmevio.logic.intf.appliers.FSPath path = fileState.tryGetFilePath();
			System.String repositoryName = FileHelper.getRepFileName(TypeConverter.toCompLib(path), dictionary);
			return repositoryName;
		}
	}

}

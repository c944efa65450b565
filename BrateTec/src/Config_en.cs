/*
 * Holds the English-language text and settings as public static readonly fields on one class, with
 * no methods and no state that changes after type initialization. The values cover the data-source
 * XML and schema file names, relative folder paths for list and edit reports per area, window
 * titles, field labels, error and confirmation messages, report parameter names, entity names and
 * two integer layout sizes. Because the fields are static readonly rather than const, each is read
 * from this type at run time instead of being copied into callers when they compile.
 */
namespace BrateTec
{
   public class Config_en
   {
      /// <summary>
      /// The data file and its schema have bare names with no directory part, and they share the
      /// stem "ds_en" but differ in extension.
      /// </summary>
      public static readonly string SRC_FILE_NAME = "ds_en.xml";
      public static readonly string XSD_FILE_NAME = "ds_en.xsd";
      /// <summary>
      /// These paths start with "./", so they resolve against the process's current directory,
      /// which may differ from the executable's folder.
      /// </summary>
      public static readonly string CLIENT_LIST_PATH = "./en/klient/lista";
      /// <summary>
      /// Each area (klient, towar, faktura) has a list and an edit folder under the same "./en"
      /// root, so renaming a segment means changing both paths of that pair.
      /// </summary>
      public static readonly string CLIENT_EDIT_PATH = "./en/klient/edycja";
      public static readonly string PROD_LIST_PATH = "./en/towar/lista";
      public static readonly string PROD_EDIT_PATH = "./en/towar/edycja";
      public static readonly string INV_LIST_PATH = "./en/faktura/lista";
      public static readonly string INV_EDIT_PATH = "./en/faktura/edycja";
      /// <summary>
      /// These two strings are distinct labels for the two report groups, one built in and one for
      /// the user.
      /// </summary>
      public static readonly string BUILD_IN_REP = "Built In";
      public static readonly string USER_IN_REP = "User";

      /// <summary>
      /// Titles are kept apart from field labels even where the text matches, so each can be
      /// reworded alone.
      /// </summary>
      public static readonly string INITIAL_GRS_NAME = "new";
      public static readonly string MAIN_TITLE = "Menu";
      public static readonly string CLIENT_TITLE = "Clients";
      public static readonly string INVOICE_TITLE = "Invoices";
      public static readonly string PRODUCT_TITLE = "Products";
      public static readonly string CLIENT_DATA_TITLE = "Client data";
      public static readonly string CLIENT_SELECT_TITLE = "Select client";
      public static readonly string PRODUCT_EDIT_TITLE = "Product data";
      public static readonly string PRODUCT_SELECT_TITLE = "Select product";
      public static readonly string POSITIONS_EDIT_TITLE = "Position data";
      public static readonly string INVOICE_EDIT_TITLE = "Invoice data";
      public static readonly string PRINTOUT = "Printout";
      public static readonly string CONFIRM_TITLE = "Confirm report remove";
      public static readonly string PARAMETER_TITLE = "Select parameters";

      public static readonly string APP_NAME = "OCEAN Invoice Demo";
      public static readonly string CLIENT_F_NAME = "Firstname";
      public static readonly string CLIENT_S_NAME = "Surname";
      /// <summary>
      /// CLIENT_NAME and PRODUCT_NAME share the text "Name", as do POSITIONS_NETTO and
      /// PRODUCT_NETTO with "Net price", yet they are separate fields, so editing one leaves the
      /// other unchanged.
      /// </summary>
      public static readonly string CLIENT_NAME = "Name";
      public static readonly string CLIENT_STREET = "Street";
      public static readonly string CLIENT_NUMBER1 = "Building";
      public static readonly string CLIENT_NUMBER2 = "Office";
      public static readonly string CLIENT_CITY = "City";
      public static readonly string CLIENT_ZIP_CODE = "Zip code";
      public static readonly string CLIENT_NIP = "Tin";
      public static readonly string INVOICE_FULL_NUMBER = "Full number";
      public static readonly string INVOICE_PUT_DATE = "Date of creation";
      public static readonly string INVOICE_PAY_DATE = "Payment date";
      public static readonly string INVOICE_SALESMEN = "Salesman";
      public static readonly string INVOICE_CUSTOMER = "Customer";
      public static readonly string INVOICE_BUYER = "Buyer";
      public static readonly string POSITIONS_TITLE = "Invoice positions";
      public static readonly string POSITIONS_NETTO = "Net price";
      public static readonly string POSITIONS_BRUTTO = "Gross price";
      public static readonly string POSITIONS_VAT = "VAT";
      public static readonly string POSITIONS_NUM = "Quantity";
      public static readonly string PRODUCT_NAME = "Name";
      public static readonly string PRODUCT_JM = "Mu";
      public static readonly string PRODUCT_NETTO = "Net price";
      public static readonly string PRODUCT_VAT = "VAT level";
      public static readonly string ERROR_IN_FORM = "Error in form";
      public static readonly string ERROR = "Error";
      /// <summary>
      /// The embedded "\n" splits each of these messages onto two lines, with the reason on the
      /// first line and the needed action on the second.
      /// </summary>
      public static readonly string CANT_REMOVE_PRODUCT = "Cannot remove product.\nFirst remove invoice position containing this product.";
      public static readonly string CANT_REMOVE_CLIENT = "Cannot remove client.\nFirst remove invoice containing this client.";
      public static readonly string CANT_PRINT = "Cannot print report";
      public static readonly string CANT_PREPARE_PRINTOUT = "Error preparing printout";
      public static readonly string CANT_GENERATE_PDF = "Cannot generate PDF";
      public static readonly string CANT_RUN_DESIGNER = "Cannot run designer";
      public static readonly string CANT_RUN_VIEW = "Cannot run print preview";
      public static readonly string WRONG_FILE_NAME = "Wrong file name";
      /// <summary>
      /// These three strings start in lower case and have no subject or final period, so they read
      /// as sentence fragments rather than whole messages.
      /// </summary>
      public static readonly string HAS_NO_VALUE = "has no value";
      public static readonly string HAS_NOT_NUMBER = "has incorrect number";
      public static readonly string HAS_NOT_DATE = "has value, that is not a date";
      public static readonly string FIELD = "Field";
      /// <summary>
      /// PREVIEW_REP and DEL_REP end with a trailing space, so any text joined directly after them
      /// is separated by one space, and DEL_REP carries no question mark.
      /// </summary>
      public static readonly string PREVIEW_REP = "Report Print Preview ";
      public static readonly string DEL_REP = "Really remove report ";
      public static readonly string PROD_PARAM_NAME = "Merchandise";
      public static readonly string CLT_PARAM_NAME = "Client";
      public static readonly string INV_PARAM_NAME = "Invoice";

      /// <summary>
      /// Unlike the English labels above, these entity values stay as the same words used in the
      /// path segments, with a leading capital.
      /// </summary>
      public static readonly string CLIENT_ENTITY = "Klient";
      public static readonly string PROD_ENTITY = "Towar";
      public static readonly string INV_ENTITY = "Faktura";
      public static readonly string POS_ENTITY = "Pozycja";

      public static readonly string APP_NAME_PARAM_NAME = "Application name";
      public static readonly string DATE_PARAM_NAME = "Launch date";
      public static readonly string SALESMEN_CHOICE = "Select salesman";
      public static readonly string BUYER_CHOICE = "Select buyer";
      public static readonly string CUSTOMER_CHOICE = "Select customer";
      public static readonly string UNKNOWN = "UNKNOWN";

      /// <summary>
      /// Both values are plain integers and no unit is stated here.
      /// </summary>
      public static readonly int WIDTH = 480;
      public static readonly int MARGIN = 15;
   }
}

/*
 * Holds the program's fixed Polish texts and a few settings as static readonly fields, which
 * cannot be reassigned once the class is initialized. The fields cover data file names, relative
 * folder paths for each entity's list and edit forms, and window titles. They also hold field
 * labels, error messages and message fragments, report parameter and entity names, and two layout
 * sizes. The class has no methods, so nothing here depends on call order, and callers only read
 * fields by name.
 */
using System;

namespace BrateTec {

/// <summary>
/// Polish labels and messages. Config_en holds the English counterparts of the names ClientList
/// reads when lang is "en", so both classes must keep those members.
/// </summary>
public class Config {
	
	/// <summary>
	/// Name of the data set file that the schema named by XSD_FILE_NAME describes.
	/// </summary>
	public static readonly String SRC_FILE_NAME   = "ds.xml";
	/// <summary>
	/// Same file name as the schema BuildInRep embeds as reports/ds.xsd, which both languages share
	/// because BuildInRep.XSD_EN is the very same array as XSD.
	/// </summary>
	public static readonly String XSD_FILE_NAME   = "ds.xsd";
	
	/// <summary>
	/// Relative paths separated by '/', which Windows reads as well. CLIENT_LIST_PATH is passed
	/// to PreviewContext for the client list report.
	/// </summary>
	public static readonly String CLIENT_LIST_PATH = "./klient/lista";
	/// <summary>
	/// Each path pairs an entity folder (klient, towar, faktura) with a form folder (lista,
	/// edycja). BuildInRep names its built-in report kinds by the same pairs, joined with '_'
	/// instead of '/', so renaming one side breaks the visible match with the other.
	/// </summary>
	public static readonly String CLIENT_EDIT_PATH = "./klient/edycja";
	public static readonly String PROD_LIST_PATH   = "./towar/lista";
	public static readonly String PROD_EDIT_PATH   = "./towar/edycja";
	public static readonly String INV_LIST_PATH    = "./faktura/lista";
	public static readonly String INV_EDIT_PATH    = "./faktura/edycja";

	public static readonly String BUILD_IN_REP      = "Systemowe";
	public static readonly String USER_IN_REP       = "Użytkownika";
	/// <summary>
	/// Has no ".grs" extension, like the report names BuildInRep.namesOf produces after stripping
	/// the extension.
	/// </summary>
	public static readonly String INITIAL_GRS_NAME = "nowy";

	/// <summary>
	/// PRODUCT_EDIT_TITLE and INVOICE_EDIT_TITLE use the same "Dane ..." wording as
	/// CLIENT_DATA_TITLE, although their names follow a different pattern.
	/// </summary>
	public static readonly String MAIN_TITLE          = "Menu";
	public static readonly String CLIENT_TITLE        = "Klienci";
	public static readonly String INVOICE_TITLE       = "Faktury";
	public static readonly String PRODUCT_TITLE       = "Towary";
	public static readonly String CLIENT_DATA_TITLE   = "Dane klienta";
	public static readonly String CLIENT_SELECT_TITLE = "Wybór klienta";
	public static readonly String PRODUCT_EDIT_TITLE  = "Dane towaru";
	public static readonly String PRODUCT_SELECT_TITLE  = "Wybór towaru";
	public static readonly String POSITIONS_EDIT_TITLE  = "Dane pozycji";
	public static readonly String INVOICE_EDIT_TITLE = "Dane faktury";

	public static readonly String PRINTOUT         = "Wydruki";
	/// <summary>
	/// Declared with lowercase string, which is the same type as String, so these fields behave
	/// exactly like the rest.
	/// </summary>
	public static readonly string CONFIRM_TITLE    = "Potwierdzenie usunięcia raportu";
	public static readonly string PARAMETER_TITLE  = "Wybór parametrów raportu";

	public static readonly String APP_NAME    =             "OCEAN Faktura Demo";
	public static readonly String CLIENT_F_NAME =           "Imię";
	public static readonly String CLIENT_S_NAME =           "Nazwisko";
	public static readonly String CLIENT_NAME =             "Nazwa";
	public static readonly String CLIENT_STREET =           "Ulica";
	public static readonly String CLIENT_NUMBER1 =          "Numer domu";
	public static readonly String CLIENT_NUMBER2 =          "Numer lokalu";
	public static readonly String CLIENT_CITY =             "Miejscowość";
	public static readonly String CLIENT_ZIP_CODE =         "Kod pocztowy";
	public static readonly String CLIENT_NIP =              "NIP";
	public static readonly String INVOICE_FULL_NUMBER =     "Numer pełny";
	public static readonly String INVOICE_PUT_DATE =        "Data wystawienia";
	public static readonly String INVOICE_PAY_DATE =        "Termin płatności";
	public static readonly String INVOICE_SALESMEN =        "Sprzedawca";
	public static readonly String INVOICE_CUSTOMER =        "Odbiorca";
	public static readonly String INVOICE_BUYER =           "Nabywca";
	public static readonly String POSITIONS_TITLE =         "Pozycje faktury";
	/// <summary>
	/// POSITIONS_NETTO and PRODUCT_NETTO hold identical text but are separate fields, so changing
	/// one leaves the other as it was.
	/// </summary>
	public static readonly String POSITIONS_NETTO =         "Cena netto";
	public static readonly String POSITIONS_BRUTTO =        "Cena brutto";
	public static readonly String POSITIONS_VAT =           "Stawka VAT";
	public static readonly String POSITIONS_NUM =           "Ilość";
	public static readonly String PRODUCT_NAME =            "Nazwa towaru";
	public static readonly String PRODUCT_JM =              "Jednostka miary";
	public static readonly String PRODUCT_NETTO =           "Cena netto";
	/// <summary>
	/// Shorter than the position label POSITIONS_VAT, which reads "Stawka VAT".
	/// </summary>
	public static readonly String PRODUCT_VAT =             "VAT";

	public static readonly String ERROR_IN_FORM =           "Błąd w formularzu";
	public static readonly String ERROR =                   "Błąd";
	/// <summary>
	/// The "\n" splits each of these messages into two lines.
	/// </summary>
	public static readonly String CANT_REMOVE_PRODUCT =     "Nie można usunąć towaru.\n"
	                                                      + "Usuń najpierw pozycję faktury zawierającą ten towar.";
	public static readonly String CANT_REMOVE_CLIENT =      "Nie można usunąć klienta.\n"
	                                                      + "Najpierw usuń fakturę, w której występuje dana osoba.";
	public static readonly String CANT_PRINT =              "Nie można wydrukować raportu";
	public static readonly String CANT_PREPARE_PRINTOUT =   "Błąd podczas przygotowywania wydruku";
	public static readonly String CANT_GENERATE_PDF =       "Nie można wygenerować PDFa";
	public static readonly String CANT_RUN_DESIGNER =       "Nie można uruchomić edytora";
	public static readonly String CANT_RUN_VIEW =           "Nie można uruchomić podglądu wydruku";
	public static readonly String WRONG_FILE_NAME =         "Nieprawidłowa nazwa";

	/// <summary>
	/// Lowercase fragments, not whole sentences.
	/// </summary>
	public static readonly String HAS_NO_VALUE =            "nie ma podanej wartości";
	public static readonly String HAS_NOT_NUMBER =          "zawiera nieprawidłową wartość liczbową";
	public static readonly String HAS_NOT_DATE =            "zawiera wartość, która nie jest poprawną datą";
	/// <summary>
	/// Starts with a capital letter, unlike the three lowercase fragments above it.
	/// </summary>
	public static readonly String FIELD =                   "Pole";

	/// <summary>
	/// Both end with a space so a report name can be appended directly.
	/// </summary>
	public static readonly String PREVIEW_REP =             "Podgląd wydruku raportu ";
	public static readonly String DEL_REP =                 "Czy na pewno chcesz usunąć raport ";

	/// <summary>
	/// Same text as the entity names below, but kept as separate constants.
	/// </summary>
	public static readonly String PROD_PARAM_NAME =         "Towar";
	public static readonly String CLT_PARAM_NAME =         "Klient";
	public static readonly String INV_PARAM_NAME =         "Faktura";

	public static readonly String CLIENT_ENTITY =           "Klient";
	public static readonly String PROD_ENTITY =             "Towar";
	public static readonly String INV_ENTITY =              "Faktura";
	/// <summary>
	/// Unlike the other three entities, POS_ENTITY has no matching *_PARAM_NAME constant above.
	/// </summary>
	public static readonly String POS_ENTITY =              "Pozycja";

	public static readonly String APP_NAME_PARAM_NAME =     "Nazwa aplikacji";
	public static readonly String DATE_PARAM_NAME =         "Data uruchomienia";
	public static readonly String SALESMEN_CHOICE =         "Wybór sprzedawcy";
	public static readonly String BUYER_CHOICE =            "Wybór nabywcy";
	public static readonly String CUSTOMER_CHOICE =         "Wybór odbiorcy";
	public static readonly String UNKNOWN =                 "NIEZNANY";

	/// <summary>
	/// WIDTH is split into four client columns: 480/4 = 120, plus 1 or 2 each, gives 486 in total.
	/// MARGIN applies to each side, so a panel 520 wide leaves 490.
	/// </summary>
	public static readonly int WIDTH  = 480;
	public static readonly int MARGIN = 15;

}

} // namespace BrateTec

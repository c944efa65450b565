/*
 * Holds the application's fixed values: sizes for lists, text boxes, trees and dialogs, default
 * connection, document and file names, named paper formats, chart defaults, and limits for fonts,
 * pages, images and cell margins. The const fields are copied into each assembly that uses them
 * when it compiles, so a changed value reaches another assembly only once it is rebuilt; the
 * static readonly Dim fields are read at run time instead.
 */
using System;
using ocean.common;
using elmevio.ui.framework.types;

namespace elmevio.ui.appLogic.resources {
	/// <summary>
	/// Application-wide layout, paper and default constants.
	/// </summary>
	public class Config {
		public const int DATA_NAME_LENGTH = 15;

		public const int SCROLL_SMALL_CHANGE = 4;

		public const int CUSTOM_MSG_BOX_MARGIN = 12;
		public const int CUSTOM_MSG_BOX_BUTTONS_SPACE = 10;

		public const int CONTROL_LABEL_SPACE = 5;

		public const String FEEDBACK_MAIL_ADDRESS = "elmevio-bug@vendor.example";

		public const int LIST_FIELD_VISIBLE_ROWS = 10;
		public const int FONT_DIALOG_LIST_FIELD_VISIBLE_ROWS = 5;

		public const int LIST_WIDTH = 220;
		public const int MEDIUM_LIST_WIDTH = 350;
		public const int WIDE_LIST_WIDTH = 500;
		public const int SMALL_LIST_WIDTH = 180;

		public const int TOOLBOX_LABEL_SIZE = 17;
		public const int TEXT_BOX_COLUMNS = 60;
		public const int SMALL_TEXT_BOX_COLUMNS = 20;
		public const int RULER_SIZE = 20;
		public const int EXPRESSION_FIELD_SIZE = 62;
		public const int EXPRESSION_ID_FIELD_SIZE = 10;

		public const String DEFAULT_FONT = "Arial";

		public const String HTML_RESOURCES_DIR = "files";
		public const int DBKEY_FIELD_SIZE = 6;

		/// <summary>
		/// A -1 in a Dim is used for the height in several entries below.
		/// </summary>
		public static readonly Dim TREE_SIZE = Dim.create(200,250);
		public static readonly Dim REMAPPER_TREE_SIZE = Dim.create(120,100);
		public static readonly Dim BORDER_VIEW_SIZE = Dim.create(110, -1);
		public static readonly Dim FONT_STYLE_VIEW_SIZE = Dim.create(160, -1);
		public static readonly Dim FONT_DIALOG_FONT_STYLE_VIEW_SIZE = Dim.create(250, -1);
		/// <summary>
		/// Same 200 by 250 as TREE_SIZE but its own field, so the two can be changed apart.
		/// </summary>
		public static readonly Dim REPOSITORY_TREE_DIALOG_SIZE = Dim.create(200, 250);

		public const String LOCAL_USER = "localUser";

		public const String DEFAULT_URL = "localhost";
		public const int DEFAULT_PORT = 5555;

		public const String DEFAULT_DOCID = "new doc";

		/// <summary>
		/// Both image minimums are 0.05 cm, that is half a millimetre.
		/// </summary>
		public const double IMAGE_MIN_WIDTH_CM = 0.05;
		public const double IMAGE_MIN_HEIGHT_CM = 0.05;

		public const int COLUMN_DEFAULT_COUNT = 5;
		public const int ROW_DEFAULT_COUNT = 2;

		public const int MAX_FONT_SIZE = 2000;
		public const int MAX_DENSITY_PT_SIZE = 2000;
		/// <summary>
		/// Passed on as a scale factor of 65536 (2 to the 16th).
		/// </summary>
		public const int FONT_SCALE = 65536;
		public const int PRINT_PREVIEW_DIFF_H = 50;
		public const int PRINT_PREVIEW_DIFF_W = 60;
		public const double PRINT_PREVIEW_DEFAULT_ZOOM = 1;
		public const float MIN_PAGE_LENGTH = 1.0f;
		public const float MAX_PAGE_LENGTH = 1000.0f;

		/// <summary>
		/// Paper widths and heights are portrait and, going by the ISO values, in centimetres: A4
		/// is 21 by 29.7.
		/// </summary>
		public const String A3_FORMAT_NAME = "A3";
		/// <summary>
		/// A3 is A4 turned and doubled: its 29.7 width is A4's height and its 42 height is twice
		/// A4's 21 width.
		/// </summary>
		public const float A3_WIDTH = 29.7f;
		public const float A3_HEIGHT = 42f;

		public const String A4_FORMAT_NAME = "A4";
		public const float A4_WIDTH = 21f;
		public const float A4_HEIGHT = 29.7f;

		public const String A5_FORMAT_NAME = "A5";
		public const float A5_WIDTH = 14.8f;
		public const float A5_HEIGHT = 21f;

		public const String B4_JIS_FORMAT_NAME = "B4 (JIS)";
		/// <summary>
		/// B5 (JIS) halves this size the same way: 36.4 / 2 = 18.2 gives its width, and B4's 25.7
		/// width becomes its height.
		/// </summary>
		public const float B4_JIS_WIDTH = 25.7f;
		public const float B4_JIS_HEIGHT = 36.4f;

		public const String B5_JIS_FORMAT_NAME = "B5 (JIS)";
		public const float B5_JIS_WIDTH = 18.2f;
		public const float B5_JIS_HEIGHT = 25.7f;

		public const String B5_ISO_FORMAT_NAME = "B5 (ISO)";
		/// <summary>
		/// The ISO B5 is slightly smaller than the JIS one, 17.59 by 24.99 against 18.2 by 25.7, so
		/// the two entries are not interchangeable.
		/// </summary>
		public const float B5_ISO_WIDTH = 17.59f;
		public const float B5_ISO_HEIGHT = 24.99f;

		public const String LETTER_FORMAT_NAME = "Letter";
		/// <summary>
		/// These chart defaults sit between the Letter name and the Letter sizes; the Letter sizes
		/// follow them.
		/// </summary>
		public const float DEFAULT_CHART_WIDTH = 16;
		public const float DEFAULT_CHART_HEIGHT = 10;
		/// <summary>
		/// Colours are hex RGB strings: a white background, a black foreground and a pure green
		/// default colour.
		/// </summary>
		public const String CHART_DEFAULT_BACKGROUND = "#FFFFFF";
		public const String CHART_DEFAULT_FOREGROUND = "#000000";
		public const String CHART_DEFAULT_COLOR = "#00FF00";
		/// <summary>
		/// US sizes converted from inches at 2.54 cm each: Letter is 8.5 by 11 inches, so 21.59 by
		/// 27.94, and Legal keeps the same width with 14 inches, 35.56, of height.
		/// </summary>
		public const float LETTER_WIDTH = 21.59f;
		public const float LETTER_HEIGHT = 27.94f;

		public const String LEGAL_FORMAT_NAME = "Legal";
		public const float LEGAL_WIDTH = 21.59f;
		public const float LEGAL_HEIGHT = 35.56f;

		/// <summary>
		/// Display name used for a user-defined paper size.
		/// </summary>
		public const String CUSTOM_FORMAT_NAME = "Inny";
		public const String DEFAULT_LANG = "en";

		public const int EXPR_CREATOR_INFO_WIDTH = 470;
		public static readonly Dim EXPR_CREATOR_TREE_SIZE = Dim.create(270, 170);

		public const int STATUS_BAR_INFO_WIDTH = 400;

		/// <summary>
		/// Cell margin limits are in millimetres, unlike the centimetre paper and image sizes: 20
		/// mm here is 2 cm.
		/// </summary>
		public const double CELL_MARGIN_MAX_X_MM = 20;
		public const double CELL_MARGIN_MAX_Y_MM = 20;

		public const String DEFAULT_FILE_NAME = "Rpt";
		public const String DEFAULT_CONFIG_FILE = "ElmeVio.conf";

	}
}

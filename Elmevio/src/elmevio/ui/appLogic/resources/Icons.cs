/*
 * Integer ids for general application icons, so callers name an icon by constant instead of by raw
 * number.
 */
namespace elmevio.ui.appLogic.resources {
	/**
	 * Handles general application icons
	 */
	public class Icons {
		/// <summary>
		/// Ids start at 0 with one value per icon. Values are shared only where a constant is
		/// defined by another constant, as in the alias block and ADD_LINK below.
		/// </summary>
		public const int NEW_FILE = 0;
		public const int OPEN_FILE = 1;
		public const int SAVE_FILE = 2;
		public const int GENERATE_PDF = 3;
		public const int PRINT = 4;
		public const int PREVIEW = 5;
		public const int CUT= 6;
		public const int COPY = 7;
		public const int PASTE = 8;
		public const int UNDO = 9;
		public const int REDO = 10;
		public const int TABLE = 11;
		public const int PREV_PAGE = 12;
		public const int NEXT_PAGE = 13;
		public const int FIRST = 14;
		public const int PREVIOUS = 15;
		public const int NEXT = 16;
		public const int LAST = 17;
		public const int TORCH = 18;
		public const int SHOW_BODIES = 19;
		public const int PILCROW_SIGN = 20;
		public const int SHOW_LINES = 21;
		public const int SORT_ASCENDING = 22;
		public const int SORT_DESCENDING = 23;
		public const int FOLDER = 24;
		public const int COLUMN = 25;
		public const int ADDED_COLUMN = 26;
		public const int GRID = 27;
		public const int RELATED_GRID = 28;
		public const int ADDED_RELATED_GRID= 29;
		public const int FUNCTION_GRID = 30;
		public const int NEW_COND_SEL = 31;
		public const int EDIT = 32;
		/// <summary>
		/// UP and DOWN hold their values in reverse declaration order: DOWN is 33 and UP is 34.
		/// </summary>
		public const int UP = 34;
		public const int DOWN = 33;
		public const int DELETE = 35;
		public const int EXPRESSION_CREATOR = 36;
		public const int DATE = 37;
		public const int NUM = 38;
		public const int BOOL = 39;
		public const int STRING = 40;
		public const int BOLD = 41;
		public const int ITALIC = 42;
		public const int UNDERLINE = 43;
		/// <summary>
		/// The four ALIGN_ ids, 44 to 47, are separate from the nine CELL_ALIGN_ ids further down.
		/// </summary>
		public const int ALIGN_LEFT = 44;
		public const int ALIGN_CENTER = 45;
		public const int ALIGN_RIGHT = 46;
		public const int ALIGN_JUSTIFY = 47;
		public const int DETAILS_INFO = 48;
		/// <summary>
		/// The ten BORDER_ ids run without gaps from 49 to 58.
		/// </summary>
		public const int BORDER_ALL = 49;
		public const int BORDER_OUTER = 50;
		public const int BORDER_INNER = 51;
		public const int BORDER_NONE = 52;
		public const int BORDER_TOP = 53;
		public const int BORDER_HORIZ_INNER = 54;
		public const int BORDER_BOTTOM = 55;
		public const int BORDER_LEFT = 56;
		public const int BORDER_VERT_INNER = 57;
		public const int BORDER_RIGHT = 58;
		public const int GREEN_TICK = 59;
		public const int REFRESH = 60;
		public const int TOOLBAR_SPACE = 61;
		/// <summary>
		/// The nine CELL_ALIGN_ ids, 62 to 70, go top, middle, bottom, each as left, center, right.
		/// </summary>
		public const int CELL_ALIGN_TOP_LEFT = 62;
		public const int CELL_ALIGN_TOP_CENTER = 63;
		public const int CELL_ALIGN_TOP_RIGHT = 64;
		public const int CELL_ALIGN_MIDDLE_LEFT = 65;
		public const int CELL_ALIGN_MIDDLE_CENTER = 66;
		public const int CELL_ALIGN_MIDDLE_RIGHT = 67;
		public const int CELL_ALIGN_BOTTOM_LEFT = 68;
		public const int CELL_ALIGN_BOTTOM_CENTER = 69;
		public const int CELL_ALIGN_BOTTOM_RIGHT = 70;
		public const int INSERT = 71;
		public const int INSERT_AS = 72;
		public const int LBLUE_PLUS = 73;
		public const int SIGMA_FOLIO = 74;
		public const int SIGMA = 75;
		public const int AVG = 76;
		public const int MIN = 77;
		public const int MAX = 78;
		public const int COUNT = 79;
		public const int EXISTS = 80;
		public const int PARAM_FROM_LIST = 81;
		public const int LIST = 82;
		public const int VALUE = 83;
		public const int FUNCTION = 84;
		public const int BULLET_ARROW = 85;
		public const int FIND = 86;
		public const int BULLET = 87;
		public const int LEFT_TO_RIGHT_PAR = 88;
		public const int RIGHT_TO_LEFT_PAR = 89;
		public const int XLS = 90;
		public const int GROUP = 91;
		public const int EYE = 92;
		public const int ADDED_GRID = 93;
		public const int CHART = 94;
		public const int WORKAROUND = 95;
		public const int REPOSITORY_NEW = 96;
		public const int REPOSITORY_OPEN = 97;
		public const int REPOSITORY_SAVE = 98;
		public const int CHART_PROPERTIES = 99;
		/// <summary>
		/// 101 follows CHART_PROPERTIES at 99; ANCHOR, declared last in the class, takes 100.
		/// </summary>
		public const int ADD_ODDL_PARAM = 101;

		/* column types */
		public const int COLUMN_WITH_UFNAME = 102;
		/// <summary>
		/// Numbering here goes on from 102 to 110 with no gaps.
		/// </summary>
		public const int GRID_WITH_UFNAME = 103;
		public const int RELATED_GRID_WITH_UFNAME_ONE_MANY = 104;
		public const int FUNCTION_GRID_WITH_UFNAME = 105;
		public const int RELATED_GRID_ONE_MANY = 106;
		public const int RELATED_GRID_ONE_ONE = 107;
		public const int ADDED_RELATED_GRID_ONE_MANY = 108;
		public const int ADDED_RELATED_GRID_ONE_ONE = 109;
		public const int RELATED_GRID_WITH_UFNAME_ONE_ONE = 110;

		/// <summary>
		/// These aliases reuse existing ids instead of adding new ones. REPOSITORY_NEW_DIR equals
		/// FOLDER, 24, so changing FOLDER changes it too.
		/// </summary>
		public const int REPOSITORY_NEW_DIR = FOLDER;
		public const int REPOSITORY_EDIT_REPORT = EDIT;
		public const int REPOSITORY_NEW_REPORT = NEW_FILE;
		public const int REPOSITORY_DELETE = DELETE;
		/// <summary>
		/// REPOSITORY_GOTO_LINK takes NEXT_PAGE's value, 13.
		/// </summary>
		public const int REPOSITORY_GOTO_LINK = NEXT_PAGE;

		/// <summary>
		/// -1 lies outside the 0 to 110 range used by every other constant here.
		/// </summary>
		public const int GENARATE_HTML = -1;

		/// <summary>
		/// ADD_LINK shares LBLUE_PLUS's value, 73.
		/// </summary>
		public const int ADD_LINK = LBLUE_PLUS;
		/// <summary>
		/// With ANCHOR at 100, the ids cover every value from 0 to 110.
		/// </summary>
		public const int ANCHOR = 100;

	}
}

using System;
using System.Drawing;

namespace elmevio.ui.compLib.dotnet.resources
{
	public class Config {
		public  const int COMBOBOX_MARGIN = 10;
		
		public  static readonly Size FRAME_SIZE = new Size(800,600);
				
		public  static readonly Size FRAME_MINIMUM_SIZE = new Size(800,600);
		
		public  const int RULER_BORDER = 3;
				
		public  const String RULER_FONT_NAME = "Tahoma";
		
		public  const int RULER_FONT_SIZE = 7;
		
		public  const int RULER_HANDLER_SIZE = 10;
		
		/// <summary>
		/// Not constants, though nothing changes them: the ruler's font, at a size in pixels that
		/// fits a toolbar label (nothing else sets it).
		/// </summary>
		public  static int TOOLBUTTON_FONT_SIZE = 11;
		
		public  static string TOOLBUTTON_FONT_NAME = RULER_FONT_NAME;
		
		public  const int TOOLBUTTON_LABEL_SPACE = 5;
	}
}

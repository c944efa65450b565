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
		/// These are not constants: they hold 0 and null until assigned at run time.
		/// </summary>
		public  static int TOOLBUTTON_FONT_SIZE;
		
		public  static string TOOLBUTTON_FONT_NAME;
		
		public  const int TOOLBUTTON_LABEL_SPACE = 5;
	}
}

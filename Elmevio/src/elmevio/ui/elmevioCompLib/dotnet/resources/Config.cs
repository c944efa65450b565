/*
 * Compile-time settings for the WinForms component library. DEBUG_LEVEL alone is static readonly,
 * so it is read at run time rather than copied into the calling assemblies.
 */
using System;

namespace elmevio.ui.elmevioCompLib.dotnet.resources
{
	public class Config
	{
		public const String DEFAULT_FONT = "Arial";
		public const int DRAG_CTRL_KEY = 8;
		public const int LEFT_BUTTON = 1;
		public const bool DEBUG_ALL_LEVELS = true;
		public const String DEBUG_OCEAN = "m2.ocean";
		public const int CURSOR_BLINKING_RATE = 500;
		public const int AUTOSCROLL_REPEAT_TIME = 150;
		public static readonly int DEBUG_LEVEL = 0;
	} // class
} // package

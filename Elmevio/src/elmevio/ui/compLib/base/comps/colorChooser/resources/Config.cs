/*
 * Holds integer layout constants for drawing the color chooser: border spacing, background square
 * size, color square size and line width. They are read as Config members; instances hold no data,
 * and C# inlines public const values into callers at compile time.
 */
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.impl;

namespace elmevio.ui.compLib.@base.comps.colorChooser.resources
{
	public class Config
	{
		
		public const int COLOR_CHOOSER_BORDERSPACE = 10;
		public const int COLOR_CHOOSER_BGSQUARE = 16;
		public const int COLOR_CHOOSER_CSQUARE = 12;
		public const int COLOR_CHOOSER_LINEWIDTH = 1;

		public Config()
		{
		}

#region JCReflectionFixup
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

#endregion
	}
}

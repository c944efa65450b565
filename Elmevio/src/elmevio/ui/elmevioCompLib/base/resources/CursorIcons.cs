/*
 * Defines four consecutive integer codes, 0 to 3, naming cursor icons, used as CursorIcons
 * constants. As public const values they are inlined into callers at compile time, and instances
 * of the class carry no data.
 */
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.impl;

namespace elmevio.ui.elmevioCompLib.@base.resources
{
	public class CursorIcons
	{
		
		public const int REVERSE_CURSOR = 0;
		public const int VERTIC_REWINDER = 1;
		public const int VERTICAL_UP_REWINDER = 2;
		public const int VERTICAL_DOWN_REWINDER = 3;

		public CursorIcons()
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

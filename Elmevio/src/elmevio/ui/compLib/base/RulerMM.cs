/*
 * Declares ruler callbacks that set the start and end margins and insert or remove a tab position,
 * all given as ints.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface RulerMM
	{
		void setStartMargin(int value);
		void setEndMargin(int value);
		void insertTabPos(int value);
		void removeTabPos(int value);
	}
}

using System;

using java.lang;

namespace elmevio.odl.impl.validator
{
	public class SqlIdentValidator   
	{
		/// <summary>
		/// Accepts a letter, '_', '@' or '#' first, then letters, digits, '_', '@', '#' or '$'.
		/// Character.isLetter accepts non-ASCII letters too. An empty string is invalid, and a null
		/// input throws.
		/// </summary>
		public static bool isIdentValid(String ident) {
			if(ident.Length==0) return false;
			
			char ch = ident[0];
			
			// первый символ - только литера либо специальные символы (@ или # или _)
			if(!Character.isLetter(ch) && ch!='_' && ch!='@' && ch!='#') return false;
			int len = ident.Length;
			for(int i=1;i<len;i++) {
				ch = ident[i];
				// следующие символы тоже литеры, а также цифры и динамнические $ 
				if(!Character.isLetter(ch) && !Character.isDigit(ch) && ch!='_' && 
					ch!='@' && ch!='#' && ch!='$') return false;
			}
			
			return true;
		}
	}
}

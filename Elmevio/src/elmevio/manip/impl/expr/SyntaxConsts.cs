using System;

namespace elmevio.manip.impl.expr
{
	/// <summary>
	/// Constants of the expression syntax. A wordy format has two characters, the first for the
	/// integer part and the second for the decimal part, each 't' for words, 'n' for digits or '-'
	/// to omit it; the default, used when none or "--" is given, is the one the evaluator
	/// (sybelia.data.expr.WordyEvaluator) falls back to: words, then digits.
	/// </summary>
	public class SyntaxConsts
	{
		public const string WORDY_DEFAULT_FORMAT = "tn";
	}
}

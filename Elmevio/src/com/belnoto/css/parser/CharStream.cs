/*
 * Declares a character source that reports token begin and end line/column. readChar and
 * BeginToken are marked as throwing java.io.IOException, and getColumn/getLine are obsolete.
 */
namespace com.belnoto.css.parser
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterface]
	public interface CharStream
	{
		[JavaThrownExceptions("1;java/io/IOException;")]
		char readChar();

		[Obsolete]
		int getColumn();

		[Obsolete]
		int getLine();

		int getEndColumn();
		int getEndLine();
		int getBeginColumn();
		int getBeginLine();
		void backup(int amount);

		[JavaThrownExceptions("1;java/io/IOException;")]
		char BeginToken();

		string GetImage();
		char[] GetSuffix(int len);
		void Done();
	}
}

using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Marks a character set whose characters are stored in a byte representation.
	/// </summary>
	[JavaInterface]
	public interface CharacterRepConstants
	{
	}
}

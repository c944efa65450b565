/*
 * Declares the numeric ids of common character sets and the abstract make method that turns an id
 * into a CharacterSet. CharacterSetByte.charsToBytes reaches a concrete factory through
 * CharacterSet.factory.
 */
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace oracle.sql
{
    [JavaFlags(0x400)]
	public abstract class CharacterSetFactory
	{
		/// <summary>
		/// CharacterSetFactoryThin maps -1 to ISO_LATIN_1_CHARSET (31).
		/// </summary>
		public const short DEFAULT_CHARSET = -1;
		
		
		public const short ASCII_CHARSET = 1;
		
		
		public const short ISO_LATIN_1_CHARSET = 31;
		
		
		public const short UNICODE_1_CHARSET = 870;
		
		
		public const short UNICODE_2_CHARSET = 871;
		
		
		
		
		public abstract oracle.sql.CharacterSet make(int oracleId);
		
		[JavaFlags(0)]
		public CharacterSetFactory()
		{
		}
		
        [JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded, and the returned copy comes from
			// base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

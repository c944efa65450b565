/*
 * Loads licence keys from two files in the user data directory and merges them into one
 * registration result. Each file is read as UTF-8 text, stripped of whitespace, Base64-decoded and
 * DES-decrypted with the fixed key and IV. The marker is then cut from both ends and the remaining
 * XML is read into a RegistrationKey. Failures at each step turn into an error option or null, not
 * an exception. addKey then combines the state of the SDK key with that of the Elmevio key.
 */
using System;
using elmevio.registration.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.systempaths;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace elmevio.ui.host.dotnet.registration
{
	public class RegistrationHandlerImpl: RegistrationHandler
	{

		#region DECLARATIONS 

		private static readonly string SDK_FILE = "licence.SDK.key";

		private static readonly string ELMEVIO_FILE = "licence.ELMEVIO.key";

		/// <summary>
		/// Marker that wraps the decrypted XML at both ends. tryGetDataFromXML removes its length
		/// from the front and from the back.
		/// </summary>
		private static readonly string BEGIN_SEQ = "#########";

		private static readonly SystemPathsRetrieverIntf sysPathsRetr = SystemPathsFactory.create();


		/// <summary>
		/// The key and IV are each 8 bytes, the DES key and block size. The same pair is used for
		/// encryption and decryption, so both must change together or existing files will no longer
		/// decrypt.
		/// </summary>
		private byte[] key = {0x01, 0x02, 0x03, 0x04,
                              0x05, 0x06, 0x07, 0x08};

		private byte[] IV = {0x01, 0x02, 0x03, 0x04,
                             0x05, 0x06, 0x07, 0x08};

		private string getBaseDir()
		{
			return sysPathsRetr.getUserDataDir();
		}

		/// <summary>
		/// The file name is appended straight onto the user data directory with no separator added.
		/// </summary>
		private string getSDKPath()
		{
			return getBaseDir() + SDK_FILE;
		}

		private string getElmevioPath()
		{
			return getBaseDir() + ELMEVIO_FILE;
		}
		#endregion

		/// <summary>
		/// The SDK file supplies the first key and the Elmevio file the second. Both are always
		/// read before they are combined.
		/// </summary>
		public RegistrationDataOrError getRegistrationData()
		{
			RegistrationKeyOption curKey = getKey( getSDKPath() );
			RegistrationKeyOption newKey = getKey( getElmevioPath() );

			return addKey( curKey, newKey );
		}

		/// <summary>
		/// Reads the whole file and sends it through decryption and XML parsing. A missing file, a
		/// decryption failure or any exception gives an error option.
		/// </summary>
		private RegistrationKeyOption getKey(string path)
		{
			try
			{
				FileStream fs = File.OpenRead( path );
				int size = (int) fs.Length;
				byte[] data = new byte[size];
				fs.Read( data, 0, size);
				fs.Close();

				string s = Encoding.UTF8.GetString( data, 0, data.Length );
				s = tryDecrypt( s );
				if( s == null )
				{
					return RegistrationKeyOption.createError();
				}

				RegistrationKey regKey = tryGetDataFromXML( s );
				if( regKey != null )
				{
					return RegistrationKeyOption.createKey( regKey );
				}

				return RegistrationKeyOption.createKey( regKey );
			}
			catch( System.Exception )
			{
				return RegistrationKeyOption.createError();
			}
		}

		/// <summary>
		/// Combines the two key states. Two keys register both. One key together with an error or a
		/// wrong key registers that key alone. Two errors give an error result. An error with a
		/// wrong key, or two wrong keys, gives unregistered. Any other state throws what Err.errM
		/// returns.
		/// </summary>
		private RegistrationDataOrError addKey(RegistrationKeyOption curKey, RegistrationKeyOption newKey)
		{
			if( curKey.isKey() )
			{
				if( newKey.isKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createRegistered( RegisteredData.EMPTY.add( curKey.asKey() ).add( newKey.asKey() ) ) );
				}
				else if( newKey.isError() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createRegistered( RegisteredData.EMPTY.add( curKey.asKey() ) ) );
				}
				else if( newKey.isWrongKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createRegistered( RegisteredData.EMPTY.add( curKey.asKey() ) ) );
				}
				else
				{
					throw ocean.common.Err.errM( newKey );
				}
			}
			else if( curKey.isError() )
			{
				if( newKey.isKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createRegistered( RegisteredData.EMPTY.add( newKey.asKey() ) ) );		
				}
				else if( newKey.isError() )
				{
					return RegistrationDataOrError.createError();
				}
				else if( newKey.isWrongKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createUnregistered() );
				}
				else
				{
					throw ocean.common.Err.errM( newKey );
				}
			}
			else if( curKey.isWrongKey() )
			{
				if( newKey.isKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createRegistered( RegisteredData.EMPTY.add( newKey.asKey() ) ) );		
				}
				else if( newKey.isError() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createUnregistered() );
				}
				else if( newKey.isWrongKey() )
				{
					return RegistrationDataOrError.createData( RegistrationData.createUnregistered() );
				}
				else
				{
					throw ocean.common.Err.errM( newKey );
				}
			}
			else
			{
				throw ocean.common.Err.errM( curKey );
			}


		}

		/// <summary>
		/// Maps the key type to the file it belongs in. Types that are neither SDK nor Elmevio
		/// throw what Err.errM returns.
		/// </summary>
		public string getPathForKey(RegistrationKey key)
		{
			RegistrationKeyType keyType = key.getKeyType();

			string result;
			if( keyType.isSdk() )
			{
				result = getSDKPath();
			}
			else if( keyType.isElmevio() )
			{
				result = getElmevioPath();
			}
			else
			{
				throw ocean.common.Err.errM( keyType );
			}
			return( result );
		}

		/// <summary>
		/// Handles encrypted text supplied from outside, such as a pasted key. It is decrypted and
		/// parsed the same way as a key file, and null means either step failed.
		/// </summary>
		public RegistrationKey tryParseRegisteredData(string data)
		{
			string dec = tryDecrypt( data );
			if( dec == null)
			{
				return null;
			}

			return tryGetDataFromXML( dec );
		}

		/// <summary>
		/// The marker is cut from both ends. For example, 30 characters lose 9 at the front,
		/// leaving 21, and keep the first 12. Text no longer than twice the marker, or XML that
		/// cannot be read, gives null.
		/// </summary>
		private RegistrationKey tryGetDataFromXML(string data)
		{
			try
			{
				data = data.Substring( BEGIN_SEQ.Length );
				int restLength = data.Length - BEGIN_SEQ.Length;
				if( restLength <= 0 )
				{
					return null;
				}
				data = data.Substring( 0, restLength );
				RegistrationKey.Constr constr = RegistrationKey.constructor();
				schema.valmetix.ValmeTix.readXMLString( data, RegistrationKey.SCHEMA, "RegistrationKey", constr.asUntyped() );
				return constr.dispose();
			}
			catch( System.Exception )
			{
				return null;
			}
		}

		private string getXMLFromData(RegisteredData data)
		{
			return schema.valmetix.ValmeTix.writeXML( data, RegisteredData.SCHEMA, "RegisteredData" );
		}


		/// <summary>
		/// The UTF-8 bytes are encrypted and Base64-encoded, and any exception gives null. The
		/// count is rounded up to a multiple of 8 by getBlockSize.
		/// </summary>
		private string tryEncrypt(string data)
		{
			try
			{
				DES des = new DESCryptoServiceProvider();
				ICryptoTransform desencrypt = des.CreateEncryptor( key, IV );

				byte[] input = Encoding.UTF8.GetBytes( data );

				byte[] cipher = desencrypt.TransformFinalBlock( input, 0, getBlockSize( input.Length ));

				string res = System.Convert.ToBase64String( cipher, 0, cipher.Length );

				return res;
			}
			catch( System.Exception )
			{
				return null;
			}
		}


		/// <summary>
		/// Whitespace is removed before Base64 decoding, so key text broken across lines or padded
		/// with spaces still decodes. Any decoding or decryption failure gives null.
		/// </summary>
		private string tryDecrypt(string data)
		{
			try
			{
				data = myTrim( data );

				DES des = new DESCryptoServiceProvider();

				ICryptoTransform desdecrypt = des.CreateDecryptor( key, IV );

				byte[] cipher = System.Convert.FromBase64String( data );

				byte[] output = desdecrypt.TransformFinalBlock( cipher, 0, cipher.Length );

				string back = Encoding.UTF8.GetString( output, 0, output.Length );

				return back;
			}
			catch( System.Exception )
			{
				return null;
			}
		}

		/// <summary>
		/// Rounds up to the next multiple of the 8-byte DES block, for example 13 becomes 16 and 16
		/// stays 16.
		/// </summary>
		private int getBlockSize(int n)
		{
			if( ( n % 8 ) == 0 )
			{
				return n;
			}
			int res = n + ( 8 - ( n % 8 ) );

			return res;
		}

		/// <summary>
		/// Removes every whitespace character, including those inside the text, not just at the
		/// ends.
		/// </summary>
		private string myTrim( string data )
		{
			StringBuilder sb = new StringBuilder();
			char[] chs = data.ToCharArray();
			for(int i = 0; i < chs.Length; i++)
			{
				char ch = chs[i];
				if( !Char.IsWhiteSpace( ch ) )
				{
					sb.Append( ch );
				}
			}
			return sb.ToString();
		}
	}
}

/*
 * Carries out LOB operations (read, write, length, chunk size, trim, free, open, close, is-open)
 * as request/reply exchanges over the marshaling engine. Each operation first clears the shared
 * request fields with initializeLobdef and then fills in the operation code and inputs. It then
 * sends the function header, writes the request with marshalOlobops (plus data for a write), and
 * loops in receiveReply until a status or end message arrives. Results come back through the same
 * fields (lobamt, lobnull, lobBytesRead), so an instance can serve only one operation at a time.
 * For temporary locators, open, close and is-open work on a flag byte inside the locator and send
 * nothing.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
	public abstract class v8TTILob : TTIfun
	{
		/// <summary>
		/// The KPLOB values are the operation codes that go into lobops; the methods below use the
		/// literal numbers, for example read uses 2 (KPLOB_READ) and freeTemporaryLob uses 273
		/// (KPLOB_TMP_FREE).
		/// </summary>
		[JavaFlags(28)]
		public const int KPLOB_READ = 2;
		[JavaFlags(28)]
		public const int KPLOB_WRITE = 64;
		[JavaFlags(28)]
		public const int KPLOB_WRITE_APPEND = 8192;
		[JavaFlags(28)]
		public const int KPLOB_PAGE_SIZE = 16384;
		[JavaFlags(28)]
		public const int KPLOB_FILE_OPEN = 256;
		[JavaFlags(28)]
		public const int KPLOB_FILE_ISOPEN = 1024;
		[JavaFlags(28)]
		public const int KPLOB_FILE_EXISTS = 2048;
		[JavaFlags(28)]
		public const int KPLOB_FILE_CLOSE = 512;
		[JavaFlags(28)]
		public const int KPLOB_OPEN = 32768;
		[JavaFlags(28)]
		public const int KPLOB_CLOSE = 65536;
		[JavaFlags(28)]
		public const int KPLOB_ISOPEN = 69632;
		[JavaFlags(28)]
		public const int KPLOB_TMP_CREATE = 272;
		[JavaFlags(28)]
		public const int KPLOB_TMP_FREE = 273;
		[JavaFlags(28)]
		public const int KPLOB_GET_LEN = 1;
		[JavaFlags(28)]
		public const int KPLOB_TRIM = 32;
		[JavaFlags(28)]
		public const int KOKL_ORDONLY = 1;
		[JavaFlags(28)]
		public const int KOKL_ORDWR = 2;
		[JavaFlags(28)]
		public const int KOLF_ORDONLY = 11;
		/// <summary>
		/// KOLBLOPEN, KOLBLTMP and KOLBLRDWR are bits tested and set in byte 7 of a locator;
		/// KOLBLTMP decides whether open state is kept locally in that byte.
		/// </summary>
		[JavaFlags(28)]
		public const sbyte KOLBLOPEN = (sbyte)8;
		[JavaFlags(28)]
		public const sbyte KOLBLTMP = (sbyte)1;
		[JavaFlags(28)]
		public const sbyte KOLBLRDWR = (sbyte)16;
		[JavaFlags(28)]
		public const sbyte ALLFLAGS = unchecked((sbyte)-1);
		[JavaFlags(28)]
		public const int DTYCLOB = 112;
		[JavaFlags(28)]
		public const int DTYBLOB = 113;

		/// <summary> input field
		/// 
		/// </summary>
		[JavaFlags(4)]
		public sbyte[] sourceLobLocator;
		/// <summary>
		/// When non-null, it is replaced in unmarshalTTIRPA by a new array whose length is read
		/// from the reply.
		/// </summary>
		[JavaFlags(4)]
		public sbyte[] destinationLobLocator;
		[JavaFlags(4)]
		public long sourceOffset;
		[JavaFlags(4)]
		public long destinationOffset;
		[JavaFlags(4)]
		public int destinationLength;
		[JavaFlags(4)]
		public short characterSet;
		/// <summary>
		/// In and out: it is sent only when sendLobamt is true, and it is then overwritten from the
		/// reply, which is what write, getLength, trim and getChunkSize return.
		/// </summary>
		[JavaFlags(4)]
		public long lobamt;
		/// <summary>
		/// Set to true only when nullO2U was requested and the reply value is nonzero;
		/// initializeLobdef is what clears it between calls.
		/// </summary>
		[JavaFlags(4)]
		public bool lobnull;
		[JavaFlags(4)]
		public long lobops;
		/// <summary>
		/// lobscnl values from lobscn are sent and then read back into the same array, so lobscn
		/// needs at least lobscnl entries.
		/// </summary>
		[JavaFlags(4)]
		public int[] lobscn;
		[JavaFlags(4)]
		public int lobscnl;
		//  output field
		[JavaFlags(4)]
		public bool nullO2U;
		/// <summary>
		/// Drives both the request (pointer flag plus trailing UB4) and the reply (whether a UB4 is
		/// read), so both sides stay aligned on one value.
		/// </summary>
		[JavaFlags(4)]
		public bool sendLobamt;

		/// <summary> this is actually inout field.
		/// 
		/// </summary>
		[JavaFlags(4)]
		public sbyte[] inBuffer;
		[JavaFlags(4)]
		public sbyte[] outBuffer;
		public int rowsProcessed;
		[JavaFlags(4)]
		public long lobBytesRead;
		[JavaFlags(4)]
		public bool varWidthChar;
		[JavaFlags(4)]
		public v8TTILobd lobd;

		/// <summary>
		/// The engine is shared by this object, the error reader and the LOB data helper, so all
		/// three read and write one stream.
		/// </summary>
		public v8TTILob(MAREngine engine) : base((sbyte) 3, 0, (sbyte) 96)
		{
			this.lobnull = false;
			this.nullO2U = false;
			this.sendLobamt = false;
			this.varWidthChar = false;
			this.setMarshalingEngine(engine);
			this.oer = new TTIoer(engine);
			this.lobd = new v8TTILobd(engine);
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration);
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long read(sbyte[] lobLocator, long offset, long amount, sbyte[] buffer)
		{
			this.initializeLobdef();
			this.lobops = 2L;
			this.sourceLobLocator = lobLocator;
			this.sourceOffset = offset;
			this.lobamt = amount;
			this.sendLobamt = true;
			this.outBuffer = buffer;
			this.marshalFunHeader();
			this.marshalOlobops();
			this.receiveReply();
			
			return this.lobBytesRead;
		}
		
		[JavaThrownExceptions("3;java/io/IOException;java/sql/SQLException;oracle/sql/CharacterSetMismatchException;")]
		public virtual long write(sbyte[] lobLocator, long offset, long amount, sbyte[] buffer)
		{
			long written = 0L;
			this.initializeLobdef();
			this.lobops = 64L;
			this.sourceLobLocator = lobLocator;
			this.sourceOffset = offset;
			this.lobamt = amount;
			this.sendLobamt = true;
			this.inBuffer = buffer;
			this.marshalFunHeader();
			this.marshalOlobops();
			this.lobd.marshalLobData(buffer, amount);
			this.receiveReply();
			written = this.lobamt;
			return written;
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long getLength(sbyte[] lobLocator)
		{
			long length = 0L;
			this.initializeLobdef();
			this.lobops = 1L;
			this.sourceLobLocator = lobLocator;
			this.sendLobamt = true;
			this.marshalFunHeader();
			this.marshalOlobops();
			this.receiveReply();
			length = this.lobamt;
			return length;
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long getChunkSize(sbyte[] lobLocator)
		{
			long chunkSize = 0L;
			this.initializeLobdef();
			this.lobops = 16384L;
			this.sourceLobLocator = lobLocator;
			this.marshalFunHeader();

			this.sendLobamt = true;
			/*
			* protocol impl
			*/
			this.marshalOlobops();
			this.receiveReply();
			chunkSize = this.lobamt;
			return chunkSize;
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long trim(sbyte[] lobLocator, long newLength)
		{
			long result = 0L;
			this.initializeLobdef();
			this.lobops = 32L;
			this.sourceLobLocator = lobLocator;
			this.lobamt = newLength;
			this.sendLobamt = true;
			this.marshalFunHeader();
			this.marshalOlobops();
			this.receiveReply();
			result = this.lobamt;
			return result;
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void freeTemporaryLob(sbyte[] lobLocator)
		{
			this.initializeLobdef();
			this.lobops = 273L;
			this.sourceLobLocator = lobLocator;
			this.marshalFunHeader();
			this.marshalOlobops();
			this.receiveReply();
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract bool open(sbyte[] lobLocator, int mode);    
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual bool _open(sbyte[] lobLocator, int mode, int operation)
		{
			int opened = 0;

			// Indexing byte 7 requires a locator of at least 8 bytes.
			if ((lobLocator[7] & (sbyte)KOLBLTMP) == (sbyte)KOLBLTMP)
			{
				if ((lobLocator[7] & (sbyte)KOLBLOPEN) == (sbyte)KOLBLOPEN)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
				}
				else
				{
					lobLocator[7] |= (sbyte)KOLBLOPEN;
					if (mode == KOKL_ORDWR)
					{
						lobLocator[7] |= (sbyte)KOLBLRDWR;
					}
					opened = 1;
				}
			}
			else
			{
				this.initializeLobdef();
            
				/*
				* setting properties
				*/
				this.sourceLobLocator = lobLocator;
				this.lobops = operation;
				this.lobamt = mode;
				this.sendLobamt = true;
				this.marshalFunHeader();
            
				/*
				* protocol impl
				*/
				this.marshalOlobops();
				this.receiveReply();
            
				if (this.lobamt != 0L)
				{
					opened = 1;
				}
			}
			return opened != 0;
        }

		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract bool close(sbyte[] lobLocator);
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual bool _close(sbyte[] lobLocator, int operation)
		{
			if ((lobLocator[7] & (sbyte)KOLBLTMP) == (sbyte)KOLBLTMP)
			{
				if ((lobLocator[7] & (sbyte)KOLBLOPEN) != (sbyte)KOLBLOPEN)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
				}
				else
				{
					lobLocator[7] &= ~(KOLBLOPEN | KOLBLRDWR);
				}
			}
			else
			{
				this.initializeLobdef();
            
				/*
				* setting properties
				*/
				this.sourceLobLocator = lobLocator;
				this.lobops = operation;
				this.marshalFunHeader();
            
				/*
				* protocol impl
				*/
				this.marshalOlobops();
				this.receiveReply();
			}
			return true;
        }

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract bool isOpen(sbyte[] lobLocator);
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual bool _isOpen(sbyte[] lobLocator, int operation)
		{
			int result = 0;
			if ((lobLocator[7] & (sbyte)KOLBLTMP) == (sbyte)KOLBLTMP)
			{
				if ((lobLocator[7] & (sbyte)KOLBLOPEN) == (sbyte)KOLBLOPEN)
				{
					result = 1;
				}
			}
			else
			{
				this.initializeLobdef();
            
				/*
				* setting properties
				*/
				this.sourceLobLocator = lobLocator;
				this.lobops = operation;
				this.nullO2U = true;
				this.marshalFunHeader();
				/*
				* protocol impl
				*/
				this.marshalOlobops();
				this.receiveReply();
            
				result = (this.lobnull ? 1:0);
			}
			return result != 0;
        }


		/// <summary>
		/// Called first by every operation so that inputs from the previous call, such as a read's
		/// outBuffer or the sendLobamt flag, do not leak into the next request.
		/// </summary>
		public virtual void initializeLobdef()
		{
			this.sourceLobLocator = null;
			this.destinationLobLocator = null;
			this.sourceOffset = 0L;
			this.destinationOffset = 0L;
			this.destinationLength = 0;
			this.characterSet = (short) (0);
			this.lobamt = 0L;
			this.lobnull = false;
			this.lobops = 0L;
			this.lobscn = null;
			this.lobscnl = 0;
			this.inBuffer = null;
			this.outBuffer = null;
			this.nullO2U = false;
			this.sendLobamt = false;
			this.varWidthChar = false;
			this.lobBytesRead = 0L;
		}
		
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  marshalOlobops()
		{
			bool flagSet = true;
			
			int sourceLength = 0;
			
			if (this.sourceLobLocator != null)
			{
				sourceLength = this.sourceLobLocator.Length;
				this.meg.marshalPTR();
			}
			else
				this.meg.marshalNULLPTR();
			this.meg.marshalSB4(sourceLength);
			
			if (this.destinationLobLocator != null)
			{
				// When there is no destination, this stays 0 because initializeLobdef reset it.
				this.destinationLength = this.destinationLobLocator.Length;
				this.meg.marshalPTR();
			}
			else
				this.meg.marshalNULLPTR();
			this.meg.marshalSB4(this.destinationLength);
			
			this.meg.marshalUB4(this.sourceOffset);
			this.meg.marshalUB4(this.destinationOffset);
			
			// not optimized: for fixed size character, the following stuff is of no use.
			if (this.characterSet != (short) (0))
				this.meg.marshalPTR();
			else
				this.meg.marshalNULLPTR();
			if (this.sendLobamt == flagSet)
				this.meg.marshalPTR();
			else
				this.meg.marshalNULLPTR();
			if (this.nullO2U == flagSet)
				this.meg.marshalPTR();
			else
				this.meg.marshalNULLPTR();

			this.meg.marshalUB4(this.lobops);
			
			if (this.lobscnl != 0)
				this.meg.marshalPTR();
			else
				this.meg.marshalNULLPTR();
			this.meg.marshalSB4(this.lobscnl);
			
			if (this.sourceLobLocator != null)
			{
				this.meg.marshalB1Array(this.sourceLobLocator);
			}
			
			if (this.destinationLobLocator != null)
				this.meg.marshalB1Array(this.destinationLobLocator);
			
			if (this.characterSet != (short) (0))
				this.meg.marshalUB2((int) this.characterSet);
			
			if (this.sendLobamt == flagSet)
				this.meg.marshalUB4(this.lobamt);
			
			if (this.lobscnl != 0)
				for (int i = 0; i < this.lobscnl; ++i)
					this.meg.marshalUB4((long) this.lobscn[i]);
		}
		
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  receiveReply()
		{
			int code = 0;
			
			while (true)
			{
				code = this.meg.unmarshalSB1();

				switch (code)
				{
					
					case 4: 
						/* status data */

						this.oer.init();
						this.oer.unmarshal();

						this.rowsProcessed = this.oer.getCurRowNumber();
						if (this.oer.getRetCode() == 1403)
						{
							// EOF

							return ;
						}
						this.oer.processError();
						return ;
					
					case 9: 
						/* end of data */

						return ;
					
					case 8: 
						/* return parameter message */

						this.unmarshalTTIRPA();
						break;
					
					case 14: 
						/* LOB data */

						if (this.varWidthChar == false)
						{
							this.lobBytesRead = this.lobd.unmarshalLobData(this.outBuffer);
						}
						else
						{
							/* unmarshal the CLOB chars using UB2 */

							this.lobBytesRead = this.lobd.unmarshalClobUB2(this.outBuffer);
						}
						break;
					
					default: 

						oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
						return ;
					
				}
			}
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  unmarshalTTIRPA()
		{
			bool flagSet = true;

			int value;
			if (this.sourceLobLocator != null)
			{
				value = this.sourceLobLocator.Length;
				this.meg.getNBytes(this.sourceLobLocator, 0, value);
			}

			if (this.destinationLobLocator != null)
			{
				value = this.meg.unmarshalSB2();
				this.destinationLobLocator = this.meg.unmarshalNBytes(value);
			}

			if (this.characterSet != (short) (0))
				this.characterSet = meg.unmarshalSB2();

			if (this.sendLobamt == flagSet)
			{
				this.lobamt = this.meg.unmarshalUB4();
			}

			if (this.nullO2U == flagSet)
			{
				value = this.meg.unmarshalSB2();
				if (value != 0)
					this.lobnull = true;
			}

			if (this.lobscnl != 0)
			{
				value = 0;
				while (value < this.lobscnl)
				{
					this.lobscn[value] = this.meg.unmarshalSB4();
					++value;
				}
			}
		}
    }
}

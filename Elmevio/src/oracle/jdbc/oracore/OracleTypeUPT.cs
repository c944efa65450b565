/*
 * Wraps another named type held in m_realType and forwards work to it according to the one-byte
 * code in m_uptCode. Code -6 forwards to an ADT, -5 to a collection and 58 to an opaque type.
 * parseTDSrec reads that code from the descriptor stream and claims null and offset slots for this
 * type. The unpickle methods pick the real type's unpickle call and style from the code and the
 * requested format. pickle81 writes the real type's image behind a length that is patched once the
 * image size is known. Serialization writes and reads the code and the wrapped type in the same
 * order.
 */
using System;
using java.io;
using java.lang;
using java.util;
using oracle.jdbc;
using oracle.jdbc.@internal;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc.oracore;
using oracle.jdbc.pool;
using oracle.jdbc.xa;
using oracle.jdbc.xa.client;
using oracle.sql;
namespace oracle.jdbc.oracore{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeUPT:OracleTypeADT,Serializable 
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID=-1994358478872378695;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte KOPU_UPT_ADT=-6;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte KOPU_UPT_COLL=-5;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte KOPU_UPT_REFCUR=102;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte KOTTCOPQ=58;
		/// <summary>
		/// Selects how every call is forwarded; values outside -6, -5 and 58 make getTypeCode and
		/// unpickle81UPT raise an error.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public sbyte m_uptCode=0;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public OracleNamedType m_realType=(OracleNamedType)null;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public OracleTypeUPT()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeUPT(string str,oracle.jdbc.@internal.OracleConnection oracleconnection):base(str,(java.sql.Connection)oracleconnection)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeUPT(OracleTypeADT oracletypeadt,int i,oracle.jdbc.@internal.OracleConnection oracleconnection):base(oracletypeadt,i,(java.sql.Connection)oracleconnection)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.Datum toDatum(object o,oracle.jdbc.@internal.OracleConnection oracleconnection)
		{
			if(o!=null){
				// Conversion is left entirely to the wrapped type, so m_realType must be set
				// before this is called.
				return m_realType.toDatum(o,oracleconnection);
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.Datum[] toDatumArray(object o,oracle.jdbc.@internal.OracleConnection oracleconnection,long l,int i)
		{
			if(o!=null){
				return m_realType.toDatumArray(o,oracleconnection,l,i);
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getTypeCode()
		{
			// An ADT reports its real type's code, and an opaque wrapper reports the same code
			// that OracleTypeOPAQUE.getTypeCode returns.
			int i=(int)this.m_uptCode;
			if(-6==i){
				return ((OracleType)this.m_realType).getTypeCode();
			}
			else if(-5==i){
				return 2003;
			}
			else if(i==58){
				return 2007;
			}
			DBError.throwSqlException(1,"Invalid type code");
			return 0;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(OracleType oracletype)
		{
			return false;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(oracle.sql.StructDescriptor structdescriptor)
		{
			return false;
		}
		public override bool isObjectType()
		{
			return false;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void parseTDSrec(StreamInfo streaminfo)
		{
			// Takes the current null and offset slots from the stream and then advances both
			// counters by one, so the next parsed type gets the next slots. A long and the code
			// byte follow, and both are passed to addNormalPatch along with this object.
			this.null_offset=streaminfo.null_offset;
			StreamInfo nullInfo=streaminfo;
			nullInfo.null_offset=nullInfo.null_offset+1;
			this.lds_offset=streaminfo.lds_offset;
			StreamInfo ldsInfo=streaminfo;
			ldsInfo.lds_offset=ldsInfo.lds_offset+1;
			long l=streaminfo.readLong();
			this.m_uptCode=streaminfo.readByte();
			streaminfo.addNormalPatch(l,this.m_uptCode,this);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext unpicklecontext,int i,int format,Dictionary dictionary)
		{
			switch(i){
			case 2:
				// In style 2 a leading byte carries the null flag in its low bit. A null
				// collection skips 2 more bytes, and a null ADT skips 4.
				switch((int)this.m_uptCode){
				case -5:
					if((int)(unpicklecontext.read_byte()& 1)==1){
						unpicklecontext.m_offset+=2;
						return null;
					}
					// Collections are unpickled with style 3 unless format is 9, in which case 9
					// is passed for both.
					return ((OracleTypeCOLLECTION)this.m_realType).unpickle80(unpicklecontext,null,format!=9?3:format,format,dictionary);
				case -6:
					if((int)(unpicklecontext.read_byte()& 1)==1){
						unpicklecontext.m_offset+=4;
						return null;
					}
					// For an ADT, format 1 uses style 3, and format 2 uses style 1 and converts
					// the STRUCT with toJdbc. Format 9 passes style 9 with format 1.
					switch(format){
					case 1:
						return ((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,3,format,dictionary);
					case 2:
						STRUCT structure=((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,1,format,dictionary);
						 if(structure==null){
							return structure;
						}
						return structure.toJdbc(dictionary);
					case 9:
						return ((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,9,1,dictionary);
					default:
						DBError.throwSqlException(1,null);
						break;
					}
					break;
				default:
					DBError.throwSqlException(48,"upt_type");
					break;
				}
		 		break;
			// Style 3 decodes like style 2 but has no null-flag byte to read.
			case 3:
				switch((int)this.m_uptCode){
				case -5:
					return ((OracleTypeCOLLECTION)this.m_realType).unpickle80(unpicklecontext,null,format!=9?3:format,format,dictionary);
				case -6:
					switch(format){
					case 1:
						return ((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,3,format,dictionary);
					case 2:
						STRUCT structure=((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,1,format,dictionary);
						if(structure==null){
							return structure;
						}
						return structure.toJdbc(dictionary);
					case 9:
						return ((OracleTypeADT)this.m_realType).unpickle80(unpicklecontext,null,9,1,dictionary);
					default:
						DBError.throwSqlException(1,null);
						break;
					}
					break;
				default:
					DBError.throwSqlException(48,"upt_type");
					break;
				}
				break;
			case 1:
				// Style 1 is handled only for collections; it uses the null indicator and offset
				// slots claimed in parseTDSrec.
				switch((int)this.m_uptCode){
				case -5:
					int nullIndex=this.null_offset;
					if(unpicklecontext.m_nullIndicators[nullIndex]){
						unpicklecontext.m_offset+=4;
						return null;
					}
					long l=(long)unpicklecontext.m_ldsOffsets[this.lds_offset];
					// Moves the offset forward to the stored position, never back. The collection
					// is then read after markAndSkip, and m_offset is restored to m_markedOffset.
					if(l>(unpicklecontext.m_offset-unpicklecontext.m_beginOffset)){
						unpicklecontext.m_offset=unpicklecontext.m_beginOffset+(int)l;
					}
					if(format==9){
						unpicklecontext.m_offset+=4;
						return null;
					}
					unpicklecontext.markAndSkip();
					ARRAY array=((OracleTypeCOLLECTION)this.m_realType).unpickle80(unpicklecontext,null,3,format,dictionary);
					unpicklecontext.m_offset=unpicklecontext.m_markedOffset;
					return array;
				default:
					DBError.throwSqlException(1,"upt_type");
					break;
				}
				break;
			default:
				DBError.throwSqlException(1,"upt_type");
				break;
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override int pickle81(PickleContext picklecontext,Datum datum)
		{
			int i=0;
			// A null datum is written as an element-null marker.
			if(datum==null){
				i+=picklecontext.writeEltNull_pctx();
			}
			else{
				// The length is first written as KOPI20_LN_MAXV+1, and patchImageLen_pctx later
				// overwrites it at lengthOffset with the real image length. The return value
				// counts that length field plus the image.
				int lengthOffset=picklecontext.offset();
				i+=picklecontext.writeLength_pctx(PickleContext.KOPI20_LN_MAXV+1);
				int imageLength=0;
				// A non-final ADT is pickled with the ADT of the STRUCT's own descriptor rather
				// than with m_realType. A value that is not a STRUCT raises "invalid upt state".
				if(this.m_uptCode==-6&&((OracleTypeADT)this.m_realType).isFinalType()==false){
					if(datum is oracle.sql.STRUCT){
						imageLength=((oracle.sql.STRUCT)datum).getDescriptor().getOracleTypeADT().pickle81(picklecontext,datum);
					}
					else{
						DBError.throwSqlException(1,"invalid upt state");
					}
				}
				else{
					imageLength=((OracleType)this.m_realType).pickle81(picklecontext,datum);
				}
				i+=imageLength;
				picklecontext.patchImageLen_pctx(lengthOffset,imageLength);
			}
			return i;
		}
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle81rec(PickleContext picklecontext,int i,Dictionary dictionary)
		{
			int module=16;
			int category=8;
			int level=32;
			StringBuffer stringbuffer=new StringBuffer("OracleTypeUPT.unpickle81rec(");
			// Logs the context and the type's full name before any bytes are read.
			oracle.jdbc.driver.OracleLog.print((object)this,module,category,level,stringbuffer.append((object)picklecontext).append(") ").append(this.m_fullName).ToString());
			int firstByte=picklecontext.readByte_pctx();
			// An element-null marker in the first byte yields null. With format 9 the remaining
			// length is read and that many bytes are skipped.
			if((int)(firstByte & 255)==PickleContext.KOPI20_LN_ELNL){
				return null;
			}
			if(i==9){
				int length=picklecontext.readRestOfLength_pctx((sbyte)firstByte);
				if(length>0){
					picklecontext.m_offset+=length;
				}
				return null;
			}
			picklecontext.skipRestOfLength_pctx((sbyte)firstByte);
			return this.unpickle81UPT(picklecontext,i,dictionary);
		}
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle81rec(PickleContext picklecontext,sbyte b,int i,Dictionary dictionary)
		{
			// The first length byte has already been read by the caller and is passed in as b, so
			// only the rest of the length is read here.
			long l=picklecontext.readRestOfLength_pctx(b);
			if(i==9){
				int length=(int)l;
				if(length>0){
					picklecontext.m_offset+=length;
				}
				return null;
			}
			return this.unpickle81UPT(picklecontext,i,dictionary);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private object unpickle81UPT(PickleContext picklecontext,int i,Dictionary dictionary)
		{
			// ADTs pick style and format as in unpickle80rec, and collections and opaque types use
			// style 3 unless the format is 9. Any other code raises "Unrecognized UPT code".
			int code=(int)this.m_uptCode;
			if(-6==code){
				switch(i){
				case 1:
					return ((OracleTypeADT)this.m_realType).unpickle81(picklecontext,null,3,i,dictionary);
				case 2:
					STRUCT structure=((OracleTypeADT)this.m_realType).unpickle81(picklecontext,null,1,i,dictionary);
					if(structure==null){
						return structure;
					}
					return structure.toJdbc(dictionary);
				case 9:
					return ((OracleTypeADT)this.m_realType).unpickle81(picklecontext,null,9,1,dictionary);
				default:
					DBError.throwSqlException(1,null);
					return null;
				}
			}
			else if(-5==code){
				return ((OracleTypeCOLLECTION)this.m_realType).unpickle81(picklecontext,null,i!=9?3:i,i,dictionary);
			}
			else if(code==58){
				return ((OracleTypeOPAQUE)this.m_realType).unpickle81(picklecontext,null,i!=9?3:i,dictionary);
			}
			DBError.throwSqlException(1,"Unrecognized UPT code");
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public override StructDescriptor createStructDescriptor()
		{
			// Unnamed wrappers build a new descriptor from m_realType cast to OracleTypeADT, and
			// named ones are looked up by m_fullName. Nothing is cached.
			if(this.m_hasName==false){
				StructDescriptor structdescriptor=new StructDescriptor((OracleTypeADT)this.m_realType,(java.sql.Connection)this.m_conn);
				return structdescriptor;
			}
			return StructDescriptor.createDescriptor(this.m_fullName,this.m_conn);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual ArrayDescriptor createArrayDescriptor()
		{
			// Same choice as createStructDescriptor, but m_realType is cast to
			// OracleTypeCOLLECTION.
			if(this.m_hasName==false){
				ArrayDescriptor arraydescriptor=new ArrayDescriptor((OracleTypeCOLLECTION)this.m_realType,(java.sql.Connection)this.m_conn);
				return arraydescriptor;
			}
			return ArrayDescriptor.createDescriptor(this.m_fullName,this.m_conn);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType getRealType()
		{
			return this.m_realType;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getNumAttrs()
		{
			// Casts m_realType to OracleTypeADT, so this works only when the wrapped type is an
			// ADT.
			return ((OracleTypeADT)this.m_realType).getNumAttrs();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override OracleType getAttrTypeAt(int i)
		{
			return ((OracleTypeADT)this.m_realType).getAttrTypeAt(i);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream objectoutputstream)
		{
			// The code byte is written before the wrapped type, and readObject reads them back in
			// that same order.
			objectoutputstream.writeByte((int)this.m_uptCode);
			objectoutputstream.writeObject(this.m_realType);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream objectinputstream)
		{
			this.m_uptCode=objectinputstream.readByte();
			this.m_realType=(OracleNamedType)objectinputstream.readObject();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(oracle.jdbc.@internal.OracleConnection oracleconnection)
		{
			// The connection is passed on to the wrapped type too, so both keep using the same
			// connection.
			this.m_conn=oracleconnection;
			this.m_realType.setConnection(oracleconnection);
		}
	}
}

/*
 * Handles reference-typed values, turning incoming objects into REF datums and decoding REF bytes
 * from version 8.0 unpickle streams. unpickle80rec places the stream offset according to the
 * storage style and hands the pointer bytes to toObject. toObject then picks a REF, raw bytes or
 * an error from the requested format. REF values get their StructDescriptor from
 * createStructDescriptor, which builds it once and caches it in m_descriptor.
 */
using System;
using System.IO;
using java.io;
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
	public class OracleTypeREF:OracleNamedType,Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID=3186448715463064573;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public OracleTypeREF()
		{
		}
		public OracleTypeREF(string str,oracle.jdbc.@internal.OracleConnection oracleconnection):base(str,oracleconnection)
		{
		}
		public OracleTypeREF(OracleTypeADT oracletypeadt,int i,oracle.jdbc.@internal.OracleConnection oracleconnection):base(oracletypeadt,i,oracleconnection)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object o,oracle.jdbc.@internal.OracleConnection oracleconnection)
		{
			REF @ref=null;
			// Null stays null and a REF is passed through; any other object raises error 59 with
			// that object.
			if(o != null){
				if (o is REF){
					@ref=(REF) o;
				}
				else{
					DBError.throwSqlException(59,o);
				}
			}
			return @ref;
		}
		public override int getTypeCode()
		{
			return 2006;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext unpicklecontext,int i,int format,Dictionary dictionary)
		{
			// The parameter i selects the storage style and format selects the result kind. Format
			// 9 in every style only consumes the value and returns null.
			switch(i){
			case 1:
				// Style 1 keeps null flags in a separate indicator array, indexed by this type's
				// null_offset slot.
				int nullIndex=this.null_offset;
				if(unpicklecontext.m_nullIndicators[nullIndex]){
					return null;
				}
				// The offset only moves forward. For example, with m_beginOffset 100, m_offset 110
				// and a stored offset of 24, it jumps to 124, while a stored offset of 8 leaves it
				// at 110.
				long l=(long)unpicklecontext.m_ldsOffsets[this.lds_offset];
				if(l>(unpicklecontext.m_offset - unpicklecontext.m_beginOffset)){
					unpicklecontext.m_offset=unpicklecontext.m_beginOffset+(int)l;
				}
				if(format==9){
					unpicklecontext.m_offset+=4;
					return null;
				}
				// The pointer bytes are read away from the current position, and m_offset is then
				// restored to m_markedOffset so the next attribute is read from the marked place.
				unpicklecontext.markAndSkip();
				sbyte[] cs=unpicklecontext.read_ptrBytes();
				unpicklecontext.m_offset=unpicklecontext.m_markedOffset;
				return toObject(cs,format,null);
			case 2:
				// Style 2 puts a null flag in the low bit of a leading byte. When that bit is set,
				// the pointer bytes are still skipped so the stream stays aligned.
				if((int)(unpicklecontext.read_byte() & 1)==1){
					unpicklecontext.skip_ptrBytes();
					return null;
				}
				if(format==9){
					unpicklecontext.skip_ptrBytes();
					return null;
				}
				return toObject(unpicklecontext.read_ptrBytes(),format,null);
			case 3:
				if(format==9){
					unpicklecontext.skip_ptrBytes();
					return null;
				}
				return toObject(unpicklecontext.read_ptrBytes(),format,null);
			default:
				// The message reports the style parameter i under the label "format=".
				int errorCode=1;
				System.Text.StringBuilder stringbuffer=new System.Text.StringBuilder("format=");
				DBError.throwSqlException(errorCode,stringbuffer.Append(i).ToString());
				return null;
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override object toObject(sbyte[] cs,int i,Dictionary dictionary)
		{
			// A null or empty byte array means a null reference.
			if(cs==null||cs.Length==0){
				return null;
			}
			// Formats 1 and 2 build a REF over the bytes, format 3 returns the raw bytes
			// unchanged, and any other format raises error 59.
			if(i==1||i==2){
				StructDescriptor structdescriptor=this.createStructDescriptor();
				REF @ref=new REF(structdescriptor,(java.sql.Connection)this.m_conn,cs);
				return @ref;
			}
			if(i==3){
				return cs;
			}
			sbyte[] bytes=cs;
			DBError.throwSqlException(59,bytes);
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual StructDescriptor createStructDescriptor()
		{
			// The descriptor is built on the first call and reused afterwards. Unnamed types with
			// no full name get an ADT built from the parent and order position; all other types
			// are looked up by m_fullName.
			if(this.m_descriptor==null){
				if(this.m_hasName==false&&this.getFullName(false)==null){
					OracleTypeADT oracletypeadt=new OracleTypeADT(this.getParent(),this.getOrder(),(java.sql.Connection)this.m_conn);
					OracleTypeADT adtType=oracletypeadt;
					StructDescriptor structdescriptor=new StructDescriptor(adtType,(java.sql.Connection)this.m_conn);
					this.m_descriptor=structdescriptor;
				}
				else{
					this.m_descriptor=StructDescriptor.createDescriptor(this.m_fullName,this.m_conn);
				}
			}
			return (StructDescriptor)this.m_descriptor;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream objectoutputstream)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream objectinputstream)
		{
		}
	}
}

/*
 * Maps an opaque database type to and from oracle.sql.OPAQUE values and to and from their pickled
 * byte images. parseTDSrec fills m_flag and m_maxLen from the type descriptor stream, and
 * getMaxLength and the four is… methods then read those fields. toDatum, unpickle81rec and
 * unpickle81datum all build new OPAQUE values through createOpaqueDescriptor on the connection
 * held in m_conn. linearize and pickle81 write a value's raw bytes behind an opaque image header,
 * and unlinearize reads them back through a PickleContext.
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
	public class OracleTypeOPAQUE:OracleTypeADT,Serializable
	{
		/// <summary>
		/// Bit masks for m_flag, tested by isTrustedLibrary (1), isModeledInC (2), isUnboundedSized
		/// (4) and isFixedSized (8).
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long KOLOFLLB=1;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long KOLOFLCL=2;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long KOLOFLUB=4;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long KOLOFLFX=8;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID=-7279638692691669378;
		/// <summary>
		/// Property bits read by parseTDSrec; stays 0 until it runs, so every is… method returns
		/// false before then.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long m_flag=0;
		/// <summary>
		/// Maximum length read by parseTDSrec and returned as-is by getMaxLength.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public long m_maxLen=0;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeOPAQUE(string str,oracle.jdbc.@internal.OracleConnection oracleconnection):base(str,(java.sql.Connection)oracleconnection)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeOPAQUE(OracleTypeADT oracletypeadt,int i,oracle.jdbc.@internal.OracleConnection oracleconnection):base(oracletypeadt,i,(java.sql.Connection)oracleconnection)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object o,oracle.jdbc.@internal.OracleConnection oracleconnection)
		{
			// Null input gives a null Datum. An existing OPAQUE is returned unchanged, and any
			// other object is wrapped in a new OPAQUE built on the connection stored in m_conn.
			if(o!=null){
				if(o is oracle.sql.OPAQUE){
					return (oracle.sql.OPAQUE)o;
				}
				oracle.sql.OpaqueDescriptor opaquedescriptor=this.createOpaqueDescriptor();
				oracle.sql.OPAQUE opaque=new oracle.sql.OPAQUE(opaquedescriptor,(java.sql.Connection)this.m_conn,o);
				return opaque;
			}
			return null;
		}
		public override int getTypeCode()
		{
			return 2007;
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
			// The first 5 bytes of this record are skipped. The flag and the maximum length then
			// follow in that order, so the two reads must not be swapped.
			streaminfo.skipBytes(5);
			this.m_flag=streaminfo.readLong();
			this.m_maxLen=streaminfo.readLong();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum unlinearize(sbyte[] cs,long l,Datum datum,int i,Dictionary dictionary)
		{
			// Only images whose first byte has bit 128 set are unpickled; a null array or a clear
			// bit yields null.
			if(cs==null){
				return null;
			}
			else if((cs[0] & 128)>0){
				PickleContext picklecontext=new PickleContext(cs,l);
				PickleContext context=picklecontext;
				return this.unpickle81(context,(oracle.sql.OPAQUE)datum,i,dictionary);
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] linearize(Datum datum)
		{
			// Delegates to the single-argument pickle81 inherited from the base type, which in
			// turn calls the context overload below.
			return this.pickle81(datum);
		}
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int pickle81(PickleContext picklecontext,Datum datum)
		{
			// Writes a header sized to the value's byte count, then the bytes themselves. The
			// return is the total number of bytes written by both steps.
			oracle.sql.OPAQUE opaque=(oracle.sql.OPAQUE)datum;
			sbyte[] cs=opaque.getBytesValue();
			int i=0;
			i=i+picklecontext.writeOpaqueImageHeader_pctx(cs.Length);
			i+=picklecontext.write_data_pctx(cs);
			return i;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual oracle.sql.OPAQUE unpickle81(PickleContext picklecontext,oracle.sql.OPAQUE opaque,int i,Dictionary dictionary)
		{
			// The unpickle style and dictionary are ignored. The datum is read straight into the
			// given OPAQUE, or into a new one when it is null.
			return this.unpickle81datum(picklecontext,opaque);
		}
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle81rec(PickleContext picklecontext,int i,Dictionary dictionary)
		{
			// An element-null marker in the first byte means a null value. Otherwise the rest of
			// the length prefix is skipped before the format decides what to build.
			int firstByte=picklecontext.readByte_pctx();
			if((firstByte & 255)==PickleContext.KOPI20_LN_ELNL){
				return null;
			}
			picklecontext.skipRestOfLength_pctx((sbyte)firstByte);
			int format=i;
			switch(format){
			// Formats 1 and 2 both decode into a fresh OPAQUE, while format 3 wraps the data value
			// read by readDataValue_pctx.
			case 1:
			case 2:
				return this.unpickle81datum(picklecontext,null);
			case 3:
				oracle.sql.OPAQUE opaque=new oracle.sql.OPAQUE(this.createOpaqueDescriptor(),picklecontext.readDataValue_pctx(),(java.sql.Connection)this.m_conn);
				return opaque;
			// Format 9 only advances past the value: one byte if it is an element-null marker,
			// otherwise the encoded length plus the bytes it counts. It always returns null.
			case 9:
				if((picklecontext.m_image[picklecontext.m_offset] & 255)==PickleContext.KOPI20_LN_ELNL){
					picklecontext.m_offset=picklecontext.m_offset+1;
				}
				else{
					int length=picklecontext.readLength_pctx();
					if(length>0){
						picklecontext.m_offset+=length;
					}
				}
				return null;
			}
			// Any format other than 1, 2, 3 or 9 raises error 1.
			oracle.jdbc.dbaccess.DBError.throwSqlException(1,null);
			return null;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private oracle.sql.OPAQUE unpickle81datum(PickleContext picklecontext,oracle.sql.OPAQUE opaque)
		{
            PickleContext context=picklecontext;
            oracle.sql.OPAQUE target=opaque;
            // Skips 2 bytes, then reads a length and subtracts 2 from it. For example, a stored
            // length of 10 leads to reading 8 data bytes.
            context.m_offset = context.m_offset + 2;
            long l = (long)picklecontext.readLength_pctx(true) - 2L;
			if(target==null){
				oracle.sql.OPAQUE created=new oracle.sql.OPAQUE(this.createOpaqueDescriptor(),(java.sql.Connection)this.m_conn,picklecontext.readBytes_pctx((int)l));
				return created;
			}
			target.setValue(picklecontext.readBytes_pctx((int)l));
			return target;
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.OpaqueDescriptor createOpaqueDescriptor()
		{
			// Unnamed types get a descriptor built from this type object, and named types are
			// looked up by m_fullName. The result is not cached, so each call creates or fetches a
			// descriptor again.
			if(this.m_hasName==false){
				oracle.sql.OpaqueDescriptor opaquedescriptor=new oracle.sql.OpaqueDescriptor(this,(java.sql.Connection)this.m_conn);
				return opaquedescriptor;
			}
			return oracle.sql.OpaqueDescriptor.createDescriptor(this.m_fullName,this.m_conn);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getMaxLength()
		{
			return this.m_maxLen;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTrustedLibrary()
		{
			if((this.m_flag & 1)==0){
				return false;
			}
			return true;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isModeledInC()
		{
			if((this.m_flag & 2)==0){
				return false;
			}
			return true;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isUnboundedSized()
		{
			if((this.m_flag & 4)==0){
				return false;
			}
			return true;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isFixedSized()
		{
			if((this.m_flag & 8)==0){
				return false;
			}
			return true;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream objectoutputstream)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream objectinputstream)
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(oracle.jdbc.@internal.OracleConnection oracleconnection)
		{
			// Only the connection is replaced; m_flag and m_maxLen keep their parsed values.
			this.m_conn=oracleconnection;
		}
	}
}

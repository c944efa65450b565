using System;
namespace oracle
{
	namespace jdbc
	{
		namespace dbaccess
		{
			
			
			/// <summary> 
			/// DBDataSet maintains an DBData values corresponding to the
			/// result/data items in a query.  A query can have 0 or
			/// more items each corresponding to a buffer. This buffer is allocated
			/// and managed by the "defines" protected DBDataSet class.
			/// 
			/// The DBData fields correspond to result data.
			/// </summary>
			public abstract class DBDataSet
			{
				/// <summary>
				/// Passed where a size is expected to ask for allocation on demand rather than up
				/// front.
				/// </summary>
				public const int DYNAMIC_ALLOC = -1;
				public const int DBDATASET_SUCCESS = 0;
				/// <summary>
				/// Returned by the checkBind methods to report a changed column type, as opposed to
				/// DBDATASET_SUCCESS.
				/// </summary>
				public const int DBDATASET_TYPE_CHANGED = -1;
				/// <summary>
				/// DEFINES, IN_BINDS and OUT_BINDS select which role a data set plays: result
				/// columns or binds in either direction.
				/// </summary>
				public const int DEFINES = 0;
				public const int IN_BINDS = 1;
				public const int OUT_BINDS = 2;
				
				
				// ---------------------------GENERAL-------------------
				
				/// <summary> Check to see if auto allocate is enabled.
				/// 
				/// </summary>
				/// <returns>		true is allocation is done dynamically by the JAVA interface.
				/// </returns>
				public abstract bool isDynamic();
				
				
				// ---------------------------MISC-----------------------------
				
				/// <summary> Get the number of defines/binds - nbindpositions could include 0 binds
				/// when user references same bind multiple times.  Counts
				/// duplicates.
				/// 
				/// </summary>
				/// <returns>		the number of args
				/// </returns>
				public abstract int getNoOfArgs();
				/// <summary>
				/// Defines and binds are counted separately: getNoOfArgs counts bind positions with
				/// duplicates, and this sets the number of result columns.
				/// </summary>
				public abstract void  setNoOfDefineCol(int ncols);
				public abstract bool isStreamType(int which);
				public abstract bool hasStreamType();
				/// <summary>
				/// Returns a type code for a column whose type is not yet set, or a sentinel when
				/// none is missing; the exact convention is left to the subclass.
				/// </summary>
				public abstract int getMissingType();
				
				
				//----------------------------GETTERS-----------------------
				/// <summary> returns items corresponding to the column being asked
				/// logically only getBytes call will be accepted for locator (blob/clob) type
				/// NOTE: to avoid an extra copy this method is not synchronized
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract sbyte[] getBytesItem(int position, int index);
				
				/// <summary> returns the chars corresponding to the column being asked</summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract char[] getCharsItem(int position, int index, int[] returnLength, short formOfUse);
				
				/// <summary> returns the Validitem corresponding to the column being asked</summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract DBItem _getDBItem(int positionp, int index);
				
				/// <summary> returns items corresponding to the column being asked
				/// logically only getStream call should be used with stream types
				/// NOTE: to avoid an extra copy this method is not synchronized
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract java.io.InputStream getStreamItem(int position, int index);
				
				/// <summary>
				/// Character form of getStreamItem; the length actually used is written into
				/// returnLength[0], so the caller must pass an array with at least one element.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract char[] getCharsStreamItem(int position, int index, int[] returnLength);
				
				/// <summary>
				/// Parameters run index then column here, the reverse of the getters, which take
				/// position then index.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setStreamItem(int index, int column, java.io.InputStream x);
				
				/// <summary>
				/// Tells whether a buffer exists for the item, so callers can tell an unallocated
				/// slot from a null value.
				/// </summary>
				public abstract bool dataAllocated(int index);
				
				/// <summary> Accessor to get the data for positionth item in the index, index located DBItem</summary>
				/// <returns> the value.
				/// 
				/// </returns>                    
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract sbyte[] getBytes(int position, int index);

				/// <summary> Check if the data is null.  If casting something to a null searches
				/// through the array of objects until it finds one with a non-null value.
				/// 
				/// </summary>
				/// <returns> true if the object is NULL, otherwise false.
				/// 
				/// </returns>
				/// <params>	position index into data item list
				/// 
				/// </params>
				/// <param name="">	index dynamic array index
				/// 
				/// </param>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract bool isNull(int position, int index);

				
				
				//------------------SETTERS-------------------------------------
				
				/// <summary> sets item to be null in a specific index</summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setNull(int position, int index);
				/// <summary> Accessor for the output descriptor index
				/// 
				/// </summary>
				/// <params>	position index into the list of parameters
				/// 
				/// </params>
				/// <returns> the type of the item NOT_SET if not defined
				/// 
				/// </returns>
				public abstract int getType(int position);
				/// <summary> retrieves the external type corresponding to a column for a specific index</summary>
				public abstract int getExternalType(int position);
				/// <summary> returns opaque type for a given column for a specific index</summary>
				public abstract oracle.jdbc.oracore.OracleType getOtype(int position);
				/// <summary> Set the type of a bind item. For dynamic DBDataSet this fn. should not be used</summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setType(int position, int datatype, int sz, short formOfUse);
				/// <summary> set type only for the <b><i>index</i></b> occurrence of the data </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setType(int position, int index, int datatype, int sz, short formOfUse);

				/// <summary>
				/// Object-type form of setType: the column takes an OracleType in place of a
				/// datatype code and size.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setType(int position, int index, oracle.jdbc.oracore.OracleType optype);

				
				// --------------------STATUS & CLEANUP------------------------
				//
				
				
				/// <summary> Clear all items of data - (but do not free structure).
				/// This will free all memory (buffers and structure) associated with
				/// the item.
				/// </summary>
				public abstract void  clearItems();
				
                /// <summary>
                /// Abstract counterparts of the DBData cleanup rules: clearItems drops values but
                /// keeps the structure, and cleanup frees everything.
                /// </summary>
                public abstract void cleanup();

                /// <summary>
                /// cleanTypes and cleanData let a subclass reset column types and values on their
                /// own, so one can be reused while the other is rebuilt.
                /// </summary>
                public abstract void cleanTypes();

                public abstract void cleanData();

                //--------------------- BATCHING --------------
                // sets the batchsize
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void setBatchSize(int value);
                // row completed
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void rowCompleted(int value);
                // set values
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract bool setBytesBindItem(int requiredSize, int position, int index, sbyte [] x);
                /// <summary>
                /// String form of the byte bind setter. Like the other set methods that return
                /// bool, it reports whether the stored item changed.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract bool setBytesBindItem(int requiredSize, int position, int index, string x);
				/// <summary>
				/// Stream binds also take a length, since the data is read from the stream rather
				/// than held in memory.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setStreamBindItem(int requiredSize, int position, int index, java.io.InputStream stream, int length);
				/// <summary>
				/// Binds a null of an object type. The OracleType is still required because the
				/// server needs the type even when there is no value.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract bool setNullADTBindItem(int requiredSize, int position, int index, oracle.jdbc.oracore.OracleType ottypename);

                /// <summary>
                /// Plain null bind with no type; use setNullADTBindItem for object-type columns.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void setNullBindItem(int requiredSize, int position, int index);

				/// <summary>
				/// setADTBindType fixes the object type for the column; setADTBindItem then stores
				/// the pickled bytes and their type for one row.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  setADTBindType(int requiredSize, int position, int index, oracle.jdbc.oracore.OracleType ottypename);
				/// <summary>
				/// Returns whether the stored item changed. The byte array is expected to hold the
				/// value already encoded for the given OracleType.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract bool setADTBindItem(int requiredSize, int position, int index, sbyte[] x, oracle.jdbc.oracore.OracleType type);
				
				// set values in place
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract int checkBindTypes(DBDataSet IDB, int nRows, int index);
				/// <summary>
				/// Object-type form of checkBindTypes: it also matches the StructDescriptor for the
				/// rows against the previous statement's bind set IDB.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract int checkBindObjectTypes(DBDataSet IDB, int nRows, int index, oracle.sql.StructDescriptor descriptor);
				
				/// <summary>
				/// Compares in and out binds against IDB, with flags choosing which direction to
				/// check.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract int checkBindsInAndOut(DBDataSet IDB, int flags);
				
				/// <summary>
				/// Drops the first row of a batch; later rows shift up, so row indexes change.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public abstract void  removeFirstRow();
                /// <summary>
                /// prependRowidColumn and removeRowidColumn are a pair: an added rowid column
                /// shifts every user column one to the right until it is removed.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void prependRowidColumn();

                /// <summary>
                /// Must only follow prependRowidColumn; otherwise it would drop the first user
                /// column.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void removeRowidColumn();
                // notify that I am going to cache this dbaccess object
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void enterCache();
                // reactivate notification
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract void reactivate();
                
                /// <summary>
                /// Text summary of the set's state for messages and logs.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public abstract String getInfoString();

                /// <summary>
                /// formOfUse chooses the character set form of a column; it must be set before char
                /// data is bound so the chars are converted correctly.
                /// </summary>
                public abstract void setFormOfUse(int position,  short formOfUse);
                public abstract short getFormOfUse(int position);
                /// <summary>
                /// Clears one column. hard chooses between also freeing its type and buffer, or
                /// only the value.
                /// </summary>
                public abstract void clearItem(int position, bool hard);
                
                /// <summary>
                /// Does nothing by default; a subclass overrides it when rows must be reset before
                /// the first row.
                /// </summary>
                public virtual void setFirstRow(bool preserveColumSet) {}
      
                // plsql tables methods
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public virtual bool setPlsqlIndexTableItem(int requiredLength, int position, oracle.sql.Datum[] x, int obj_type, int elem_type, int elem_internal_type, int max_array_length)
                {DBError.throwSqlException(23, null); return false;}
                /// <summary>
                /// Every PL/SQL index-table method below raises error 23 unless a subclass
                /// overrides it. Any return value after the throw is never reached.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public virtual void setPlsqlIndexTableType(int position, int type, int maxLength, int maxSize)
                {DBError.throwSqlException(23, null);}
                /// <summary>
                /// Any out registration of an index table also raises error 23 by default.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public virtual bool registerOutPlsqlIndexTable(int position, int returnType, int maxLength, int maxSize)
                { DBError.throwSqlException(23, null); return false;}
                /// <summary>
                /// Reading an index table raises error 23 by default, as does every other
                /// index-table method.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public virtual oracle.sql.Datum[] getPlsqlIndexTableItem(int position, int index)
                {DBError.throwSqlException(23, null); return null;}
                /// <summary>
                /// The -1 here is never returned, since the throw comes first.
                /// </summary>
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public virtual int getPlsqlIndexTableType(int position)
                {DBError.throwSqlException(23, null); return -1;}
                /// <summary> check if the bind datatypes are same for a column ACROSS statements</summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]                
                public virtual int checkPlsqlIndexTableBindTypes(DBDataSet IDB, int nRows, int index, int max_array, int length)
                {DBError.throwSqlException(23, null); return -1;}

				// ------------------ LOGGING --------------------
                /// <summary> print data to stdout
                /// 
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(17)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
                public void print(java.io.PrintStream _out)
                {}

				
				
				/// <summary> Constructor for DBDataSet class
				/// 
				/// </summary>
				public DBDataSet()
				{}

                /// <summary>
                /// Gives Java-style toString behavior for the J# runtime.
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(4227072)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
				/// <summary>
				/// Runs the J# clone check first, so a class that does not allow cloning throws
				/// CloneNotSupportedException before any copy is made.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
				public virtual Object MemberwiseClone()
				{
					// The shallow copy shares item and buffer references with the source.
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
			}
		}
	}
}

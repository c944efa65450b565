/*
 * Builds the bind data sets for a statement from parallel arrays of DBType descriptors and DBData
 * values. Both public methods first replace null arrays with empty ones. The PL/SQL path then
 * makes one status byte and one column per position, up to the longer of the in and out type
 * lists. The other path makes one column per data entry, each holding a row-count-sized item
 * array. Neither path creates new type or item objects: types are cast to TTIoac and initialised
 * in newTTCType, and data items are cast to TTCItem. Callers must therefore pass objects of those
 * runtime types.
 */
namespace oracle.jdbc.ttc7
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	
	public class TTCAdapter
	{
		
		public TTCAdapter(MAREngine param0)
		{
			meg = param0;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual PlsqlTTCDataSet createPlsqlTTCDataSet(oracle.jdbc.dbaccess.DBType[] param0, oracle.jdbc.dbaccess.DBData[] param1, oracle.jdbc.dbaccess.DBType[] param2, oracle.jdbc.dbaccess.DBData[] param3)
		{
			oracle.jdbc.dbaccess.DBType[] inTypeList;
			if (param0 != null)
			{
				inTypeList = param0;
			}
			else
			{
				inTypeList = new oracle.jdbc.dbaccess.DBType[0];
			}
			oracle.jdbc.dbaccess.DBType[] inTypes = inTypeList;
			oracle.jdbc.dbaccess.DBType[] outTypeList;
			if (param2 != null)
			{
				outTypeList = param2;
			}
			else
			{
				outTypeList = new oracle.jdbc.dbaccess.DBType[0];
			}
			oracle.jdbc.dbaccess.DBType[] outTypes = outTypeList;
			oracle.jdbc.dbaccess.DBData[] inDataList;
			if (param1 != null)
			{
				inDataList = param1;
			}
			else
			{
				inDataList = new oracle.jdbc.dbaccess.DBData[0];
			}
			oracle.jdbc.dbaccess.DBData[] inData = inDataList;
			oracle.jdbc.dbaccess.DBData[] outDataList;
			if (param3 != null)
			{
				outDataList = param3;
			}
			else
			{
				outDataList = new oracle.jdbc.dbaccess.DBData[0];
			}
			oracle.jdbc.dbaccess.DBData[] outData = outDataList;
			// The position count is the longer of the two type lists, so 3 in types and 5 out
			// types give 5 status bytes and 5 columns; the unsigned compare is harmless because
			// lengths are never negative.
			int max = (((uint) inTypes.Length) <= ((uint) outTypes.Length))?outTypes.Length:inTypes.Length;
			int n = max;
			if (max <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] rstatus = new sbyte[n];
			// createBindColumns writes its flags into rstatus in place, so the same array handed
			// to PlsqlTTCDataSet carries them.
			PlsqlTTCColumn[] columns = this.createBindColumns(inTypes, inData, outTypes, outData, rstatus);
			PlsqlTTCDataSet tTCDataSet = new PlsqlTTCDataSet(columns, rstatus);
			PlsqlTTCDataSet ret = tTCDataSet;
			return ret;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		private PlsqlTTCColumn[] createBindColumns(oracle.jdbc.dbaccess.DBType[] param0, oracle.jdbc.dbaccess.DBData[] param1, oracle.jdbc.dbaccess.DBType[] param2, oracle.jdbc.dbaccess.DBData[] param3, sbyte[] param4)
		{
			int max = param4.Length;
			if (max <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			PlsqlTTCColumn[] cols = new PlsqlTTCColumn[max];
			// Every list is guarded by its own length, because the in and out lists may differ in
			// length; a position past a shorter list is treated as having no bind on that side.
			for (int n = 0; n < param4.Length; n = 1 + n)
			{
				// The status byte is cleared before bits are OR-ed in, so its final value depends
				// only on this position.
				param4[n] = 0;
				// A position present in both lists but typed in neither is rejected with error
				// 435.
				if (n < param0.Length && param0[n] == null && n < param2.Length && param2[n] == null)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(435, null);
				}
				// Out bind: it needs a matching out data entry (else error 435), gets bit 16, and
				// its column is built from the out type.
				if (n < param2.Length && param2[n] != null)
				{
					if (param3 == null || param3[n] == null)
					{
						oracle.jdbc.dbaccess.DBError.throwSqlException(435, null);
					}
					param4[n] |= 16;
					cols[n] = new PlsqlTTCColumn(this.newTTCType(param2[n]));
				}
				// In bind: it gets bit 32 and reuses a column the out side already made, so an
				// in/out parameter has one column with status 16|32 = 48.
				if (n < param0.Length && param0[n] != null)
				{
					if (param1[n] == null)
					{
						oracle.jdbc.dbaccess.DBError.throwSqlException(435, null);
					}
					param4[n] |= 32;
					if (cols[n] == null)
					{
						cols[n] = new PlsqlTTCColumn(this.newTTCType(param0[n]));
					}
				}
				// Only the first item of the data is bound; a missing item or type raises error
				// 440.
				if ((param4[n] & 16) > 0)
				{
					oracle.jdbc.dbaccess.DBData data = param3[n];
					oracle.jdbc.dbaccess.DBType type = param2[n];
					oracle.jdbc.dbaccess.DBItem item = data.getItem(0);
					if (item == null || type == null)
					{
						oracle.jdbc.dbaccess.DBError.throwSqlException(440, null);
					}
					cols[n].setOUT((TTCItem) item);
				}
				if ((param4[n] & 32) > 0)
				{
					oracle.jdbc.dbaccess.DBData data1 = param1[n];
					oracle.jdbc.dbaccess.DBType type2 = param0[n];
					oracle.jdbc.dbaccess.DBItem item2 = data1.getItem(0);
					if (item2 == null || type2 == null)
					{
						oracle.jdbc.dbaccess.DBError.throwSqlException(440, null);
					}
					cols[n].setIN((TTCItem) item2);
				}
			}
			return cols;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual NonPlsqlTTCDataSet createNonPlsqlTTCDataSet(oracle.jdbc.dbaccess.DBType[] param0, oracle.jdbc.dbaccess.DBData[] param1, int param2, bool param3)
		{
			oracle.jdbc.dbaccess.DBType[] typeList;
			if (param0 != null)
			{
				typeList = param0;
			}
			else
			{
				typeList = new oracle.jdbc.dbaccess.DBType[0];
			}
			oracle.jdbc.dbaccess.DBType[] types = typeList;
			oracle.jdbc.dbaccess.DBData[] dataList;
			if (param1 != null)
			{
				dataList = param1;
			}
			else
			{
				dataList = new oracle.jdbc.dbaccess.DBData[0];
			}
			oracle.jdbc.dbaccess.DBData[] data = dataList;
			// With no data the row count is forced to 0, whatever row count the caller passed.
			int rows = ((data.Length != 0)?param2:0);
			NonPlsqlTTCDataSet tTCDataSet = new NonPlsqlTTCDataSet(this.createNonPlsqlTTCColumnArray(types, data, rows, param3), rows);
			NonPlsqlTTCDataSet ret = tTCDataSet;
			return ret;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		private NonPlsqlTTCColumn[] createNonPlsqlTTCColumnArray(oracle.jdbc.dbaccess.DBType[] param0, oracle.jdbc.dbaccess.DBData[] param1, int param2, bool param3)
		{
			int num1 = 0;
			// Columns are made only when data and types exist and the row count is nonzero; for
			// example, 4 data entries and 10 rows give 4 columns of up to 10 items each. Types are
			// read at the same positions, so the type list must be at least as long as the data
			// list.
			if (param1 != null && param1.Length != 0 && param0 != null && param2 != 0)
			{
				num1 = param1.Length;
			}
			int max = num1;
			if (num1 <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			NonPlsqlTTCColumn[] nonPlsqlTTCColumnArray = new NonPlsqlTTCColumn[max];
			for (int n = 0; n < nonPlsqlTTCColumnArray.Length; n = 1 + n)
			{
				NonPlsqlTTCColumn tTCColumn1 = new NonPlsqlTTCColumn(this.newTTCType(param0[n]), param2, param3, this.newTTCItemArray(param1[n], param2, param0[n]));
				nonPlsqlTTCColumnArray[n] = tTCColumn1;
			}
			return nonPlsqlTTCColumnArray;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		private TTIoac newTTCType(oracle.jdbc.dbaccess.DBType param0)
		{
			// The DBType object itself is cast and initialised from itself, so the returned TTIoac
			// is the caller's instance.
			TTIoac rv = (TTIoac) (object) param0;
			rv.init(param0);
			return rv;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		private TTCItem[] newTTCItemArray(oracle.jdbc.dbaccess.DBData param0, int param1, oracle.jdbc.dbaccess.DBType param2)
		{
			// The item array is sized to the row count, or to 0 when the data holds no items; each
			// index below that must yield a non-null item, or error 440 is raised.
			int max = ((param0.getNItems() != 0)?param1:0);
			int n = max;
			if (max <= - 1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			TTCItem[] items = new TTCItem[n];
			for (int n1 = 0; n1 < items.Length; n1 = 1 + n1)
			{
				oracle.jdbc.dbaccess.DBItem dBItem1 = param0.getItem(n1);
				if (dBItem1 == null || param2 == null)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(440, null);
				}
				items[n1] = (TTCItem) dBItem1;
			}
			return items;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		private TTCItem newTTCItem(oracle.jdbc.dbaccess.DBItem param0, oracle.jdbc.dbaccess.DBType param1)
		{
			// Raises error 440 when either argument is null; otherwise it returns the item itself,
			// cast to TTCItem.
			if (param0 == null || param1 == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(440, null);
			}
			return (TTCItem) param0;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override System.String ToString()
		{
			return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private MAREngine meg;
	}
}

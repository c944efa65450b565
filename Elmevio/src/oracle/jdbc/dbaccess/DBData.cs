using System;
namespace oracle
{
	namespace jdbc
	{
		namespace dbaccess
		{
			
			
			/// <summary>DBData maintains an array of DBItems used in binding, defining, 
			/// fetching and getting.  Once the application sets up the DBData
			/// object and DBItems, Oracle can concentrate on the much more difficult
			/// piece of marshalling the data across the wire.  The application
			/// can then get data from the DBData object, as well as access status
			/// information in the DBItems.
			/// 
			/// Only available information (such as length and datatype codes)
			/// is defined for each DBItem.  The application must set all
			/// IN values for binds correctly.  Oracle fills in them for defines.
			/// All OUT DB items should be NULL.
			/// 
			/// NOTE: No data is returned and NOT_READY is returned in the status
			/// by a PRIVATE describueCommand.
			/// 
			/// USAGE: Bind and Define:
			/// 
			/// DBData bindsData = new DBData(nbinds)   // number of binds perform()
			/// DBItem bdata = new DBItem(1, datatype)
			/// bdata.setValue("value");
			/// bindsData.setItem(0, bdata);
			/// 
			/// cmd.bindIn(..., bindsData);
			/// 
			/// Retrieving values back.
			/// 
			/// String[] foo = doCommand(cmd)
			/// 
			/// cmd.bindOut(..., bindsData);
			/// 
			/// SQL> update ... set x = 'hello world'
			/// 
			/// bindsData.getItem(0) ("hello world")
			/// 
			/// bdata.status = NULL/NOT_NULL
			/// bdata.returnCode = XXXX
			/// 
			/// Result Set Example:
			/// 
			/// DBData define = new DBData(ndefines);
			/// define.getItem(1).defineData(datatype, 20)  (buffer, length)
			/// cmd.define(..., define)
			/// 
			/// SQL: select x from table
			/// 
			/// while EOF:
			/// 	 switch(define.getItem(1).getType())
			/// 	case char[]: String retStr = define.getItem(1).getCharsetStr... 
			/// 	default: foo = define.getItem(1).getString();                 
			/// 	eof = doFetch(...);
			/// 
			/// cmd.cancel(...);
			/// 
			/// Cached:
			/// 
			/// Define:
			/// 
			/// DBData defines = new DBData(...);
			/// ndefs = 3;
			/// item = defines.getItem(0);
			/// item.defineData... 
			/// 
			/// cs.setDefineItems(defines);
			/// 
			/// Bind:            OUT:                           IN:
			/// 
			/// inBinds = new DBData (nbinds)   outBinds = new DBData (nbinds)
			/// bdata.setValue("xxx");          bdata = new DBItem(1, datatypes)
			/// inBinds.setItem(bdata)          inBinds.setItem(bdata)
			/// 
			/// cs.setBindItems(inBinds)        cs.setItem(0, null)
			///                                 bdata.defineValue(23);
			///                                 cs.setItem(0, outBinds.getItem(0))
			///                                 cs.retrieveQuery
			///                                 outBinds.getItem(0).getValue()
			/// </summary>
			public class DBData
			{
				/// <summary>
				/// Chosen once by the constructor and never changed: true means items live in
				/// m_vector and m_items stays null, false means the reverse. Every method branches
				/// on it before touching either store.
				/// </summary>
				private bool m_dynamic;
				
				/// <summary>
				/// Fixed-size store used only when m_dynamic is false; its length is the item
				/// count, so unset slots still count as items and read back as null.
				/// </summary>
				private DBItem[] m_items;
				/// <summary>
				/// Growable store used only when m_dynamic is true; getNItems is its current size,
				/// so adds and removals shift the count and later indexes.
				/// </summary>
				private java.util.Vector m_vector;
				
				/// <summary> Constructor
				/// 
				/// </summary>
				/// <param name="">		nitems : number of
				/// </param>
				public DBData(int nitems)
				{
					// The constructor with a count builds the fixed mode. A negative nitems makes
					// the array allocation throw, and zero gives a list whose every index is out
					// of range.
					m_dynamic = false;
					m_dynamic = false;
					this.m_items = new DBItem[nitems];
				}
				
				/// <summary> Set an item in the data item list.
				/// 
				/// </summary>
				/// <param name="">		index : index into the item list
				/// 
				/// </param>
				/// <param name="">		item : item to be set in list
				/// 
				/// </param>
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public virtual void setItem(int index, DBItem item)
				{
					// Only the fixed mode allows replacing a slot by index; in the dynamic mode
					// items can only be added at the end or removed from the front.
					if (m_dynamic == true)
					{
						DBError.throwSqlException(89, null);
						
					}
					// Index must lie in 0 to getNItems()-1; an out-of-range index raises error 46
					// instead of an array exception. A null item is accepted and empties the slot.
					if (index < 0 || index >= getNItems())
					{
						DBError.throwSqlException(46, null);
					}
					m_items[index] = item;
				}
				
				/// <summary>
				/// The constructor without arguments builds the dynamic mode: it starts empty and
				/// grows through addItem.
				/// </summary>
				public DBData()
				{
					m_dynamic = false;
					m_dynamic = true;
					java.util.Vector vector = new java.util.Vector();
					this.m_vector = vector;
				}
				
				/// <summary>
				/// Appends to the end and returns the new count, so the added item's index is the
				/// result minus one (first add returns 1, index 0). Raises error 89 in the fixed
				/// mode.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public virtual int addItem(DBItem item)
				{
					if (m_dynamic == false)
					{
						DBError.throwSqlException(89, null);
					}
					m_vector.addElement(item);
					
					return m_vector.size();
				}
				
				/// <summary>
				/// Drops index 0 and shifts every later item down by one, so indexes held by
				/// callers go stale. On an empty list the vector's own out-of-range exception is
				/// raised, not error 46.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public virtual void removeFirstItem()
				{
					if (m_dynamic == false)
					{
						DBError.throwSqlException(89, null);
					}
					m_vector.removeElementAt(0);
					return ;
				}
				
				/// <summary> Accessor for dynamic indicator.
				/// 
				/// </summary>
				/// <returns>		boolean indicating whether the DB is dynamic.
				/// </returns>
				[com.ms.vjsharp.cor.JavaFlags(17)]
				public bool isDynamic()
				{
					return m_dynamic;
				}
				
				/// <summary> Clear all items of data - (but do not free structure).
				/// This will free all memory (buffers and structure) associated with
				/// the item.
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(17)]
				public void  clearItems()
				{
					// Dynamic mode shrinks to zero items; fixed mode keeps its length and only
					// nulls each slot, so getNItems does not change. After cleanup both stores are
					// null and this does nothing.
					if (m_dynamic == true)
					{
						if (m_vector != null)
						{
							m_vector.removeAllElements();
						}
					}
					else if (m_items != null)
					{
						for (int i = 0; i < m_items.Length; i++)
						{
							m_items[i] = null;
						}
					}
				}
				
				/// <summary> Free all data and the structure.  Assumes the app is finished.
				/// This will free all memory (buffers and structure) associated with
				/// the item.
				/// 
				/// </summary>
				[com.ms.vjsharp.cor.JavaFlags(17)]
				public void  cleanup()
				{
					// After this call both stores are null, so getNItems, getItem, setItem and
					// addItem fail on a null reference; only clearItems and clearItem still return
					// quietly.
					clearItems();
					m_vector = null;
					m_items = null;
				}
				
				/// <summary> Accessor the number of items in the DB
				/// 
				/// </summary>
				/// <returns> >=0 : the number of items in the DB
				/// </returns>
				public virtual int getNItems()
				{
					// Fails on a null reference once cleanup has run, in both modes.
					if (m_dynamic == true)
					{
						return m_vector.size();
					}
					return m_items.Length;
				}
				
				/// <summary> Accessor for data items
				/// 
				/// </summary>
				/// <param name="">		index : index into this DB data (0 based)
				/// 
				/// </param>
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				public virtual DBItem getItem(int index)
				{
					DBItem dd = null;
					
					// Dynamic mode treats a read past the end as an empty slot and returns null,
					// but a negative index still raises error 46. Fixed mode raises error 46 for
					// either bound.
					if (m_dynamic == true)
					{
						if (index < 0)
						{
							DBError.throwSqlException(46, null);
						}
						else if (index >= getNItems())
						{
							dd = null;
						}
						else
						{
							dd = (DBItem) m_vector.elementAt(index);
						}
					}
					else
					{
						// A null result here means a slot that was never set or was cleared; it is
						// not an error.
						if (index < 0 || index >= getNItems())
						{
							DBError.throwSqlException(46, null);
						}
						
						dd = m_items[index];
					}
					
					return dd;
				}
				
				/// <summary> check item number - runtime exception
				/// 
				/// </summary>
				/// <param name="">param1	index into DB
				/// </param>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
				private void  checkItemNumber(int param1)
				{
					// Uses the same bounds rule as the fixed-mode getItem and setItem: 0 to
					// getNItems()-1, else error 46.
					if (param1 < 0 || param1 >= getNItems())
					{
						DBError.throwSqlException(46, null);
					}
				}
				
				/// <summary> clear data - out of bounds ok
				/// 
				/// </summary>
				/// <param name="">		index : index into this DB data (0 based)
				/// 
				/// </param>
				public virtual void  clearItem(int index)
				{
					// Bounds are checked only against the upper end: an index at or past the end
					// is ignored, but a negative index reaches the vector or array and throws
					// there. In dynamic mode the later items shift down by one.
					if (m_dynamic == true)
					{
						if (m_vector != null && index < m_vector.size())
						{
							m_vector.removeElementAt(index);
						}
					}
					else if (m_items != null)
					{
						// The fixed mode keeps the slot and only nulls it, so the item count is
						// unchanged, unlike the dynamic branch.
						if (index < m_items.Length)
						{
							m_items[index] = null;
						}
					}
				}

				[com.ms.vjsharp.cor.JavaFlags(4227072)]
				public override String ToString()
				{
					// Gives Java-style toString behavior for the J# runtime.
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227076)]
				public virtual Object MemberwiseClone()
				{
					// Runs the J# clone check first. The copy is shallow: m_items and m_vector are
					// shared with the source, not copied.
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
			}
		}
	}
}

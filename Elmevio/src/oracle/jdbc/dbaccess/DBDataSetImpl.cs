/*
 * Keeps, for one statement, the column types and the per-row data items of either its defined
 * output columns (data-set type 0) or its bound parameters (any other type), and manages how that
 * storage grows across rows. For binds, the first row's types and items are staged in temporary
 * arrays sized by the highest index seen. rowCompleted then allocates the real types, containers
 * and last-value arrays and moves the staged values in. On later rows it writes each column's last
 * value at the batch offset, or appends it when dynamic. For defines, setType or setNoOfDefineCol
 * fills the types array first, and rowCompleted builds fixed-depth containers and clones one
 * buffered item into every row. m_first_row decides where bind setters write, m_dynamic decides
 * whether containers append or hold m_arrayDepth slots, and m_cleanedData tells the next completed
 * bind row to rebuild freed containers.
 */
using System;
using java.lang;
using java.io;
using java.util;
using java.sql;
using javax.sql;
using oracle.jdbc.driver;
using oracle.jdbc.oracore;
using oracle.sql;
namespace oracle.jdbc.dbaccess
{
	/// <summary> DBDataSetImpl class.
	/// Holds the types and the data items of the define or bind
	/// columns of a statement.
	/// </summary>
	public class DBDataSetImpl
		: DBDataSet
	{
		
		/*---------------------------------------------------------------------
		|    INIT
		|       init the dataset
		*--------------------------------------------------------------------*/
		
		/// <summary> default constructor.
		/// 
		/// </summary>
		public DBDataSetImpl(oracle.jdbc.driver.OracleConnection connection, oracle.jdbc.driver.OracleStatement statement, int arrayDepth, int dataSetType)
		{
			// init runs first so the assignments below override its defaults; it also turns
			// m_first_row on, so a new set starts in first-row staging mode.
			init();
			m_connection = connection;
			m_statement = statement;
			m_arrayDepth = arrayDepth;
			m_dataSetType = dataSetType;
		}
		
		// Value lost; no caller determines it. Binding reads it, but only as a lower bound on the
		// first staging size beside p_index + 1, so any value serves, 0 (the size the index needs)
		// included.
		private static int _MIN_ARG_COUNT;
		
		private const bool DEBUG = false;
		
		/// <summary> Oracle database connection. 
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public oracle.jdbc.driver.OracleConnection m_connection;

		/// <summary> Oracle database statement class
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public oracle.jdbc.driver.OracleStatement m_statement;

		/// <summary> True if the items are added one by one instead of a fixed array depth
		/// 
		/// </summary>
		private bool m_dynamic; 

		/// <summary> Number of items per column when not dynamic
		/// 
		/// </summary>
		private int m_arrayDepth;

		/// <summary> True if data has been cleaned
		/// 
		/// </summary>
		private bool m_cleanedData;

		/// <summary> cached sql kind of the statement
		/// 
		/// </summary>
		private sbyte m_sql_kind;

		/// <summary> True if m_sql_kind is cached
		/// 
		/// </summary>
		private bool m_sql_kind_cached;

		/// <summary> number of arguments (columns) of the statement
		/// 
		/// </summary>
		private int m_noOfArgs;

		/// <summary> kind of data set (define or bind)
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public int m_dataSetType;

		/// <summary> aray of data, i.e. an array of items
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public DBData[] data;

		/// <summary> array of db types
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
        public DBType[] types;

		/// <summary>
		/// Returns the set to its empty state: fixed-depth, first-row staging on, no columns, no
		/// types and no containers. It does not touch m_arrayDepth, the connection, the statement,
		/// form_of_use or the cached sql kind, so these survive when cleanup calls it.
		/// </summary>
		private void  init()
		{
			m_dynamic = false;
			m_first_row = true;
			m_noOfArgs = 0;
			
			data = null;
			types = null;
			
			m_cleanedData = false;
		}
		
		/*---------------------------------------------------------------------
		|    TRANSFORM_TO_DYNAMIC DBMETHOD
		*--------------------------------------------------------------------*/
        private void _transformToDynamic()
        {
            // Switches to append mode; from here m_arrayDepth no longer sizes containers and is
            // left at 0. Containers are only rebuilt when the first row is already complete;
            // before that, the first-row path of _bindsRowCompleted creates them later, after this
            // switch, so they come out growable.
            m_dynamic = true;
            m_arrayDepth = 0;
            if (m_first_row == false)
            {
                // _cleanData nulls every container and raises m_cleanedData, and _allocData only
                // creates a container where the slot is null, so this order is what makes every
                // column growable.
                _cleanData();
                for (int index = 0; index < types.Length; index++)
                {
                    // A container is made for every type slot, including slots whose type is still
                    // null.
                    _allocData(index);
                }
            }
        }

        /// <summary>
        /// Creates one column's container only when none exists, so repeated calls keep existing
        /// items. Its kind follows m_dynamic at the moment of the call: an empty growable DBData
        /// when dynamic, otherwise one presized to m_arrayDepth. data must already be allocated and
        /// index must lie within it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(18)]
        private void _allocData(int index)
        {
            if (data[index] == null)
            {
                if (m_dynamic == true)
                    data[index] = new DBData();
                else
                    data[index] = new DBData(m_arrayDepth);
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(18)]
        private void _allocDataAndItems(int index)
        {
            if (m_dynamic == true)
            {
                DBError.throwSqlException(89, null);
            }

            _allocData(index);
            _allocItemsAndBuffers(index);
        }

        /*---------------------------------------------------------------------
        |    ALLOCITEMS_AND_BUFFERS DBMETHOD
        |       Allocate the structure for items (array of db data), and then
        |       for each item, its buffers
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _allocItemsAndBuffers(int index)
        {
            // defineFlag only names the true that is_stream is compared against below.
            const bool defineFlag = true;

            int i = 0;
            // The slot count comes from the container as _allocData built it, and each slot gets a
            // new item built from this column's type by the connection's db_access, replacing any
            // item already there.
            int nItems = data[index].getNItems();
            DBType type = types[index];

            for (i = 0; i < nItems; i++)
            {
                data[index].setItem(i, m_connection.db_access.createDBItem(type));

                // Only non-stream types whose code is neither 109 nor 111 get a buffer; the other
                // items are stored without one.
                if (type.is_stream != defineFlag &&
                    type.type != 109 &&
                    type.type != 111)
                {
                    data[index].getItem(i).allocBuffer();
                }
            }
        }
        /// <summary>
        /// Calls cleanup on each existing container and nulls its slot, but keeps the data array at
        /// its length so column positions stay valid. Setting m_cleanedData makes the next
        /// completed bind row reallocate containers. A null data array returns early and leaves the
        /// flag as it was.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public void _cleanData()
        {
            if (data == null)
                return;

            int noOfArgs = data.Length;
            for (int index = 0; index < noOfArgs; index++)
            {
                if (data[index] != null)
                {
                    data[index].cleanup();
                    data[index] = null;
                }
            }

            m_cleanedData = true;
        }

        /*---------------------------------------------------------------------
        |    GET_DBITEM DBMETHOD
        |       get DBItem the the cursor pointing at
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override DBItem _getDBItem(int index, int offset)
        {
            // Returns null instead of failing when no containers exist yet or this column has
            // none, which is the state while the first row is staged; offset goes to the container
            // unchanged.
            if ((data == null) || (data[index] == null))
                return null;

            return data[index].getItem(offset);
        }

        /*---------------------------------------------------------------------
        |    GET_LAST_DBITEM DBMETHOD
        |       get the last DBItem of a column
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(18)]
        private DBItem _getLastDBItem(int index)
        {
            // Gives the item that logically precedes offset 0. Dynamic containers return their
            // last appended item, or null when empty; fixed-depth ones return slot m_arrayDepth -
            // 1 whether or not it was filled.
            if ((data == null) || (data[index] == null))
                return null;

            int noOfItems;
            if (m_dynamic)
            {
                noOfItems = data[index].getNItems();
                if (noOfItems == 0)
                {
                    return null;
                }
                return data[index].getItem(noOfItems - 1);
            }

            // With m_arrayDepth 10 this reads slot 9.
            return data[index].getItem(m_arrayDepth - 1);
        }

        [com.ms.vjsharp.cor.JavaFlags(18)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _setDBItem(DBItem p_dbItem, int index, int offset)
        {
            // The container must exist, otherwise error 44 is raised; _bindsRowCompleted ensures
            // containers before calling this. In dynamic mode offset is ignored and the item
            // appended, so each completed row adds one entry; in fixed mode the item replaces the
            // slot at offset.
            if (data[index] == null)
            {
                DBError.throwSqlException(44, null);
            }

            if (m_dynamic == true)
                data[index].addItem(p_dbItem);
            else
                data[index].setItem(offset, p_dbItem);
        }

        /*---------------------------------------------------------------------
        |    GET_DBTYPE DBMETHOD
        |       get DBType for column
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaFlags(18)]
        private DBType _getDBType(int index)
        {
            // A missing types array, a negative index or one past the end all yield null instead
            // of throwing, so callers may probe positions that were never typed.
            if ((types != null) && (index >= 0) && (index < types.Length))
                return types[index];
            else
                return null;
        }

        [com.ms.vjsharp.cor.JavaFlags(18)]
        private void _setDBType(int index, DBType type)
        {
            if ((types != null) && (index >= 0) && (index < types.Length))
                types[index] = type;
        }

        /*-----------------------------------------------------------------------------
         * Create the tmp first row arrays or ensure big enough to handle 
         *----------------------------------------------------------------------------*/
        private DBItem[] m_last_bind_values;
        /// <summary>
        /// Written by every _createOrGetBindDBType call and read right after it by the bind
        /// setters, so it only reflects the latest call: true when no type existed or the type code
        /// changed.
        /// </summary>
        bool newDBType = false;
        /// <summary>
        /// While the first row is being bound, items and types are staged here by parameter
        /// position, because the column count is only known once the row completes;
        /// _bindsRowCompleted copies them into types and m_last_bind_values and then releases both
        /// arrays.
        /// </summary>
        DBItem[] m_tmp_first_row_items = null;
        DBType[] m_tmp_first_row_types = null;

        /// <summary>
        /// True after construction, cleanup, and enterCache on a bind set, until a row completes;
        /// while it is true, bind setters write to the staging arrays instead of types and
        /// m_last_bind_values.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public bool m_first_row;
        /// <summary>
        /// Form of use per parameter, indexed from 0 although setFormOfUse receives 1-based
        /// positions; unset entries hold 0, which getFormOfUse reports as 1.
        /// </summary>
        private short[] form_of_use = null;
        
        /// <summary>
        /// Ensures the staging arrays can hold p_index. The first allocation has length max(p_index
        /// + 1, _MIN_ARG_COUNT); later growth doubles the larger of the current length and p_index
        /// + 1 and copies old entries. Example: length 4 and p_index 6 give max(4, 7) = 7, so the
        /// new length is 14.
        /// </summary>
        private void _alloc_tmp_binds(int p_index, bool p_alloc_item)
        {
            if (m_tmp_first_row_types == null)
            {
                int minSize = System.Math.Max(p_index + 1, _MIN_ARG_COUNT);
                // _getBindDBType passes true, keeping both arrays the same length, which the
                // clearing loop in _bindsRowCompleted relies on when it walks the item array with
                // the types array's length.
                if (p_alloc_item)
                    m_tmp_first_row_items = new DBItem[minSize];

                m_tmp_first_row_types = new DBType[minSize];
            }
            else
            {
                // We always expand to m_tmp_first_row_types.length, just make sure we have enough room .

                if (p_index >= m_tmp_first_row_types.Length)
                {
                    // The index is the number of binds - 1  (0 index)
                    int doubleBufferCount = m_tmp_first_row_types.Length;
                    doubleBufferCount = System.Math.Max(p_index + 1, doubleBufferCount);

                    if (p_alloc_item)
                    {
                        DBItem[] new_tmp_items = new DBItem[2 * doubleBufferCount];
                        System.Array.Copy(m_tmp_first_row_items, 0, new_tmp_items, 0, m_tmp_first_row_items.Length);
                        m_tmp_first_row_items = new_tmp_items;
                    }

                    DBType[] new_tmp_types = new DBType[2 * doubleBufferCount];
                    System.Array.Copy(m_tmp_first_row_types, 0, new_tmp_types, 0, m_tmp_first_row_types.Length);
                    m_tmp_first_row_types = new_tmp_types;
                }
            }
        }


        /// <summary>
        /// While staging, reading a type also records the row's width: m_noOfArgs grows to p_index
        /// + 1 and the staging arrays grow to fit. Example: binding positions 0 and then 3 leaves
        /// m_noOfArgs at 4, with positions 1 and 2 untyped. After the first row it only reads types
        /// and returns null beyond its length.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual DBType _getBindDBType(int p_index)
        {
            DBType type;

            if (m_first_row == true)
            {
                // First set the number of args.
                if ((p_index + 1) > m_noOfArgs)
                {
                    m_noOfArgs = p_index + 1;
                }

                // Let's make sure we have enough tmp cache for items and types.
                _alloc_tmp_binds(p_index, true);

                // Get the one that has been defined.
                type = m_tmp_first_row_types[p_index];
            }
            else
            {
                if ((types == null) || (p_index < 0) || (p_index >= types.Length))
                    type = null;
                else
                    type = (DBType)types[p_index];
            }

            return type;
        }

        /// <summary>
        /// Reuses the current bind type when one exists with the same type code; otherwise builds a
        /// new one and sets newDBType, so setters report that the bind must be redefined. The new
        /// type is not stored here; callers pass it to _setBindDBType.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual DBType _createOrGetBindDBType(int p_index, int p_type)
        {
            DBType type = _getBindDBType(p_index);
            if ((type == null) || (type.type != p_type))
            {
                // Force a refedine in setXXXitem
                newDBType = true;
                // The statement's sql kind is fetched once and cached for the life of the set;
                // init does not reset the cache.
                if (!m_sql_kind_cached)
                {
                    m_sql_kind = m_statement.getSqlKind();
                    m_sql_kind_cached = true;
                }
                // For sql kind 1 the second argument is whether this is data-set type 1; for any
                // other kind it is true and the parameter's form of use is passed.
                if (m_sql_kind == 1)
                {
                    type = m_connection.db_access.createDBType(p_type, (m_dataSetType == 1), true);
                }
                else
                {
                    type = m_connection.db_access.createDBType(p_type, true, getFormOfUse(p_index));
                }
            }
            else
            {
                newDBType = false;
            }
            return type;
        }

        /// <summary>
        /// On the first row every call creates a new item, since nothing is stored yet to reuse.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual DBItem _createOrGetDBItem(int p_index, DBType p_type, int p_offset)
        {
            DBItem item;
            if (m_first_row == true)
            {
                item = m_connection.db_access.createDBItem(p_type);
            }
            else
            {
                item = this._getDBItem(p_index, p_offset);

                // Clear the value to make sure we don't have any left over.
                DBItem lastItem;
                if (p_offset == 0)
                {
                    lastItem = this._getLastDBItem(p_index);
                }
                else
                {
                    lastItem = this._getDBItem(p_index, p_offset - 1);
                }

                // After the first row the item at this offset is reused and reinitialized to the
                // type's max_length, unless it is missing or equals the item at the preceding
                // offset (for offset 0, the column's last item). Reinitializing such a shared
                // object would also change the value the preceding row still holds, so a new item
                // is created instead.
                if ((item == null) || ((lastItem != null) && (lastItem.Equals(item))))
                {
                    item = m_connection.db_access.createDBItem(p_type);
                }
                else
                {
                    item.reinitialize(p_type.max_length);
                }
            }

            return item;
        }

        /// <summary>
        /// Staged items go into a slot that an earlier _getBindDBType call for the same index has
        /// ensured; later items go to m_last_bind_values, which holds one value per column until
        /// _bindsRowCompleted writes it into the container.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void _setBindDBItem(int p_index, DBItem p_item)
        {
            if (m_first_row == true)
            {
                m_tmp_first_row_items[p_index] = p_item;
            }
            else
            {
                m_last_bind_values[p_index] = p_item;
            }
        }

        /// <summary>
        /// Before storing, the type is stamped with this parameter's form of use and the matching
        /// character set from the connection's conversion: the national one for N types, the
        /// database one otherwise.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public virtual void _setBindDBType(int p_index, DBType p_type)
        {
            p_type.FormOfUse = getFormOfUse(p_index);
            if (p_type.isNType())
            {
                p_type.ncs = m_connection.conversion.getNCharSet();
            }
            else
            {
                p_type.ncs = m_connection.conversion.getDbCharSet();
            }

            if (m_first_row == true)
                m_tmp_first_row_types[p_index] = p_type;
            else
            {
                // After the first row, positions outside types are dropped silently, so a new
                // parameter position cannot be added once the row width is fixed.
                if ((types != null) && (p_index >= 0) && (p_index < types.Length))
                    types[p_index] = p_type;
            }
        }

        /*---------------------------------------------------------------------
        |    SET_ROW_ITEMS DBMETHOD
        |       set the item of a column for every row
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaFlags(18)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _setRowItems(int j, DBItem p_item)
        {
            // Fixed-depth only; error 89 is raised when the set is dynamic. Slot 0 gets the given
            // item and each slot from 1 to m_arrayDepth - 1 gets a clone made with the column's
            // type, so no two rows share one item object. With depth 3, slots 1 and 2 hold clones
            // of slot 0.
            if (m_dynamic == true)
            {
                DBError.throwSqlException(89, null);
            }

            data[j].setItem(0, p_item);
            for (int i = 1; i < m_arrayDepth; i++)
            {
                DBItem p_newitem = p_item.clone(types[j], m_connection.db_access); // Duplicate metadata values

                data[j].setItem(i, p_newitem);
            }
            return;
        }

        /*--------------------------------------------------
        NAME: bindsRowCompleted
         
        PURPOSE: 
         
         This gets called by setRow when the setXXX data is completely 
         specified. It allocates the DBData structures and sets the
         last bind values.
        -------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _bindsRowCompleted(int p_curBindBatchOffset)
        {
            // Only an offset of -1 on a set that is not yet dynamic triggers the switch to append
            // mode; a fixed-depth set completed with a real batch offset keeps its slots.
            if ((p_curBindBatchOffset == -1) && !m_dynamic) // non user batching case
            {
                // Goto Dynamic Case
                this._transformToDynamic();
            }
            int index;

            //---------------------------------------------------
            // Step 1) Allocate the internal structures
            //---------------------------------------------------
            if (m_first_row == true)
            {
                // Clearing the flag first means that from now on the setters write to types and
                // m_last_bind_values instead of the staging arrays.
                m_first_row = false;

                // note that noOfArgs has already been set in this._getBindDBType
                data = new DBData[m_noOfArgs];
                types = new DBType[m_noOfArgs];
                m_last_bind_values = new DBItem[m_noOfArgs];

                for (index = 0; index < m_noOfArgs; index++)
                {
                    // Positions never typed on the first row keep a null type and get no
                    // container; checkBindsInAndOut can later report such positions.
                    if ((m_tmp_first_row_types != null) && (m_tmp_first_row_types[index] != null))
                    {
                        types[index] = m_tmp_first_row_types[index];
                        // For data-set type 1 the column gets an empty container and its staged
                        // item moves to m_last_bind_values, which step 2 writes out. Other bind
                        // types raise error 89 when dynamic; otherwise they get a full set of
                        // preallocated items and buffers and no last value.
                        if (m_dataSetType == 1)
                        {
                            m_last_bind_values[index] = m_tmp_first_row_items[index];
                            _allocData(index);
                        }
                        else
                        {
                            if (m_dynamic == true)
                                DBError.throwSqlException(89, null);
                            _allocData(index);
                            _allocItemsAndBuffers(index);
                        }
                    }
                }

                // The staging arrays are cleared slot by slot and released; the item array must be
                // at least as long as the types array, which _alloc_tmp_binds keeps when it is
                // called with true.
                if (m_tmp_first_row_types != null)
                {
                    for (index = 0; index < m_tmp_first_row_types.Length; index++)
                    {
                        m_tmp_first_row_types[index] = null;
                        m_tmp_first_row_items[index] = null;
                    }
                    m_tmp_first_row_items = null;
                    m_tmp_first_row_types = null;
                }
            }

            // After containers were freed or cleared (by _cleanData, clearItems, clearItem or the
            // switch to dynamic), they are ensured again for every typed column using the same
            // rule as the first row; containers that still exist are left as they are.
            if (m_cleanedData)
            {
                int noOfArgs = m_noOfArgs;
                for (index = 0; index < noOfArgs; index++)
                {
                    if ((types != null) && (types[index] != null))
                    {
                        if (m_dataSetType == 1)
                        {
                            _allocData(index);
                            // No items doesn't get allocated
                        }
                        else
                        {
                            if (m_dynamic == true)
                                DBError.throwSqlException(89, null);
                            _allocData(index);
                            _allocItemsAndBuffers(index);
                        }
                    }
                }
                m_cleanedData = false;
            }

            //---------------------------------------------------
            // Step 2) Set the last bind values.
            //---------------------------------------------------
            if (m_dataSetType == 1)
            {
                for (index = 0; index < types.Length; index++)
                {
                    // m_last_bind_values is not cleared after this step, so a column that was not
                    // rebound writes its previous item again; this is how one object can sit at
                    // consecutive offsets, which _createOrGetDBItem checks for.
                    if (m_last_bind_values[index] != null)
                    {
                        this._setDBItem(m_last_bind_values[index], index, p_curBindBatchOffset);
                    }
                }
            }
        }

        /*---------------------------------------------------------------------
        |    DEFINES_ROW_COMPLETED DBMETHOD
        |       allocate the structure for data and items
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _definesRowCompleted()
        {
            // Define sets need every column typed first: error 21 is raised when types is null or
            // empty. In fixed mode the containers are recreated at m_arrayDepth, dropping old
            // items. For each of the m_noOfArgs columns one template item is then built, given a
            // buffer unless its code is 109 or 111 or it is a stream, and cloned across all rows
            // by _setRowItems, which raises error 89 for a dynamic set.
            m_first_row = false;

            if (m_dynamic == false)
            {
                // Types must have been defined already
                if (types == null)
                {
                    DBError.throwSqlException(21, null);
                }
                if (types.Length == 0)
                {
                    DBError.throwSqlException(21, null);
                }

                int numTypes = types.Length;

                data = new DBData[numTypes];
                //
                for (int index = 0; index < numTypes; index++)
                {
                    // Existing containers are replaced, not reused, so items from an earlier
                    // execution are dropped here.
                    data[index] = new DBData(m_arrayDepth);
                }
            }

            //
            // This allocates the DBItems and their buffers
            //
            for (int i = 0; i < m_noOfArgs; i++)
            {
                // Each type below m_noOfArgs must be set, and m_noOfArgs must not exceed
                // types.Length; getMissingType reports the first untyped position.
                DBType type = types[i];

                DBItem item = m_connection.db_access.createDBItem(type);
                if ((type.type != 109) &&
                    (type.type != 111) &&
                    (!type.is_stream))
                {
                    item.allocBuffer();
                }

                _setRowItems(i, item);
            }
        }

        /*---------------------------------------------------------------------
        |    CREATE_ARRAY_FROM_TYPES DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaFlags(18)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void _createArrayFromTypes(int noOfElements)
        {
        }

        /*---------------------------------------------------------------------
        |       DBDATASETIMPL ACCESSORS 
        |
        |       The following methods are defined :
        |
        |       isDynamic
        |       getNoOfArgs
        |       setNoOfDefineCol
        |       isStreamType
        |       hasStreamType
        |       getMissingType
        |       
        |       getBytesItem
        |       getCharsItem
        |       getStreamItem
        |       getCharsStreamItem
        |       setStreamItem
        |       dataAllocated
        |       getBytes
        |       isNull
        |       setNull
        |       getType
        |       getExternalType
        |       getOtype
        |       setType, 4 argument form
        |       setType, 5 argument form
        |       setType, 3 argument form (for adt/ref)
        |       clearItems
        |       cleanup
        |       cleanTypes
        |       cleanData
        |       setBatchSize
        |       rowCompleted
        |       setBytesBindItem(byte[] value)
        |       setBytesBindItem(String value)
        |       setStreamBindItem
        |       setNullADTBindItem
        |       setNullBindItem
        |       setADTBindType
        |       setADTBindItem
        |       checkBindTypes
        |       checkBindObjectTypes
        |       checkBindsInAndOut
        |       removeFirstRow
        |       prependRowidColumn
        |       removeRowidColumn
        |       enterCache
        |       reactivate
        |       getInfoString
        |       getFormOfUse
        |       setFormOfUse
        |       setFirstRow
        |       clearItem
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override bool isDynamic()
        {
            return (m_dynamic);
        }

        public override int getNoOfArgs()
        {
            return (m_noOfArgs);
        }

        /// <summary>
        /// Only define sets that are not dynamic can be resized; for bind or dynamic sets the call
        /// does nothing. The types array is replaced by one of the new length and keeps entries up
        /// to the smaller of the old and new lengths, so shrinking drops trailing types and growing
        /// adds null slots. Containers are not touched.
        /// </summary>
        public override void setNoOfDefineCol(int p_noOfDefineCol)
        {
            // This can't be done on a dynamic or a bind!
            if ((m_dynamic) || (m_dataSetType != 0))
                return;

            m_noOfArgs = p_noOfDefineCol;
            // Recreate the types and copy the old ones
            DBType[] old_types = types;
            types = new DBType[m_noOfArgs];
            if (old_types != null)
            {
                int m = (m_noOfArgs >= old_types.Length) ? old_types.Length : m_noOfArgs;
                for (int i = 0; i < m; i++)
                {
                    types[i] = old_types[i];
                }
            }
        }

        public override bool isStreamType(int index)
        {
            // False for positions beyond types or without a type, as well as for non-stream types.
            return ((types != null) &&
                    (index < types.Length) &&
                    (types[index] != null) &&
                    types[index].is_stream);
        }

        /// <summary>
        /// Returns true at the first typed column that is a stream; a null types array or all
        /// non-stream columns give false.
        /// </summary>
        public override bool hasStreamType()
        {
            if (types != null)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    if ((types[i] != null) &&
                        types[i].is_stream)
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }

        /// <summary>
        /// Returns the first position whose type is still null, or -1 when every position is typed;
        /// types must be allocated.
        /// </summary>
        public override int getMissingType()
        {
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i] == null)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns a new array of exactly data_size bytes copied from the item's buffer, so the
        /// caller may keep it after the item is reused. A missing container, a missing item or a
        /// null value all give null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override sbyte[] getBytesItem(int index, int offset)
        {
            sbyte[] result = null;

            if ((data != null) && (data[index] != null))
            {
                DBItem item = data[index].getItem(offset);

                if ((item != null) && !(item.is_null))
                {
                    int length = item.data_size;

                    result = new sbyte[length];

                    System.Array.Copy(item.byte_value, 0, result, 0, item.data_size);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the item with the given form of use, then returns the item's own char buffer
        /// rather than a copy; charLength[0] receives the valid count, because the buffer may be
        /// longer. charLength needs at least one slot, and a null value leaves it unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override char[] getCharsItem(int index, int offset, int[] charLength, short formOfUse)
        {
            char[] rc = null;

            if ((data != null) && (data[index] != null))
            {
                DBItem item = data[index].getItem(offset);

                if ((item != null) && !(item.is_null))
                {
                    item.getChars(formOfUse);

                    rc = item.char_value;
                    charLength[0] = item.char_size;
                }
            }

            return rc;
        }
        /// <summary>
        /// Returns the item's stream only while it is open and still needs bytes. A closed stream
        /// raises error 27. A stream that needs no more bytes turns the item null, so this call and
        /// any later one return null. stream_value must be an OracleInputStream, and an IOException
        /// from the checks is raised again as an SQL error.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override InputStream getStreamItem(int index, int offset)
        {
            if ((data == null) || (data[index] == null))
                return null;

            DBItem item = data[index].getItem(offset);

            if ((item == null) || (item.is_null))
                return null;

            // The stream must be still open !!
            try
            {
                /* if the stream has been closed, 
                     we cannot read from it anymore
                   */

                if (((OracleInputStream)item.stream_value).isClosed())
                    DBError.throwSqlException(27, null);

                // if the stream is not stream, it must have been completely
                // read: all the data has been lost, only NULL is returned
                if (!((OracleInputStream)item.stream_value).needBytes())
                {
                    item.setNull();

                    return null;
                }

                // otherwise the stream is returned
                return item.stream_value;
            }
            catch (IOException o)
            {
                DBError.throwSqlException(o);
            }

            return null;
        }

        /// <summary>
        /// Unlike getCharsItem, the conversion always uses form of use 1; the count of valid chars
        /// goes to charLength[0].
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override char[] getCharsStreamItem(int index, int offset, int[] charLength)
        {
            if ((data == null) || (data[index] == null))
                return null;

            DBItem item = data[index].getItem(offset);

            if ((item == null) || (item.is_null))
                return null;

            char[] rc = item.getChars((short)1);

            charLength[0] = item.char_size;

            return rc;
        }

        /// <summary>
        /// Replaces the stream on the item already at offset, which must exist because it is
        /// dereferenced directly; without a container nothing happens.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override void setStreamItem(int index, int offset, InputStream x)
        {
            if ((data == null) || (data[index] == null))
                return;

            data[index].getItem(offset).stream_value = (java.io.InputStream)x;
        }

        /// <summary>
        /// True only when index lies within data and that column has a container.
        /// </summary>
        public override bool dataAllocated(int index)
        {
            if (((data != null) && (index < data.Length) && (data[index] != null)))
            {
                return (true);
            }
            else
                return (false);
        }

        /// <summary>
        /// Delegates to the item's own getBytes, so what comes back follows DBItem; the column's
        /// container and the item at offset must exist.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override sbyte[] getBytes(int index, int offset)
        {
            if ((index < 0) || (data.Length < index))
            {
                return null;
            }

            DBItem item = data[index].getItem(offset);

            return item.getBytes();
        }

        /// <summary>
        /// Requires the container and the item at offset to exist; there is no null guard here as
        /// there is in getBytesItem.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override bool isNull(int index, int offset)
        {
            DBItem item = data[index].getItem(offset);

            return item.is_null;
        }

        /// <summary>
        /// Same precondition as isNull: the item at offset must already exist.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void setNull(int index, int offset)
        {
            DBItem item = data[index].getItem(offset);
            item.setNull();
        }

        /// <summary>
        /// -1 means no type at this position, which covers a missing types array, an out-of-range
        /// index and an untyped slot.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override int getType(int index)
        {
            if ((types == null) || (index < 0) || (index >= types.Length) || (types[index] == null))
                return -1;

            return types[index].type;
        }

        /// <summary>
        /// Uses the same -1 convention as getType, but returns the external type code.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override int getExternalType(int index)
        {
            if ((types == null) || (index < 0) || (index >= types.Length) || (types[index] == null))
                return -1;

            return types[index].external_type;
        }

        /// <summary>
        /// null for the same cases in which getType returns -1.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override OracleType getOtype(int index)
        {
            if ((types == null) || (index < 0) || (index >= types.Length) || (types[index] == null))
                return null;

            return types[index].otype;
        }

        /// <summary>
        /// The four-argument form passes 0 as the external type, and csid goes into the max-length
        /// argument.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override void setType(int index, int type, int csid, short form)
        {
            this.setType(index, type, 0, csid, form);
        }

        /// <summary>
        /// For define sets, types grows to cover p_index and a newly created type replaces any
        /// existing one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setType(int p_index, int p_type, int p_external_type, int p_max_length, short p_form_of_use)
        {
            DBType type;

            if (m_dataSetType == 0)
            {
                //
                // We must create a dataset with all specified types
                //
                if ((p_index + 1) > m_noOfArgs)
                {
                    this.setNoOfDefineCol((p_index + 1));
                }

                type = m_connection.db_access.createDBType(p_type, false);

                // For codes 96, 1 and 999 any positive length goes through setMaxSize and may
                // raise the size. For other codes a length can only lower max_length: with
                // max_length 22, a p_max_length of 10 gives 10 while 30 keeps 22.
                if ((p_type == 96) ||
                    (p_type == 1) ||
                    (p_type == 999))
                {
                    if (p_max_length > 0)
                        type.setMaxSize(p_max_length);
                }
                else
                {
                    if ((p_max_length > 0) && (p_max_length < type.max_length))
                    {
                        type.max_length = p_max_length;
                    }
                }


                // Define types are stamped with form of use and character set here, the same way
                // _setBindDBType does it for binds, since defines do not pass through that method.
                type.FormOfUse = p_form_of_use;
                if (type.isNType())
                {
                    type.ncs = m_connection.conversion.getNCharSet();
                }
                else
                {
                    type.ncs = m_connection.conversion.getDbCharSet();
                }

                if ((types != null) && (p_index >= 0) && (p_index < types.Length))
                    types[p_index] = type;
            }
            else
            {
                // Binds reuse or create the type. Here a length can only shrink it; growing
                // happens in the value setters when a longer value arrives.
                type = _createOrGetBindDBType(p_index, p_type);

                if ((p_max_length > 0) && (p_max_length < type.max_length))
                    type.max_length = p_max_length;

                this._setBindDBType(p_index, type);

                // For data-set type 2 after the first row, the column's items are rebuilt from the
                // new type at once, and error 89 is raised when dynamic. This must follow
                // _setBindDBType because _allocItemsAndBuffers reads the type from types.
                if ((m_dataSetType == 2) && (this.m_first_row == false))
                {
                    if (m_dynamic == true)
                        DBError.throwSqlException(89, null);

                    _allocData(p_index);
                    _allocItemsAndBuffers(p_index);
                }
            }

            // Applied to the same object that was stored or staged above, so the stored type
            // carries the external type too.
            type.setExternalType(p_external_type);
        }

        /// <summary>
        /// Object types carry an OracleType instead of a length. Define sets replace the type as
        /// the five-argument form does, but without a length, form of use or character set; binds
        /// attach the OracleType before _setBindDBType stores the type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void setType(int p_index, int p_type, OracleType p_otype)
        {
            if (m_dataSetType == 0)
            {
                // We must create a dataset with all specified types

                if ((p_index + 1) > m_noOfArgs)
                {
                    this.setNoOfDefineCol((p_index + 1));
                }

                DBType type = m_connection.db_access.createDBType(p_type, false);
                type.otype = p_otype;


                if ((types != null) && (p_index >= 0) && (p_index < types.Length))
                    types[p_index] = type;
            }
            else
            {
                DBType type = _createOrGetBindDBType(p_index, p_type);
                type.otype = p_otype;
                this._setBindDBType(p_index, type);
            }
        }

        /// <summary>
        /// While staging, only the staged items are dropped and the staged types kept, so the next
        /// row can be bound without redefining. Otherwise every last value and every container's
        /// items are cleared and m_cleanedData is set, so the next completed row ensures the
        /// containers again.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void clearItems()
        {
            if (m_first_row && m_tmp_first_row_items != null)
            {
                for (int index = 0; index < m_noOfArgs; index++)
                {
                    m_tmp_first_row_items[index] = null;
                }
            }
            else
            {
                for (int index = 0; index < m_noOfArgs; index++)
                {
                    m_last_bind_values[index] = null;
                }
                if (data == null)
                {
                    return;
                }

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != null)
                    {
                        data[i].clearItems();
                    }
                }
                m_cleanedData = true;
            }
        }

        /// <summary>
        /// Full reset: types and containers go (m_noOfArgs back to 0), last values and both staging
        /// arrays are released, then init restores first-row mode and fixed depth. m_arrayDepth is
        /// not restored, so a set that went dynamic keeps depth 0; form_of_use and the cached sql
        /// kind also survive.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void cleanup()
        {
            this.cleanTypes();
            this.cleanData();
            this.data = null;
            int m = 0;
            int i;

            m_last_bind_values = null;

            if (m_tmp_first_row_items != null)
            {
                m = m_tmp_first_row_items.Length;
                for (i = 0; i < m; i++)
                {
                    m_tmp_first_row_items[i] = null;
                }
                m_tmp_first_row_items = null;
            }
            if (m_tmp_first_row_types != null)
            {
                m = m_tmp_first_row_types.Length;
                for (i = 0; i < m; i++)
                {
                    m_tmp_first_row_types[i] = null;
                }
                m_tmp_first_row_types = null;
            }
            this.init();
        }

        /// <summary>
        /// Forgets every type and sets m_noOfArgs to 0 but leaves containers alone; cleanup pairs
        /// it with cleanData, while enterCache on a define set calls it alone.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void cleanTypes()
        {
            if (types != null)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    types[i] = null;
                }
            }
            this.types = null;

            m_noOfArgs = 0;
        }

        /// <summary>
        /// Drops each last bind value while keeping the array's length, then frees all containers
        /// through _cleanData, which marks the set for reallocation.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public sealed override void cleanData()
        {
            if (m_last_bind_values != null)
            {
                int m = m_last_bind_values.Length;
                for (int i = 0; i < m; i++)
                {
                    if (m_last_bind_values[i] != null)
                    {
                        m_last_bind_values[i] = null;
                    }
                }
            }

            this._cleanData();
        }

        /*-------------------------------------------------
        NAME: setBatchSize
         
        PURPOSE: 
         
        This gets called when the user changes the size
        of the batch
         
        We have to re-allocate the arrays to "fit" the new batch size,
        copy over the relevent data and free the old junk
        -------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setBatchSize(int p_arraySize)
        {
            // An unchanged size returns at once. The new depth is always recorded, but containers
            // are resized only when the first row is complete, the set is fixed-depth and both
            // arrays exist; otherwise they are built at the new depth when the next row completes.
            if (p_arraySize == m_arrayDepth)
                return;

            m_arrayDepth = p_arraySize;

            if (m_first_row == true)
                return;

            if (m_dynamic == true)
                return;

            if ((data == null) || (types == null))
            {
                return;
            }

            int noOfArgs = data.Length;
            for (int j = 0; j < noOfArgs; j++)
            {
                DBType type = types[j];

                if (data[j] == null)
                {
                    // A column without a container gets an empty one at the new depth, with no
                    // items in it.
                    data[j] = new DBData(m_arrayDepth);
                }
                else
                {
                    DBData arrayData = data[j];
                    int noOfItems = arrayData.getNItems();
                    // Items up to the smaller of the old count and the new size carry over by
                    // reference: shrinking 10 to 4 keeps items 0 to 3, and growing 4 to 10 keeps
                    // all four and creates six new ones.
                    int noOfItemsToCopy = (noOfItems >= p_arraySize) ? p_arraySize : noOfItems;

                    data[j] = new DBData(p_arraySize);

                    for (int i = 0; i < noOfItemsToCopy; i++)
                    {
                        data[j].setItem(i, arrayData.getItem(i));
                    }

                    // New items get the buffer length of the old first item so every row matches;
                    // -1 means there was no sample, and allocBuffer chooses the size itself.
                    int dataSize = -1;
                    DBItem firstItem = arrayData.getItem(0);
                    if ((firstItem != null) && (firstItem.byte_value != null))
                    {
                        dataSize = firstItem.byte_value.Length;
                    }

                    for (int i = noOfItemsToCopy; i < p_arraySize; i++)
                    {
                        DBItem item = m_connection.db_access.createDBItem(type);
                        if (dataSize == -1)
                        {
                            item.allocBuffer();
                        }
                        else
                        {
                            item.allocBuffer(dataSize);
                        }

                        data[j].setItem(i, item);
                    }
                }
            }
        }

        /// <summary>
        /// Define sets go to _definesRowCompleted and ignore the argument; every other set takes it
        /// as the batch offset, where -1 means no explicit batching.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void rowCompleted(int y)
        {
            if (m_dataSetType == 0)
            {
                _definesRowCompleted();
            }
            else
            {
                _bindsRowCompleted(y);
            }
        }

        /*---------------------------------------------------------------------
        |       SET_BYTES_BIND_ITEM DBMETHOD
        |       set a bytes bind item, returns true if the type must be redefined
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool setBytesBindItem(int p_index, int p_offset, int p_type, sbyte[] p_value)
        {
            // Every bind setter follows this order: get or create the type, which sets newDBType;
            // get or create the item for this offset; fill the item; then store the type and the
            // item. The result asks for a redefine when the type is new or changed, or when the
            // value outgrows max_length, which is raised to fit. Example: max_length 20 and a
            // 32-byte value give max_length 32 and true.
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);
            // newDBType is read right away, before any other bind call can overwrite it.
            int defineFlag = (newDBType) ? 1 : 0;

            if (p_value == null)
            {
                // A null value only marks the item null, so newDBType alone decides the result.
                item.setNull();
            }
            else
            {
                if (type.max_length < p_value.Length)
                {
                    type.max_length = p_value.Length;
                    defineFlag = 1;
                }
                item.setArrayData(false, p_value);
            }

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
            return (defineFlag != 0);
        }

        /*---------------------------------------------------------------------
        |    SET_BYTES_BIND_ITEM DBMETHOD
        |       set a string bind item, converted with the form of use of the column
        *--------------------------------------------------------------------*/

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool setBytesBindItem(int p_index, int p_offset, int p_type, string p_value)
        {
            // The string is converted with the parameter's form of use, so the length check below
            // uses the item's byte buffer after conversion instead of the character count.
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);
            int defineFlag = (newDBType) ? 1 : 0;

            if (p_value == null)
            {
                item.setNull();
            }
            else
            {
                item.setArrayData(false, p_value, (int)(getFormOfUse(p_index)));

                if (type.max_length < item.byte_value.Length)
                {
                    type.max_length = item.byte_value.Length;
                    defineFlag = 1;
                }
            }

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
            return (defineFlag != 0);
        }

        /*---------------------------------------------------------------------
        |    SET_STREAM_BIND_ITEM DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setStreamBindItem(int p_index, int p_offset, int p_type, InputStream p_value, int p_length)
        {
            // Stream binds never report a redefine: the stream and its length go into the item,
            // and max_length is left as it is.
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);

            item.setStreamData(false, p_length, p_value);
            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
        }

        /*---------------------------------------------------------------------
        |    SET_NULL_ADT_BIND_ITEM DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool setNullADTBindItem(int p_index, int p_offset, int p_type, OracleType p_oratype)
        {
            // A null object still needs its object type: when the given type is outside the
            // hierarchy of the current one, it replaces it and true asks for a redefine.
            int status = 0;
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);

            sbyte[] oldTOID = ((OracleTypeADT)p_oratype).getTOID();
            if (!p_oratype.isInHierarchyOf(type.otype))
            {
                status = 1;
                type.otype = p_oratype;
            }
            item.setNull();

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
            return (status != 0);
        }

        /*---------------------------------------------------------------------
        |    SET_NULL_BIND_ITEM DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setNullBindItem(int p_index, int p_offset, int p_type)
        {
            // Works like a null bytes bind but returns nothing; newDBType still records whether
            // the type changed.
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);

            item.setNull();

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
        }

        /*---------------------------------------------------------------------
        |    SET_ADT_BIND_TYPE DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setADTBindType(int p_index, int p_offset, int p_type, OracleType p_oratype)
        {
            // Only the type is set: max_length 0 and the object type are stored and a null item is
            // recorded for this position, so the value has to come from another call. A max_length
            // of 0 is what checkBindTypes treats as needing a retype unless the column was set
            // null.
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);


            sbyte[] newTOID = ((OracleTypeADT)p_oratype).getTOID();

            type.max_length = 0;
            type.otype = p_oratype;

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, null);
        }

        /*---------------------------------------------------------------------
        |    SET_ADT_BIND_ITEM DBMETHOD
        *--------------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool setADTBindItem(int p_index, int p_offset, int p_type, sbyte[] p_value, OracleType p_oratype)
        {
            // max_length becomes exactly the value's length, growing or shrinking; the object type
            // is replaced, and true returned, only when the given type is outside the hierarchy of
            // the current one. p_value must not be null.
            int status = 0;
            DBType type = this._createOrGetBindDBType(p_index, p_type);
            DBItem item = this._createOrGetDBItem(p_index, type, p_offset);

            sbyte[] newTOID = ((OracleTypeADT)p_oratype).getTOID();

            type.max_length = p_value.Length;
            if (!p_oratype.isInHierarchyOf(type.otype))
            {
                status = 1;
                type.otype = p_oratype;
            }

            item.setArrayData(false, p_value);

            this._setBindDBType(p_index, type);
            this._setBindDBItem(p_index, item);
            return (status != 0);
        }

        /// <summary>
        /// A negative index raises error 3. Until the first row completes nothing else is checked
        /// and 0 is returned. After that, -1 asks for a retype when the defined type has another
        /// code, or has max_length 0 while the statement does not report the column as set null at
        /// the 1-based position p_index + 1.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int checkBindTypes(DBDataSet p_outBindDataSet, int p_index, int p_type)
        {
            if (p_index < 0)
                DBError.throwSqlException(3, null); // negative index

            // Nothing has been defined on first row we are done.
            if (m_first_row == true)
                return 0;
            //----------------------
            // Check Type 

            if ((types != null) && (types.Length > p_index))
            {
                DBType localDBType = _getDBType(p_index);

                if (localDBType != null)
                {
                    /*
                     * IF local buffer is used, but internal struct is not defined, we cannot use local buffer, need to retype 
                    */
                    if ((localDBType.type != p_type) ||
                        ((localDBType.max_length == 0) && (!m_statement.isColumnSetNull(p_index + 1))))
                        return -1;
                }
            }
            //----------------------
            // Check type between IN and OUT

            if (p_outBindDataSet != null)
            {
                // The out set is cast to this class, so it must be a DBDataSetImpl.
                DBDataSetImpl localDBDataSetImpl = (DBDataSetImpl)p_outBindDataSet;

                if ((localDBDataSetImpl.types != null) && (localDBDataSetImpl.types.Length > p_index))
                {
                    DBType localDBType = localDBDataSetImpl._getDBType(p_index);

                    if (localDBType != null)
                    {
                        // Any type mismatch is disallowed,
                        // except a mismatch between the two char types.
                        if (localDBType.type != p_type)
                        {
                            // A type mismatch against the out set raises error 12, except between
                            // codes 96 and 1 in either direction.
                            if ((localDBType.type != 96) ||
                                (p_type != 1))
                            {
                                if ((localDBType.type != 1) ||
                                    (p_type != 96))
                                {
                                    DBError.throwSqlException(12, null);
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs the same checks as checkBindTypes, and also returns -1 when the defined object type
        /// is not in the hierarchy of p_otype; a defined type at this position is expected to carry
        /// an otype.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int checkBindObjectTypes(DBDataSet p_outBindDataSet, int p_index, int p_type, oracle.sql.StructDescriptor p_otype)
        {
            if (p_index < 0)
                DBError.throwSqlException(3, null); // negative index

            // Nothing has been defined on first row we are done.
            if (m_first_row == true)
                return 0;
            //----------------------
            // Check Type 

            if ((types != null) && (types.Length > p_index))
            {
                DBType localDBType = this._getDBType(p_index);

                if (localDBType != null)
                {
                    // IF local buffer is used, but internal struct is not defined, we cannot use local buffer, need to retype 
                    if ((localDBType.type != p_type) ||
                         ((localDBType.max_length == 0) && (!m_statement.isColumnSetNull(p_index + 1))) || (!localDBType.otype.isInHierarchyOf(p_otype)))
                    {
                        return -1;
                    }
                }
            }

            //----------------------
            // Check type between IN and OUT

            if (p_outBindDataSet != null)
            {
                DBDataSetImpl localDBDataSetImpl = (DBDataSetImpl)p_outBindDataSet;

                if ((localDBDataSetImpl.types != null) && (localDBDataSetImpl.types.Length > p_index))
                {
                    DBType localDBType = localDBDataSetImpl._getDBType(p_index);

                    if (localDBType != null)
                    {
                        // Any type mismatch is disallowed,
                        // except a mismatch between the two char types.
                        if (localDBType.type != p_type)
                        {
                            if ((localDBType.type != 96) ||
                                (p_type != 1))
                            {
                                if ((localDBType.type != 1) ||
                                    (p_type != 96))
                                {
                                    DBError.throwSqlException(12, null);
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Scans positions up to the longer of the two types arrays and returns the first one where
        /// neither this set nor the out set has an item at p_offset, or -1 when every position is
        /// covered by at least one. A null out set counts as having nothing. Example: in-binds with
        /// items at 0 and 2 and an out-bind with an item at 1 give -1; if neither side had an item
        /// at 2, the result is 2.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int checkBindsInAndOut(DBDataSet p_outBindDataSet, int p_offset)
        {
            DBDataSetImpl outBindDataSetImpl = (DBDataSetImpl)p_outBindDataSet;
            int totalBinds = 0;

            if (types != null)
            {
                totalBinds = types.Length;
            }

            if ((outBindDataSetImpl != null) && (outBindDataSetImpl.types != null) && (outBindDataSetImpl.types.Length > totalBinds))
            {
                totalBinds = outBindDataSetImpl.types.Length;
            }

            for (int i = 0; i < totalBinds; i++)
            {
                if (((data == null) || (i >= data.Length) || (data[i] == null) || (data[i].getItem(p_offset) == null)) &&
                     ((outBindDataSetImpl == null) || (outBindDataSetImpl.data == null) || (i >= outBindDataSetImpl.data.Length) || (outBindDataSetImpl.data[i] == null) || (outBindDataSetImpl.data[i].getItem(p_offset) == null)))
                {
                    return (i);
                }
            }

            return -1;
        }

        /*----------------------------------------------------------------
        NAME: removeFirstRow
         
        PURPOSE: 
        Removes the first item of every column.
        ------------------------------------------------------------*/
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void removeFirstRow()
        {
            // A null data array does nothing; otherwise every slot must hold a container, since
            // each one is dereferenced.
            int i;

            if (data != null)
            {
                for (i = 0; i < data.Length; i++)
                {
                    data[i].removeFirstItem();
                }
            }
        }

        /// <summary>
        /// Shifts every define type one position right and puts a type built from code 104 at
        /// position 0, so later column positions are one higher. types must exist and m_noOfArgs
        /// must equal its length; containers are not resized.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void prependRowidColumn()
        {
            m_noOfArgs++;
            DBType[] newTypes = new DBType[m_noOfArgs];
            newTypes[0] = m_connection.db_access.createDBType(104, false);
            System.Array.Copy(types, 0, newTypes, 1, types.Length);
            types = newTypes;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void removeRowidColumn()
        {
            // Undoes prependRowidColumn by dropping position 0 and shifting the rest left; types
            // must hold at least one entry.
            m_noOfArgs--;
            DBType[] newTypes = new DBType[m_noOfArgs];
            System.Array.Copy(types, 1, newTypes, 0, types.Length - 1);
            types = newTypes;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void enterCache()
        {
            // Bind sets drop their values and containers and go back to first-row staging; their
            // types remain until the next completed first row replaces them. Define sets keep
            // their types unless the statement's columns_defined_by_user flag is set, in which
            // case the flag is cleared and the types are forgotten.
            if (m_dataSetType != 0)
            {
                this.cleanData();
                this.setFirstRow(true);
            }
            else
            {
                // Need to reget all types if columns are not defined by user
                if (m_statement.columns_defined_by_user)
                {
                    m_statement.columns_defined_by_user = false;
                    this.cleanTypes();
                }
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void reactivate()
        {
        }

        /// <summary>
        /// Returns the live array, not a copy, so changes the caller makes affect this set;
        /// getDBData behaves the same way.
        /// </summary>
        public virtual DBType[] getDBTypes()
        {
            return types;
        }

        public virtual DBData[] getDBData()
        {
            return data;
        }

        /// <summary>
        /// Builds a multi-line dump for logging: flags, depth, column count, each type with its
        /// max_length, each item's data size and its bytes formatted through OracleLog, and the
        /// sizes of the last-value and staging arrays. It changes no state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public sealed override string getInfoString()
        {
            StringBuffer buf = new StringBuffer("");

            buf.append(this).append("\n");
            buf.append("  DBDataSetImpl.m_dynamic=").append(m_dynamic).append("\n");
            buf.append("  DBDataSetImpl.m_arrayDepth=" + m_arrayDepth + " (valid only when m_dynamic=false)\n");
            buf.append("  DBDataSetImpl.m_dataSetType=" + m_dataSetType + "\n");
            buf.append("  DBDataSetImpl.m_noOfArgs=" + m_noOfArgs + "\n");

            // Handle types
            if (types == null)
            {
                buf.append("  DBDataSetImpl.types is null");
            }
            else
            {
                buf.append("  DBDataSetImpl.types.length=" + types.Length);

                for (int i = 0; i < types.Length; i++)
                {
                    if (types[i] == null)
                        buf.append("\n    types[" + i + "]=null");
                    else
                        buf.append("\n    types[" + i + "].type=" + DBType.getStringType(types[i].type) + " (max_length=" + types[i].max_length + ")");
                }
            }
            buf.append("\n");

            // Handle data
            if (data == null)
            {
                buf.append("  DBDataSetImpl.data is null");
            }
            else
            {
                buf.append("  DBDataSetImpl.data.length=" + data.Length);

                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == null)
                        buf.append("\n    data[" + i + "]=null");
                    else
                    {
                        for (int ii = 0; ii < data[i].getNItems(); ii++)
                        {
                            DBItem item = data[i].getItem(ii);
                            if (item == null)
                                buf.append("\n    data[" + i + "].items[" + ii + "]=null");
                            else
                            {
                                buf.append("\n    data[" + i + "].items[" + ii + "] has " + item.data_size + " bytes:\n");
                                if (item.byte_value != null)
                                {
                                    buf.append("\n    data[" + i + "].items[" + ii + "] has " + item.byte_value.Length + " bytes allocated\n");
                                    buf.append(OracleLog.bytesToFormattedStr(item.byte_value, item.data_size, "    "));
                                }
                            }
                        }
                    }
                }
            }

            // Handle last bind values
            if (m_last_bind_values == null)
                buf.append("  DBDataSetImpl.m_last_bind_values is null\n");
            else
                buf.append("  DBDataSetImpl.m_last_bind_values has size of " + m_last_bind_values.Length + "\n");

            // Handle first row bind values
            if (m_tmp_first_row_items == null)
                buf.append("  DBDataSetImpl.m_tmp_first_row_items is null\n");
            else
                buf.append("  DBDataSetImpl.m_tmp_first_row_items has size of " + m_tmp_first_row_items.Length + "\n");

            // Handle first row bind types
            if (m_tmp_first_row_types == null)
                buf.append("  DBDataSetImpl.m_tmp_first_row_types is null\n");
            else
                buf.append("  DBDataSetImpl.m_tmp_first_row_types has size of " + m_tmp_first_row_types.Length + "\n");

            return buf.ToString();
        }

        /// <summary>
        /// Returns 1 whenever nothing was recorded for this 0-based index: no array, an index out
        /// of range, or a stored 0; otherwise it returns the stored value.
        /// </summary>
        public override short getFormOfUse(int index)
        {
            if (form_of_use == null)
            {
                return 1;
            }

            if ((index < 0) || (form_of_use.Length <= index))
            {
                return 1;
            }

            if (form_of_use[index] == 0)
            {
                return 1;
            }

            return form_of_use[index];
        }

        /// <summary>
        /// Takes a 1-based position and stores at position - 1. The array grows like the staging
        /// arrays: first length max(position, _MIN_ARG_COUNT), later twice the larger of the
        /// current length and the position. Example: length 2 and position 5 give max(5, 2) = 5, so
        /// the new length is 10.
        /// </summary>
        public override void setFormOfUse(int p_index, short p_form)
        {
            int m_index = p_index - 1;

            if (form_of_use == null)
            {
                int minSize = System.Math.Max(m_index + 1, _MIN_ARG_COUNT);
                form_of_use = new short[minSize];
            }
            else if (m_index >= form_of_use.Length)
            {
                // The form of use is 0 or implicit if not defined.
                int double_size = form_of_use.Length;
                double_size = System.Math.Max(m_index + 1, double_size);
                short[] new_form_of_use = new short[2 * double_size];

                System.Array.Copy(form_of_use, 0, new_form_of_use, 0, form_of_use.Length);
                form_of_use = new_form_of_use;
            }

            form_of_use[m_index] = p_form;

            // For data-set type 2 an existing type is stored again so _setBindDBType applies the
            // new form of use and character set; during the first row, the _getBindDBType call
            // also grows m_noOfArgs and the staging arrays.
            if (m_dataSetType == 2)
            {
                DBType type = this._getBindDBType(m_index);
                if (type != null)
                {
                    this._setBindDBType(m_index, type);
                }
            }
        }

        public override void setFirstRow(bool p_first)
        {
            // Turning the flag back on makes bind setters stage again; enterCache does this after
            // cleanData.
            this.m_first_row = p_first;
        }

        public override void clearItem(int index, bool isArrayBind)
        {
            // For a non-array bind during staging, all staged items are dropped whatever index is
            // given. Otherwise, last values are dropped unless this is an array bind, each
            // existing container clears its entry at index, and m_cleanedData makes the next
            // completed row ensure the containers again.
            if (!isArrayBind && m_first_row && m_tmp_first_row_items != null)
            {
                for (int i = 0; i < m_noOfArgs; i++)
                {
                    m_tmp_first_row_items[i] = null;
                }
            }
            else
            {
                if (data == null)
                {
                    return;
                }

                if (!isArrayBind)
                {
                    for (int i = 0; i < m_last_bind_values.Length; i++)
                    {
                        m_last_bind_values[i] = null;
                    }
                }

                // Columns with no container are skipped, and every other column is cleared.
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] != null)
                    {
                        data[i].clearItem(index);
                    }
                }
                m_cleanedData = true;
            }
        }
    }
}

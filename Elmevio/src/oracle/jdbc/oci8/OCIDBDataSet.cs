/*
 * Records bind-time type and item data for PL/SQL index-table parameters on top of the base data
 * set, and turns fetched index-table bytes back into Datum arrays. setPlsqlIndexTableType and
 * setPlsqlIndexTableItem get or create the OCIDBType for a slot, fill it, and store it back; the
 * item path also stores a matching OCIDBItem. On rows after the first, an item bind only widens
 * the type's two maximum lengths. checkPlsqlIndexTableBindTypes uses isTypeChanged to return -1
 * when a later row needs a different element type or larger limits than those recorded, in this
 * set or in a second set passed in.
 */
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.sql;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.oci8
{
	public class OCIDBDataSet : DBDataSetImpl
	{
        /// <summary>
        /// Version number passed to both setPlsqlIndexTableTypeFields calls; it reaches setFields
        /// only when no positive maximum length is given.
        /// </summary>
        private short _versionNum;

        public OCIDBDataSet(oracle.jdbc.driver.OracleConnection param0, oracle.jdbc.driver.OracleStatement param1, int param2, int param3, short param4)
            : base(param0, param1, param2, param3)
        {
            this._versionNum = param4;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool setPlsqlIndexTableItem(int requiredLength, int position, Datum[] x, int obj_type, int elem_type, int elem_internal_type, int max_array_length)
        {
            // The first argument picks the bind slot, and 998 is the code a new slot's type is
            // created with when none exists yet.
            OCIDBType oCIDBType = (OCIDBType)base._createOrGetBindDBType(requiredLength, 998);
            // The first row sets the type fields outright, while later rows can only raise the
            // limits. Example: obj_type 5 on the first row, 8 on a later row raises
            // max_length_plsqlindextable to 8, and a later 3 leaves it at 8.
            if (base.m_first_row)
            {
                oCIDBType.setPlsqlIndexTableTypeFields(obj_type, max_array_length, elem_internal_type, this._versionNum);
                base._setBindDBType(requiredLength, oCIDBType);
            }
            else
            {
                if (obj_type > 0 && obj_type > oCIDBType.max_length_plsqlindextable)
                {
                    oCIDBType.max_length_plsqlindextable = obj_type;
                }
                if (max_array_length > 0 && max_array_length > oCIDBType.max_length)
                {
                    oCIDBType.max_length = max_array_length;
                }
            }
            // The item is filled from the updated type, and elem_type becomes the item's element
            // count (see OCIDBItem.setPlsqlIndexTableItemFields); a count above the type's
            // max_length_plsqlindextable would index past the item's array.
            OCIDBItem oCIDBItem = (OCIDBItem)base._createOrGetDBItem(requiredLength, oCIDBType, position);
            oCIDBItem.setPlsqlIndexTableItemFields(x, elem_type, oCIDBType);
            base._setBindDBItem(requiredLength, oCIDBItem);
            return true;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getPlsqlIndexTableType(int position)
        {
            // Reads the element type recorded on the bind type; position must name a slot that
            // holds an OCIDBType.
            return ((OCIDBType)this.getDBTypes()[position]).element_type_plsqlindextable;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setPlsqlIndexTableType(int position, int type, int maxLength, int maxSize)
        {
            // Unlike the item path, this overwrites the type fields whatever row is current.
            OCIDBType oCIDBType = (OCIDBType)base._createOrGetBindDBType(position, 998);
            oCIDBType.setPlsqlIndexTableTypeFields(type, maxLength, maxSize, this._versionNum);
            base._setBindDBType(position, oCIDBType);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override Datum[] getPlsqlIndexTableItem(int position, int index)
        {
            DBData[] array = base.getDBData();
            base.getDBTypes();
            int plsqlIndexTableType = this.getPlsqlIndexTableType(position);
            OCIDBItem oCIDBItem = (OCIDBItem)array[position].getItem(index);
            // The element count comes from the item; a negative count raises
            // NegativeArraySizeException, as Java array creation would.
            int num = oCIDBItem.cur_length_plsqlindextable;
            if (num <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            Datum[] array2 = new Datum[num];
            int num2 = 0;
            while (num2 < oCIDBItem.cur_length_plsqlindextable)
            {
                // Element types 2 and 6 are built directly as NUMBER from the raw bytes; any other
                // type goes through SQLUtil.makeDatum with the connection.
                switch (plsqlIndexTableType)
                {
                    case 2:
                    case 6:
                        array2[num2] = new NUMBER((sbyte[])oCIDBItem.indextable_value[num2]);
                        break;
                    default:
                        array2[num2] = SQLUtil.makeDatum(base.m_connection, (sbyte[])oCIDBItem.indextable_value[num2], plsqlIndexTableType, null, 0);
                        break;
                }
                num2++;
            }
            return array2;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0)]
        public virtual bool isTypeChanged(OCIDBDataSet param0, int param1, int param2, int param3, int param4)
        {
            // The unsigned comparison rejects negative positions and positions past the end in one
            // test: with Length 3, position -1 becomes 4294967295 and fails. A missing array or an
            // empty slot counts as unchanged.
            if (param0.types != null && (uint)param0.types.Length > (uint)param1)
            {
                OCIDBType oCIDBType = (OCIDBType)param0.getDBTypes()[param1];
                if (oCIDBType != null)
                {
                    // Changed means a different element type, or a required element count or
                    // length above what is recorded; smaller needs still fit. Example: recorded
                    // maximum 10 and a request for 12 returns true.
                    if (oCIDBType.element_type_plsqlindextable != param4 || oCIDBType.max_length_plsqlindextable < param2 || oCIDBType.max_length < param3)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Arguments map onto isTypeChanged as nRows to the slot position, index to the required
        /// element count, max_array to the required length and length to the element type.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int checkPlsqlIndexTableBindTypes(DBDataSet IDB, int nRows, int index, int max_array, int length)
        {
            // Nothing is recorded yet on the first row, so it always passes.
            if (base.m_first_row)
            {
                return 0;
            }
            if (this.isTypeChanged(this, nRows, index, max_array, length))
            {
                return -1;
            }
            // The second set is cast to OCIDBDataSet, so a non-null argument of another DBDataSet
            // type throws InvalidCastException.
            if (IDB != null && this.isTypeChanged((OCIDBDataSet)IDB, nRows, index, max_array, length))
            {
                return -1;
            }
            return 0;
        }
	}
}

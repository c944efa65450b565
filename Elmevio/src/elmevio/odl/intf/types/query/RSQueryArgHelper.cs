using System;

using java.lang;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query
{
	/**
	 * @created 21.04.2006
	 * 
	 * методы для совершения действий с аргументами для запроса сущности, включая
	 * создание, извлечение и 
	 */
	public class RSQueryArgHelper 
	{
		public const int XML_PK_SIZE = 1; // в xml размер первичного ключа всегда 1
		
		/// <summary>
		/// Fallback key name for entities with no XML mapping, e.g. "Order" gives "OrderID".
		/// </summary>
		private const String ID = "ID";
		/**
		 * по имени сущности определяет имя первичного ключа в отображении
		 */
		public static String getID(String entity,EntitiesXMLMapping xmlMapping)
		{
			EntityXMLMapping x = xmlMapping.tryGet(entity);
			if(x==null)	return entity+ID;
			else return x.getPkCols().getSqlColumn();
		}
		
		/**
		 * получение имени аргумента
		 */
		public static String getArgName(RSQueryArg arg) {
			String ret = arg.getName();
			return ret;
		}
		
		
		/**
		 * получение значения параметра 
		 */
		public static RSQueryArgValue getValueArgValue(RSQueryArg arg,ParamDataType type)
		{
			RSQueryArgValue ret;
			RSQueryArgValue value = arg.getValue();
			if(value.isNone()) ret = value;
			else if(value.isValue()) {
				DataValueArray valueArray = value.asValue();
				// Err.ensure asserts instead of returning false. Callers must validate first, for
				// example with isValueArgOK.
				Err.ensure(isTypeCorrect(valueArray, type));
				ret = value;
			} else throw Err.errM(value);
			return ret;
		}
		
		/**
		 * получение значения аргумента для запроса сущности типы аргументов, кол-во и типы
		 * 
		 * при некорректных значениях во время, исполнения генерирует ассерты
		 */
		public static RSQueryArgValue getEntityArgValue(RSQueryArg arg,DataTypeArray type)
		{
			RSQueryArgValue ret;
			RSQueryArgValue value = arg.getValue();
			if(value.isNone()) ret = value;
			else if(value.isValue()) {
				DataValueArray valueArray = value.asValue();
				// Entity values must match the key column count one to one. An empty string is
				// allowed for any column type, as mkEmptyValues produces.
				Err.ensure(valueArray.size()==type.size());

				for(int i=0,sz=valueArray.size();i<sz;i++)
					Err.ensure(valueArray.get(i).Equals("")|| isTypeCorrect(valueArray.get(i), type.get(i)));
				ret = value;
			} else throw Err.errM(value);
			return ret;
		}	
		
		/**
		 * создание аргумента с пустым значением
		 */
		public static RSQueryArg createArgWithEmptyValue(String name) {
			RSQueryArg ret = RSQueryArg.create(name, RSQueryArgValue.createNone());
			return ret;
		}
		
		/**
		 * создание пустой пары параметр+значение для маппинга в отчетах sql
		 */
		public static RSQueryArgValue getEmptyEntityArgValue(String entityName,ODDLSchema oddl) {
			Mapping mapping = oddl.getMapping();
			RSQueryArgValue ret;
			// For SQL, one empty string is produced per primary key column, e.g. a 2-column key
			// gives ["", ""]. An unmapped entity gets None. XML always gets one empty value,
			// whether mapped or not.
			if(mapping.isSql()) {
				EntitySQLMapping sqlEntity = mapping.asSql().getEntities().tryGet(entityName);
				if(sqlEntity == null) ret = RSQueryArgValue.createNone();
				else {
					int size =sqlEntity.getPkCols().size();
					ret = mkEmptyValues(size);
				}
			} else if (mapping.isXml()) {
				EntityXMLMapping xmlEntity = mapping.asXml().getEntities().tryGet(entityName);
				if(xmlEntity == null) ret = mkEmptyValues(XML_PK_SIZE);
				else ret = mkEmptyValues(XML_PK_SIZE);
			} else throw Err.errM(mapping);
			return ret;
		}
			
		private static RSQueryArgValue mkEmptyValues(int size) {
			DataValueArray value = DataValueArray.EMPTY;
			for(int i=0;i<size;i++)
				value = value.add("");
			RSQueryArgValue ret = RSQueryArgValue.createValue(value);
			return ret;
		}
				
		
		/**
		 * создание пары параметр + значение для запроса таблицы
		 */
		public static RSQueryArg createValueArg(String name,RSQueryArgValue value,ParamDataType type) {
			RSQueryArg ret;
			if(value.isNone()) ret = RSQueryArg.create(name, value);
			else if(value.isValue()){
				DataValueArray array = value.asValue();
				// Unlike getValueArgValue, a present value must hold at least one element.
				Err.ensure(array.size()>=1);
				Err.ensure(isTypeCorrect(array, type));
				ret = RSQueryArg.create(name, value);
			} else throw Err.errM(value);
			return ret;
		}
		
		/**
		 * создание пары параметр+значение для запроса сущности типы аргументов, кол-во и типы
		 */
		public static RSQueryArg createEntityArg(String name,RSQueryArgValue value,DataTypeArray type) {
			RSQueryArg ret;
			if(value.isNone()) ret = RSQueryArg.create(name, value);
			else if(value.isValue()){
				DataValueArray valueArray = value.asValue(); 
				Err.ensure(valueArray.size()==type.size());
				
				for(int i=0,sz=valueArray.size();i<sz;i++)
					Err.ensure(valueArray.get(i).Equals("")|| isTypeCorrect(valueArray.get(i), type.get(i)));
				ret = RSQueryArg.create(name, value);
			} else throw Err.errM(value);
			return ret;
		}
		
		/**
		 * получение псевдонимов колонок для запроса сущности 
		 */
		public static StringArray extractEntityPKColNames(ODDLSchema oddl,String entityName) {
			Mapping mapping = oddl.getMapping();
			StringArray ret;
			if(mapping.isSql()) {
				EntitySQLMapping sqlEntity = mapping.asSql().getEntities().tryGet(entityName);
				if(sqlEntity == null) ret = StringArray.EMPTY;
				else {
					PKColumns cols = sqlEntity.getPkCols();
					StringArray array = StringArray.EMPTY;
					for(int i=0,size=cols.size();i<size;i++)
						array = array.add(cols.get(i).getSqlColumn());
					ret = array;
				}
			} else if (mapping.isXml()) {
				// For XML, a single key column is always returned. getXMLPKColumns supplies a
				// default when the entity is unmapped, so the result is never empty.
				PKColumns cols = getXMLPKColumns(EntityRef.create(entityName), mapping.asXml().getEntities());
				StringArray array = StringArray.EMPTY;
				for(int i=0;i<cols.size();i++)
					array = array.add(cols.get(i).getSqlColumn());
				ret = array;
			} else throw Err.errM(mapping);
			return ret;
		}
	
		/**
		 * получение типов псевдонимов для запроса без нового DAO слоя
		 * 
		 * в случае XML мапинга из результата вернется тип TYPE_STRING
		 */
		public static DataTypeArray extractEntityArgType(ODDLSchema oddl,String entityName) {
			Mapping mapping = oddl.getMapping();
			DataTypeArray  ret;
			if(mapping.isSql()) {
				EntitySQLMapping sqlEntity = mapping.asSql().getEntities().tryGet(entityName);
				if(sqlEntity == null) ret = DataTypeArray.EMPTY;
				else {
					DataTypeArray array = DataTypeArray.EMPTY;
					PKColumns cols = sqlEntity.getPkCols();
					for(int i=0,size=cols.size();i<size;i++)
						array = array.add(cols.get(i).getErType());
					ret = array;
				}
			} else if(mapping.isXml()) {
				EntityXMLMapping xml = mapping.asXml().getEntities().tryGet(entityName);
				// An unmapped XML entity is typed as a single string key, matching the default
				// column from getXMLPKColumns.
				if(xml == null) ret = DataTypeArray.EMPTY.add(DataType.createString());
				else {
					DataTypeArray array = DataTypeArray.EMPTY;
					array = array.add(xml.getPkCols().getErType());
					ret = array;
				}
			} else throw Err.errM(mapping);
			return ret;
		}

		
		/**
		 * проверка - корректно ли указаное значение относительно заданного типа
		 */
		public static bool isTypeCorrect(DataValueArray valueArray,ParamDataType type) {
			DataType dataType = type.getSimpleType();
			// An empty array fails for a non-list type. For a list type, an empty array passes
			// because the loop never runs.
			if(!type.getList() && valueArray.size()!=1) return false;//если тип не список - может быть только один элемент в массиве
			
			// проверим - кооректно ли все значения параметра
			for(int i=0;i<valueArray.size();i++)
				if(!isTypeCorrect(valueArray.get(i), dataType)) return false;
			return true;
		}
		
		/**
		 * проверка - корректно ли указаное значение относительно заданного типа
		 */
		public static bool isTypeCorrect(String value,DataType type) {
			// String and error types accept any text, including an empty string.
			if(type.isBoolean()) return checkBoolean(value);
			else if(type.isDecimal()) return checkDouble(value);
			else if(type.isInteger()) return checkInteger(value);
			else if(type.isString()) return true;
			else if(type.isDatetime()) return checkDatetime(value);
			else if(type.isError()) return true;
			else throw Err.err();
		}
		
		/**
		 * проверка - дата может напоминать MSSQL или чистую дату в виде
		 * 2005-12-30[ 00:00:00[.000]]
		 */
		private static bool checkDatetime(String v) {
			// '?' stands for one digit. Each accepted form is padded to a full "yyyy-mm-dd
			// hh:mm:ss.fff" string so that checkDatetimeValue can read fixed offsets. For example
			// "2005-12-30" becomes "2005-12-30 00:00:00.000", and a time alone gets the date
			// prefix "1900-01-01".
			String mmddyyyy = "????-??-??";
			String mmddyyyySecs    = mmddyyyy + " ??:??:??";
			String mmddyyyySecSecs = mmddyyyySecs + ".?";
			String mmddyyyyMils    = mmddyyyySecs + ".??";
			String mmddyyyyMilSecs = mmddyyyySecs + ".???";
			String hhmmss = "??:??:??";
			String hhmmssMils = hhmmss + ".???";
			return (checkDatetimeMask(v, mmddyyyy)    && checkDatetimeValue(v + " 00:00:00.000")) ||
				   (checkDatetimeMask(v, mmddyyyySecs)&& checkDatetimeValue(v + ".000")) ||
				   (checkDatetimeMask(v, mmddyyyySecSecs)&& checkDatetimeValue(v + "00")) ||
				   (checkDatetimeMask(v, mmddyyyyMils)&& checkDatetimeValue(v + "0")) ||
				   (checkDatetimeMask(v, mmddyyyyMilSecs)&& checkDatetimeValue(v)) ||
				   (checkDatetimeMask(v, hhmmss)&& checkDatetimeValue("1900-01-01 " + v + ".000")) ||
				   (checkDatetimeMask(v, hhmmssMils)    && checkDatetimeValue("1900-01-01 " + v)); 
		}
		
		/**
		 * проверка записи даты на заданную маску, где ? - произвольная цифра, 
		 * остальные символы - в точности соответствующие символы в value
		 */
		private static bool checkDatetimeMask(String value,String mask) {
			int len = mask.Length;
			// A length mismatch fails first. This also keeps the Substring offsets in
			// checkDatetimeValue within bounds.
			if(value.Length!=len) return false;
			for(int i=0;i<len;i++) {
				char a = value[i];
				char b = mask[i];
				if(b=='?') {
					if(a<'0' || a>'9') return false;
				} else if(a!=b) return false;
			}
			return true;
		}
		
		private static bool checkDatetimeValue(String value) {
			// The mask has already limited these fields to digits, so parseInt cannot fail here.
			// Milliseconds are not range-checked.
			int year = Integer.parseInt(value.Substring(0, 4));
			int month = Integer.parseInt(value.Substring(5, 2));
			int date = Integer.parseInt(value.Substring(8, 2));
			int hours = Integer.parseInt(value.Substring(11, 2));
			int minutes = Integer.parseInt(value.Substring(14, 2));
			int seconds = Integer.parseInt(value.Substring(17, 2));
			if(month<1 || month>12) return false;
			if(date<1 || date>31) return false;
			if(!isLongMonth(month) && date==31) return false;
			if(month==2 && (date>29 || (!isEvenYear(year) && date==29))) return false;
			if(hours>23) return false;
			if(minutes>59) return false;
			if(seconds>59) return false;
			return true;
		}
		
		private static bool isLongMonth(int month) {
			// Months 1, 3, 5, 7, 8, 10 and 12 have 31 days. Month 2 is handled separately by the
			// leap-year rule.
			if(month<8) return (month%2==1);
			return month%2==0;
		}
		private static bool isEvenYear(int year) {
			// This is the Gregorian leap-year rule: 2000 is a leap year, 1900 is not.
			return (year%4==0 && (year%100!=0 || year%400==0));
		}

		
		
		/**
		 * проверка - является ли заданная строка целым числом
		 */
		private static bool checkInteger(String value) {
			int i = 0;
			int len = value.Length;
			// Only an optional leading '-' and digits are accepted, so "-" alone, "+5" and ""
			// fail. There is no range check, so values beyond int size still pass.
			if(len==0) return false;
			if(value[0]=='-') i++; // нужно пропустить отрицательность
			if(i>=len) return false;// если только знак хакерский
			for(;i<len;i++)
				if(!Character.isDigit(value[i])) return false;
			return true;
		}
		
		/**
		 * проверка - является ли заданная строка числом с запятой
		 * 111.11
		 */
		private static bool checkDouble(String value) {
			int i = 0;
			int len = value.Length;
			if(len==0) return false;
			if(value[0]=='-') i++; // нужно пропустить отрицательность
			if(i>=len) return false;// если только знак хакерский
			// c holds the last character examined, so a trailing '.' is rejected: "1." fails,
			// while "1.5" and ".5" pass. At most one point is allowed.
			char c='.';
			bool hasPoint = false;
			for(;i<len;i++) {
				c = value[i];
				if(c=='.') {
					if(hasPoint) return false;
					hasPoint=true;
				} else if(!Character.isDigit(c)) return false;
			}
			if(c=='.') return false; // последнним не должен быть запятая
			return true;
		}
		
		/**
		 * проверка - является ли строка значений примитивного типа false/true
		 */
		private static bool checkBoolean(String value) {
			// Only all-lowercase or all-uppercase forms are accepted, so "True" fails.
			return (value.Equals("true")||value.Equals("TRUE") ||
					value.Equals("false")||value.Equals("FALSE"));
		}
		
		/**
		 * получение идентификаторов первичных колонок для маппинга в XML
		 * если сущности не соответствует никакому маппингу - то будет 
		 * использоваться одна колонка с первичным ключом с типом DataType.STRING
		 *  
		 */
		public static PKColumns getXMLPKColumns(EntityRef entity,EntitiesXMLMapping xmlMapping) {
			EntityXMLMapping x = xmlMapping.tryGet(entity.getEntityName());
			PKColumns ret;
			if(x==null)	ret = PKColumns.EMPTY.add(PKColumn.create(getID(entity.getEntityName(),xmlMapping),
						DataType.createString(), ""));
			else ret = PKColumns.EMPTY.add(x.getPkCols());
			return ret;
		}
	}
}

using System;

namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// The description of one select-list column as the server gives it: name, null-ability,
	/// type code, precision and scale, lengths and flags; for 8.0.3 and later servers also the
	/// object type, character set and form. OCIDBAccess fills a bare one field by field.
	/// </summary>
	public class DBColumn
	{
		public String name;
		public bool nullable;
		public int type;
		public int flags;
		public int precision;
		public int scale;
		public int max_length;
		public int max_array_length;
		public int contflag;
		public sbyte[] toid;
		public int typeVersion;
		public int ncs;
		public short FormOfUse = 1;
		public String typeName;
		public oracle.jdbc.oracore.OracleType otype;

		public DBColumn()
		{
		}

		public DBColumn(String name, bool nullable, int type, int flags, int precision, int scale, int max_length, int max_array_length, int contflag)
		{
			this.name = name;
			this.nullable = nullable;
			this.type = type;
			this.flags = flags;
			this.precision = precision;
			this.scale = scale;
			this.max_length = max_length;
			this.max_array_length = max_array_length;
			this.contflag = contflag;
		}

		/// <summary>
		/// Adds what an 8.0.3 or later server describes beyond the older fields; typeName is
		/// "schema.type".
		/// </summary>
		public virtual void setDBColumnForV8(sbyte[] toid, int typeVersion, int ncs, short formOfUse, String typeName)
		{
			this.toid = toid;
			this.typeVersion = typeVersion;
			this.ncs = ncs;
			this.FormOfUse = formOfUse;
			this.typeName = typeName;
		}

		public virtual String getColumnName()
		{
			return name;
		}
	}
}

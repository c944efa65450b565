/*
 * Describes an Oracle object type and converts STRUCT values between three forms: a pickled byte
 * image, a Datum array and an array of JDBC objects. Every conversion goes through m_pickler, an
 * OracleTypeADT that the two name-only constructors resolve from the server. Each conversion
 * method takes the first form the STRUCT holds: its Datum array, its object array or its shared
 * bytes. It unpickles or linearizes as needed, and preserveDatum decides whether the derived form
 * stays on the STRUCT. Type metadata is read lazily from data dictionary views into non-serialized
 * fields. createDescriptor caches whole descriptors on the connection.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using oracle.jdbc.@internal;
using oracle.jdbc2;

namespace oracle.sql
{

  [Serializable()]
  [JavaInterfaces("1;java/io/Serializable;")]
  public partial class StructDescriptor : TypeDescriptor, java.io.Serializable
  {
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public StructDescriptor(string name, java.sql.Connection conn) : base(name, conn)
    {
      // -1 marks the local attribute count as not loaded yet, so getLocalAttributeCount asks the
      // data dictionary on first use.
      this.m_numLocalAttrs = -1;
      // Only a name is known here, so the type's pickler must be resolved from the server before
      // any conversion can run.
      this.initPickler();
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public StructDescriptor(SQLName name, java.sql.Connection conn) : base(name, conn)
    {
      this.m_numLocalAttrs = -1;
      this.initPickler();
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public StructDescriptor(SQLName name, OracleTypeADT type, java.sql.Connection conn)
      : base(name, type, conn)
    {
      // Unlike the name-only constructors, this one does not call initPickler; the OracleTypeADT
      // goes only to the base constructor.
      this.m_numLocalAttrs = -1;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public StructDescriptor(OracleTypeADT type, java.sql.Connection conn) : base(type, conn)
    {
      this.m_numLocalAttrs = -1;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public override int getTypeCode()
    {
      // Delegates to the pickler, so it depends on m_pickler having been set by construction.
      int typeCode = ((OracleType)m_pickler).getTypeCode();
      return typeCode;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getTypeVersion()
    {
      int typeVersion = m_pickler.getTypeVersion();
      return typeVersion;
    }

    [JavaFlags(0)]
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] toBytes(STRUCT s, bool preserveDatum)
    {
      // The shared image wins if present. Otherwise the Datum array is linearized, or, failing
      // that, the JDBC object array is first converted to Datums by toOracleArray(object[]). With
      // no form and no bytes, error 1 is raised.
      sbyte[] bytes = ((Datum)s).shareBytes();
      if (bytes == null)
      {
        if (s.m_datumArray != null)
        {
          bytes = m_pickler.linearize((Datum)s);
          // Without preserveDatum the STRUCT's shared bytes are cleared after linearizing, so only
          // the returned array keeps the image.
          if (!preserveDatum)
            ((Datum)s).setShareBytes((sbyte[])null);
        }
        else if (s.m_objArray != null)
        {
          s.m_datumArray = this.toOracleArray(s.m_objArray);
          bytes = m_pickler.linearize((Datum)s);
          if (!preserveDatum)
          {
            // The Datum array built just for linearizing is dropped again too, leaving the STRUCT
            // holding only its object array.
            s.m_datumArray = (Datum[])null;
            ((Datum)s).setShareBytes((sbyte[])null);
          }
        }
        else
          DBError.throwSqlException(1, null);
      }
      else if (s.m_imgLength != 0L && (s.m_imgOffset != 0L || s.m_imgLength != (long)bytes.Length))
      {
        // An existing image is cut out when it is a slice of a larger buffer, meaning a non-zero
        // length with a non-zero offset or a length other than the buffer's. Example: a 100-byte
        // buffer with offset 10 and length 40 yields a new 40-byte array of bytes 10..49. That
        // array becomes the STRUCT's image with offset and length reset to 0.
        sbyte[] newBytes = new sbyte[(int)s.m_imgLength];
        System.Array.Copy((System.Array)bytes, (int)s.m_imgOffset, (System.Array)newBytes, 0, (int)s.m_imgLength);
        s.setImage(newBytes, 0L, 0L);
        bytes = newBytes;
      }
      return bytes;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    [JavaFlags(0)]
    public virtual Datum[] toOracleArray(STRUCT s, bool preserveDatum)
    {
      // Takes the first available form: the STRUCT's own Datum array, its object array converted
      // by attribute type, or its byte image. The image is unpickled in mode 1 from m_imgOffset,
      // which fills s.m_datumArray. Error 1 if none is set.
      Datum[] datumArray = s.m_datumArray;
      if (datumArray == null)
      {
        if (s.m_objArray != null)
          datumArray = this.toOracleArray(s.m_objArray);
        else if (((Datum)s).shareBytes() != null)
        {
          OracleTypeADT oracleTypeAdt = (OracleTypeADT)m_pickler;
          // When the image's first byte has its high bit clear and the pickler is an embedded ADT,
          // m_pickler is replaced by a shallow clone before unpickling. The replacement stays on
          // this descriptor for later calls.
          if (((int)((Datum)s).shareBytes()[0] & 128) <= 0)
          {
            if (oracleTypeAdt.isEmbeddedADT())
              m_pickler = OracleTypeADT.shallow_clone(oracleTypeAdt);
          }
          Datum parent = (Datum)s;
          m_pickler.unlinearize(((Datum)s).shareBytes(), s.m_imgOffset, parent, 1, (Dictionary)null);
          datumArray = s.m_datumArray;
          // Without preserveDatum the unpickled array is handed to the caller and not left on the
          // STRUCT.
          if (!preserveDatum)
            s.m_datumArray = (Datum[])null;
        }
        else
          DBError.throwSqlException(1, null);
      }
      Datum[] datumArray1;
      // With preserveDatum the array is kept on the STRUCT and the caller gets a shallow copy, so
      // replacing entries in the result leaves the STRUCT unchanged. Without it, a Datum array the
      // STRUCT already had is returned itself, not copied.
      if (preserveDatum)
      {
        s.m_datumArray = datumArray;
        Datum[] datumArray2 = datumArray;
        Datum[] datumArray3 = (Datum[])datumArray2.Clone();
        datumArray1 = datumArray3;
      }
      else
        datumArray1 = datumArray;
      return datumArray1;
    }

    [JavaFlags(0)]
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual object[] toArray(STRUCT s, Dictionary map, bool copyMode)
    {
      // A cached object array is returned as a shallow clone. Otherwise objects are built from the
      // Datum array or by unpickling the image in mode 2 with the type map. In neither case is the
      // new array left on the STRUCT.
      object[] objArray = (object[])null;
      if (s.m_objArray == null)
      {
        if (s.m_datumArray != null)
        {
          objArray = new object[s.m_datumArray.Length];
          for (int index = 0; index < s.m_datumArray.Length; ++index)
          {
            if (s.m_datumArray[index] != null)
            {
              // Nested STRUCTs convert with the type map; other Datums convert without one. Null
              // attributes stay null in the result.
              if (s.m_datumArray[index] is STRUCT)
                objArray[index] = ((STRUCT)s.m_datumArray[index]).toJdbc(map);
              else
                objArray[index] = s.m_datumArray[index].toJdbc();
            }
          }
        }
        else if (((Datum)s).shareBytes() != null)
        {
          OracleTypeADT oracleTypeAdt = (OracleTypeADT)m_pickler;
          // Same shallow-clone rule for embedded ADT picklers as in toOracleArray.
          if (((int)((Datum)s).shareBytes()[0] & 128) <= 0)
          {
            if (oracleTypeAdt.isEmbeddedADT())
              m_pickler = OracleTypeADT.shallow_clone(oracleTypeAdt);
          }
          Datum parent = (Datum)s;
          m_pickler.unlinearize(((Datum)s).shareBytes(), s.m_imgOffset, parent, 2, map);
          objArray = s.m_objArray;
          // unlinearize leaves the objects on the STRUCT; they are taken for the caller and the
          // field is reset to null.
          s.m_objArray = (object[])null;
        }
        else
          DBError.throwSqlException(1, null);
      }
      else
      {
        object[] objArray1 = s.m_objArray;
        objArray = (object[])objArray1.Clone();
      }
      return objArray;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getLength()
    {
      // Counts the attribute types the pickler reports for this type.
      int length = this.getFieldTypes().Length;
      return length;
    }

    public virtual OracleTypeADT getOracleTypeADT()
    {
      OracleTypeADT pickler = (OracleTypeADT)m_pickler;
      return pickler;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private OracleType[] getFieldTypes()
    {
      OracleType[] attrTypes = ((OracleTypeADT)m_pickler).getAttrTypes();
      return attrTypes;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.jdbc2.SQLInput toJdbc2SQLInput(STRUCT s, Dictionary map)
    {
      // Uses toOracleArray without preserveDatum. The input may therefore share the STRUCT's own
      // Datum array when one was set, and an array unpickled from bytes is not kept on the STRUCT.
      OracleJdbc2SQLInput jdbc2SqlInput = new OracleJdbc2SQLInput(this.toOracleArray(s, false), map, m_conn);
      OracleJdbc2SQLInput jdbc2SqlInput1 = jdbc2SqlInput;
      return jdbc2SqlInput1;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.jdbc2.SQLOutput toJdbc2SQLOutput()
    {
      OracleSQLOutput oracleSqlOutput = new OracleSQLOutput(this, m_conn);
      OracleSQLOutput oracleSqlOutput1 = oracleSqlOutput;
      return oracleSqlOutput1;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual Datum[] toOracleArray(object[] attributes)
    {
      // Null input gives null. Otherwise the object count must equal the number of attribute types
      // (error 49 if not). Each object is converted by the attribute type at the same position
      // through toDatum, with the connection cast to the driver's OracleConnection.
      Datum[] datums = (Datum[])null;
      if (attributes != null)
      {
        OracleType[] typeArray = this.getFieldTypes();
        int length = typeArray.Length;
        if (attributes.Length != length)
          DBError.throwSqlException(49, null);
        datums = new Datum[length];
        for (int index = 0; index < length; ++index)
          datums[index] = typeArray[index].toDatum(attributes[index], (oracle.jdbc.@internal.OracleConnection)(oracle.jdbc.driver.OracleConnection)(object)m_conn);
      }
      return datums;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.ResultSetMetaData getMetaData()
    {
      oracle.jdbc.driver.StructMetaData structMetaData = new oracle.jdbc.driver.StructMetaData(this);
      oracle.jdbc.driver.StructMetaData structMetaData1 = structMetaData;
      return structMetaData1;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isFinalType()
    {
      bool finalType = this.getOracleTypeADT().isFinalType();
      return finalType;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isSubtype()
    {
      bool subType = this.getOracleTypeADT().isSubType();
      return subType;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public override bool isInHierarchyOf(string dscTypeName)
    {
      // Compares the given name with this type's name, then with each supertype name up the chain,
      // loading each supertype's descriptor through the per-connection cache. Example: for S.C
      // under S.B under S.A, asking for S.A checks S.C, S.B and S.A and returns true. The walk
      // returns false once getSupertypeName gives null.
      StructDescriptor descriptor = this;
      string name = ((TypeDescriptor)descriptor).getName();
      bool flag;
      if (dscTypeName.Equals((object)name))
        flag = true;
      else
      {
        while (true)
        {
          string supertypeName = descriptor.getSupertypeName();
          if (supertypeName == null)
          {
            flag = false;
            break;
          }
          if (dscTypeName.Equals((object)supertypeName))
          {
            flag = true;
            break;
          }
          descriptor = StructDescriptor.createDescriptor(supertypeName, m_conn);
        }
      }
      return flag;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isInstantiable()
    {
      // A null Boolean means the dictionary has not been read; initMetaData1 fills it together
      // with the supertype and the local attribute count.
      if ((object)this.m_isInstanciable == null)
        this.initMetaData1();
      bool flag = this.m_isInstanciable.booleanValue();
      return flag;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isJavaObject()
    {
      bool javaObject = this.getOracleTypeADT().isJavaObject();
      return javaObject;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getSupertypeName()
    {
      string str = (string)null;
      // Non-subtypes return null without any query; for a subtype the name is loaded once by
      // initMetaData1 and then cached.
      if (this.isSubtype())
      {
        if (this.m_supertype == null)
          this.initMetaData1();
        str = this.m_supertype;
      }
      return str;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getLocalAttributeCount()
    {
      int localAttributeCount;
      // A type that is not a subtype owns all its attributes, so the pickler's attribute count is
      // used. A subtype's local count comes from the dictionary, with -1 marking it unloaded.
      if (!this.isSubtype())
        localAttributeCount = ((OracleTypeADT)m_pickler).getAttrTypes().Length;
      else
      {
        if (this.m_numLocalAttrs == -1)
          this.initMetaData1();
        localAttributeCount = this.m_numLocalAttrs;
      }
      return localAttributeCount;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string[] getSubtypeNames()
    {
      // initMetaData2 always leaves a non-null array, even when empty, so later calls do not query
      // again.
      if (this.m_subtypes == null)
        this.initMetaData2();
      return this.m_subtypes;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getJavaClassName()
    {
      string str = (string)null;
      // Only Java object types have a class name; other types return null without touching the
      // database.
      if (this.isJavaObject())
        str = StructDescriptor.getJavaObjectClassName((java.sql.Connection)m_conn, this);
      return str;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getAttributeJavaName(int i)
    {
      string str = (string)null;
      if (this.isJavaObject())
      {
        // Names are loaded once per descriptor in ATTR_NO order, so i is a 0-based attribute
        // position. An i outside the loaded array makes the indexing throw.
        if (this.m_attrJavaNames == null)
          this.initMetaData3();
        str = this.m_attrJavaNames[i];
      }
      return str;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string[] getAttributeJavaNames()
    {
      string[] strArray;
      // Non-Java types get an empty array here, whereas getAttributeJavaName gives null for them.
      if (this.isJavaObject())
      {
        if (this.m_attrJavaNames == null)
          this.initMetaData3();
        strArray = this.m_attrJavaNames;
      }
      else
        strArray = new string[0];
      return strArray;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getLanguage()
    {
      string str;
      if (this.isJavaObject())
        str = "JAVA";
      else
        str = "SQL";
      return str;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual Class getClass(Dictionary map)
    {
      // Tries the map under several keys and stops at the first hit: the descriptor's full name,
      // then the bare type name when the connection user equals the type's schema. When
      // SQLName.s_parseAllFormat is set, it then tries the quoted type name (same user rule),
      // followed by schema and type both quoted, schema only quoted and type only quoted. Example
      // for schema S and type T: "S"."T", "S".T, S."T". Null if no key matches.
      string name1 = ((TypeDescriptor)this).getName();
      Class @class = (Class)map.get((object)name1);
      string schemaName = ((TypeDescriptor)this).getSchemaName();
      string typeName = ((TypeDescriptor)this).getTypeName();
      if (@class == null && ((oracle.jdbc.OracleConnection)m_conn).getUserName().Equals((object)schemaName))
        @class = (Class)map.get((object)typeName);
      if (SQLName.s_parseAllFormat)
      {
        if (@class == null && ((oracle.jdbc.OracleConnection)m_conn).getUserName().Equals((object)schemaName))
          @class = (Class)map.get((object)("\"" + typeName + "\""));
        if (@class == null)
          @class = (Class)map.get((object)("\"" + schemaName + "\"" + "." + "\"" + typeName + "\""));
        if (@class == null)
          @class = (Class)map.get((object)("\"" + schemaName + "\"" + "." + typeName));
        if (@class == null)
          @class = (Class)map.get((object)(schemaName + "." + "\"" + typeName + "\""));
      }
      return @class;
    }

    /// <summary>
    /// The Java class that the SQLJ object type schema.typeName maps to, from the data
    /// dictionary; null when it is no SQLJ type.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public static string getJavaObjectClassName(java.sql.Connection conn, string schema, string typeName)
    {
      // Owner and type name are bound as parameters; only the first row is read, and the statement
      // is closed in the finally block whatever happens.
      java.sql.PreparedStatement statement = conn.prepareStatement("SELECT EXTERNAL_NAME FROM ALL_SQLJ_TYPES WHERE OWNER = ? AND TYPE_NAME = ?");
      try
      {
        statement.setString(1, schema);
        statement.setString(2, typeName);
        java.sql.ResultSet rows = statement.executeQuery();
        string name = rows.next() ? rows.getString(1) : null;
        rows.close();
        return name;
      }
      finally
      {
        statement.close();
      }
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public static string getJavaObjectClassName(java.sql.Connection conn, StructDescriptor descriptor)
    {
      string objectClassName = StructDescriptor.getJavaObjectClassName(conn, ((TypeDescriptor)descriptor).getSchemaName(), ((TypeDescriptor)descriptor).getTypeName());
      return objectClassName;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string descType()
    {
      // Starts a fresh buffer at indent level 0.
      StringBuffer buffer = new StringBuffer();
      string result = this.descType(buffer, 0);
      return result;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    [JavaFlags(0)]
    public virtual string descType(StringBuffer buffer, int indent)
    {
      // Appends this type and its attributes to the shared buffer, two spaces per indent level,
      // recursing one level deeper into object, collection and opaque attribute types. Only type
      // names are printed, not attribute names. Recursive calls write into the same buffer, so
      // their return values are ignored, and the result is the whole buffer, including any earlier
      // text. Example at indent 1: the type name after two spaces, a flags line, then each plain
      // attribute's type name after four spaces.
      string spaces = "";
      for (int level = 0; level < indent; ++level)
        spaces = spaces + "  ";
      string spacesMore = spaces + "  ";
      buffer.append(spaces);
      buffer.append(((TypeDescriptor)this).getTypeName());
      buffer.append("\n");
      buffer.append(spaces);
      buffer.append(new StringBuffer("Subtype=").append(this.getOracleTypeADT().isSubType()).ToString());
      buffer.append(new StringBuffer(" JavaObject=").append(this.getOracleTypeADT().isJavaObject()).ToString());
      buffer.append(new StringBuffer(" FinalType=").append(this.getOracleTypeADT().isFinalType()).ToString());
      buffer.append("\n");
      java.sql.ResultSetMetaData metaData = this.getMetaData();
      int columnCount = metaData.getColumnCount();
      for (int index = 0; index < columnCount; ++index)
      {
        int columnType = metaData.getColumnType(index + 1);
        // Metadata columns are 1-based. Codes 2002 and 2008 recurse through StructDescriptor, 2003
        // through ArrayDescriptor and 2007 through OpaqueDescriptor, each looked up by the
        // column's type name. Any other code prints just that name.
        if (columnType == 2002 || columnType == 2008)
        {
          StructDescriptor structDescriptor = StructDescriptor.createDescriptor(metaData.getColumnTypeName(index + 1), m_conn);
          ((StructDescriptor)structDescriptor).descType(buffer, indent + 1);
        }
        else if (columnType == 2003)
        {
          ArrayDescriptor arrayDescriptor = ArrayDescriptor.createDescriptor(metaData.getColumnTypeName(index + 1), m_conn);
          ((ArrayDescriptor)arrayDescriptor).descType(buffer, indent + 1);
        }
        else if (columnType == 2007)
        {
          OpaqueDescriptor opaqueDescriptor = OpaqueDescriptor.createDescriptor(metaData.getColumnTypeName(index + 1), m_conn);
          ((OpaqueDescriptor)opaqueDescriptor).descType(buffer, indent + 1);
        }
        else
        {
          buffer.append(spacesMore);
          buffer.append(metaData.getColumnTypeName(index + 1));
          buffer.append("\n");
        }
      }
      string result = buffer.ToString();
      return result;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] toBytes(object[] attributes)
    {
      // Converts the objects to Datums by attribute type, with the same count check, and pickles
      // them through toBytes(Datum[]).
      Datum[] oracleArray = this.toOracleArray(attributes);
      sbyte[] bytes = this.toBytes(oracleArray);
      return bytes;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    [Obsolete((string)null, false)]
    public virtual sbyte[] toBytes(Datum[] v)
    {
      // A throwaway STRUCT with no image carries the Datums so the pickler can linearize them;
      // only the bytes are kept.
      STRUCT obj = new STRUCT(this, (sbyte[])null, (java.sql.Connection)m_conn);
      obj.setDatumArray(v);
      sbyte[] numArray = m_pickler.linearize((Datum)obj);
      return numArray;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual Datum[] toArray(object[] attributes)
    {
      // Same result and rules as toOracleArray(object[]), including null in, null out.
      Datum[] oracleArray = this.toOracleArray(attributes);
      return oracleArray;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual Datum[] toArray(sbyte[] bytes)
    {
      // Wraps the image in a temporary STRUCT and unpickles it without keeping the Datums on it.
      STRUCT obj = new STRUCT(this, bytes, (java.sql.Connection)m_conn);
      Datum[] oracleArray = this.toOracleArray(obj, false);
      return oracleArray;
    }

    /// <summary>
    /// Resolves the named type into its pickler (see OracleTypeADT.init), which then points
    /// back to this descriptor.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initPickler()
    {
      // Relies on the name and connection being set by the base constructor before this runs. The
      // type data is fetched through db_access, then init and cleanup run on the pickler before it
      // is stored.
      OracleTypeADT pickler = new OracleTypeADT(this.getName(), (java.sql.Connection)m_conn);
      ((oracle.jdbc.driver.OracleConnection)m_conn).db_access.getOracleTypeADT(pickler);
      pickler.init(m_conn);
      m_pickler = (OracleTypeADT)pickler.cleanup();
      m_pickler.setDescriptor(this);
    }

    /// <summary>
    /// Whether the type is instantiable, its supertype (schema.name, "" for none) and its number
    /// of local attributes, from the data dictionary.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData1_9_0()
    {
      // Marked Synchronized, so two lazy loads on the same descriptor run one at a time.
      java.sql.PreparedStatement statement = m_conn.prepareStatement("SELECT INSTANTIABLE, SUPERTYPE_OWNER, SUPERTYPE_NAME, LOCAL_ATTRIBUTES FROM ALL_TYPES WHERE OWNER = ? AND TYPE_NAME = ?");
      try
      {
        statement.setString(1, this.getSchemaName());
        statement.setString(2, this.getTypeName());
        java.sql.ResultSet rows = statement.executeQuery();
        // With no ALL_TYPES row for the type, initMetaData1_pre_9_0 supplies its defaults:
        // instantiable, no supertype and 0 local attributes.
        if (rows.next())
        {
          // Only the exact string YES counts as instantiable; any other value, null included,
          // gives false.
          m_isInstanciable = new java.lang.Boolean("YES".Equals(rows.getString(1)));
          string owner = rows.getString(2);
          string name = rows.getString(3);
          // Example: owner S and name B give S.B. A null name gives an empty string, so
          // m_supertype is never null after loading.
          m_supertype = name == null ? "" : owner + "." + name;
          string local = rows.getString(4);
          // A null LOCAL_ATTRIBUTES counts as 0; a non-numeric value makes parseInt throw.
          m_numLocalAttrs = local == null ? 0 : java.lang.Integer.parseInt(local);
        }
        else
          this.initMetaData1_pre_9_0();
        rows.close();
      }
      finally
      {
        statement.close();
      }
    }

    /// <summary>
    /// The direct subtypes (schema.name), from the data dictionary.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData2_9_0()
    {
      // Rows are matched on their immediate supertype owner and name, so only direct subtypes are
      // collected, not deeper descendants.
      java.util.Vector names = new java.util.Vector();
      java.sql.PreparedStatement statement = m_conn.prepareStatement("SELECT OWNER, TYPE_NAME FROM ALL_TYPES WHERE SUPERTYPE_OWNER = ? AND SUPERTYPE_NAME = ?");
      try
      {
        statement.setString(1, this.getSchemaName());
        statement.setString(2, this.getTypeName());
        java.sql.ResultSet rows = statement.executeQuery();
        while (rows.next())
          names.addElement(rows.getString(1) + "." + rows.getString(2));
        rows.close();
      }
      finally
      {
        statement.close();
      }
      // The collected names are copied into a string array for caching; no rows give an empty
      // array.
      string[] subtypes = new string[names.size()];
      for (int i = 0; i < subtypes.Length; i++)
        subtypes[i] = (string)names.elementAt(i);
      m_subtypes = subtypes;
    }

    /// <summary>
    /// The Java field names of a SQLJ type's attributes, in attribute order, from the data
    /// dictionary.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData3()
    {
      java.util.Vector names = new java.util.Vector();
      // ORDER BY ATTR_NO keeps array positions aligned with the type's attribute order, which
      // getAttributeJavaName indexes by.
      java.sql.PreparedStatement statement = m_conn.prepareStatement("SELECT EXTERNAL_ATTR_NAME FROM ALL_SQLJ_TYPE_ATTRS WHERE OWNER = ? AND TYPE_NAME = ? ORDER BY ATTR_NO");
      try
      {
        statement.setString(1, this.getSchemaName());
        statement.setString(2, this.getTypeName());
        java.sql.ResultSet rows = statement.executeQuery();
        while (rows.next())
          names.addElement(rows.getString(1));
        rows.close();
      }
      finally
      {
        statement.close();
      }
      string[] javaNames = new string[names.size()];
      for (int i = 0; i < javaNames.Length; i++)
        javaNames[i] = (string)names.elementAt(i);
      m_attrJavaNames = javaNames;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData1()
    {
      // Connections reporting a version number below 9000 get fixed defaults without any query.
      if (m_conn.getVersionNumber() >= 9000)
      {
        this.initMetaData1_9_0();
      }
      else
      {
        this.initMetaData1_pre_9_0();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData1_pre_9_0()
    {
      this.m_isInstanciable = new java.lang.Boolean(true);
      this.m_supertype = "";
      this.m_numLocalAttrs = 0;
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData2()
    {
      // Below version 9000 the subtype list is always empty and no query runs.
      if (m_conn.getVersionNumber() >= 9000)
        this.initMetaData2_9_0();
      else
        this.m_subtypes = new string[0];
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initMetaData2_pre_9_0()
    {
      this.m_subtypes = new string[0];
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    private void writeObject(java.io.ObjectOutputStream @out)
    {
    }

    [JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
    private void readObject(java.io.ObjectInputStream @in)
    {
    }

    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public static StructDescriptor createDescriptor(string name, java.sql.Connection conn)
    {
      // A null or empty name, or a null connection, raises error 60 before any lookup.
      if (name == null || name.Length == 0 || (object)conn == null)
        DBError.throwSqlException(60, "Invalid arguments");
      // The cache key is SQLName.getName(), not the raw name argument.
      SQLName sqlName = new SQLName(name, (oracle.jdbc.OracleConnection)(object)conn);
      SQLName sqlName1 = sqlName;
      string name1 = sqlName1.getName();
      oracle.jdbc.OracleConnection oracleConnection1 = (oracle.jdbc.OracleConnection)(object)conn;
      string name2 = name1;
      // A descriptor already cached on the connection is reused, so repeated calls for one type
      // return the same instance.
      StructDescriptor descriptor = (StructDescriptor)((oracle.jdbc.OracleConnection)(object)conn).getDescriptor(name2);
      if (descriptor == null)
      {
        // On a cache miss, the new descriptor resolves its pickler from the server in its
        // constructor and is then stored for later calls.
        StructDescriptor structDescriptor = new StructDescriptor(sqlName1, conn);
        descriptor = structDescriptor;
        oracleConnection1.putDescriptor(name1, descriptor);
      }
      return descriptor;
    }

    [JavaFlags(24)]
    public const bool DEBUG = false;
    [JavaFlags(24)]
    public const long serialVersionUID = 1013921343538311063L;
    /// <summary>
    /// Null until initMetaData1 runs; like the other cached metadata fields below, it is excluded
    /// from serialization.
    /// </summary>
    [NonSerialized]
    [JavaFlags(128)]
    public java.lang.Boolean m_isInstanciable;
    /// <summary>
    /// The supertype as schema.name, or an empty string; null until loaded.
    /// </summary>
    [NonSerialized]
    [JavaFlags(128)]
    public string m_supertype;
    /// <summary>
    /// -1 until loaded, as set by every constructor.
    /// </summary>
    [NonSerialized]
    [JavaFlags(128)]
    public int m_numLocalAttrs;
    /// <summary>
    /// Direct subtype names; null until initMetaData2 runs.
    /// </summary>
    [NonSerialized]
    [JavaFlags(128)]
    public string[] m_subtypes;
    /// <summary>
    /// Java field names in ATTR_NO order; null until initMetaData3 runs.
    /// </summary>
    [NonSerialized]
    [JavaFlags(128)]
    public string[] m_attrJavaNames;
  }
}

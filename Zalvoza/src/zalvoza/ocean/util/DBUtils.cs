/*
 * Stores strings as UTF-8 byte arrays through getBytes and setBytes; a null column value reads
 * back as a null String, and the encoding exception is rethrown through Err.err.
 */
using System;

using java.sql;

using com.ms.vjsharp.lang;

using zalvoza.ocean.common;

namespace zalvoza.ocean.util
{
public  class DBUtils
{
    public static String getString(ResultSet rs, int field) 
    {
        sbyte[] sarr = rs.getBytes(field);
        if (sarr == null) {
            return null;
        }
        try {
            return StringImpl.createString(sarr, "UTF-8");
        } catch (java.io.UnsupportedEncodingException e) {
            throw Err.err(e);
        }
    }

    public static void setString(PreparedStatement stmt , int field , String str) 
    {
        sbyte[] sarr;
        try {
            sarr = StringImpl.getBytes(str, "UTF-8");
        } catch (java.io.UnsupportedEncodingException e) {
            throw Err.err(e);
        }

        stmt.setBytes(field, sarr);
    }
}
}

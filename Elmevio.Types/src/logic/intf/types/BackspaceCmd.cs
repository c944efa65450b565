/*
 * Holds an immutable pair of a user id string and an ERSchema, and create and each setter require
 * both to be non-null. Setters never change the object; they return a new instance with one field
 * replaced, whose hash cache starts at zero and is filled on first use. Equality compares the user
 * id with String.Equals and the schema with ERSchema.eq. The hash mixes both fields into
 * TYPE_HASH, adding a fixed offset to each.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
public class BackspaceCmd : ImmObject {

private const int TYPE_HASH = 1367258203;
private int hash;
private readonly String userId;
private readonly ERSchema schema;

/// <summary>
/// Performs no checks itself; create and the setters validate their arguments before calling it.
/// </summary>
private BackspaceCmd(String userId, ERSchema schema)
{    hash = 0;
   this.userId = userId;
   this.schema = schema;
}

public static BackspaceCmd create(String userId, ERSchema schema)
{    SchemaException.ensure(userId != null);
   SchemaException.ensure(schema != null);
   BackspaceCmd result = new BackspaceCmd(userId, schema);
   return result;

}

public virtual String getUserId()
{    String result = userId;
   return result;

}

public virtual ERSchema getSchema()
{    ERSchema result = schema;
   return result;

}

/// <summary>
/// Returns a copy with a new user id; the schema object is shared with the original.
/// </summary>
public virtual BackspaceCmd setUserId(String userId)
{    SchemaException.ensure(userId != null);
   BackspaceCmd result = new BackspaceCmd(userId, schema);
   return result;

}

public virtual BackspaceCmd setSchema(ERSchema schema)
{    SchemaException.ensure(schema != null);
   BackspaceCmd result = new BackspaceCmd(userId, schema);
   return result;

}

public override bool Equals(Object obj)
{    bool result = obj is BackspaceCmd
            && eq((BackspaceCmd) obj);
   return result;

}

public virtual bool eq(BackspaceCmd obj)
{    bool result;
   if (obj == null)
     result = false;
   else if (this == obj)
     result = true;
   else
     result = eqUserId(this, obj) && eqSchema(this, obj);
   return result;

}

/// <summary>
/// Two nulls count as equal and one null as unequal; otherwise the strings are compared by value.
/// </summary>
private static bool eqUserId(BackspaceCmd o1, BackspaceCmd o2)
{    String obj = o1.getUserId();
   String obj2 = o2.getUserId();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((String) obj).Equals(obj2);
   return result;

}

private static bool eqSchema(BackspaceCmd o1, BackspaceCmd o2)
{    ERSchema obj = o1.getSchema();
   ERSchema obj2 = o2.getSchema();
   bool result;
   if (obj == null)
     result = obj2 == null;
   else if (obj2 == null)
     result = false;
   else
     result = ((ERSchema) obj).eq(obj2);
   return result;

}

public override String ToString()
{    StringBuffer stringBuffer = new StringBuffer();
   stringBuffer.append("{");
   stringBuffer.append("userId=");
   stringBuffer.append(getUserId());
   stringBuffer.append(", ");
   stringBuffer.append("schema=");
   stringBuffer.append((Object) getSchema());
   stringBuffer.append("}");
   String result = stringBuffer.ToString();
   return result;

}

public override int GetHashCode()
{    int h;
   if (hash == 0)
   {    h = TYPE_HASH;
   
   // The string is hashed with StringImpl.hashCode rather than the .NET GetHashCode, and each
   // field adds its own fixed offset before being XORed in.
   h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
   
   h ^= schema.GetHashCode() + 2062515953;
   
   // A computed zero is stored as TYPE_HASH, because zero in hash means "not cached" and would
   // force a recompute on every call.
   hash = h != 0 ? h : TYPE_HASH;
   }
   int result = hash;
   return result;

}

} // BackspaceCmd
}

using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
/// <summary>
/// Immutable pair of a user id and a schema. Both are always non-null, because create and both
/// setters check them and the private constructor is reached only through those.
/// </summary>
public class BackspaceCmd : ImmObject {

private const int TYPE_HASH = 1367258203;
private int hash;
private readonly String userId;
private readonly ERSchema schema;

private BackspaceCmd(String userId, ERSchema schema)
{    hash = 0;
   this.userId = userId;
   this.schema = schema;
}

public static BackspaceCmd create(String userId, ERSchema schema)
{    SchemaException.ensure(userId != null);
   SchemaException.ensure(schema != null);
   BackspaceCmd constAut0 = new BackspaceCmd(userId, schema);
   return constAut0;

}

public virtual String getUserId()
{    String constAut1 = userId;
   return constAut1;

}

public virtual ERSchema getSchema()
{    ERSchema constAut3 = schema;
   return constAut3;

}

/// <summary>
/// Returns a new command and leaves this one unchanged. setSchema works the same way.
/// </summary>
public virtual BackspaceCmd setUserId(String userId)
{    SchemaException.ensure(userId != null);
   BackspaceCmd constAut5 = new BackspaceCmd(userId, schema);
   return constAut5;

}

public virtual BackspaceCmd setSchema(ERSchema schema)
{    SchemaException.ensure(schema != null);
   BackspaceCmd constAut7 = new BackspaceCmd(userId, schema);
   return constAut7;

}

public override bool Equals(Object obj)
{    bool constAut9 = obj is BackspaceCmd
            && eq((BackspaceCmd) obj);
   return constAut9;

}

/// <summary>
/// Compares userId with String.Equals and then schema with ERSchema.eq, stopping at the first
/// mismatch.
/// </summary>
public virtual bool eq(BackspaceCmd obj)
{    bool constAut10;
   if (obj == null)
     constAut10 = false;
   else if (this == obj)
     constAut10 = true;
   else
     constAut10 = eqUserId(this, obj) && eqSchema(this, obj);
   return constAut10;

}

private static bool eqUserId(BackspaceCmd o1, BackspaceCmd o2)
{    String obj = o1.getUserId();
   String obj2 = o2.getUserId();
   bool constAut12;
   if (obj == null)
     constAut12 = obj2 == null;
   else if (obj2 == null)
     constAut12 = false;
   else
     constAut12 = ((String) obj).Equals(obj2);
   return constAut12;

}

private static bool eqSchema(BackspaceCmd o1, BackspaceCmd o2)
{    ERSchema obj = o1.getSchema();
   ERSchema obj2 = o2.getSchema();
   bool constAut13;
   if (obj == null)
     constAut13 = obj2 == null;
   else if (obj2 == null)
     constAut13 = false;
   else
     constAut13 = ((ERSchema) obj).eq(obj2);
   return constAut13;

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
   String constAut15 = stringBuffer.ToString();
   return constAut15;

}

public override int GetHashCode()
{    int constAut17;
   // A hash of 0 means not computed yet.
   if (hash == 0)
   {    constAut17 = TYPE_HASH;
   
   // Each field is offset by its own constant before the XOR, so the two contributions differ even
   // when the field hashes coincide. schema is dereferenced without a null test and relies on the
   // non-null invariant.
   constAut17 ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
   
   constAut17 ^= schema.GetHashCode() + 2062515953;
   
   // A computed 0 becomes TYPE_HASH, so the cached value is never read as "unset".
   hash = constAut17 != 0 ? constAut17 : TYPE_HASH;
   }
   int constAut16 = hash;
   return constAut16;

}

} // BackspaceCmd
}

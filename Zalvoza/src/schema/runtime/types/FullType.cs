/*
 * Pairs a Schema with one TypeDef as an immutable value. create and the two setters reject null
 * and return new instances; equality compares both parts through their own eq methods, and the
 * hash is computed once and cached. FullType.Constr builds a value in a two-step generic
 * construction, schema first and typeDef second. FullTypeTraverser exposes the same two parts in
 * that order by handing out the Schema and TypeDef objects themselves.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace schema.runtime.types
{
  public class FullType : SchemaTraverser, ImmObject
  {
    public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
    public const String TYPE_NAME = "FullType";
    private const Int32 TYPE_HASH = 1395698313;

    /// <summary>
    /// Cached hash, where zero means not yet computed; GetHashCode fills it.
    /// </summary>
    private volatile Int32 hash = 0;
    private readonly Schema schema;
    private readonly TypeDef typeDef;

    /// <summary>
    /// No checks here; create and the setters supply the null checks.
    /// </summary>
    FullType(Schema schema, TypeDef typeDef)
    {
      this.schema = schema;
      this.typeDef = typeDef;
    }

    public static FullType create(Schema schema, TypeDef typeDef)
    {
      SchemaException.ensure(schema != null);
      SchemaException.ensure(typeDef != null);
      FullType obj;
      obj = new FullType(schema, typeDef);
      return obj;
    }

    public virtual Schema getSchema()
    {
      Schema result;
      result = this.schema;
      return result;
    }

    public virtual TypeDef getTypeDef()
    {
      TypeDef result;
      result = typeDef;
      return result;
    }

    /// <summary>
    /// Returns a copy with a new schema and the same typeDef; setTypeDef does the same for the
    /// other part.
    /// </summary>
    public virtual FullType setSchema(Schema schema)
    {
      SchemaException.ensure(schema != null);
      FullType result;
      result = new FullType(schema, typeDef);
      return result;
    }

    public virtual FullType setTypeDef(TypeDef typeDef)
    {
      SchemaException.ensure(typeDef != null);
      FullType result;
      result = new FullType(this.schema, typeDef);
      return result;
    }

    public override Boolean Equals(Object obj)
    {
      Boolean result;
      result = (obj is FullType && eq((FullType)obj));
      return result;
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the schema is compared before
    /// the typeDef, so a schema mismatch skips the TypeDef comparison.
    /// </summary>
    public virtual Boolean eq(FullType obj)
    {
      Object other;
      other = obj;
      Boolean result;
      if (obj == null)
      {
        result = false;
      }
      else if (this == other)
      {
        result = true;
      }
      else
      {
        result = (eqSchema(this, obj) && eqTypeDef(this, obj));
      }
      return result;
    }

    /// <summary>
    /// Two nulls count as equal; non-null schemas compare through Schema.eq. eqTypeDef applies the
    /// same rule through TypeDef.eq.
    /// </summary>
    private static Boolean eqSchema(FullType o1, FullType o2)
    {
      Schema first;
      Schema second;
      first = o1.getSchema();
      second = o2.getSchema();
      Boolean result;
      if (first == null)
      {
        result = (second == null);
      }
      else
      {
        result = ((second != null) && first.eq(second));
      }
      return result;
    }

    private static Boolean eqTypeDef(FullType o1, FullType o2)
    {
      TypeDef first;
      TypeDef second;
      first = o1.getTypeDef();
      second = o2.getTypeDef();
      Boolean result;
      if (first == null)
      {
        result = (second == null);
      }
      else
      {
        result = ((second != null) && first.eq(second));
      }
      return result;
    }

    /// <summary>
    /// Writes both parts through their own ToString inside braces, as {schema=..., typeDef=...}.
    /// </summary>
    public override String ToString()
    {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("schema=");
      buf.Append(this.getSchema());
      buf.Append(", ");
      buf.Append("typeDef=");
      buf.Append(this.getTypeDef());
      buf.Append("}");
      String result;
      result = buf.ToString();
      return result;
    }

    /// <summary>
    /// The hash is TYPE_HASH XORed with each part's hash plus that part's own offset, worked out on
    /// first use and stored. A zero outcome is stored as TYPE_HASH, so the cache never holds zero
    /// once computed.
    /// </summary>
    public override Int32 GetHashCode()
    {
      Int32 cached;
      cached = hash;
      Int32 result;
      Int32 code;
      Schema schemaObj;
      TypeDef typeDefObj;
      if (cached == 0)
      {
        code = TYPE_HASH;
        schemaObj = schema;
        code ^= schemaObj.GetHashCode() + 2062515953;
        typeDefObj = typeDef;
        code ^= typeDefObj.GetHashCode() + 1038179099;
        hash = ((code != 0) ? (code) : (TYPE_HASH));
      }
      result = hash;
      return result;
    }

    public override Boolean schemaIsStruct()
    {
      Boolean result;
      result = true;
      return result;
    }

    public override StructTraverser schemaStructTrav()
    {
      StructTraverser result;
      result = new FullType.FullTypeTraverser(this);
      return result;
    }

    public static Constr constructor()
    {
      Constr result;
      result = new Constr();
      return result;
    }

    /// <summary>
    /// Collects a Schema and a TypeDef through nested builders. next counts the builders handed
    /// out. The caller asks for the schema builder, then the typeDef builder, then calls done, and
    /// only then dispose.
    /// </summary>
    public class Constr
    {
      private Int32 next;
      private Boolean isDone;
      private Schema.Constr schemaConstrOrNull;
      private TypeDef.Constr typeDefConstrOrNull;
      private Schema schemaVal;
      private TypeDef typeDefVal;

      public Constr()
      {
        next = 0;
        isDone = false;
        schemaConstrOrNull = null;
        typeDefConstrOrNull = null;
      }

      public virtual UntypedConstr asUntyped()
      {
        UntypedConstr result;
        result = new FullType.Constr.StructBuilder(this);
        return result;
      }

      public virtual FullType dispose()
      {
        SchemaException.ensure(isDone);
        FullType result;
        result = FullType.create(schemaVal, typeDefVal);
        return result;
      }

      public class StructBuilder : StructConstr
      {
        public StructBuilder(FullType.Constr a)
        {
          this.owner = a;
        }

        private FullType.Constr owner;
        /// <summary>
        /// Closes the builder at index next - 1: index 0 stores the Schema, index 1 stores the
        /// TypeDef, -1 means nothing was requested, and anything higher throws. For example, on the
        /// second nextFieldConstr call next is 1, so the schema builder is disposed before the
        /// typeDef builder is created.
        /// </summary>
        private void disposePrevious()
        {
          switch (this.owner.next - 1)
          {
            case -1:
              break;
            case 0:
              SchemaException.errN(owner.schemaConstrOrNull);
              owner.schemaVal = owner.schemaConstrOrNull.dispose();
              owner.schemaConstrOrNull = null;
              break;
            case 1:
              SchemaException.errN(owner.typeDefConstrOrNull);
              owner.typeDefVal = owner.typeDefConstrOrNull.dispose();
              owner.typeDefConstrOrNull = null;
              break;
            default:
              throw SchemaException.err();
          }

        }

        /// <summary>
        /// Opens the builder for part next and advances next; a third request throws.
        /// </summary>
        public override UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          switch (this.owner.next++)
          {
            case 0:
              this.owner.schemaConstrOrNull = Schema.constructor();
              return this.owner.schemaConstrOrNull.asUntyped();
            case 1:
              this.owner.typeDefConstrOrNull = TypeDef.constructor();
              return this.owner.typeDefConstrOrNull.asUntyped();
            default:
              throw SchemaException.err();
          }

        }

        /// <summary>
        /// Neither part is optional, so every call throws after closing the previous part and
        /// advancing next.
        /// </summary>
        public override void skipNextOptField()
        {
          this.disposePrevious();
          switch (this.owner.next++)
          {
            default:
              throw SchemaException.err();
          }

        }

        public override void skipNextDefField()
        {
          throw SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not yet run and that both builders were requested. It then
        /// disposes the typeDef builder still open and marks the owner finished.
        /// </summary>
        public override void done()
        {
          SchemaException.ensure(this.owner.isDone ^ true);
          SchemaException.ensure(this.owner.next == 2);
          this.disposePrevious();
          this.owner.isDone = true;
        }
      }

    }

    public class FullTypeTraverser : StructTraverser
    {
      /// <summary>
      /// Schema and TypeDef are used as SchemaTraverser values directly, so no wrapper is made; any
      /// index other than 0 or 1 throws.
      /// </summary>
      public override SchemaTraverser tryGetField(Int32 fieldIndex)
      {
        SchemaTraverser result;
        switch (fieldIndex)
        {
          case 0:
            result = owner.getSchema();
            break;
          case 1:
            result = owner.getTypeDef();
            break;
          default:
            throw SchemaException.err();
        }

        return result;
      }

      /// <summary>
      /// No part has a default, so this is false for every index.
      /// </summary>
      public override Boolean isDefault(Int32 fieldIndex)
      {
        Boolean result;
        result = false;
        return result;
      }

      public FullTypeTraverser(FullType a)
      {
        this.owner = a;
      }

      private FullType owner;
    }

  }

}

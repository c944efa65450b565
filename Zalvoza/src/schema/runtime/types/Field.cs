/*
 * Holds one immutable field description (a name, a type string, an optional flag and a HintArray)
 * and exposes it to the schema runtime in three ways. Values come from create or the set* methods,
 * which check for null and return a new Field instead of changing this one. Equality and hashing
 * cover all four parts, and the hash is computed once and cached. Field.Constr assembles a Field
 * step by step from an untyped builder, and FieldTraverser walks an existing Field in the same
 * part order: name, type, optional, hints.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;

namespace schema.runtime.types
{
  public class Field : SchemaTraverser, ImmObject
  {
    public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
    public const String TYPE_NAME = "Field";
    /// <summary>
    /// Seed for GetHashCode. It is also the stored hash whenever the mixed code comes out as zero.
    /// </summary>
    private const Int32 TYPE_HASH = 67875034;

    /// <summary>
    /// Cached hash, where zero means not yet computed. It is marked volatile so a value written by
    /// one thread is seen by others; a race at worst makes two threads each compute and store the
    /// hash.
    /// </summary>
    private volatile Int32 hash = 0;
    private readonly String name;
    private readonly String type;
    private readonly Boolean optional;
    private readonly HintArray hints;

    /// <summary>
    /// Stores the arguments without checks; callers outside this class go through create or the
    /// set* methods, which reject nulls.
    /// </summary>
    Field(String name, String type, Boolean optional, HintArray hints)
    {
      this.name = name;
      this.type = type;
      this.optional = optional;
      this.hints = hints;
    }

    /// <summary>
    /// Rejects a null name, type or hints before building, so every Field made here has all three
    /// references set; GetHashCode dereferences them relying on that.
    /// </summary>
    public static Field create(String name, String type, Boolean optional, HintArray hints)
    {
      SchemaException.ensure(name != null);
      SchemaException.ensure(type != null);
      SchemaException.ensure(true);
      SchemaException.ensure(hints != null);
      Field obj;
      obj = new Field(name, type, optional, hints);
      return obj;
    }

    public virtual String getName()
    {
      String result;
      result = name;
      return result;
    }

    public virtual String getType()
    {
      String result;
      result = type;
      return result;
    }

    public virtual Boolean getOptional()
    {
      Boolean result;
      result = optional;
      return result;
    }

    public virtual HintArray getHints()
    {
      HintArray result;
      result = hints;
      return result;
    }

    /// <summary>
    /// Returns a copy that differs only in name and leaves the current Field unchanged. setType,
    /// setOptional and setHints follow the same pattern for their own part.
    /// </summary>
    public virtual Field setName(String name)
    {
      SchemaException.ensure(name != null);
      Field result;
      result = new Field(name, type, optional, hints);
      return result;
    }

    public virtual Field setType(String type)
    {
      SchemaException.ensure(type != null);
      Field result;
      result = new Field(name, type, optional, hints);
      return result;
    }

    public virtual Field setOptional(Boolean optional)
    {
      SchemaException.ensure(true);
      Field result;
      result = new Field(name, type, optional, hints);
      return result;
    }

    public virtual Field setHints(HintArray hints)
    {
      SchemaException.ensure(hints != null);
      Field result;
      result = new Field(name, type, optional, hints);
      return result;
    }

    /// <summary>
    /// Only another Field can be equal; any other type, or null, fails the is test and gives false.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
      Boolean result;
      result = (obj is Field && eq((Field)obj));
      return result;
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true without checking parts.
    /// Otherwise all four parts must match, compared in the order name, type, optional, hints,
    /// stopping at the first mismatch.
    /// </summary>
    public virtual Boolean eq(Field obj)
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
        result = (eqName(this, obj) && eqType(this, obj) && eqOptional(this, obj) && eqHints(this, obj));
      }
      return result;
    }

    /// <summary>
    /// Two null names count as equal and a null against a non-null as unequal; non-null names
    /// compare by String.Equals, which is ordinal. eqType follows the same rule.
    /// </summary>
    private static Boolean eqName(Field o1, Field o2)
    {
      String first;
      String second;
      first = o1.getName();
      second = o2.getName();
      Boolean result;
      if (first == null)
      {
        result = (second == null);
      }
      else
      {
        result = ((second != null) && first.Equals(second));
      }
      return result;
    }

    private static Boolean eqType(Field o1, Field o2)
    {
      String first;
      String second;
      first = o1.getType();
      second = o2.getType();
      Boolean result;
      if (first == null)
      {
        result = (second == null);
      }
      else
      {
        result = ((second != null) && first.Equals(second));
      }
      return result;
    }

    private static Boolean eqOptional(Field o1, Field o2)
    {
      Boolean first;
      Boolean second;
      first = o1.getOptional();
      second = o2.getOptional();
      Boolean result;
      result = (first == second);
      return result;
    }

    /// <summary>
    /// Same null rule as eqName, but non-null hints compare through HintArray.eq rather than
    /// Equals.
    /// </summary>
    private static Boolean eqHints(Field o1, Field o2)
    {
      HintArray first;
      HintArray second;
      first = o1.getHints();
      second = o2.getHints();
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
    /// Produces text such as {Name=id, Type=Int32, Optional=false, Hints=...}, with the hints
    /// written through their own ToString.
    /// </summary>
    public override String ToString()
    {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("Name=");
      buf.Append(this.getName());
      buf.Append(", ");
      buf.Append("Type=");
      buf.Append(this.getType());
      buf.Append(", ");
      buf.Append("Optional=");
      buf.Append(this.getOptional() ? "true" : "false");
      buf.Append(", ");
      buf.Append("Hints=");
      buf.Append(this.getHints());
      buf.Append("}");
      String result;
      result = buf.ToString();
      return result;
    }

    /// <summary>
    /// Computes the hash once per instance and reuses it afterwards. Starting from TYPE_HASH, each
    /// part's hash plus a fixed offset is XORed in, and the optional flag picks one of two
    /// constants. A result of zero is replaced by TYPE_HASH so that zero keeps meaning not
    /// computed.
    /// </summary>
    public override Int32 GetHashCode()
    {
      Int32 cached;
      cached = hash;
      Int32 result;
      Int32 code;
      String text;
      Boolean flag;
      HintArray hintArray;
      if (cached == 0)
      {
        code = TYPE_HASH;
        text = name;
        code ^= text.GetHashCode() + -605825061;
        text = type;
        code ^= text.GetHashCode() + -605623158;
        flag = optional;
        code ^= ((!flag) ? (1578401615) : (-1578401616));
        hintArray = hints;
        code ^= hintArray.GetHashCode() + -1606008964;
        hash = ((code != 0) ? (code) : (TYPE_HASH));
      }
      result = hash;
      return result;
    }

    /// <summary>
    /// Tells traversing code to treat a Field as a struct and to ask schemaStructTrav for its
    /// members.
    /// </summary>
    public override Boolean schemaIsStruct()
    {
      Boolean result;
      result = true;
      return result;
    }

    public override StructTraverser schemaStructTrav()
    {
      StructTraverser result;
      result = new Field.FieldTraverser(this);
      return result;
    }

    /// <summary>
    /// Starts a fresh builder; Constr describes the call order it expects.
    /// </summary>
    public static Constr constructor()
    {
      Constr result;
      result = new Constr();
      return result;
    }

    /// <summary>
    /// Collects the four parts of a Field from a generic construction sequence. next counts how
    /// many part builders have been handed out, each *ConstrOrNull field holds a part still being
    /// built, and each *Val field holds a finished part. Through asUntyped the caller must request
    /// name, type, optional and hints in that order, then call done on the StructBuilder before
    /// calling dispose here.
    /// </summary>
    public class Constr
    {
      private Int32 next;
      private Boolean isDone;
      private SimpleConstr nameConstrOrNull;
      private SimpleConstr typeConstrOrNull;
      private SimpleConstr optionalConstrOrNull;
      private HintArray.Constr hintsConstrOrNull;
      private String nameVal;
      private String typeVal;
      private Boolean optionalVal;
      private HintArray hintsVal;

      public Constr()
      {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        typeConstrOrNull = null;
        optionalConstrOrNull = null;
        hintsConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new StructBuilder, but all of them share this Constr's state, so
      /// progress made through one is seen by the others.
      /// </summary>
      public virtual UntypedConstr asUntyped()
      {
        UntypedConstr result;
        result = new Field.Constr.StructBuilder(this);
        return result;
      }

      /// <summary>
      /// Fails unless done has run, then builds the Field through create with its null checks.
      /// </summary>
      public virtual Field dispose()
      {
        SchemaException.ensure(isDone);
        Field result;
        result = Field.create(nameVal, typeVal, optionalVal, hintsVal);
        return result;
      }

      public class StructBuilder : StructConstr
      {
        public StructBuilder(Field.Constr a)
        {
          this.owner = a;
        }

        private Field.Constr owner;
        /// <summary>
        /// Finishes the part builder handed out last, which sits at index next - 1, stores its
        /// value and clears the builder. For example, after name and type were requested next is 2,
        /// so index 1 is closed and typeVal is set. Index -1 means nothing was requested yet, and
        /// any index past 3 throws.
        /// </summary>
        private void disposePrevious()
        {
          switch (this.owner.next - 1)
          {
            case -1:
              break;
            case 0:
              SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1:
              SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose().asString();
              owner.typeConstrOrNull = null;
              break;
            case 2:
              SchemaException.errN(owner.optionalConstrOrNull);
              owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
              owner.optionalConstrOrNull = null;
              break;
            case 3:
              SchemaException.errN(owner.hintsConstrOrNull);
              owner.hintsVal = owner.hintsConstrOrNull.dispose();
              owner.hintsConstrOrNull = null;
              break;
            default:
              throw SchemaException.err();
          }

        }

        /// <summary>
        /// Closes the previous part, then opens the builder for the part at index next and advances
        /// next. Indexes 0 to 2 get a SimpleConstr whose value is later read as string, string and
        /// bool; index 3 gets a HintArray builder. A fifth call throws.
        /// </summary>
        public override UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          switch (this.owner.next++)
          {
            case 0:
              this.owner.nameConstrOrNull = SimpleConstr.create();
              return this.owner.nameConstrOrNull;
            case 1:
              this.owner.typeConstrOrNull = SimpleConstr.create();
              return this.owner.typeConstrOrNull;
            case 2:
              this.owner.optionalConstrOrNull = SimpleConstr.create();
              return this.owner.optionalConstrOrNull;
            case 3:
              this.owner.hintsConstrOrNull = HintArray.constructor();
              return this.owner.hintsConstrOrNull.asUntyped();
            default:
              throw SchemaException.err();
          }

        }

        /// <summary>
        /// No part of a Field is optional, so this closes the previous part, advances next and then
        /// throws for every index.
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

        /// <summary>
        /// No part has a default value, so skipping one always throws.
        /// </summary>
        public override void skipNextDefField()
        {
          throw SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not already run and that all four parts were requested (next is
        /// 4). It then closes the hints builder, which is still open, and marks the owner finished
        /// so dispose can proceed.
        /// </summary>
        public override void done()
        {
          SchemaException.ensure(this.owner.isDone ^ true);
          SchemaException.ensure(this.owner.next == 4);
          this.disposePrevious();
          this.owner.isDone = true;
        }
      }

    }

    /// <summary>
    /// Reads a Field back in the same part order that Constr builds it: index 0 is name, 1 is type,
    /// 2 is optional and 3 is hints.
    /// </summary>
    public class FieldTraverser : StructTraverser
    {
      public override SchemaTraverser tryGetField(Int32 fieldIndex)
      {
        SchemaTraverser result;
        switch (fieldIndex)
        {
          case 0:
            result = new Field.FieldTraverser.NameTraverser(this);
            break;
          case 1:
            result = new Field.FieldTraverser.TypeTraverser(this);
            break;
          case 2:
            result = new Field.FieldTraverser.OptionalTraverser(this);
            break;
          // The HintArray is itself a SchemaTraverser, so it is returned directly rather than
          // wrapped.
          case 3:
            result = owner.getHints();
            break;
          default:
            throw SchemaException.err();
        }

        return result;
      }

      /// <summary>
      /// Returns false for every index, matching a Field that has no default-valued parts.
      /// </summary>
      public override Boolean isDefault(Int32 fieldIndex)
      {
        Boolean result;
        result = false;
        return result;
      }

      public FieldTraverser(Field a)
      {
        this.owner = a;
      }

      private Field owner;
      /// <summary>
      /// Presents the name as a simple string value, read from the owning Field each time
      /// schemaSimpleTrav is called. TypeTraverser and OptionalTraverser do the same for the type
      /// string and the optional flag.
      /// </summary>
      public class NameTraverser : SchemaTraverser
      {
        public NameTraverser(Field.FieldTraverser a)
        {
          this.parent = a;
        }

        private Field.FieldTraverser parent;
        public override SimpleVal schemaSimpleTrav()
        {
          SimpleVal result;
          result = SimpleVal.createString(this.parent.owner.getName());
          return result;
        }

        public override Boolean schemaIsSimple()
        {
          Boolean result;
          result = true;
          return result;
        }
      }

      public class TypeTraverser : SchemaTraverser
      {
        public TypeTraverser(Field.FieldTraverser a)
        {
          this.parent = a;
        }

        private Field.FieldTraverser parent;
        public override SimpleVal schemaSimpleTrav()
        {
          SimpleVal result;
          result = SimpleVal.createString(this.parent.owner.getType());
          return result;
        }

        public override Boolean schemaIsSimple()
        {
          Boolean result;
          result = true;
          return result;
        }
      }

      public class OptionalTraverser : SchemaTraverser
      {
        public OptionalTraverser(Field.FieldTraverser a)
        {
          this.parent = a;
        }

        private Field.FieldTraverser parent;
        public override SimpleVal schemaSimpleTrav()
        {
          SimpleVal result;
          result = SimpleVal.createBool(this.parent.owner.getOptional());
          return result;
        }

        public override Boolean schemaIsSimple()
        {
          Boolean result;
          result = true;
          return result;
        }
      }

    }

  }

}

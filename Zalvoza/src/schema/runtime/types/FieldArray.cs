/*
 * Wraps an ObjectArray as an immutable list of Field values. Every change (add, put, insert,
 * remove, move) returns a new FieldArray over the array that the ObjectArray operation returns,
 * leaving this one unchanged. Equality and hashing defer to the wrapped ObjectArray.
 * FieldArray.Constr builds a list by asking for one Field builder per element, and ElemTraverser
 * hands the stored Fields out in index order for traversal.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace schema.runtime.types
{
  public class FieldArray : SchemaTraverser, ImmObject
  {
    /// <summary>
    /// Shared empty list; Constr starts from it and grows by add.
    /// </summary>
    public static readonly FieldArray EMPTY = new FieldArray();
    public static Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
    public const String TYPE_NAME = "FieldArray";
    private readonly ObjectArray arr;

    FieldArray(ObjectArray arr)
    {
      this.arr = arr;
    }

    /// <summary>
    /// The public parameterless form gives an empty list backed by ObjectArray.ZERO.
    /// </summary>
    public FieldArray() :
      this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Compares the wrapped arrays with ObjectArray.Equals, which decides how elements match.
    /// </summary>
    public virtual Boolean eq(FieldArray obj)
    {
      Boolean result;
      result = arr.Equals(obj.arr);
      return result;
    }

    public override Boolean Equals(Object obj)
    {
      Boolean result;
      result = (obj is FieldArray && eq((FieldArray)obj));
      return result;
    }

    public virtual Int32 size()
    {
      Int32 result;
      result = arr.size();
      return result;
    }

    /// <summary>
    /// Null elements are rejected here and in put and insert, so the list holds only Field objects
    /// added through these methods.
    /// </summary>
    public virtual FieldArray add(Field elem)
    {
      SchemaException.ensure(elem != null);
      FieldArray result;
      result = new FieldArray(arr.add(elem));
      return result;
    }

    public virtual FieldArray put(Int32 i, Field elem)
    {
      SchemaException.ensure(elem != null);
      FieldArray result;
      result = new FieldArray(arr.put(i, elem));
      return result;
    }

    public virtual FieldArray insert(Int32 pos, Field elem)
    {
      SchemaException.ensure(elem != null);
      FieldArray result;
      result = new FieldArray(arr.insert(pos, elem));
      return result;
    }

    public virtual FieldArray remove(Int32 index)
    {
      FieldArray result;
      result = new FieldArray(arr.remove(index));
      return result;
    }

    public virtual FieldArray move(Int32 oldpos, Int32 newpos)
    {
      FieldArray result;
      result = new FieldArray(arr.move(oldpos, newpos));
      return result;
    }

    /// <summary>
    /// Appends each element of obj in turn, making a new FieldArray at each step; when obj is
    /// empty, the same instance is returned. For example, [a].concat([b, c]) passes through [a, b]
    /// and ends at [a, b, c].
    /// </summary>
    public virtual FieldArray concat(FieldArray obj)
    {
      FieldArray result;
      result = this;
      for (Int32 i = 0; i < obj.size(); i++)
      {
        result = result.add(obj.get(i));
      }

      return result;
    }

    /// <summary>
    /// The cast holds because elements only enter through the Field-typed methods.
    /// </summary>
    public virtual Field get(Int32 ix)
    {
      Field result;
      result = (Field)arr.get(ix);
      return result;
    }

    public virtual Int32 find(Field elem)
    {
      Int32 result;
      result = arr.find(elem);
      return result;
    }

    /// <summary>
    /// Separators go only between elements, so two fields print as [{...}, {...}] and an empty list
    /// as [].
    /// </summary>
    public override String ToString()
    {
      StringBuilder buf = new StringBuilder();
      buf.Append("[");
      Int32 i;
      for (i = 0; i < this.size(); i++)
      {
        buf.Append(this.get(i));
        if (i < this.size() - 1)
        {
          buf.Append(", ");
        }
      }

      buf.Append("]");
      String result;
      result = buf.ToString();
      return result;
    }

    public override Int32 GetHashCode()
    {
      Int32 result;
      result = arr.GetHashCode();
      return result;
    }

    public override Boolean schemaIsArray()
    {
      Boolean result;
      result = true;
      return result;
    }

    public override ArrayTraverser schemaArrayTrav()
    {
      ArrayTraverser result;
      result = new FieldArray.ElemTraverser(this);
      return result;
    }

    public static Constr constructor()
    {
      Constr result;
      result = new Constr();
      return result;
    }

    public class Constr
    {
      private FieldArray constructed;
      private Boolean isDone;

      public Constr()
      {
        constructed = FieldArray.EMPTY;
        isDone = false;
      }

      public virtual UntypedConstr asUntyped()
      {
        UntypedConstr result;
        result = new FieldArray.Constr.ArrayBuilder(this);
        return result;
      }

      public virtual FieldArray dispose()
      {
        SchemaException.ensure(isDone);
        FieldArray result;
        result = constructed;
        return result;
      }

      /// <summary>
      /// Keeps at most one Field builder open. Each nextElemConstr, and finally done, disposes the
      /// open builder and appends its Field, so elements land in request order;
      /// Field.Constr.dispose fails unless done was called for that element.
      /// </summary>
      public class ArrayBuilder : ArrayConstr
      {
        private void disposePrevious()
        {
          if (nextOrNull != null)
          {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }

        }

        public ArrayBuilder(FieldArray.Constr a)
        {
          this.owner = a;
          nextOrNull = null;
        }

        private FieldArray.Constr owner;
        private Field.Constr nextOrNull;
        public override UntypedConstr nextElemConstr()
        {
          this.disposePrevious();
          nextOrNull = Field.constructor();
          UntypedConstr result;
          result = nextOrNull.asUntyped();
          return result;
        }

        public override void done()
        {
          // A second done is rejected; done on a sequence with no elements leaves the list as
          // EMPTY.
          SchemaException.ensure(this.owner.isDone ^ true);
          this.disposePrevious();
          this.owner.isDone = true;
        }
      }

    }

    /// <summary>
    /// Walks the list once from index 0. Each next returns the Field at the current index, usable
    /// directly as a SchemaTraverser, and moves on; calling next past the end throws through the
    /// hasNext check.
    /// </summary>
    public class ElemTraverser : ArrayTraverser
    {
      public ElemTraverser(FieldArray a)
      {
        owner = a;
        index = 0;
      }

      private Int32 index;
      private FieldArray owner;
      public override SchemaTraverser next()
      {
        SchemaException.ensure(hasNext());
        Int32 current;
        current = index;
        index = current + 1;
        SchemaTraverser result;
        result = owner.get(current);
        return result;
      }

      public override Boolean hasNext()
      {
        Boolean result;
        result = (index < owner.size());
        return result;
      }
    }

  }

}

/*
 * Keeps an ordered, immutable list of JavaHint values in an ObjectArray; each change returns a new
 * list and leaves the receiver as it was. For schema traversal the list reports itself as an array
 * and hands out an ElemTraverser that walks it by index. For building, constructor() returns a
 * Constr whose asUntyped() gives an ElemConstr: it requests one JavaHint constructor per element
 * and appends each finished element to the list. After done(), dispose() returns the list.
 */
using schema.runtime.@internal.datatypes;
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace schema.runtime.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JavaHints : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list that every Constr starts from.
    /// </summary>
    public static readonly JavaHints EMPTY = new JavaHints();

    public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }

    public const string TYPE_NAME = "JavaHints";

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private JavaHints(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public JavaHints() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(JavaHints obj) {
      // obj.arr is read directly, so this expects a non-null argument; Equals covers null through
      // its type test first.
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is JavaHints && eq((JavaHints) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual JavaHints @add(JavaHint elem) {
      // Null elements are rejected here and in put and insert, so the backing array only receives
      // JavaHint values.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new JavaHints(arr.@add((object) elem));
    }

    public virtual JavaHints put(int i, JavaHint elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new JavaHints(arr.put(i, (object) elem));
    }

    public virtual JavaHints insert(int pos, JavaHint elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new JavaHints(arr.insert(pos, (object) elem));
    }

    public virtual JavaHints @remove(int index) {
      return new JavaHints(arr.@remove(index));
    }

    public virtual JavaHints move(int oldpos, int newpos) {
      return new JavaHints(arr.move(oldpos, newpos));
    }

    public virtual JavaHints concat(JavaHints obj) {
      // Adds obj's elements one at a time, making a new list at each step; [a] concatenated with
      // [b, c] passes through [a, b] and ends as [a, b, c], with both inputs unchanged.
      JavaHints result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.@add(obj.@get(i));
      }
      return result;
    }

    public virtual JavaHint @get(int ix) {
      // The cast relies on the backing array being filled only through add, put and insert.
      return (JavaHint) arr.@get(ix);
    }

    public virtual int find(JavaHint elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) @get(i));
        // The separator goes only between elements, so three elements print as [a, b, c] and an
        // empty list as [].
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new JavaHints.ElemTraverser(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static JavaHints.Constr constructor() {
      return new JavaHints.Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /// <summary>
      /// Starts at EMPTY and is replaced by a one-longer list each time an element is finished.
      /// </summary>
      private JavaHints constructed;

      private bool isDone;

      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr() {
        constructed = JavaHints.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new JavaHints.Constr.ElemConstr(this);
      }

      public virtual JavaHints dispose() {
        // Fails unless ElemConstr.done has already run.
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227076)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      [com.ms.vjsharp.cor.InnerAttribute]
      [com.ms.vjsharp.cor.JavaFlags(32)]
      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private schema.runtime.types.JavaHint.Constr nextOrNull;

        private JavaHints.Constr owner;

        /// <summary>
        /// An element is appended only when the next one is requested or done is called, so list
        /// order matches the order of nextElemConstr calls.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.@add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = schema.runtime.types.JavaHint.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // A second done fails here, which keeps the last pending element from being appended
          // twice.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(JavaHints.Constr owner) {
          this.owner = owner;
          com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
          nextOrNull = null;
        }
      }
    }

    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private int index;

      private JavaHints hints;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        schema.runtime.err.SchemaException.ensure(hasNext());
        // The index moves before the read, so the first call returns element 0 and leaves index at
        // 1; on an empty list the first call fails the hasNext check.
        index++;
        return hints.@get(index - 1);
      }

      public override bool hasNext() {
        return index < hints.size();
      }

      public ElemTraverser(JavaHints hints) {
        this.hints = hints;
        com.ms.vjsharp.lang.ObjectImpl.getClass(hints);
        index = 0;
      }
    }
  }
}

/*
 * Immutable list of RegistrationKey values backed by an ObjectArray, with schema hooks for reading
 * and for building. For reading, schemaIsArray reports an array and ElemTraverser hands out the
 * elements in index order. For building, Constr and ElemConstr create one RegistrationKey
 * constructor per element and append each finished key to the owner's list, either when the next
 * element starts or when done is called. Every add returns a new instance, so the shared EMPTY can
 * serve as the starting point.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegisteredData : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RegisteredData";

    static RegisteredData() {
      SCHEMA = elmevio.registration.types.MetaSchemaRegistration.SCHEMA;
    }

    public static readonly elmevio.registration.types.RegisteredData EMPTY = new RegisteredData();

    /// <summary>
    /// Never replaced after construction; add builds a new array rather than changing this one.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RegisteredData(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RegisteredData() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays, so two lists are equal exactly when their arrays are equal as
    /// ObjectArray defines it.
    /// </summary>
    public virtual bool eq(RegisteredData obj) {
      return arr.Equals((object) obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RegisteredData && eq((RegisteredData) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.registration.types.RegisteredData add(elmevio.registration.types.RegistrationKey elem) {
      // Null elements are rejected, so a list built through add holds no nulls.
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RegisteredData(arr.add((object) elem));
    }

    public virtual elmevio.registration.types.RegistrationKey get(int ix) {
      // The cast is sound because add, which only takes a RegistrationKey, is the only way an
      // element enters the array.
      return (elmevio.registration.types.RegistrationKey) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Separates the elements with ", " inside brackets. For example, two keys print as
      // "[{keyType=sdk}, {keyType=elmevio}]", and the empty list prints as "[]".
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Consistent with eq, because both delegate to the backing array.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }

    public override bool schemaIsArray() {
      return true;
    }

    public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
      return new RegisteredData.ElemTraverser(this);
    }

    public static RegisteredData.Constr constructor() {
      return new RegisteredData.Constr();
    }

    public class Constr {
      /// <summary>
      /// Starts as EMPTY and grows by one element each time a pending element constructor is
      /// disposed.
      /// </summary>
      private elmevio.registration.types.RegisteredData constructed;

      private bool isDone;

      public Constr() {
        constructed = RegisteredData.EMPTY;
        isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RegisteredData.Constr.ElemConstr(this);
      }

      /// <summary>
      /// Valid only after ElemConstr.done; calling it earlier fails the ensure.
      /// </summary>
      public virtual RegisteredData dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return constructed;
      }

      public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
        private elmevio.registration.types.RegisteredData.Constr owner;

        /// <summary>
        /// Constructor of the element currently being filled, or null before the first element.
        /// </summary>
        private elmevio.registration.types.RegistrationKey.Constr nextOrNull;

        /// <summary>
        /// Runs before each new element and once at done, so each element is appended once. Trace
        /// for two elements: the first nextElemConstr has nothing pending, the second appends the
        /// first key, and done appends the second, so dispose returns a list of two.
        /// </summary>
        private void disposePrevious() {
          if (nextOrNull != null) {
            owner.constructed = owner.constructed.add(nextOrNull.dispose());
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
          disposePrevious();
          nextOrNull = elmevio.registration.types.RegistrationKey.constructor();
          return nextOrNull.asUntyped();
        }

        public override void done() {
          // A second done fails here, before disposePrevious could append the last element again.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          disposePrevious();
          owner.isDone = true;
        }

        public ElemConstr(RegisteredData.Constr owner) {
          this.owner = owner;
          nextOrNull = null;
        }
      }
    }

    public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
      private elmevio.registration.types.RegisteredData obj;

      /// <summary>
      /// Position of the next element to return; it runs from 0 up to size.
      /// </summary>
      private int index;

      public override schema.runtime.accessors.traversers.SchemaTraverser next() {
        // Fails on an exhausted list instead of returning null. The index advances first, so the
        // element returned is the one at the old index.
        schema.runtime.err.SchemaException.ensure(hasNext());
        index = index + 1;
        return obj.get(index - 1);
      }

      public override bool hasNext() {
        return index < obj.size();
      }

      public ElemTraverser(RegisteredData obj) {
        this.obj = obj;
        index = 0;
      }
    }
  }
}

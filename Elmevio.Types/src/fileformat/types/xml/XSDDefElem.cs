/*
 * Defines an immutable record of four values: a name, a namespace, an XSDType and a multiused
 * flag. The schema runtime can both read it and build it field by field. Instances come from
 * create or the set methods, which check their arguments and return a new object instead of
 * changing this one. Reading goes through schemaStructTrav, whose FieldTraverser hands out one
 * traverser per field index 0 to 3. Building goes through Constr, whose FieldConstr must step
 * through the same four indexes in order, then call done, then dispose. Equality and the cached
 * hash both cover all four fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDDefElem : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDDefElem";

    static XSDDefElem() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as exactly
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1652448331;

    /// <summary>
    /// Lazily filled hash cache where 0 means not computed yet, which is why GetHashCode never
    /// stores 0; it is not readonly because it is written on first use.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string nameSpace;

    private readonly elmevio.fileformat.types.xml.XSDType type;

    private readonly bool multiused;

    /// <summary>
    /// Stores the values without checks; create and every setter validate before calling it, so
    /// records reached through them never hold a null reference field.
    /// </summary>
    private XSDDefElem(string name, string nameSpace, elmevio.fileformat.types.xml.XSDType type, bool multiused) {
      hash = 0;
      this.name = name;
      this.nameSpace = nameSpace;
      this.type = type;
      this.multiused = multiused;
    }

    /// <summary>
    /// Each reference argument goes through SchemaException.ensure before construction, so a null
    /// name, namespace or type fails here instead of surfacing later in eq or GetHashCode.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDDefElem create(string name, string nameSpace, elmevio.fileformat.types.xml.XSDType type, bool multiused) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(nameSpace != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getNameSpace() {
      return nameSpace;
    }

    public virtual elmevio.fileformat.types.xml.XSDType getType() {
      return type;
    }

    public virtual bool getMultiused() {
      return multiused;
    }

    /// <summary>
    /// Copy-on-write: returns a new record with only name replaced and leaves this one untouched,
    /// and the copy starts with an empty hash cache. The other three setters follow the same
    /// pattern for their own field.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDDefElem setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.fileformat.types.xml.XSDDefElem setNameSpace(string nameSpace) {
      schema.runtime.err.SchemaException.ensure(nameSpace != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.fileformat.types.xml.XSDDefElem setType(elmevio.fileformat.types.xml.XSDType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    public virtual elmevio.fileformat.types.xml.XSDDefElem setMultiused(bool multiused) {
      schema.runtime.err.SchemaException.ensure(true);
      return new XSDDefElem(name, nameSpace, type, multiused);
    }

    /// <summary>
    /// The type test lets null and objects of other types give false without an exception before eq
    /// does the field comparison.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is XSDDefElem && eq((XSDDefElem) obj);
    }

    /// <summary>
    /// Compares fields in declaration order and stops at the first mismatch; the identity check
    /// skips all of it when an object is compared with itself.
    /// </summary>
    public virtual bool eq(XSDDefElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqNameSpace(this, obj) && eqType(this, obj) && eqMultiused(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and null never equals a string, though records built through
    /// create or a setter always hold a non-null name.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.xml.XSDDefElem o1, elmevio.fileformat.types.xml.XSDDefElem o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqNameSpace(elmevio.fileformat.types.xml.XSDDefElem o1, elmevio.fileformat.types.xml.XSDDefElem o2) {
      string nameSpace1 = o1.getNameSpace();
      string nameSpace2 = o2.getNameSpace();
      if (nameSpace1 == null) {
        return nameSpace2 == null;
      }
      return nameSpace2 != null && com.ms.vjsharp.lang.StringImpl.equals(nameSpace1, (object) nameSpace2);
    }

    /// <summary>
    /// Delegates to XSDType.eq, so how deep the type comparison goes depends on that method.
    /// </summary>
    private static bool eqType(elmevio.fileformat.types.xml.XSDDefElem o1, elmevio.fileformat.types.xml.XSDDefElem o2) {
      elmevio.fileformat.types.xml.XSDType type1 = o1.getType();
      elmevio.fileformat.types.xml.XSDType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqMultiused(elmevio.fileformat.types.xml.XSDDefElem o1, elmevio.fileformat.types.xml.XSDDefElem o2) {
      return o1.getMultiused() == o2.getMultiused();
    }

    /// <summary>
    /// Produces debug text such as {name=a, nameSpace=b, type=..., multiused=true}, with the type
    /// rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("nameSpace=");
      buffer.append(getNameSpace());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("multiused=");
      buffer.append(getMultiused());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached. Each field's hash is added to its own constant and XORed into
    /// TYPE_HASH, so equal values in different fields contribute differently. False and true XOR
    /// different constants. If the result is exactly 0, TYPE_HASH is stored instead, because 0
    /// would mark the cache as empty and force a recompute on every call. No null checks are needed
    /// because create and the setters reject null references.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(nameSpace) + 1986386411;
        h ^= type.GetHashCode() + -605623158;
        h ^= !multiused ? 442240729 : -442240730;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDDefElem.FieldTraverser(this);
    }

    /// <summary>
    /// Starts a fresh builder; a Constr carries one-way progress state, so each value being built
    /// needs its own.
    /// </summary>
    public static XSDDefElem.Constr constructor() {
      return new XSDDefElem.Constr();
    }

    /// <summary>
    /// Collects field values in the fixed order 0 name, 1 nameSpace, 2 type, 3 multiused. next
    /// counts fields already started. The field at next-1 may still be open in its ...OrNull
    /// sub-constructor; its value is only read into the matching ...Val field when the following
    /// field starts or done runs.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameSpaceConstrOrNull;

      private elmevio.fileformat.types.xml.XSDType.Constr typeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr multiusedConstrOrNull;

      private string nameVal;

      private string nameSpaceVal;

      private elmevio.fileformat.types.xml.XSDType typeVal;

      private bool multiusedVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        nameSpaceConstrOrNull = null;
        typeConstrOrNull = null;
        multiusedConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps the same Constr state, so two wrappers from one Constr advance the same
      /// counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDDefElem.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone; create then checks the collected
      /// reference values for null once more.
      /// </summary>
      public virtual XSDDefElem dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDDefElem.create(nameVal, nameSpaceVal, typeVal, multiusedVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDDefElem.Constr owner;

        /// <summary>
        /// Finalizes the field started last, at index next-1: it copies that sub-constructor's
        /// result into the matching ...Val field and clears the sub-constructor. Index -1 means no
        /// field has started yet. Example: after the second nextFieldConstr call next is 2, so this
        /// finalizes nameSpace.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.nameSpaceConstrOrNull);
              owner.nameSpaceVal = owner.nameSpaceConstrOrNull.dispose().asString();
              owner.nameSpaceConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.multiusedConstrOrNull);
              owner.multiusedVal = owner.multiusedConstrOrNull.dispose().asBool();
              owner.multiusedConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so at most one sub-constructor is
        /// live at a time. Trace: with next at 2 it finalizes nameSpace, sets next to 3 and returns
        /// an untyped view of a new XSDType builder for field 2. A fifth call finalizes multiused
        /// and then throws, because index 4 has no case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.nameSpaceConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameSpaceConstrOrNull;
              break;
            case 2 :
              owner.typeConstrOrNull = elmevio.fileformat.types.xml.XSDType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.multiusedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.multiusedConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finalizes the pending field and advances next before throwing, so the counter has
        /// already moved when the exception reaches the caller.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws; this matches FieldTraverser.isDefault, which reports no field as
        /// defaulted.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all four fields to have been started and done not to have run before. Only then
        /// is multiused, the last open field, finalized and the builder marked ready for dispose.
        /// Calling it after three fields fails the next == 4 check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDDefElem.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes fields by index in the same 0 to 3 order that Constr fills them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDDefElem obj;

      /// <summary>
      /// Simple fields get a small wrapper that reads from obj when asked. The type field is
      /// returned directly because an XSDType is itself a SchemaTraverser. Any index outside 0 to 3
      /// throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new XSDDefElem.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = new XSDDefElem.FieldTraverser.NameSpaceTraverser(this);
            break;
          case 2 :
            result = obj.getType();
            break;
          case 3 :
            result = new XSDDefElem.FieldTraverser.MultiusedTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, since this type declares no defaulted fields.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDDefElem obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps name as a simple string value, reading it from the owner's record at the time
      /// schemaSimpleTrav is called.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDDefElem.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(XSDDefElem.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class NameSpaceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDDefElem.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getNameSpace());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameSpaceTraverser(XSDDefElem.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Wraps multiused as a simple boolean value, read from the owner's record on each call.
      /// </summary>
      public class MultiusedTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDDefElem.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getMultiused());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public MultiusedTraverser(XSDDefElem.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
